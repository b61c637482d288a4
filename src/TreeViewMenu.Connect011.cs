/*
 * Rebuilds a WPF navigation TreeView from scratch for one connected device, reading current values
 * from the VirtualDevice to decide how many numbered nodes appear and which branches exist. The
 * single method clears the view and builds a device root with four groups: function setup, IO
 * signals, alarm setup and system setup. A separate documentation root sits beside it. Nodes are
 * tagged with a KeyValuePair of a TreeNodeIdentifier and an index, 0 for pages and groups and the
 * 1-based number for numbered children. Label-backed nodes are registered with the caller's
 * UIDeviceValuesContainerHelper. Once the tree is complete, the requested identifier, or else the
 * Tag of the previously selected item, decides which node is expanded and selected.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Provides the nodes of the left-side navigation TreeView.
    /// </summary>
    public static partial class TreeViewMenu
    {
        /// <summary>
        /// Builds the navigation TreeView of the instrument.
        /// </summary>
        public static void Connect011(VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode) {
            CompanyNameOEM l_CompanyNameOEM = companySettings;
            // The selected item has to be read before Items.Clear, because after clearing the old
            // items are no longer in the tree. Only its Tag is used later, in the default branch
            // of the final switch, to find the matching node among the newly built items.
            var l_LastSelectedTreeviewItem = m_NavigationTreeView.SelectedItem as TreeViewItem;
            // Every call rebuilds the whole tree, so no TreeViewItem from an earlier call is
            // reused. Expansion and selection are lost, except what the final switch sets again.
            m_NavigationTreeView.Items.Clear();

            TreeViewItem l_tvDeviceOverView = new TreeViewItem();
            // The device root is the first top-level item and the parent of the four main groups.
            // Its header quotes the device's current Name value, so a name of Station A gives the
            // header Connect "Station A".
            l_tvDeviceOverView.Header = "Connect " + $"\"{m_VirtualDevice.GetCurrentValue(DeviceValueId.Name)}\"";
            // The root is expanded here on every rebuild. The selection switch relies on this and
            // only expands levels beneath the root.
            l_tvDeviceOverView.IsExpanded = true;
            // Each Tag pairs a TreeNodeIdentifier with an index. Groups and single pages use index
            // 0, while numbered children use their 1-based number. The Tag is also the key for
            // restoring the previous selection.
            l_tvDeviceOverView.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0);
            m_NavigationTreeView.Items.Add(l_tvDeviceOverView);

            // Functions Setup gets no Tag. The selection restore at the end skips items with a
            // null Tag, so if this node or another untagged group was selected, the rebuild
            // selects the device root instead.
            TreeViewItem l_tvFunctionsSetup = new TreeViewItem();
            l_tvFunctionsSetup.Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label");
            l_tvDeviceOverView.Items.Add(l_tvFunctionsSetup);

            TreeViewItem l_tvPumpControl1 = new TreeViewItem();
            l_tvPumpControl1.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");

            // Pump Control 1 is tagged PumpControl1Root, the identifier the final switch handles
            // by expanding Functions Setup and this node and selecting it.
            l_tvPumpControl1.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root, 0);
            l_tvFunctionsSetup.Items.Add(l_tvPumpControl1);

            TreeViewItem l_tvPumpControl1Pumps = new TreeViewItem();
            l_tvPumpControl1Pumps.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            // Global Pump Setup is tagged with index 0 and is the parent of the numbered pump
            // nodes built next.
            l_tvPumpControl1Pumps.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps, 0);
            l_tvPumpControl1.Items.Add(l_tvPumpControl1Pumps);

            // The pump count is taken from the string form of the device value. int.Parse throws
            // for text that is not an integer, and the exception ends the build with the tree
            // already cleared. A count of 0 or less makes the loop add no pumps. The value is kept
            // and reused for the Pump Control 1 register nodes under Documentation.
            int l_PumpControl1PumpsCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount).ToString());
            // Pumps are numbered from 1 to the count inclusive. With a count of 3, three children
            // are added, tagged (PumpControl1PumpNumber, 1) to (PumpControl1PumpNumber, 3). Each
            // header is the Global_Pump_Number string, a space and the number.
            for (int i = 1; i <= l_PumpControl1PumpsCount; i++) {
                TreeViewItem l_tv = new TreeViewItem();
                l_tv.Header = $"{CompanyNameOEM.OEMLanguageString("Global_Pump_Number")} {i}";
                l_tv.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1PumpNumber, i);
                l_tvPumpControl1Pumps.Items.Add(l_tv);
            }

            // Additional Functions is added after the pump list, so it is always the last child of
            // Pump Control 1.
            TreeViewItem l_tvPumpControl1Additional = new TreeViewItem();
            l_tvPumpControl1Additional.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            l_tvPumpControl1Additional.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions, 0);
            l_tvPumpControl1.Items.Add(l_tvPumpControl1Additional);

            TreeViewItem l_tvPumpControl2 = new TreeViewItem();
            l_tvPumpControl2.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label");
            // Pump Control 2 repeats the Pump Control 1 layout with its own identifiers. Its root,
            // pump list and pump children use the control-word variants of the identifiers.
            l_tvPumpControl2.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2RootControlWord, 0);
            l_tvFunctionsSetup.Items.Add(l_tvPumpControl2);

            TreeViewItem l_tvPumpControl2Pumps = new TreeViewItem();
            l_tvPumpControl2Pumps.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            l_tvPumpControl2Pumps.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2PumpsControlWord, 0);
            l_tvPumpControl2.Items.Add(l_tvPumpControl2Pumps);

            // This count is read separately from Pump Control 1, so the two pump lists can differ
            // in length. It is kept and reused for the Pump Control 2 register nodes under
            // Documentation.
            int l_PumpControl2PumpsCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount).ToString());
            for (int i = 1; i <= l_PumpControl2PumpsCount; i++) {
                TreeViewItem l_tv = new TreeViewItem();
                l_tv.Header = $"{CompanyNameOEM.OEMLanguageString("Global_Pump_Number")} {i}";
                l_tv.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2PumpNumberCW, i);
                l_tvPumpControl2Pumps.Items.Add(l_tv);
            }

            TreeViewItem l_tvPumpControl2Additional = new TreeViewItem();
            l_tvPumpControl2Additional.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            l_tvPumpControl2Additional.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2AdditionalFunctions, 0);
            l_tvPumpControl2.Items.Add(l_tvPumpControl2Additional);

            TreeViewItem l_tvEnergyOptimizingPumpControl = new TreeViewItem();
            l_tvEnergyOptimizingPumpControl.Header = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");
            l_tvEnergyOptimizingPumpControl.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlRoot, 0);
            l_tvFunctionsSetup.Items.Add(l_tvEnergyOptimizingPumpControl);

            TreeViewItem l_tvEnergyOptimizingPumpControlPumps = new TreeViewItem();
            l_tvEnergyOptimizingPumpControlPumps.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            l_tvEnergyOptimizingPumpControlPumps.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumps, 0);
            l_tvEnergyOptimizingPumpControl.Items.Add(l_tvEnergyOptimizingPumpControlPumps);

            // Energy Optimizing Pump Control reads its own count and builds the same Pumps and
            // Additional Functions pattern. This count is not used again, so no register nodes are
            // built for this control.
            int l_EnergyOptimizingPumpControl1PumpsCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount).ToString());
            for (int i = 1; i <= l_EnergyOptimizingPumpControl1PumpsCount; i++) {
                TreeViewItem l_tv = new TreeViewItem();
                l_tv.Header = $"{CompanyNameOEM.OEMLanguageString("Global_Pump_Number")} {i}";
                l_tv.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumpNumber, i);
                l_tvEnergyOptimizingPumpControlPumps.Items.Add(l_tv);
            }

            TreeViewItem l_tvEnergyOptimizingPumpControlAdditional = new TreeViewItem();
            l_tvEnergyOptimizingPumpControlAdditional.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            l_tvEnergyOptimizingPumpControlAdditional.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions, 0);
            l_tvEnergyOptimizingPumpControl.Items.Add(l_tvEnergyOptimizingPumpControlAdditional);

            TreeViewItem l_tvInterlock = new TreeViewItem();
            l_tvInterlock.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label");
            l_tvInterlock.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockRoot, 0);

            // Numbered interlocks exist only when CurrentValues.IsTransmitterInUse reports true
            // for this device. Otherwise the Interlock node is still added, but it has no
            // children.
            bool useTransmitter = CurrentValues.IsTransmitterInUse(m_VirtualDevice);
            if (useTransmitter) {
                // The bound is i < 10, so nine nodes numbered 1 to 9 are added. Each header is the
                // Interlock_Label string, a space and the number.
                for (int i = 1; i < 10; i++) {
                    TreeViewItem l_tv = new TreeViewItem();
                    l_tv.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + i;
                    l_tv.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockNumber, i);
                    l_tvInterlock.Items.Add(l_tv);
                }
            }
            // The Interlock node is attached only after its children. This places it after Energy
            // Optimizing Pump Control and before Storm Flow in Functions Setup.
            l_tvFunctionsSetup.Items.Add(l_tvInterlock);

            TreeViewItem l_tvStormFlow = new TreeViewItem();
            l_tvStormFlow.Header = CompanyNameOEM.OEMLanguageString("Storm_Flow_Label");
            l_tvStormFlow.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StormFlow, 0);
            l_tvFunctionsSetup.Items.Add(l_tvStormFlow);

            TreeViewItem l_tvRainIntensity = new TreeViewItem();
            l_tvRainIntensity.Header = CompanyNameOEM.OEMLanguageString("Global_Rain_Intensity");
            l_tvRainIntensity.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.RainIntensity, 0);
            l_tvFunctionsSetup.Items.Add(l_tvRainIntensity);

            TreeViewItem l_tvLogicalFunctions = new TreeViewItem();
            l_tvLogicalFunctions.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            l_tvLogicalFunctions.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll, 0);
            l_tvFunctionsSetup.Items.Add(l_tvLogicalFunctions);

            // Logical functions are a fixed set of sixteen that does not depend on any device
            // value. Each is a DeviceValueTreeNode rather than a plain TreeViewItem and is tied to
            // a label device value.
            for (int i = 1; i <= 16; i++) {
                // The enum member is found by its name, so DeviceValueId must hold
                // LogicalExpression1Label through LogicalExpression16Label. For i = 5 the name is
                // LogicalExpression5Label.
                var pLabelIdentifier = EnumHelper.Parse<DeviceValueId>($"LogicalExpression{i}Label");
                // Inside an interpolated string each doubled brace yields a single brace. For i =
                // 5 this gives IF5: "{{1}}", with the quotes included.
                var pFormatString = $"IF{i}: \"{{{{1}}}}\"";
                pFormatString = string.Format(pFormatString, i).Replace("{{1}}", "{0}");
                var node = new UIComponents.DeviceValueTreeNode(pLabelIdentifier, pFormatString);
                // The Tag is set on the DeviceValueTreeNode in the same way as on plain items,
                // here (LogicalFunction, i).
                node.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, i);
                l_tvLogicalFunctions.Items.Add(node);
                // The node is handed to the caller's container with the same label id that created
                // it. This registration runs on every rebuild, so the container receives new node
                // objects each time the tree is built.
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, pLabelIdentifier);
            }

            TreeViewItem l_tvDataLogger = new TreeViewItem();
            l_tvDataLogger.Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label");
            l_tvDataLogger.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger, 0);
            l_tvFunctionsSetup.Items.Add(l_tvDataLogger);

            // The Modbus Units group and its two tagged pages appear only when the static
            // ConfigVersion.Is844011EnableParams flag is true. The group node itself has no Tag.
            if (ConfigVersion.Is844011EnableParams) {
                TreeViewItem l_tvModbusUnits = new TreeViewItem();
                l_tvModbusUnits.Header = CompanyNameOEM.OEMLanguageString("Global_Modbus_Units");
                l_tvFunctionsSetup.Items.Add(l_tvModbusUnits);

                TreeViewItem l_tvModbusUnitsSROSmartrun = new TreeViewItem();
                l_tvModbusUnitsSROSmartrun.Header = CompanyNameOEM.OEMLanguageString("Global_Smartrun_VFD");
                l_tvModbusUnitsSROSmartrun.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SmartrunVFD, 0);
                l_tvModbusUnits.Items.Add(l_tvModbusUnitsSROSmartrun);

                TreeViewItem l_tvModbusUnitsModbusSlaves = new TreeViewItem();
                l_tvModbusUnitsModbusSlaves.Header = CompanyNameOEM.OEMLanguageString("Global_Modbus_Slave_Plural");
                l_tvModbusUnitsModbusSlaves.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.ModbusSlaves, 0);
                l_tvModbusUnits.Items.Add(l_tvModbusUnitsModbusSlaves);
            }

            // IO Signals is the second child of the device root and has no Tag. Its digital and
            // analog groups take their child counts from IO board amounts read from the device.
            TreeViewItem l_tvIOSignals = new TreeViewItem();
            l_tvIOSignals.Header = CompanyNameOEM.OEMLanguageString("IOSignals");
            l_tvDeviceOverView.Items.Add(l_tvIOSignals);

            TreeViewItem l_tvIOSignalsDI = new TreeViewItem();
            l_tvIOSignalsDI.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            l_tvIOSignalsDI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll, 0);
            l_tvIOSignals.Items.Add(l_tvIOSignalsDI);

            // The loop condition is evaluated before every pass, so the DI amount is read and
            // parsed again on each iteration. With an amount of 8, the nodes DI1 to DI8 are built,
            // each bound to DigitalInput{i}Label.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()); i++) {
                var pLabelIdentifier = EnumHelper.Parse<DeviceValueId>($"DigitalInput{i}Label");
                var pFormatString = $"DI{i}: \"{{{{1}}}}\"";
                pFormatString = string.Format(pFormatString, i).Replace("{{1}}", "{0}");
                var node = new UIComponents.DeviceValueTreeNode(pLabelIdentifier, pFormatString);
                node.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, i);
                l_tvIOSignalsDI.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, pLabelIdentifier);
            }

            TreeViewItem l_tvIOSignalsDO = new TreeViewItem();
            l_tvIOSignalsDO.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            l_tvIOSignalsDO.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll, 0);
            l_tvIOSignals.Items.Add(l_tvIOSignalsDO);

            // This follows the digital input pattern, using the DO amount, the
            // DigitalOutput{i}Label ids and the DO prefix in the header pattern.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString()); i++) {
                var pLabelIdentifier = EnumHelper.Parse<DeviceValueId>($"DigitalOutput{i}Label");
                var pFormatString = $"DO{i}: \"{{{{1}}}}\"";
                pFormatString = string.Format(pFormatString, i).Replace("{{1}}", "{0}");
                var node = new UIComponents.DeviceValueTreeNode(pLabelIdentifier, pFormatString);
                node.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, i);
                l_tvIOSignalsDO.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, pLabelIdentifier);
            }

            TreeViewItem l_tvIOSignalsAI = new TreeViewItem();
            l_tvIOSignalsAI.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            l_tvIOSignalsAI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll, 0);
            l_tvIOSignals.Items.Add(l_tvIOSignalsAI);

            // Analog inputs use the AI amount and the AnalogInput{i}Label ids. Each node's Tag
            // carries AnalogInput with its 1-based index.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString()); i++) {
                var pLabelIdentifier = EnumHelper.Parse<DeviceValueId>($"AnalogInput{i}Label");
                var pFormatString = $"AI{i}: \"{{{{1}}}}\"";
                pFormatString = string.Format(pFormatString, i).Replace("{{1}}", "{0}");
                var node = new UIComponents.DeviceValueTreeNode(pLabelIdentifier, pFormatString);
                node.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, i);
                l_tvIOSignalsAI.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, pLabelIdentifier);
            }

            TreeViewItem l_tvIOSignalsAO = new TreeViewItem();
            l_tvIOSignalsAO.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            l_tvIOSignalsAO.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutputsAll, 0);
            l_tvIOSignals.Items.Add(l_tvIOSignalsAO);

            // Analog outputs use the AO amount and the AnalogOutput{i}Label ids, with the AO
            // prefix.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString()); i++) {
                var pLabelIdentifier = EnumHelper.Parse<DeviceValueId>($"AnalogOutput{i}Label");
                var pFormatString = $"AO{i}: \"{{{{1}}}}\"";
                pFormatString = string.Format(pFormatString, i).Replace("{{1}}", "{0}");
                var node = new UIComponents.DeviceValueTreeNode(pLabelIdentifier, pFormatString);
                node.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutput, i);
                l_tvIOSignalsAO.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, pLabelIdentifier);
            }

            TreeViewItem l_tvIOSignalsVAI = new TreeViewItem();
            l_tvIOSignalsVAI.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            l_tvIOSignalsVAI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll, 0);
            l_tvIOSignals.Items.Add(l_tvIOSignalsVAI);

            // Virtual analog inputs are a fixed sixteen, like the logical functions. Their enum
            // names have no Label suffix, so i = 2 parses VirtualAnalogInput2.
            for (int i = 1; i <= 16; i++) {
                var pLabelIdentifier = EnumHelper.Parse<DeviceValueId>($"VirtualAnalogInput{i}");
                var pFormatString = $"VAI{i}: \"{{{{1}}}}\"";
                pFormatString = string.Format(pFormatString, i).Replace("{{1}}", "{0}");
                var node = new UIComponents.DeviceValueTreeNode(pLabelIdentifier, pFormatString);
                node.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput, i);
                l_tvIOSignalsVAI.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, pLabelIdentifier);
            }

            // Alarm Setup is a single tagged page directly under the device root, placed between
            // IO Signals and System Setup.
            TreeViewItem l_tvAlarmSetup = new TreeViewItem();
            l_tvAlarmSetup.Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label");
            l_tvAlarmSetup.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetupandTest, 0);
            l_tvDeviceOverView.Items.Add(l_tvAlarmSetup);

            // System Setup has no Tag. Its children come in the order Communication, Day Shift
            // Moment, SCADA Setup and Wireless.
            TreeViewItem l_tvSystemSetup = new TreeViewItem();
            l_tvSystemSetup.Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label");
            l_tvDeviceOverView.Items.Add(l_tvSystemSetup);

            TreeViewItem l_tvSystemSetupCommunication = new TreeViewItem();
            l_tvSystemSetupCommunication.Header = CompanyNameOEM.OEMLanguageString("Global_Communication");
            l_tvSystemSetupCommunication.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication, 0);
            l_tvSystemSetup.Items.Add(l_tvSystemSetupCommunication);

            TreeViewItem l_tvSystemSetupDayShiftMoment = new TreeViewItem();
            l_tvSystemSetupDayShiftMoment.Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment");
            l_tvSystemSetupDayShiftMoment.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment, 0);
            l_tvSystemSetup.Items.Add(l_tvSystemSetupDayShiftMoment);

            TreeViewItem l_tvSystemSetupSROSetup = new TreeViewItem();
            l_tvSystemSetupSROSetup.Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup");
            l_tvSystemSetupSROSetup.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup, 0);
            // SCADA Setup is always added. The Ixrozo group below becomes its only child when the
            // SRO value matches.
            l_tvSystemSetup.Items.Add(l_tvSystemSetupSROSetup);

            // The comment on this line ties SCADA value 7 to the Ixrozo branch.
            var sro = m_VirtualDevice.GetCurrentValue(DeviceValueId.SRO);  //7 == Ixrozo
            // dsro holds a value only after TryParse succeeds in the condition below. Parsing to
            // ushort also rejects negative numbers and values above 65535.
            ushort dsro;
            // A null value, or one that does not parse as a ushort, skips the Ixrozo branch
            // completely without an error.
            if (sro != null && ushort.TryParse(sro.ToString(), out dsro)) {
                // Any other parsed value leaves SCADA Setup without children.
                if (dsro == 7) {
                    TreeViewItem l_tvSystemSetupIxrozo = new TreeViewItem();
                    // The Ixrozo group node has no Tag, so if it was selected, a rebuild selects
                    // the device root instead.
                    l_tvSystemSetupIxrozo.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup");
                    // In Ixrozo mode, the languages and templates nodes are added first. They
                    // therefore come before the setup pages in the list.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive) {

                        // Languages is a tagged page that also holds three child pages: selection,
                        // export and import, and the list.
                        TreeViewItem l_tvSystemSetupIxrozoLanguages = new TreeViewItem();
                        l_tvSystemSetupIxrozoLanguages.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguages, 0);
                        l_tvSystemSetupIxrozoLanguages.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Languages");
                        l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoLanguages);

                        TreeViewItem l_tvSystemSetupIxrozoLanguagesSelection = new TreeViewItem();
                        l_tvSystemSetupIxrozoLanguagesSelection.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesSelection, 0);
                        l_tvSystemSetupIxrozoLanguagesSelection.Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Selection");
                        l_tvSystemSetupIxrozoLanguages.Items.Add(l_tvSystemSetupIxrozoLanguagesSelection);

                        TreeViewItem l_tvSystemSetupIxrozoLanguagesExcel = new TreeViewItem();
                        l_tvSystemSetupIxrozoLanguagesExcel.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesExcel, 0);
                        l_tvSystemSetupIxrozoLanguagesExcel.Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Export_Import");
                        l_tvSystemSetupIxrozoLanguages.Items.Add(l_tvSystemSetupIxrozoLanguagesExcel);

                        TreeViewItem l_tvSystemSetupIxrozoLanguagesList = new TreeViewItem();
                        l_tvSystemSetupIxrozoLanguagesList.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesList, 0);
                        l_tvSystemSetupIxrozoLanguagesList.Header = CompanyNameOEM.OEMLanguageString("Global_Languages_list");
                        l_tvSystemSetupIxrozoLanguages.Items.Add(l_tvSystemSetupIxrozoLanguagesList);

                        // Templates is added after Languages and has no children of its own here.
                        TreeViewItem l_tvSystemSetupIxrozoTemplates = new TreeViewItem();
                        l_tvSystemSetupIxrozoTemplates.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoTemplates, 0);
                        l_tvSystemSetupIxrozoTemplates.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates");
                        l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoTemplates);
                    }
                    // The two WGS setup pages and the MCC, WGD/WGH, MRC and ALN/ALR pages are
                    // added whether or not Ixrozo mode is active, as long as the SRO value is 7.
                    TreeViewItem l_tvSystemSetupIxrozoSetupPage1WGS = new TreeViewItem();
                    l_tvSystemSetupIxrozoSetupPage1WGS.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupPage1WGS, 0);
                    l_tvSystemSetupIxrozoSetupPage1WGS.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page1");
                    l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoSetupPage1WGS);

                    TreeViewItem l_tvSystemSetupIxrozoSetupPage2WGS = new TreeViewItem();
                    l_tvSystemSetupIxrozoSetupPage2WGS.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupPage2WGS, 0);
                    l_tvSystemSetupIxrozoSetupPage2WGS.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page2");
                    l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoSetupPage2WGS);

                    TreeViewItem l_tvSystemSetupIxrozoMCC = new TreeViewItem();
                    l_tvSystemSetupIxrozoMCC.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC");
                    l_tvSystemSetupIxrozoMCC.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupMCC, 0);
                    l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoMCC);

                    TreeViewItem l_tvSystemSetupIxrozoWGDWGHT = new TreeViewItem();
                    l_tvSystemSetupIxrozoWGDWGHT.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGD_WGH_T");
                    l_tvSystemSetupIxrozoWGDWGHT.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupWGD_WGH, 0);
                    l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoWGDWGHT);

                    TreeViewItem l_tvSystemSetupIxrozoMRC = new TreeViewItem();
                    l_tvSystemSetupIxrozoMRC.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MRC");
                    l_tvSystemSetupIxrozoMRC.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupMRC, 0);
                    l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoMRC);

                    TreeViewItem l_tvSystemSetupIxrozoAlarmconfigOcc = new TreeViewItem();
                    l_tvSystemSetupIxrozoAlarmconfigOcc.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_ALN_ALR");
                    l_tvSystemSetupIxrozoAlarmconfigOcc.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupALN_ALR, 0);
                    l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoAlarmconfigOcc);

                    // These three nodes are also added only in Ixrozo mode. They come after the
                    // setup pages.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive) {
                        // With Ixrozo mode active the group has eleven children: Languages,
                        // Templates, the six setup pages and these three. Without that mode it has
                        // only the six setup pages.
                        TreeViewItem l_tvSystemSetupIxrozoParameter = new TreeViewItem();
                        l_tvSystemSetupIxrozoParameter.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Parameter");
                        l_tvSystemSetupIxrozoParameter.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupParameter, 0);
                        l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoParameter);

                        TreeViewItem l_tvSystemSetupIxrozoRemoteControl = new TreeViewItem();
                        l_tvSystemSetupIxrozoRemoteControl.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Remote_Control");
                        l_tvSystemSetupIxrozoRemoteControl.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupRemoteControl, 0);
                        l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoRemoteControl);

                        TreeViewItem l_tvSystemSetupIxrozoAlarmcode = new TreeViewItem();
                        l_tvSystemSetupIxrozoAlarmcode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode");
                        l_tvSystemSetupIxrozoAlarmcode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoAlarmcode, 0);
                        l_tvSystemSetupIxrozo.Items.Add(l_tvSystemSetupIxrozoAlarmcode);
                    }
                    // The Ixrozo node is attached to SCADA Setup only after all of its children
                    // are built.
                    l_tvSystemSetupSROSetup.Items.Add(l_tvSystemSetupIxrozo);
                }
            }

            // Wireless is added after the SCADA branch, so it stays the last System Setup child
            // whether or not the Ixrozo group was built.
            TreeViewItem l_tvSystemSetupWLAN = new TreeViewItem();
            l_tvSystemSetupWLAN.Header = CompanyNameOEM.OEMLanguageString("Wireless");
            l_tvSystemSetupWLAN.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.WiFi, 0);
            l_tvSystemSetup.Items.Add(l_tvSystemSetupWLAN);

            // Documentation is a second top-level item beside the device root, not under it, and
            // it has no Tag.
            TreeViewItem l_tvDoc = new TreeViewItem();
            l_tvDoc.Header = CompanyNameOEM.OEMLanguageString("Global_Documents_Documentation");
            m_NavigationTreeView.Items.Add(l_tvDoc);
            // Setting IsExpanded to false keeps Documentation collapsed after every rebuild. None
            // of the switch cases expand it.
            l_tvDoc.IsExpanded = false;

            TreeViewItem l_tvDocAttachements = new TreeViewItem();
            l_tvDocAttachements.Header = CompanyNameOEM.OEMLanguageString("Global_Attached_Documents");
            l_tvDocAttachements.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DocAttachements, 0);
            l_tvDoc.Items.Add(l_tvDocAttachements);

            // IO Report holds two parallel groups, IO Data and IO Register, each with one page per
            // signal type.
            TreeViewItem l_tvDocIOReport = new TreeViewItem();
            l_tvDocIOReport.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Report");
            l_tvDocIOReport.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOReports, 0);
            l_tvDoc.Items.Add(l_tvDocIOReport);

            // The IO Data pages are single tagged nodes with no numbered children, unlike the IO
            // Signals groups in the device tree.
            TreeViewItem l_tvDocIOReportIOData = new TreeViewItem();
            l_tvDocIOReportIOData.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Signals");
            l_tvDocIOReportIOData.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOData, 0);
            l_tvDocIOReport.Items.Add(l_tvDocIOReportIOData);

            TreeViewItem l_tvDocIOReportIOData_DI = new TreeViewItem();
            l_tvDocIOReportIOData_DI.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            l_tvDocIOReportIOData_DI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIData, 0);
            l_tvDocIOReportIOData.Items.Add(l_tvDocIOReportIOData_DI);

            TreeViewItem l_tvDocIOReportIOData_DO = new TreeViewItem();
            l_tvDocIOReportIOData_DO.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            l_tvDocIOReportIOData_DO.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOData, 0);
            l_tvDocIOReportIOData.Items.Add(l_tvDocIOReportIOData_DO);

            TreeViewItem l_tvDocIOReportIOData_AI = new TreeViewItem();
            l_tvDocIOReportIOData_AI.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            l_tvDocIOReportIOData_AI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIData, 0);
            l_tvDocIOReportIOData.Items.Add(l_tvDocIOReportIOData_AI);

            TreeViewItem l_tvDocIOReportIOData_AO = new TreeViewItem();
            l_tvDocIOReportIOData_AO.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            l_tvDocIOReportIOData_AO.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOData, 0);
            l_tvDocIOReportIOData.Items.Add(l_tvDocIOReportIOData_AO);

            TreeViewItem l_tvDocIOReportIOData_VAI = new TreeViewItem();
            l_tvDocIOReportIOData_VAI.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            l_tvDocIOReportIOData_VAI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIData, 0);
            l_tvDocIOReportIOData.Items.Add(l_tvDocIOReportIOData_VAI);

            TreeViewItem l_tvDocIOReportIOData_IF = new TreeViewItem();
            l_tvDocIOReportIOData_IF.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            l_tvDocIOReportIOData_IF.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFData, 0);
            l_tvDocIOReportIOData.Items.Add(l_tvDocIOReportIOData_IF);

            // IO Register repeats the six signal-type pages of IO Data and adds register nodes for
            // each pump of Pump Control 1 and 2.
            TreeViewItem l_tvDocIOReportIORegister = new TreeViewItem();
            l_tvDocIOReportIORegister.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Register");
            l_tvDocIOReportIORegister.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IORegister, 0);
            l_tvDocIOReport.Items.Add(l_tvDocIOReportIORegister);

            TreeViewItem l_tvDocIOReportIORegister_DI = new TreeViewItem();
            l_tvDocIOReportIORegister_DI.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            l_tvDocIOReportIORegister_DI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIReg, 0);
            l_tvDocIOReportIORegister.Items.Add(l_tvDocIOReportIORegister_DI);

            TreeViewItem l_tvDocIOReportIORegister_DO = new TreeViewItem();
            l_tvDocIOReportIORegister_DO.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            l_tvDocIOReportIORegister_DO.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOReg, 0);
            l_tvDocIOReportIORegister.Items.Add(l_tvDocIOReportIORegister_DO);

            TreeViewItem l_tvDocIOReportIORegister_AI = new TreeViewItem();
            l_tvDocIOReportIORegister_AI.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            l_tvDocIOReportIORegister_AI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIReg, 0);
            l_tvDocIOReportIORegister.Items.Add(l_tvDocIOReportIORegister_AI);

            TreeViewItem l_tvDocIOReportIORegister_AO = new TreeViewItem();
            l_tvDocIOReportIORegister_AO.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            l_tvDocIOReportIORegister_AO.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOReg, 0);
            l_tvDocIOReportIORegister.Items.Add(l_tvDocIOReportIORegister_AO);

            TreeViewItem l_tvDocIOReportIORegister_VAI = new TreeViewItem();
            l_tvDocIOReportIORegister_VAI.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            l_tvDocIOReportIORegister_VAI.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIReg, 0);
            l_tvDocIOReportIORegister.Items.Add(l_tvDocIOReportIORegister_VAI);

            TreeViewItem l_tvDocIOReportIORegister_IF = new TreeViewItem();
            l_tvDocIOReportIORegister_IF.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            l_tvDocIOReportIORegister_IF.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFReg, 0);
            l_tvDocIOReportIORegister.Items.Add(l_tvDocIOReportIORegister_IF);

            TreeViewItem l_tvDocIOReportIORegister_PC1 = new TreeViewItem();
            l_tvDocIOReportIORegister_PC1.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            l_tvDocIOReportIORegister_PC1.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1Reg, 0);
            // This reuses the Pump Control 1 count read at the start instead of asking the device
            // again, so these nodes always match the pump list under Functions Setup. With 2
            // pumps, the children carry (PC1cwPump, 1) and (PC1cwPump, 2).
            for (int i = 1; i <= l_PumpControl1PumpsCount; i++) {
                TreeViewItem l_tv = new TreeViewItem();
                l_tv.Header = $"{CompanyNameOEM.OEMLanguageString("Global_Pump_Number")} {i}";
                l_tv.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1cwPump, i);
                l_tvDocIOReportIORegister_PC1.Items.Add(l_tv);
            }
            // As with Interlock, the register node is attached only after its pump children are
            // built.
            l_tvDocIOReportIORegister.Items.Add(l_tvDocIOReportIORegister_PC1);

            TreeViewItem l_tvDocIOReportIORegister_PC2 = new TreeViewItem();
            l_tvDocIOReportIORegister_PC2.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label");
            l_tvDocIOReportIORegister_PC2.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2Reg, 0);
            // This uses the Pump Control 2 count read earlier, so the node count matches the Pump
            // Control 2 pump list.
            for (int i = 1; i <= l_PumpControl2PumpsCount; i++) {
                TreeViewItem l_tv = new TreeViewItem();
                l_tv.Header = $"{CompanyNameOEM.OEMLanguageString("Global_Pump_Number")} {i}";
                l_tv.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2cwPump, i);
                l_tvDocIOReportIORegister_PC2.Items.Add(l_tv);
            }
            l_tvDocIOReportIORegister.Items.Add(l_tvDocIOReportIORegister_PC2);

            // The switch runs only after the whole tree exists, because it sets selection and
            // expansion on nodes built above. Only five identifiers are handled directly. Any
            // other value goes to the default branch, even one that matches a tagged node
            // elsewhere, such as StormFlow.
            switch (selectedNode) {
                case TreeNodeIdentifier.SROSetup:
                    // The device root is already expanded, so only System Setup and SCADA Setup
                    // need expanding before SCADA Setup is selected.
                    l_tvSystemSetup.IsExpanded = true;
                    l_tvSystemSetupSROSetup.IsExpanded = true;
                    l_tvSystemSetupSROSetup.IsSelected = true;
                    break;
                case TreeNodeIdentifier.PumpControl1Root:
                    l_tvFunctionsSetup.IsExpanded = true;
                    l_tvPumpControl1.IsExpanded = true;
                    l_tvPumpControl1.IsSelected = true;
                    break;
                case TreeNodeIdentifier.PumpControl2Root:
                    l_tvFunctionsSetup.IsExpanded = true;
                    l_tvPumpControl2.IsExpanded = true;
                    l_tvPumpControl2.IsSelected = true;
                    break;
                case TreeNodeIdentifier.EnergyOptimizingPumpControlRoot:
                    l_tvFunctionsSetup.IsExpanded = true;
                    l_tvEnergyOptimizingPumpControl.IsExpanded = true;
                    l_tvEnergyOptimizingPumpControl.IsSelected = true;
                    break;
                case TreeNodeIdentifier.InterlockRoot:
                    l_tvFunctionsSetup.IsExpanded = true;
                    // Interlock is selected but not expanded, so its numbered children stay
                    // collapsed.
                    l_tvInterlock.IsSelected = true;
                    break;
                default:
                    // l_LastSelectedTreeviewItem was captured before Items.Clear. The nodes built
                    // here are new objects, so the new node with its Tag is selected.
                    TreeViewItem l_PrevMatch = (l_LastSelectedTreeviewItem != null && l_LastSelectedTreeviewItem.Tag != null) ? FindByTag(m_NavigationTreeView.Items, l_LastSelectedTreeviewItem.Tag) : null;
                    // A match needs a node in the new tree whose Tag matches the old one. For
                    // example, no node carries (DigitalInput, 8) once the DI amount drops to 6.
                    if (l_PrevMatch != null) {
                        l_PrevMatch.IsSelected = true;
                    }
                    else {
                        // Selecting the device root gives the tree a selection whenever no earlier
                        // selection is found in the new tree.
                        l_tvDeviceOverView.IsSelected = true;
                    }
                    break;
            }
        }
    }
}
