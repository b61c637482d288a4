/*
 * Builds the navigation tree for one connected device, reading device values to decide how many
 * numbered child nodes each section gets. It adds two top-level roots to the TreeView: a device
 * root named after the device, holding setup, IO signal, alarm and system sections, and a
 * collapsed documentation root holding IO report and IO register sections. Every selectable node
 * carries a Tag pairing a TreeNodeIdentifier with a 1-based index, or 0 when the node is not one
 * of a numbered series. Label nodes for logical functions and IO signals are built as
 * DeviceValueTreeNode items and registered with the values container under the same DeviceValueId.
 * Once the whole tree is built, one node is expanded and selected according to the requested
 * identifier.
 */
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;
using Dorderex.InstrumentLink.Devices;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Class with one or more utility methods
    /// for filling the treeview menu.
    /// </summary>
    public static partial class TreeViewMenu
    {
        /// <summary>
        /// Fill the treeview menu with items
        /// depending on the device type and firmwareversion.
        /// </summary>
        /// <param name="m_VirtualDevice">The VirtualDevice from which
        /// the information is retrieved used in the creation of the menu.</param>
        /// <param name="m_TreeNodeDeviceValueContainer">The UIDeviceValuesContainerHelper
        /// container in which the devicevalues will be filled.</param>
        /// <param name="m_NavigationTreeView">The TreeView the treeitems will be added to.</param>
        /// <param name="selectedNode">The tree nodeline that wil be selected.</param>
        public static void Connect003Rev3(
            VirtualDevice m_VirtualDevice,
            UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView,
            CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            CompanyNameOEM OemSettings = companySettings;

            TreeViewItem connect = new TreeViewItem();

            // The header is a plain string built once from the device's Name value; for a device
            // named Station it reads Connect "Station".
            connect.Header = "Connect \"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name).ToString() + "\"";
            connect.IsExpanded = true;
            // Tag convention used throughout: the key says which page or section the node stands
            // for, and the value is the item's number in a series, or 0 for a single node. Pure
            // grouping nodes such as instrument, ioSignals, systemSettings and documentationNew
            // get no Tag, so code reading Tags must allow for null.
            connect.Tag = new KeyValuePair <TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView,0);

            // The device root goes into the TreeView first, so it sits above the documentation
            // root added later.
            m_NavigationTreeView.Items.Add(connect);

            // Grouping node with no Tag; the switch at the end expands it whenever one of its
            // sections is preselected.
            TreeViewItem instrument = new TreeViewItem();
            instrument.Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label");
            connect.Items.Add(instrument);
            TreeViewItem pumpControl = new TreeViewItem();
            pumpControl.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            pumpControl.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root,0);
            instrument.Items.Add(pumpControl);
            TreeViewItem pumps = new TreeViewItem();
            pumps.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            pumps.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps,0);
            pumpControl.Items.Add(pumps);
            // The count arrives as a device value and is converted through its text, so a value
            // that is not integer text makes int.Parse throw and stops the menu build. count1 is
            // read once and reused when the pump control 1 register nodes are built.
            int count1 = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount).ToString());
            // Inclusive 1-based loop: a count of 3 gives Pump 1, Pump 2 and Pump 3 with Tag
            // indexes 1 to 3. A count of 0 or less adds no children.
            for (int pump1 = 1; pump1 <= count1; pump1++)
            {
                TreeViewItem pump = new TreeViewItem();
                pump.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + pump1;
                pump.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1PumpNumber, pump1);
                pumps.Items.Add(pump);
            }
            // Additional functions are added under pump control 1 and energy optimizing pump
            // control, but pump control 2 gets no such node.
            TreeViewItem additionalFunctions1 = new TreeViewItem();
            additionalFunctions1.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            additionalFunctions1.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions,0);
            pumpControl.Items.Add(additionalFunctions1);
            TreeViewItem pumpControl2 = new TreeViewItem();
            pumpControl2.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label");
            pumpControl2.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Root,0);
            instrument.Items.Add(pumpControl2);
            TreeViewItem pumps2 = new TreeViewItem();
            pumps2.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            pumps2.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Pumps,0);
            pumpControl2.Items.Add(pumps2);
            // count2 follows the same parse rules as count1 and is reused for the pump control 2
            // register nodes.
            int count2 = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount).ToString());
            for (int i = 1; i <= count2; i++)
            {
                TreeViewItem pump2 = new TreeViewItem();
                pump2.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                pump2.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2PumpNumber, i);
                pumps2.Items.Add(pump2);
            }

            // Energy Optimizing Pump Control
            TreeViewItem energyOptimizingPumpControl = new TreeViewItem();
            energyOptimizingPumpControl.Header = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");
            energyOptimizingPumpControl.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlRoot,0);
            instrument.Items.Add(energyOptimizingPumpControl);
            TreeViewItem pumps3 = new TreeViewItem();
            pumps3.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            pumps3.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumps,0);
            energyOptimizingPumpControl.Items.Add(pumps3);
            // count3 sizes only the pump list below; the IO register has no node for this pump
            // control.
            int count3 = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount).ToString());
            for (int i = 1; i <= count3; i++)
            {
                TreeViewItem pump3 = new TreeViewItem();
                pump3.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                pump3.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumpNumber, i);
                pumps3.Items.Add(pump3);
            }
            
            TreeViewItem additionalFunctions3 = new TreeViewItem();
            additionalFunctions3.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            additionalFunctions3.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions, 0);
            energyOptimizingPumpControl.Items.Add(additionalFunctions3);
            // The interlock node gets its children before it is attached, and is appended to
            // instrument only after the transmitter check.
            TreeViewItem interlock = new TreeViewItem();
            interlock.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label");
            interlock.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockRoot,0);
            // Whether numbered interlock children appear depends only on this check; without a
            // transmitter the interlock node is a leaf.
            bool isTransmitterInUse = CurrentValues.IsTransmitterInUse(m_VirtualDevice);
            if (isTransmitterInUse)
            {
                // The bound is exclusive, so exactly nine children, Interlock 1 to Interlock 9,
                // are added, with Tag indexes 1 to 9.
                for (int ilock = 1; ilock < 10; ilock++)
                {
                    TreeViewItem ilockTreeViewItem = new TreeViewItem();
                    ilockTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + ilock;
                    ilockTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockNumber, ilock);
                    interlock.Items.Add(ilockTreeViewItem);
                }
            }
            instrument.Items.Add(interlock);

            // Storm Flow
            TreeViewItem stormFlow = new TreeViewItem();
            stormFlow.Header = CompanyNameOEM.OEMLanguageString("Storm_Flow_Label");
            stormFlow.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StormFlow,0);
            instrument.Items.Add(stormFlow);

            // Add user definable logical functions to the treeview.
            TreeViewItem logicalFunctionValue = new TreeViewItem();
            logicalFunctionValue.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            logicalFunctionValue.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll,0);
            instrument.Items.Add(logicalFunctionValue);
            // These three locals are shared by the logical function loop and all the IO signal
            // loops below, and are overwritten on each pass.
            DeviceValueTreeNode logicalFunction;
            DeviceValueId deviceValueId;
            string format;
            // The logical functionblock has 16 possible functions.
            for (int function = 1; function <= 16; function++)
            {
                // The enum member is looked up by a built name, e.g. function 5 gives
                // LogicalExpression5Label; every number in the loop range must match an existing
                // DeviceValueId member.
                deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", function));
                format = "IF{0}: \"{{{{1}}}}\"";
                // Two-step format building: for function 5, string.Format turns the literal into
                // IF5: "{{1}}", since each doubled brace becomes one. Replace then turns that into
                // IF5: "{0}", leaving a single {0} placeholder for the node's label value.
                format = string.Format(format, function).Replace("{{1}}", "{0}");
                // The node is built from the same id it is registered under below, so the id used
                // for its display format and the id used for registration always match.
                logicalFunction = new DeviceValueTreeNode(deviceValueId, format);
                logicalFunction.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, function);
                logicalFunctionValue.Items.Add(logicalFunction);
                // Registering after the node is added under logicalFunctionValue ties this tree
                // node to its DeviceValueId in the container passed in by the caller.
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(logicalFunction, deviceValueId);
            }
            // Data logger
            TreeViewItem dataLogger = new TreeViewItem();
            dataLogger.Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label");
            dataLogger.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger,0);
            instrument.Items.Add(dataLogger);
            // The IO signal section is a grouping node with no Tag, attached under the device root
            // after the instrument section.
            TreeViewItem ioSignals = new TreeViewItem();
            ioSignals.Header = CompanyNameOEM.OEMLanguageString("IOSignals");
            connect.Items.Add(ioSignals);
            TreeViewItem diSignal = new TreeViewItem();
            diSignal.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            diSignal.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll,0);
            ioSignals.Items.Add(diSignal);

            // The number of digital inputs comes from the IO board configuration value, with the
            // same parse rules as the pump counts. For each n up to it, a DigitalInput{n}Label
            // member must exist.
            int digitalInputCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
            for (int input = 1; input <= digitalInputCount; input++)
            {
                deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", input));
                format = "DI{0}: \"{{{{1}}}}\"";
                // Same brace trick as for logical functions: input 3 yields DI3: "{0}".
                format = string.Format(format, input).Replace("{{1}}", "{0}");
                DeviceValueTreeNode diSignalValueItem = new DeviceValueTreeNode(deviceValueId, format);
                diSignalValueItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, input);
                diSignal.Items.Add(diSignalValueItem);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(diSignalValueItem, deviceValueId);
            }
            TreeViewItem doSignal = new TreeViewItem();
            doSignal.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            doSignal.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll,0);
            ioSignals.Items.Add(doSignal);

            // Digital outputs follow the same pattern, with count from the IO board configuration
            // and names DigitalOutput{n}Label.
            int digitalOutputCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
            for (int output = 1; output <= digitalOutputCount; output++)
            {
                deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", output));
                format = "DO{0}: \"{{{{1}}}}\"";
                format = string.Format(format, output).Replace("{{1}}", "{0}");
                DeviceValueTreeNode doSignalValueItem = new DeviceValueTreeNode(deviceValueId, format);
                doSignalValueItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, output);
                doSignal.Items.Add(doSignalValueItem);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(doSignalValueItem, deviceValueId);
            }
            TreeViewItem aiSignal = new TreeViewItem();
            aiSignal.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            aiSignal.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll,0);
            ioSignals.Items.Add(aiSignal);

            // Analog inputs follow the same pattern, using AnalogInput{n}Label members.
            int analogInputCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
            for (int input = 1; input <= analogInputCount; input++)
            {
                deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", input));
                format = "AI{0}: \"{{{{1}}}}\"";
                format = string.Format(format, input).Replace("{{1}}", "{0}");
                DeviceValueTreeNode aiSignalValueItem = new DeviceValueTreeNode(deviceValueId, format);
                aiSignalValueItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, input);
                aiSignal.Items.Add(aiSignalValueItem);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(aiSignalValueItem, deviceValueId);
            }
            TreeViewItem aoSignal = new TreeViewItem();
            aoSignal.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            aoSignal.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutputsAll,0);
            ioSignals.Items.Add(aoSignal);

            // Analog outputs follow the same pattern, using AnalogOutput{n}Label members.
            int analogOutputCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString());
            for (int output = 1; output <= analogOutputCount; output++)
            {
                deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Label", output));
                format = "AO{0}: \"{{{{1}}}}\"";
                format = string.Format(format, output).Replace("{{1}}", "{0}");
                DeviceValueTreeNode aoSignalValueItem = new DeviceValueTreeNode(deviceValueId, format);
                aoSignalValueItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutput, output);
                aoSignal.Items.Add(aoSignalValueItem);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(aoSignalValueItem, deviceValueId);
            }
            TreeViewItem vaiSignal = new TreeViewItem();
            vaiSignal.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            vaiSignal.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll,0);
            ioSignals.Items.Add(vaiSignal);

            // Virtual analog inputs use a fixed count of 16 instead of a device value.
            int virtualAnalogInputCount = 16;
            for (int input = 1; input <= virtualAnalogInputCount; input++)
            {
                // Unlike the other signal loops, the built name has no Label suffix: input 7 gives
                // VirtualAnalogInput7.
                deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}", input));
                format = "VAI{0}: \"{{{{1}}}}\"";
                format = string.Format(format, input).Replace("{{1}}", "{0}");
                DeviceValueTreeNode vaiSignalValueItem = new DeviceValueTreeNode(deviceValueId, format);
                vaiSignalValueItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput,input);
                vaiSignal.Items.Add(vaiSignalValueItem);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(vaiSignalValueItem, deviceValueId);
            }
            // Alarm
            TreeViewItem alarm = new TreeViewItem();
            // Alarm setup is a single leaf directly under the device root, placed after the IO
            // signal section.
            alarm.Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label");
            alarm.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetup,0);
            connect.Items.Add(alarm);
            // System settings is a grouping node with no Tag, holding the communication, day shift
            // and SCADA setup leaves.
            TreeViewItem systemSettings = new TreeViewItem();
            systemSettings.Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label");
            connect.Items.Add(systemSettings);
            TreeViewItem communication = new TreeViewItem();
            communication.Header = CompanyNameOEM.OEMLanguageString("Global_Communication");
            communication.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication,0);
            systemSettings.Items.Add(communication);

            TreeViewItem dayShiftMoment = new TreeViewItem();
            dayShiftMoment.Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment");
            dayShiftMoment.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment,0);
            systemSettings.Items.Add(dayShiftMoment);

            TreeViewItem SRO = new TreeViewItem();
            SRO.Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup");
            SRO.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup,0);
            systemSettings.Items.Add(SRO);

            // Second top-level root, added after the whole device root and left collapsed, so its
            // children stay hidden until the user expands it.
            TreeViewItem documentationNew = new TreeViewItem();
            documentationNew.Header = CompanyNameOEM.OEMLanguageString("Global_Documents_Documentation");
            m_NavigationTreeView.Items.Add(documentationNew);
            documentationNew.IsExpanded = false;

            TreeViewItem ioReportItem = new TreeViewItem();
            ioReportItem.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Report");
            ioReportItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOReports,0);
            documentationNew.Items.Add(ioReportItem);

            // The IO signal report lists one fixed node per signal category, with no per-signal
            // children, so it does not depend on the device counts.
            TreeViewItem ioData = new TreeViewItem();
            ioData.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Signals");
            ioData.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOData,0);
            ioReportItem.Items.Add(ioData);
            TreeViewItem diValue = new TreeViewItem();
            diValue.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            diValue.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIData, 0);
            ioData.Items.Add(diValue);
            TreeViewItem doValue = new TreeViewItem();
            doValue.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            doValue.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOData, 0);
            ioData.Items.Add(doValue);
            TreeViewItem aiValue = new TreeViewItem();
            aiValue.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            aiValue.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIData, 0);
            ioData.Items.Add(aiValue);
            TreeViewItem aoValue = new TreeViewItem();
            aoValue.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            aoValue.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOData, 0);
            ioData.Items.Add(aoValue);
            TreeViewItem vaiValue = new TreeViewItem();
            vaiValue.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            vaiValue.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIData, 0);
            ioData.Items.Add(vaiValue);
            TreeViewItem ifValue = new TreeViewItem();
            ifValue.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            ifValue.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFData, 0);
            ioData.Items.Add(ifValue);

            // The IO register lists the same six categories as the IO signal report, plus per-pump
            // register nodes for both pump controls.
            TreeViewItem ioRegisterItem = new TreeViewItem();
            ioRegisterItem.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Register");
            ioRegisterItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IORegister,0);
            ioReportItem.Items.Add(ioRegisterItem);

            TreeViewItem diReg = new TreeViewItem();
            diReg.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            diReg.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIReg,0);
            ioRegisterItem.Items.Add(diReg);

            TreeViewItem doReg = new TreeViewItem();
            doReg.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            doReg.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOReg,0);
            ioRegisterItem.Items.Add(doReg);

            TreeViewItem aiReg = new TreeViewItem();
            aiReg.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            aiReg.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIReg,0);
            ioRegisterItem.Items.Add(aiReg);

            TreeViewItem aoReg = new TreeViewItem();
            aoReg.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            aoReg.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOReg,0);
            ioRegisterItem.Items.Add(aoReg);

            TreeViewItem vaiReg = new TreeViewItem();
            vaiReg.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            vaiReg.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIReg,0);
            ioRegisterItem.Items.Add(vaiReg);

            TreeViewItem ifReg = new TreeViewItem();
            ifReg.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            ifReg.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFReg,0);
            ioRegisterItem.Items.Add(ifReg);

            TreeViewItem pc1Reg = new TreeViewItem();
            pc1Reg.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            pc1Reg.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1Reg,0);
            // The loop reuses count1 from the pump control 1 setup, so register pumps always match
            // the pumps listed under setup. A count of 2 gives Pump 1 and Pump 2 tagged PC1cwPump
            // with indexes 1 and 2.
            for (int pump = 1; pump <= count1; pump++)
            {
                TreeViewItem cw1 = new TreeViewItem();
                cw1.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + pump;
                cw1.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1cwPump, pump);
                pc1Reg.Items.Add(cw1);
            }
            // pc1Reg is attached only after it has its pump children, in the same way as the
            // interlock node.
            ioRegisterItem.Items.Add(pc1Reg);

            TreeViewItem pc2Reg = new TreeViewItem();
            pc2Reg.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label");
            pc2Reg.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2Reg,0);
            // The loop reuses count2, so the pump control 2 register mirrors the pump control 2
            // setup list.
            for (int pump = 1; pump <= count2; pump++)
            {
                TreeViewItem cw2 = new TreeViewItem();
                cw2.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + pump;
                cw2.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2cwPump, pump);
                pc2Reg.Items.Add(cw2);
            }
            ioRegisterItem.Items.Add(pc2Reg);
            // The last step runs only after every node exists, so any of the four handled roots
            // can be selected. Only PumpControl1Root, PumpControl2Root,
            // EnergyOptimizingPumpControlRoot and InterlockRoot are matched. Any other identifier,
            // such as StormFlow or a numbered node, falls to the default case.
            switch (selectedNode)
            {
                case TreeNodeIdentifier.PumpControl1Root:
                    // instrument is expanded together with the chosen section so the selected node
                    // is visible.
                    instrument.IsExpanded = true;
                    pumpControl.IsExpanded = true;
                    pumpControl.IsSelected = true;
                    break;
                case TreeNodeIdentifier.PumpControl2Root:
                    instrument.IsExpanded = true;
                    pumpControl2.IsExpanded = true;
                    pumpControl2.IsSelected = true;
                    break;
                case TreeNodeIdentifier.EnergyOptimizingPumpControlRoot:
                    instrument.IsExpanded = true;
                    energyOptimizingPumpControl.IsExpanded = true;
                    energyOptimizingPumpControl.IsSelected = true;
                    break;
                case TreeNodeIdentifier.InterlockRoot:
                    instrument.IsExpanded = true;
                    interlock.IsExpanded = true;
                    interlock.IsSelected = true;
                    break;
                // In the default case nothing else is expanded, so instrument and the IO signal
                // section remain collapsed and only the device root is selected.
                default:
                    // Select the root of the tree as a default selection if no match is found above.
                    connect.IsSelected = true;
                    break;
            }
        }
    }
}
