/*
 * Rebuilds a device navigation tree from scratch. It saves the selected item, clears the tree, and
 * then adds items whose presence and child counts come from device values, ConfigVersion flags and
 * CompanyNameOEM settings. Most items carry a Tag that pairs a TreeNodeIdentifier with a number: 0
 * for a single page, and 1 upward for numbered rows. Grouping items carry no Tag. Label rows for
 * logical functions and I/O signals are DeviceValueTreeNode objects, each registered with the
 * passed container under its DeviceValueId. At the end, a switch expands and selects the requested
 * node, or else reselects the item matching the old selection's Tag.
 */
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GetCurrentValues = Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;

namespace Dorderex.InstrumentLink
{
    public static partial class TreeViewMenu
    {
        //10.08.2020 - Add menu structure for the 1-1-6-11-Rev6 connect version
        public static void Connect011Rev6(VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            //save treeview item for possible new selection
            TreeViewItem currentselectedItem = m_NavigationTreeView.SelectedItem as TreeViewItem;
            // Clear drops every item built by an earlier call. The reference saved just above
            // therefore points at an item that is no longer in the tree. Only its Tag is used, in
            // the default branch of the closing switch, to find the rebuilt equivalent.
            m_NavigationTreeView.Items.Clear();
            var copmanySettings = companySettings;


            // The four I/O counts start at 0. They stay 0 when the device value text does not
            // parse, because int.TryParse writes 0 to its out argument on failure. A count of 0
            // makes the matching loop under the I/O signals group add no rows.
            int analogInAmount = 0;
            int analogOutAmount = 0;
            int digitalInAmount = 0;
            int digitalOutAmount = 0;

            // Each parse is used only for its out value. Success and failure both carry on, and a
            // failure leaves the count at 0.
            if (int.TryParse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString(), out analogInAmount))
            {

            }

            if (int.TryParse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString(), out analogOutAmount))
            {

            }

            if (int.TryParse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString(), out digitalInAmount))
            {

            }

            if (int.TryParse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString(), out digitalOutAmount))
            {

            }

            // Pack URI of an image resource inside the application. It is loaded only when the
            // firmware revision check below passes.
            string path = "pack://application:,,,/Images/line error - warning.png";
            //Add TestFirmware label
            if (ConfigVersion.ConfigFirmwareRev >= 900)
            {
                // From revision 900 upward, a warning row is added as the first top-level item.
                // Its header is a horizontal StackPanel, so the icon and the text label sit side
                // by side on one line.
                StackPanel sp = new StackPanel();
                sp.Orientation = Orientation.Horizontal;
                System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                var bitmap = new System.Windows.Media.Imaging.BitmapImage();
                // UriSource only takes effect when it is set between BeginInit and EndInit on the
                // BitmapImage.
                bitmap.BeginInit();
                bitmap.UriSource = new Uri(path);
                bitmap.EndInit();
                // Stretch.Fill with a fixed 14 by 14 size scales the icon to exactly that box,
                // whatever its pixel size, without keeping its aspect ratio.
                image.Stretch = System.Windows.Media.Stretch.Fill;
                image.Source = bitmap;
                image.Width = 14;
                image.Height = 14;
                Label lbl = new Label();
                // There are two text variants. Revision 1000 and above shows the test-firmware
                // string, and 900 through 999 shows the custom-firmware string. For example,
                // revision 950 gets the custom text and revision 1200 gets the test text.
                if (ConfigVersion.ConfigFirmwareRev >= 1000)
                {
                    lbl.Content = CompanyNameOEM.OEMLanguageString("Global_MyConnect_Firmware_Test");
                }
                else
                {
                    lbl.Content = CompanyNameOEM.OEMLanguageString("Global_MyConnect_Firmware_Custom");
                }
                sp.Children.Add(image);
                sp.Children.Add(lbl);

                TreeViewItem deviceOverViewTreeNode = new TreeViewItem();

                deviceOverViewTreeNode.Header = sp;
                // This row carries the same Tag as the device item below, DeviceOverView with 0,
                // so both rows hold equal tags.
                deviceOverViewTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0);
                m_NavigationTreeView.Items.Add(deviceOverViewTreeNode);
            }


            TreeViewItem connectTreeNode = new TreeViewItem();
            // The header puts the device's Name value in quotes after the word Connect. The item
            // starts expanded, so its groups are visible right after the rebuild.
            connectTreeNode.Header = "Connect \"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name).ToString() + "\"";
            connectTreeNode.IsExpanded = true;
            connectTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0);
            m_NavigationTreeView.Items.Add(connectTreeNode);

            // Functions setup is a grouping item with no Tag. Every function page, from pump
            // control to the data logger and Modbus units, hangs under it.
            TreeViewItem functionsSetupTreeNode = new TreeViewItem();
            functionsSetupTreeNode.Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label");
            connectTreeNode.Items.Add(functionsSetupTreeNode);


            // Pump control 1 has a fixed shape: a root page, a pump setup page with one child per
            // configured pump, and an additional functions page.
            TreeViewItem pumpControl1TreeNode = new TreeViewItem();
            pumpControl1TreeNode.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            pumpControl1TreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root, 0);
            functionsSetupTreeNode.Items.Add(pumpControl1TreeNode);

            TreeViewItem pumpControl1pumpTreeNode = new TreeViewItem();
            pumpControl1pumpTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            pumpControl1pumpTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps, 0);
            pumpControl1TreeNode.Items.Add(pumpControl1pumpTreeNode);

            // int.Parse throws when the text is not an integer, so this device value must hold
            // numeric text for the tree to be built. A value of 0 or less makes the loop add no
            // pump rows. The count is reused for the pump control 1 register rows in the documents
            // subtree.
            int pumpControl1PumpCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount).ToString());
            // Pump numbers start at 1 and go into the Tag's number. For example, a count of 3
            // gives three rows tagged PumpControl1PumpNumber with 1, 2 and 3. Each header is the
            // localized pump string, a space and the number.
            for (int i = 1; i <= pumpControl1PumpCount; i++)
            {
                TreeViewItem pumpControl1SpecificPumpTreeNode = new TreeViewItem();
                pumpControl1SpecificPumpTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                pumpControl1SpecificPumpTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1PumpNumber, i);
                pumpControl1pumpTreeNode.Items.Add(pumpControl1SpecificPumpTreeNode);
            }

            TreeViewItem pumpControl1AdditionalFunctions = new TreeViewItem();
            pumpControl1AdditionalFunctions.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            pumpControl1AdditionalFunctions.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions, 0);
            pumpControl1TreeNode.Items.Add(pumpControl1AdditionalFunctions);

            // Pump control 2 has the same shape as pump control 1, but with its own identifiers in
            // the Tags and its own pump count.
            TreeViewItem pumpControl2TreeNode = new TreeViewItem();
            pumpControl2TreeNode.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label");
            pumpControl2TreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2RootControlWord, 0);
            functionsSetupTreeNode.Items.Add(pumpControl2TreeNode);

            TreeViewItem pumpControl2pumpTreeNode = new TreeViewItem();
            pumpControl2pumpTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            pumpControl2pumpTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2PumpsControlWord, 0);
            pumpControl2TreeNode.Items.Add(pumpControl2pumpTreeNode);

            // Same rule as for pump control 1: the text must parse as an integer. The value is
            // reused for the pump control 2 register rows further down.
            int pumpControl2PumpCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount).ToString());
            for (int i = 1; i <= pumpControl2PumpCount; i++)
            {
                TreeViewItem pumpControl2SpecificPumpTreeNode = new TreeViewItem();
                pumpControl2SpecificPumpTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                pumpControl2SpecificPumpTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2PumpNumberCW, i);
                pumpControl2pumpTreeNode.Items.Add(pumpControl2SpecificPumpTreeNode);
            }

            TreeViewItem pumpControl2AdditionalFunctions = new TreeViewItem();
            pumpControl2AdditionalFunctions.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            pumpControl2AdditionalFunctions.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2AdditionalFunctions, 0);
            pumpControl2TreeNode.Items.Add(pumpControl2AdditionalFunctions);


            // The energy optimizing item is always added. Which child it gets depends on whether
            // the device reports Smartrun.
            TreeViewItem energyOptimizingFunctionTreeNode = new TreeViewItem();
            energyOptimizingFunctionTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Energy_Optimizing_Type");
            energyOptimizingFunctionTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizing, 0);
            functionsSetupTreeNode.Items.Add(energyOptimizingFunctionTreeNode);

            // Both possible children are created before the branch so the closing switch can refer
            // to either one. The one not chosen is never added to the tree, so expanding or
            // selecting it there changes nothing visible.
            TreeViewItem energyOptimizingPumpControlTreeNode = new TreeViewItem();
            TreeViewItem smartrunVFDIdTreeNode = new TreeViewItem();
            // Exactly one subtree is added here: either the Smartrun VFD page, or the pump control
            // subtree with its root, pump setup, numbered pumps and additional functions.
            if (GetCurrentValues.CurrentValues.IsSmartRun(m_VirtualDevice))
            {
                //add smartrun vfd paramters if smartrun is present
                smartrunVFDIdTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Smartrun_VFD");
                smartrunVFDIdTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SmartrunVFD, 0);
                energyOptimizingFunctionTreeNode.Items.Add(smartrunVFDIdTreeNode);
            }
            else
            {
                energyOptimizingPumpControlTreeNode.Header = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");
                energyOptimizingPumpControlTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlRoot, 0);
                energyOptimizingFunctionTreeNode.Items.Add(energyOptimizingPumpControlTreeNode);

                TreeViewItem energyOptimizingPumpControlpumpTreeNode = new TreeViewItem();
                energyOptimizingPumpControlpumpTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
                energyOptimizingPumpControlpumpTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumps, 0);
                energyOptimizingPumpControlTreeNode.Items.Add(energyOptimizingPumpControlpumpTreeNode);

                // Unlike the pump control counts, this count is read defensively. A null value,
                // non-numeric text, or a number outside the ushort range leaves the count at 0.
                object energyOptimizingPumpControl1PumpsCount = m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount);
                ushort count;

                int energyOptimizingPumpControl1PumpCount = 0;

                if (energyOptimizingPumpControl1PumpsCount != null && ushort.TryParse(energyOptimizingPumpControl1PumpsCount.ToString(), out count))
                {
                    // Only values from 1 through 9 are accepted; anything else, such as 0 or 12,
                    // gives no pump rows. For example, a stored 4 yields four rows tagged
                    // EnergyOptimizingPumpControlPumpNumber with 1 to 4.
                    if (count > 0 && count <= 9)
                    {
                        energyOptimizingPumpControl1PumpCount = count;
                    }
                }

                for (int i = 1; i <= energyOptimizingPumpControl1PumpCount; i++)
                {
                    TreeViewItem energyOptimizingPumpControl1SpecificPumpTreeNode = new TreeViewItem();
                    energyOptimizingPumpControl1SpecificPumpTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                    energyOptimizingPumpControl1SpecificPumpTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumpNumber, i);
                    energyOptimizingPumpControlpumpTreeNode.Items.Add(energyOptimizingPumpControl1SpecificPumpTreeNode);
                }

                TreeViewItem energyOptimizingPumpControlAdditionalFunctions = new TreeViewItem();
                energyOptimizingPumpControlAdditionalFunctions.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
                energyOptimizingPumpControlAdditionalFunctions.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions, 0);
                energyOptimizingPumpControlTreeNode.Items.Add(energyOptimizingPumpControlAdditionalFunctions);

            }

            // The interlock root is always added to functions setup, after the transmitter check.
            // Only its numbered children depend on that check.
            TreeViewItem interlockTreeNode = new TreeViewItem();
            interlockTreeNode.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label");
            interlockTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockRoot, 0);
            //interlock config only when transmitters are in use
            if (GetCurrentValues.CurrentValues.IsTransmitterInUse(m_VirtualDevice))
            {
                // The bound is i < 10, so i runs from 1 to 9. This gives nine rows, each headed by
                // the localized interlock text and its number and tagged InterlockNumber with i.
                for (int i = 1; i < 10; i++)
                {
                    TreeViewItem specificInterlockNumberTreeNode = new TreeViewItem();
                    specificInterlockNumberTreeNode.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + i;
                    specificInterlockNumberTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockNumber, i);
                    interlockTreeNode.Items.Add(specificInterlockNumberTreeNode);
                }
            }
            functionsSetupTreeNode.Items.Add(interlockTreeNode);

            // Storm flow, rain intensity and the data logger are single pages under functions
            // setup, each tagged with number 0.
            TreeViewItem stormFlowModeTreeNode = new TreeViewItem();
            stormFlowModeTreeNode.Header = CompanyNameOEM.OEMLanguageString("Storm_Flow_Label");
            stormFlowModeTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StormFlow, 0);
            functionsSetupTreeNode.Items.Add(stormFlowModeTreeNode);

            TreeViewItem rainIntensityTreeNode = new TreeViewItem();
            rainIntensityTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Rain_Intensity");
            rainIntensityTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.RainIntensity, 0);
            functionsSetupTreeNode.Items.Add(rainIntensityTreeNode);

            // The group itself carries LogicalFunctionAll. Each of its rows carries
            // LogicalFunction with its own number, so the two levels lead to different pages.
            TreeViewItem logicalFunctionTreeNode = new TreeViewItem();
            logicalFunctionTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            logicalFunctionTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll, 0);
            functionsSetupTreeNode.Items.Add(logicalFunctionTreeNode);

            // Sixteen rows are always built, whatever the device values say. Each DeviceValueId is
            // looked up by its enum name, built here as LogicalExpression1Label up to
            // LogicalExpression16Label.
            for (int i = 1; i <= 16; i++)
            {
                DeviceValueId name = EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", i));
                // In this literal, {0} takes the number, and under string.Format each doubled
                // brace becomes a single brace. For i = 7 the first step gives IF7: "{{1}}". The
                // Replace then swaps {{1}} for {0}, leaving IF7: "{0}", which has exactly one
                // format slot.
                string nodeFormat = "IF{0}: \"{{{{1}}}}\"";

                // Set number after IF
                nodeFormat = string.Format(nodeFormat, i);

                // Replace 1 with the placeholder
                nodeFormat = nodeFormat.Replace("{{1}}", "{0}");

                // The row is given both the value id and the one-slot format built above, and it
                // is tagged like the other numbered rows.
                DeviceValueTreeNode deviceValueTreeNode = new DeviceValueTreeNode(name, nodeFormat);
                deviceValueTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, i);

                logicalFunctionTreeNode.Items.Add(deviceValueTreeNode);
                // The same row object goes into the tree and is registered with the caller's
                // container under the same DeviceValueId it was built with.
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(deviceValueTreeNode, name);
            }

            TreeViewItem dataLoggerTreeNode = new TreeViewItem();
            dataLoggerTreeNode.Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label");
            dataLoggerTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger, 0);
            functionsSetupTreeNode.Items.Add(dataLoggerTreeNode);

            // Modbus units is a grouping item with no Tag. Its slave list is always present, and
            // the sensor list appears only when the configuration flag below is set.
            TreeViewItem modbusUnitTreeNode = new TreeViewItem();
            modbusUnitTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Modbus_Units");
            functionsSetupTreeNode.Items.Add(modbusUnitTreeNode);

            TreeViewItem modbusSlaveTreeNode = new TreeViewItem();
            modbusSlaveTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Modbus_Slave_Plural");
            modbusSlaveTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.ModbusSlaves, 0);
            modbusUnitTreeNode.Items.Add(modbusSlaveTreeNode);

            if (ConfigVersion.Is844014Rev3EnableParams)
            {
                //add Modbus sensor list only for 844014Rev3 and later
                TreeViewItem modbusSensorsTreeNode = new TreeViewItem();
                modbusSensorsTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Modbus_Sensors");
                modbusSensorsTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.ModbusSensors, 0);
                modbusUnitTreeNode.Items.Add(modbusSensorsTreeNode);
            }

            // The I/O signals group sits directly under the device item. It holds four counted
            // lists plus a fixed list of sixteen virtual analog inputs.
            TreeViewItem ioSignalsTreeNode = new TreeViewItem();
            ioSignalsTreeNode.Header = CompanyNameOEM.OEMLanguageString("IOSignals");
            connectTreeNode.Items.Add(ioSignalsTreeNode);

            TreeViewItem digitalInputsTreeNode = new TreeViewItem();
            digitalInputsTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            digitalInputsTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll, 0);
            ioSignalsTreeNode.Items.Add(digitalInputsTreeNode);

            // The rows follow the digital input count parsed at the top, so an unparsable or zero
            // count leaves this group empty. The format trace is the same as for logical
            // functions: i = 3 gives DI3: "{0}".
            for (int i = 1; i <= digitalInAmount; i++)
            {
                // The enum name for each row is built as DigitalInput1Label, DigitalInput2Label
                // and so on, up to the count.
                DeviceValueId name = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", i));

                // Set number after DI.
                string nodeFormat = "DI{0}: \"{{{{1}}}}\"";
                nodeFormat = string.Format(nodeFormat, i);

                // Replace 1 with the placeholder
                nodeFormat = nodeFormat.Replace("{{1}}", "{0}");

                DeviceValueTreeNode deviceValueTreeNode = new DeviceValueTreeNode(name, nodeFormat);
                deviceValueTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, i);

                digitalInputsTreeNode.Items.Add(deviceValueTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(deviceValueTreeNode, name);
            }

            TreeViewItem digitalOutputsTreeNode = new TreeViewItem();
            digitalOutputsTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            digitalOutputsTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll, 0);
            ioSignalsTreeNode.Items.Add(digitalOutputsTreeNode);


            // The rows follow the digital output count. For example, a count of 2 gives DO1: "{0}"
            // and DO2: "{0}", tagged DigitalOutput with 1 and 2.
            for (int i = 1; i <= digitalOutAmount; i++)
            {
                DeviceValueId name = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", i));

                // Set number after DO
                string nodeFormat = "DO{0}: \"{{{{1}}}}\"";
                nodeFormat = string.Format(nodeFormat, i);

                // Replace 1 with the placeholder
                nodeFormat = nodeFormat.Replace("{{1}}", "{0}");

                DeviceValueTreeNode deviceValueTreeNode = new DeviceValueTreeNode(name, nodeFormat);
                deviceValueTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, i);

                digitalOutputsTreeNode.Items.Add(deviceValueTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(deviceValueTreeNode, name);
            }

            TreeViewItem analogInputsTreeNode = new TreeViewItem();
            analogInputsTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            analogInputsTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll, 0);
            ioSignalsTreeNode.Items.Add(analogInputsTreeNode);

            // The rows follow the analog input count from the top. Their enum names are
            // AnalogInput1Label and onward, and their headers start AI1, AI2, and so on.
            for (int i = 1; i <= analogInAmount; i++)
            {
                DeviceValueId name = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", i));

                // Set number after AI
                string nodeFormat = "AI{0}: \"{{{{1}}}}\"";
                nodeFormat = string.Format(nodeFormat, i);

                // Replace 1 with the placeholder
                nodeFormat = nodeFormat.Replace("{{1}}", "{0}");


                DeviceValueTreeNode deviceValueTreeNode = new DeviceValueTreeNode(name, nodeFormat);
                deviceValueTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, i);

                analogInputsTreeNode.Items.Add(deviceValueTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(deviceValueTreeNode, name);
            }

            TreeViewItem analogOutputsTreeNode = new TreeViewItem();
            analogOutputsTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            analogOutputsTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutputsAll, 0);
            ioSignalsTreeNode.Items.Add(analogOutputsTreeNode);

            // The rows follow the analog output count. Their enum names are AnalogOutput1Label and
            // onward, and their headers start AO1, AO2, and so on.
            for (int i = 1; i <= analogOutAmount; i++)
            {
                DeviceValueId name = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Label", i));

                // Set number after AO
                string nodeFormat = "AO{0}: \"{{{{1}}}}\"";
                nodeFormat = string.Format(nodeFormat, i);

                // Replace 1 with the placeholder
                nodeFormat = nodeFormat.Replace("{{1}}", "{0}");

                DeviceValueTreeNode deviceValueTreeNode = new DeviceValueTreeNode(name, nodeFormat);
                deviceValueTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutput, i);

                analogOutputsTreeNode.Items.Add(deviceValueTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(deviceValueTreeNode, name);
            }

            TreeViewItem virtualAnalogInputsTreeNode = new TreeViewItem();
            virtualAnalogInputsTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            virtualAnalogInputsTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll, 0);
            ioSignalsTreeNode.Items.Add(virtualAnalogInputsTreeNode);

            // Sixteen fixed rows are built. The enum name here has no Label suffix, so i = 12
            // looks up VirtualAnalogInput12, and the header format becomes VAI12: "{0}".
            for (int i = 1; i <= 16; i++)
            {
                DeviceValueId name = EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}", i));

                // Set number after VAI
                string nodeFormat = "VAI{0}: \"{{{{1}}}}\"";
                nodeFormat = string.Format(nodeFormat, i);

                // Replace 1 with the placeholder
                nodeFormat = nodeFormat.Replace("{{1}}", "{0}");

                DeviceValueTreeNode deviceValueTreeNode = new DeviceValueTreeNode(name, nodeFormat);
                deviceValueTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput, i);

                virtualAnalogInputsTreeNode.Items.Add(deviceValueTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(deviceValueTreeNode, name);
            }

            // Alarm setup is a single page directly under the device item, between the I/O signals
            // and system setup groups.
            TreeViewItem alarmSetupTreeNode = new TreeViewItem();
            alarmSetupTreeNode.Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label");
            alarmSetupTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetupandTest, 0);
            connectTreeNode.Items.Add(alarmSetupTreeNode);


            // System setup is a grouping item with no Tag. It always holds communication, day
            // shift moment, daylight saving time and SCADA setup, and it holds wireless only when
            // the firmware check below passes.
            TreeViewItem systemSetupTreeNode = new TreeViewItem();
            systemSetupTreeNode.Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label");
            connectTreeNode.Items.Add(systemSetupTreeNode);

            TreeViewItem communicationTreeNode = new TreeViewItem();
            communicationTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Communication");
            communicationTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication, 0);
            systemSetupTreeNode.Items.Add(communicationTreeNode);

            TreeViewItem dayShiftSavingTimeTreeNode = new TreeViewItem();
            dayShiftSavingTimeTreeNode.Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment");
            dayShiftSavingTimeTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment, 0);
            systemSetupTreeNode.Items.Add(dayShiftSavingTimeTreeNode);

            TreeViewItem dayLightSavingTimeTreeNode = new TreeViewItem();
            dayLightSavingTimeTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Daylight_Saving_Time");
            dayLightSavingTimeTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DaylightSavingTime, 0);
            systemSetupTreeNode.Items.Add(dayLightSavingTimeTreeNode);

            // The SCADA setup page is tagged SROSetup, and the closing switch can select it
            // directly. Its children depend on the SRO type read next.
            TreeViewItem scadaSetupTreeNode = new TreeViewItem();
            scadaSetupTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup");
            scadaSetupTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup, 0);
            systemSetupTreeNode.Items.Add(scadaSetupTreeNode);

            // When the SRO value is null, not numeric, or outside the ushort range, neither branch
            // runs and SCADA setup gets no children.
            object scadaType = m_VirtualDevice.GetCurrentValue(DeviceValueId.SRO);
            ushort sroType;
            if (scadaType != null && ushort.TryParse(scadaType.ToString(), out sroType))
            {
                // Type 7 gets the Ixrozo subtree; every other type is handled in the else
                // branch.
                if (sroType == 7)
                {
                    // This node has no Tag, so it only groups the Ixrozo pages.
                    TreeViewItem ixrozoSetupTreeNode = new TreeViewItem();
                    ixrozoSetupTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup");

                    // In OEM Ixrozo mode, the languages subtree (selection, export/import and
                    // list) and the templates page are added first, so they sit above the setup
                    // pages in the group.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        TreeViewItem ixrozoLanguagesTreeNode = new TreeViewItem();
                        ixrozoLanguagesTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguages, 0);
                        ixrozoLanguagesTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Languages");
                        ixrozoSetupTreeNode.Items.Add(ixrozoLanguagesTreeNode);

                        TreeViewItem ixrozoLanguagesSelectionTreeNode = new TreeViewItem();
                        ixrozoLanguagesSelectionTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesSelection, 0);
                        ixrozoLanguagesSelectionTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Selection");
                        ixrozoLanguagesTreeNode.Items.Add(ixrozoLanguagesSelectionTreeNode);

                        TreeViewItem ixrozoLanguagesExcelTreeNode = new TreeViewItem();
                        ixrozoLanguagesExcelTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesExcel, 0);
                        ixrozoLanguagesExcelTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Export_Import");
                        ixrozoLanguagesTreeNode.Items.Add(ixrozoLanguagesExcelTreeNode);

                        TreeViewItem ixrozoLanguageslistTreeNode = new TreeViewItem();
                        ixrozoLanguageslistTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesList, 0);
                        ixrozoLanguageslistTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Languages_list");
                        ixrozoLanguagesTreeNode.Items.Add(ixrozoLanguageslistTreeNode);

                        TreeViewItem ixrozoTemplatesTreeNode = new TreeViewItem();
                        ixrozoTemplatesTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoTemplates, 0);
                        ixrozoTemplatesTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates");
                        ixrozoSetupTreeNode.Items.Add(ixrozoTemplatesTreeNode);


                    }

                    // These six pages are added for every type 7 device, whether or not OEM mode
                    // is active: WGS page 1, WGS page 2, MCC, WGD/WGH, MRC and ALN/ALR.
                    TreeViewItem ixrozoSetupPage1TreeNode = new TreeViewItem();
                    ixrozoSetupPage1TreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupPage1WGS, 0);
                    ixrozoSetupPage1TreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page1");
                    ixrozoSetupTreeNode.Items.Add(ixrozoSetupPage1TreeNode);
                    TreeViewItem ixrozoSetupPage2TreeNode = new TreeViewItem();
                    ixrozoSetupPage2TreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupPage2WGS, 0);
                    ixrozoSetupPage2TreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page2");
                    ixrozoSetupTreeNode.Items.Add(ixrozoSetupPage2TreeNode);


                    TreeViewItem ixrozoSetupMCCTreeNode = new TreeViewItem();
                    ixrozoSetupMCCTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC");
                    ixrozoSetupMCCTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupMCC, 0);
                    ixrozoSetupTreeNode.Items.Add(ixrozoSetupMCCTreeNode);


                    TreeViewItem ixrozoSetupWGDWGHTreeNode = new TreeViewItem();
                    ixrozoSetupWGDWGHTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGD_WGH_T");
                    ixrozoSetupWGDWGHTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupWGD_WGH, 0);
                    ixrozoSetupTreeNode.Items.Add(ixrozoSetupWGDWGHTreeNode);

                    TreeViewItem ixrozoSetupMRCTreeNode = new TreeViewItem();
                    ixrozoSetupMRCTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MRC");
                    ixrozoSetupMRCTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupMRC, 0);
                    ixrozoSetupTreeNode.Items.Add(ixrozoSetupMRCTreeNode);

                    TreeViewItem ixrozoSetupALN_ALRTreeNode = new TreeViewItem();
                    ixrozoSetupALN_ALRTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_ALN_ALR");
                    ixrozoSetupALN_ALRTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupALN_ALR, 0);
                    ixrozoSetupTreeNode.Items.Add(ixrozoSetupALN_ALRTreeNode);

                    // The same OEM check runs a second time. The parameter, remote control and
                    // alarm code pages come after the six setup pages, so the order is languages,
                    // templates, setup pages, then these three.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        TreeViewItem ixrozoSetupParameterTreeNode = new TreeViewItem();
                        ixrozoSetupParameterTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Parameter");
                        ixrozoSetupParameterTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupParameter, 0);
                        ixrozoSetupTreeNode.Items.Add(ixrozoSetupParameterTreeNode);

                        TreeViewItem ixrozoSetupRemoteTreeNode = new TreeViewItem();
                        ixrozoSetupRemoteTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Remote_Control");
                        ixrozoSetupRemoteTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupRemoteControl, 0);
                        ixrozoSetupTreeNode.Items.Add(ixrozoSetupRemoteTreeNode);

                        TreeViewItem ixrozoAlarmcodeTreeNode = new TreeViewItem();
                        ixrozoAlarmcodeTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode");
                        ixrozoAlarmcodeTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoAlarmcode, 0);
                        ixrozoSetupTreeNode.Items.Add(ixrozoAlarmcodeTreeNode);
                    }
                    // The group is attached only after it is filled. In this branch it is the only
                    // child of SCADA setup.
                    scadaSetupTreeNode.Items.Add(ixrozoSetupTreeNode);
                }
                else
                {
                    // The customized register page appears only when the stored value parses to
                    // exactly 1. A null value, any other number, or non-numeric text skips it.
                    object CustomizedRegisterlisteYesNo = m_VirtualDevice.GetCurrentValue(DeviceValueId.CustomizedRegisterlisteYesNo);
                    ushort customizedRegister;
                    if (CustomizedRegisterlisteYesNo != null && ushort.TryParse(CustomizedRegisterlisteYesNo.ToString(), out customizedRegister) && (customizedRegister == 1))
                    {

                        TreeViewItem nConnectSetupTreeNode = new TreeViewItem();
                        nConnectSetupTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Customized_Register_Setup");
                        nConnectSetupTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.nConnectSetup, 0);
                        scadaSetupTreeNode.Items.Add(nConnectSetupTreeNode);
                    }
                    // This check is independent of the one above, so SCADA setup can end up with
                    // zero, one or two children here. The ComliHi Modbus page needs the
                    // configuration flag and an SRO type of 0, 1 or 4. For example, type 4 with
                    // the flag set gets the page, while type 2 never does.
                    if (ConfigVersion.Is844012EnableParams &&
                        (sroType == 0 || sroType == 1 || sroType == 4))
                    {
                        TreeViewItem compliHiModbusSetupTreeNode = new TreeViewItem();
                        compliHiModbusSetupTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_ComliHi_Modbus_Customized_Register_Setup");
                        compliHiModbusSetupTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.ComliHiModbusSetup, 0);
                        scadaSetupTreeNode.Items.Add(compliHiModbusSetupTreeNode);
                    }

                }


            }


            //add wifi page
            FirmwareFlash.FirmwareType fwConnect;
            // The firmware id used for the type check is ConfigFirmwareConn when it is above
            // LowestFirmwareID, and ConfigFirmware otherwise. Both are cast to int before being
            // passed to IsConnect.
            if (ConfigVersion.ConfigFirmwareConn > ConfigVersion.LowestFirmwareID)
            {
                fwConnect = FirmwareFlash.GetFirmwareType.IsConnect((int)ConfigVersion.ConfigFirmwareConn);
            }
            else
            {
                fwConnect = FirmwareFlash.GetFirmwareType.IsConnect((int)ConfigVersion.ConfigFirmware);
            }
            // Either condition is enough to add the wireless page: a MyConnect firmware type, or
            // the configuration flag.
            if (fwConnect == FirmwareFlash.FirmwareType.MyConnect || ConfigVersion.Is844052Rev991EnableParams)
            {
                TreeViewItem wifiTreeNode = new TreeViewItem();
                wifiTreeNode.Header = CompanyNameOEM.OEMLanguageString("Wireless");
                wifiTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.WiFi, 0);
                systemSetupTreeNode.Items.Add(wifiTreeNode);
            }


            //add documents_page
            TreeViewItem docuemntTreeNode = new TreeViewItem();
            // Documents is a top-level grouping item with no Tag. It is added after the device
            // item and starts collapsed.
            docuemntTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Documents_Documentation");
            m_NavigationTreeView.Items.Add(docuemntTreeNode);
            docuemntTreeNode.IsExpanded = false;
            TreeViewItem docuemntAttachTreeNode = new TreeViewItem();
            docuemntAttachTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Attached_Documents");
            docuemntAttachTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DocAttachements, 0);
            docuemntTreeNode.Items.Add(docuemntAttachTreeNode);
            TreeViewItem docuemntIOTreeNode = new TreeViewItem();
            docuemntIOTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Report");
            docuemntIOTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOReports, 0);
            docuemntTreeNode.Items.Add(docuemntIOTreeNode);

            #region Report IO
            // The IO report has two parallel branches, signal data and register. Each has DI, DO,
            // AI, AO, VAI and logical functions leaves, tagged with the matching Data or Reg
            // identifier. These leaves are fixed, unlike the counted lists under I/O signals.
            TreeViewItem docuemntIODataTreeNode = new TreeViewItem();
            docuemntIODataTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Signals");
            docuemntIODataTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOData, 0);
            docuemntIOTreeNode.Items.Add(docuemntIODataTreeNode);
            TreeViewItem docuemntDITreeNode = new TreeViewItem();
            docuemntDITreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            docuemntDITreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIData, 0);
            docuemntIODataTreeNode.Items.Add(docuemntDITreeNode);
            TreeViewItem docuemntDOTreeNode = new TreeViewItem();
            docuemntDOTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            docuemntDOTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOData, 0);
            docuemntIODataTreeNode.Items.Add(docuemntDOTreeNode);
            TreeViewItem docuemntAITreeNode = new TreeViewItem();
            docuemntAITreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            docuemntAITreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIData, 0);
            docuemntIODataTreeNode.Items.Add(docuemntAITreeNode);
            TreeViewItem docuemntAOTreeNode = new TreeViewItem();
            docuemntAOTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            docuemntAOTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOData, 0);
            docuemntIODataTreeNode.Items.Add(docuemntAOTreeNode);
            TreeViewItem docuemntVAITreeNode = new TreeViewItem();
            docuemntVAITreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            docuemntVAITreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIData, 0);
            docuemntIODataTreeNode.Items.Add(docuemntVAITreeNode);
            TreeViewItem docuemntIFTreeNode = new TreeViewItem();
            docuemntIFTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            docuemntIFTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFData, 0);
            docuemntIODataTreeNode.Items.Add(docuemntIFTreeNode);

            TreeViewItem docuemntIORegTreeNode = new TreeViewItem();
            docuemntIORegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Register");
            docuemntIORegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IORegister, 0);
            docuemntIOTreeNode.Items.Add(docuemntIORegTreeNode);
            TreeViewItem docuemntDIRegTreeNode = new TreeViewItem();
            docuemntDIRegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            docuemntDIRegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIReg, 0);
            docuemntIORegTreeNode.Items.Add(docuemntDIRegTreeNode);
            TreeViewItem docuemntDORegTreeNode = new TreeViewItem();
            docuemntDORegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            docuemntDORegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOReg, 0);
            docuemntIORegTreeNode.Items.Add(docuemntDORegTreeNode);
            TreeViewItem docuemntAIRegTreeNode = new TreeViewItem();
            docuemntAIRegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            docuemntAIRegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIReg, 0);
            docuemntIORegTreeNode.Items.Add(docuemntAIRegTreeNode);
            TreeViewItem docuemntAORegTreeNode = new TreeViewItem();
            docuemntAORegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            docuemntAORegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOReg, 0);
            docuemntIORegTreeNode.Items.Add(docuemntAORegTreeNode);
            TreeViewItem docuemntVAIRegTreeNode = new TreeViewItem();
            docuemntVAIRegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            docuemntVAIRegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIReg, 0);
            docuemntIORegTreeNode.Items.Add(docuemntVAIRegTreeNode);
            TreeViewItem docuemntIFRegTreeNode = new TreeViewItem();
            docuemntIFRegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            docuemntIFRegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFReg, 0);
            docuemntIORegTreeNode.Items.Add(docuemntIFRegTreeNode);
            // Pump control 1 in the register branch gets one row per pump, tagged PC1cwPump with
            // the pump number. It uses the count read for functions setup, so both places show the
            // same number of pumps.
            TreeViewItem docuemntPC1RegTreeNode = new TreeViewItem();
            docuemntPC1RegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            docuemntPC1RegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1Reg, 0);
            //fill with pumps
            for (int i = 1; i <= pumpControl1PumpCount; i++)
            {
                TreeViewItem docuemntPC1cwRegTreeNode = new TreeViewItem();
                docuemntPC1cwRegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                docuemntPC1cwRegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1cwPump, i);
                docuemntPC1RegTreeNode.Items.Add(docuemntPC1cwRegTreeNode);
            }
            // The pump control 1 item is filled before it is attached, and it lands after the
            // logical functions leaf.
            docuemntIORegTreeNode.Items.Add(docuemntPC1RegTreeNode);
            TreeViewItem docuemntPC2RegTreeNode = new TreeViewItem();
            docuemntPC2RegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label");
            docuemntPC2RegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2Reg, 0);
            //fill with pumps
            for (int i = 1; i <= pumpControl2PumpCount; i++)
            {
                TreeViewItem docuemntPC2cwRegTreeNode = new TreeViewItem();
                docuemntPC2cwRegTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                docuemntPC2cwRegTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2cwPump, i);
                docuemntPC2RegTreeNode.Items.Add(docuemntPC2cwRegTreeNode);
            }
            docuemntIORegTreeNode.Items.Add(docuemntPC2RegTreeNode);
            #endregion


            
            // The languages entry goes under documents only for users with all permissions. Its
            // header is a fixed text, not one looked up through OEMLanguageString.
            if (companySettings.OEMUserRights == Common.Permission.UserRights.AllPermissions)
            {
                TreeViewItem languagesTreeNode = new TreeViewItem();
                languagesTreeNode.Header = "Connect Link Languages";
                languagesTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LanguagesConnectLink, 0);
                docuemntTreeNode.Items.Add(languagesTreeNode);
            }
            //end documents_page

            // Add label configuration
            if (ConfigVersion.Is844015EnableParams)
            {
                // When the flag is set, label configuration is added as the last top-level item,
                // after documents.
                TreeViewItem labelConfig = new TreeViewItem();
                labelConfig.Header = CompanyNameOEM.OEMLanguageString("Global_Label_Configuration");
                labelConfig.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LabelConfiguration, 0);
                m_NavigationTreeView.Items.Add(labelConfig);
            }


            // Each case expands every ancestor group of the requested item and then selects that
            // item; the device item is already expanded. A case whose item was never added, such
            // as SmartrunVFD on a device without Smartrun, only changes a detached item.
            switch (selectedNode)
            {
                // For example, PumpControl1Root expands functions setup and pump control 1, and
                // selects pump control 1, so its pump setup child is visible.
                case TreeNodeIdentifier.PumpControl1Root:
                    functionsSetupTreeNode.IsExpanded = true;
                    pumpControl1TreeNode.IsExpanded = true;
                    pumpControl1TreeNode.IsSelected = true;
                    break;

                case TreeNodeIdentifier.PumpControl2Root:
                    functionsSetupTreeNode.IsExpanded = true;
                    pumpControl2TreeNode.IsExpanded = true;
                    pumpControl2TreeNode.IsSelected = true;
                    break;
                case TreeNodeIdentifier.EnergyOptimizingPumpControlRoot:
                    functionsSetupTreeNode.IsExpanded = true;
                    energyOptimizingFunctionTreeNode.IsExpanded = true;
                    energyOptimizingPumpControlTreeNode.IsExpanded = true;
                    energyOptimizingPumpControlTreeNode.IsSelected = true;
                    break;
                case TreeNodeIdentifier.EnergyOptimizing:
                    functionsSetupTreeNode.IsExpanded = true;
                    energyOptimizingFunctionTreeNode.IsExpanded = true;
                    energyOptimizingFunctionTreeNode.IsSelected = true;
                    break;
                // The SCADA case opens the system setup path rather than functions setup, because
                // SCADA setup was added under system setup.
                case TreeNodeIdentifier.SROSetup:
                    systemSetupTreeNode.IsExpanded = true;
                    scadaSetupTreeNode.IsExpanded = true;
                    scadaSetupTreeNode.IsSelected = true;
                    break;
                case TreeNodeIdentifier.SmartrunVFD:
                    functionsSetupTreeNode.IsExpanded = true;
                    energyOptimizingFunctionTreeNode.IsExpanded = true;
                    smartrunVFDIdTreeNode.IsExpanded = true;
                    smartrunVFDIdTreeNode.IsSelected = true;
                    break;
                case TreeNodeIdentifier.InterlockRoot:
                    functionsSetupTreeNode.IsExpanded = true;
                    interlockTreeNode.IsExpanded = true;
                    interlockTreeNode.IsSelected = true;
                    break;
                // Every identifier without its own case lands here, including all numbered rows
                // and every documents page.
                default:
                    // Reselects the new node with the Tag of the item saved before Clear; when
                    // there is none, the device node is selected so some page is always shown.
                    TreeViewItem prevMatch = (currentselectedItem != null && currentselectedItem.Tag != null) ? FindByTag(m_NavigationTreeView.Items, currentselectedItem.Tag) : null;
                    if (prevMatch != null)
                    {
                        prevMatch.IsSelected = true;
                    }
                    else
                    {
                        connectTreeNode.IsSelected = true;
                    }
                    break;
            }

        }
        
    }
}
