/*
 * Builds the navigation tree for one connected device and adds it to the given TreeView. The root
 * title node holds four branches: function setup, IO signals, alarm setup and system setup. Every
 * selectable item carries a KeyValuePair of TreeNodeIdentifier and an int index as its Tag.
 * Numbered IO and logical-function entries are DeviceValueTreeNode instances, each registered with
 * the values container under its DeviceValueId. The number of digital and analog IO entries comes
 * from the device's IO board configuration values, and the interlock children appear only when a
 * transmitter is in use. Once the tree is built, the selectedNode argument decides which node
 * starts selected and expanded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect;
using GetCurrentValues = Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;

namespace Dorderex.InstrumentLink
{
    public static partial class TreeViewMenu
    {
        /// <summary>
        /// Builds the whole tree in one pass, appending to whatever is already in
        /// m_NavigationTreeView.Items. The order of the Add calls is the order in which the items
        /// appear on screen.
        /// </summary>
        public static void Connect003Rev2(VirtualDevice m_VirtualDevice,  UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer,
                                                   TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            var _treeNodeTitle_00 = new TreeViewItem();
            // The device's current Name value is embedded in quotes, so a device named Station A
            // shows as Connect "Station A".
            _treeNodeTitle_00.Header = "Connect \"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name) + "\"";
            _treeNodeTitle_00.IsExpanded = true;
            // The Tag pairs a node identifier with an index. Single-instance nodes use 0, and
            // numbered entries further down use their 1-based number.
            _treeNodeTitle_00.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0);
            m_NavigationTreeView.Items.Add(_treeNodeTitle_00);


            // This grouping node has no Tag, unlike the nodes below it.
            var _DeviceRootFunctions = new TreeViewItem();
            _DeviceRootFunctions.Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label");
            _treeNodeTitle_00.Items.Add(_DeviceRootFunctions);

            #region Pump Control 1
            // Pump Control 1 has two children: pump setup and additional functions.
            var _paretnTreeNode101 = new TreeViewItem();
            _paretnTreeNode101.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            _paretnTreeNode101.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root, 0);
            _DeviceRootFunctions.Items.Add(_paretnTreeNode101);
            //Setting Items for PumpControlRoot1
            var _item10Pump1000 = new TreeViewItem();
            _item10Pump1000.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            _item10Pump1000.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps, 0);
            _paretnTreeNode101.Items.Add(_item10Pump1000);
            //Item 11
            var _item10Pump1001 = new TreeViewItem();
            _item10Pump1001.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            _item10Pump1001.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions, 0);
            _paretnTreeNode101.Items.Add(_item10Pump1001);
            #endregion Pump Control 1
            
            #region Pump Control 2
            // Pump Control 2 has only the pump setup child.
            var _paretnTreeNode102 = new TreeViewItem();
            _paretnTreeNode102.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label");
            _paretnTreeNode102.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Root, 0);
            _DeviceRootFunctions.Items.Add(_paretnTreeNode102);
            //Setting Items for PumpControlRoot2
            var _item20Pump1000 = new TreeViewItem();
            _item20Pump1000.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            _item20Pump1000.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Pumps, 0);
            _paretnTreeNode102.Items.Add(_item20Pump1000);
            #endregion Pump Control 2
            #region Energy Optimizing Pump Control
            // The energy-optimizing branch repeats the two-child layout of Pump Control 1 with its
            // own identifiers.
            var _paretnTreeNode103 = new TreeViewItem();
            _paretnTreeNode103.Header = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");
            _paretnTreeNode103.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlRoot, 0);
            _DeviceRootFunctions.Items.Add(_paretnTreeNode103);
            //Setting Items for PumpControlRoot3
            // - Pumps 
            var _item30Pump1001 = new TreeViewItem();
            _item30Pump1001.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            _item30Pump1001.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumps, 0);
            _paretnTreeNode103.Items.Add(_item30Pump1001);
            // - Additional Functions
            var _item30Pump1002 = new TreeViewItem();
            _item30Pump1002.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            _item30Pump1002.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions, 0);
            _paretnTreeNode103.Items.Add(_item30Pump1002);
            #endregion Energy Optimization

            #region Interlock
            var _interlockParentTreeNode = new TreeViewItem();
            _interlockParentTreeNode.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label");
            // The interlock parent always gets this Tag, even when it ends up with no children.
            _interlockParentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockRoot, 0);

            // This single check decides whether the numbered interlock entries are created.
            var transmitterInUse = GetCurrentValues.CurrentValues.IsTransmitterInUse(m_VirtualDevice);

            if (transmitterInUse)
            {
                // The exclusive bound of 10 gives nine entries, Interlock 1 to Interlock 9. Each
                // index is stored in the Tag.
                for (var i = 1; i < 10; i++)
                {
                    var parentTreeNode = new TreeViewItem();
                    parentTreeNode.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + i;
                    parentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockNumber, i);
                    _interlockParentTreeNode.Items.Add(parentTreeNode);
                }
            }
            // The parent is attached only after its optional children are filled in, and its place
            // under function setup follows the earlier branches either way.
            _DeviceRootFunctions.Items.Add(_interlockParentTreeNode);
            #endregion interlock

            #region StormFlow
            var _stormFlowParentTreeNode = new TreeViewItem();
            _stormFlowParentTreeNode.Header = CompanyNameOEM.OEMLanguageString("Storm_Flow_Label");
            _stormFlowParentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StormFlow, 0);
            _DeviceRootFunctions.Items.Add(_stormFlowParentTreeNode);
            #endregion StormFlow

            #region Logical Functions
            var _logicalFunctionParentTreeNode = new TreeViewItem();
            _logicalFunctionParentTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            _logicalFunctionParentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll, 0);
            _DeviceRootFunctions.Items.Add(_logicalFunctionParentTreeNode);

            // Sixteen logical functions are always listed, whatever the device configuration.
            for (int i = 1; i <= 16; i++)
            {
                // The enum member is found by name, so i = 5 gives LogicalExpression5Label. The
                // loop bound must not exceed the members that exist under this naming pattern.
                DeviceValueId parentDeviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", i));
                string formatStringLogical = "IF{0}: \"{{{{1}}}}\"";
                // Trace for i = 5: Format turns {0} into 5 and each doubled brace pair into one,
                // giving IF5: "{{1}}". Replace then gives IF5: "{0}", which leaves a single {0}
                // placeholder for the DeviceValueTreeNode.
                formatStringLogical = string.Format(formatStringLogical, i).Replace("{{1}}", "{0}");

                DeviceValueTreeNode parentTreeNode = new DeviceValueTreeNode(parentDeviceValueId, formatStringLogical);
                parentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, i);
                _logicalFunctionParentTreeNode.Items.Add(parentTreeNode);
                // Registering the node links it to its DeviceValueId in the container, which the
                // shown code does for every DeviceValueTreeNode it creates.
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(parentTreeNode, parentDeviceValueId);
            }
            
            #endregion func

            #region DataLoggigng
            var _dataLoggerParentTreeNode = new TreeViewItem();
            _dataLoggerParentTreeNode.Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label");
            _dataLoggerParentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger, 0);
            _DeviceRootFunctions.Items.Add(_dataLoggerParentTreeNode);
            #endregion DataLogging

            #region IOSignals
            // The IO signals grouping node has no Tag of its own and sits directly under the title
            // node.
            var _treeNodeTitleIOSignal = new TreeViewItem();
            _treeNodeTitleIOSignal.Header = CompanyNameOEM.OEMLanguageString("IOSignals");
            _treeNodeTitle_00.Items.Add(_treeNodeTitleIOSignal);

            #region DigitalInput
            var _treeNodeTitleParentDigitalInput = new TreeViewItem();
            _treeNodeTitleParentDigitalInput.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            _treeNodeTitleParentDigitalInput.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll, 0);
            _treeNodeTitleIOSignal.Items.Add(_treeNodeTitleParentDigitalInput);


            // The loop condition reads the configured DI count again on every iteration, going
            // through ToString and int.Parse. A count of 0 gives no children. Text that is not an
            // integer makes int.Parse throw, which stops the tree build partway through.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()); i++)
            {

                // For i = 2 this resolves the member named DigitalInput2Label.
                DeviceValueId parentDeviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", i));
                string parentDisplayFormatString = "DI{0}: \"{{{{1}}}}\"";
                // Same brace trace as the logical functions: i = 2 yields DI2: "{0}".
                parentDisplayFormatString = string.Format(parentDisplayFormatString, i).Replace("{{1}}", "{0}");

                DeviceValueTreeNode parentTreeNode = new DeviceValueTreeNode(parentDeviceValueId, parentDisplayFormatString);
                
                parentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, i);
                   
                _treeNodeTitleParentDigitalInput.Items.Add(parentTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(parentTreeNode, parentDeviceValueId);
            }
            #endregion DigitalInput

            #region DigitalOutput
            var _treeNodeTitleParentDigitalOutput = new TreeViewItem();
            _treeNodeTitleParentDigitalOutput.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            _treeNodeTitleParentDigitalOutput.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll, 0);
            _treeNodeTitleIOSignal.Items.Add(_treeNodeTitleParentDigitalOutput);
            
            // The bound comes from the configured DO count, and it behaves the same way as the DI
            // loop on zero or non-integer values.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString()); i++)
            {

                DeviceValueId parentDeviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", i));
                string parentDisplayFormatString = "DO{0}: \"{{{{1}}}}\"";
                // For i = 3 the header format becomes DO3: "{0}".
                parentDisplayFormatString = string.Format(parentDisplayFormatString, i).Replace("{{1}}", "{0}");

                DeviceValueTreeNode parentTreeNode = new DeviceValueTreeNode(parentDeviceValueId, parentDisplayFormatString);

                parentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, i); ;

                _treeNodeTitleParentDigitalOutput.Items.Add(parentTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(parentTreeNode, parentDeviceValueId);
            }
            #endregion DigitalOutput
            #region AnalogInput
            var _treeNodeTitleParentAnalogInput = new TreeViewItem();
            _treeNodeTitleParentAnalogInput.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            _treeNodeTitleParentAnalogInput.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll, 0);
            _treeNodeTitleIOSignal.Items.Add(_treeNodeTitleParentAnalogInput);
            
            // The bound comes from the configured AI count, handled like the DI loop.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString()); i++)
            {

                DeviceValueId parentDeviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", i));
                string parentDisplayFormatString = "AI{0}: \"{{{{1}}}}\"";
                // For i = 1 the header format becomes AI1: "{0}".
                parentDisplayFormatString = string.Format(parentDisplayFormatString, i).Replace("{{1}}", "{0}");

                DeviceValueTreeNode parentTreeNode = new DeviceValueTreeNode(parentDeviceValueId, parentDisplayFormatString);
                 
                parentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, i); ;

                _treeNodeTitleParentAnalogInput.Items.Add(parentTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(parentTreeNode, parentDeviceValueId);
            }
            #endregion AnalogInput
            #region AnalogOutput
            var _treeNodeTitleParentAnalogOutput = new TreeViewItem();
            _treeNodeTitleParentAnalogOutput.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            _treeNodeTitleParentAnalogOutput.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutputsAll, 0);
            _treeNodeTitleIOSignal.Items.Add(_treeNodeTitleParentAnalogOutput);
            
            // The bound comes from the configured AO count, handled like the DI loop.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString()); i++)
            {

                DeviceValueId parentDeviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Label", i));
                string parentDisplayFormatString = "AO{0}: \"{{{{1}}}}\"";
                // For i = 4 the header format becomes AO4: "{0}".
                parentDisplayFormatString = string.Format(parentDisplayFormatString, i).Replace("{{1}}", "{0}");

                DeviceValueTreeNode parentTreeNode = new DeviceValueTreeNode(parentDeviceValueId, parentDisplayFormatString);
                parentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutput, i); ;

                _treeNodeTitleParentAnalogOutput.Items.Add(parentTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(parentTreeNode, parentDeviceValueId);
            }
            #endregion AnalogOutput
            #region VirtualAnalogInput
            var _treeNodeTitleParentVirtualAnalogInput = new TreeViewItem();
            _treeNodeTitleParentVirtualAnalogInput.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            _treeNodeTitleParentVirtualAnalogInput.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll, 0);
            _treeNodeTitleIOSignal.Items.Add(_treeNodeTitleParentVirtualAnalogInput);
            
            // Sixteen virtual analog inputs are always listed, with no configuration lookup.
            for (int i = 1; i <= 16; i++)
            {

                // These member names have no Label suffix, so i = 7 resolves VirtualAnalogInput7.
                DeviceValueId parentDeviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}", i));
                string parentDisplayFormatString = "VAI{0}: \"{{{{1}}}}\"";
                // For i = 7 the header format becomes VAI7: "{0}".
                parentDisplayFormatString = string.Format(parentDisplayFormatString, i).Replace("{{1}}", "{0}");

                DeviceValueTreeNode parentTreeNode = new DeviceValueTreeNode(parentDeviceValueId, parentDisplayFormatString);
                
                parentTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput, i);

                _treeNodeTitleParentVirtualAnalogInput.Items.Add(parentTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(parentTreeNode, parentDeviceValueId);
            }
            #endregion VirtualAnalogInput

            #endregion IO Signals

            #region Alarm Setup

            // Alarm setup is a single tagged leaf placed directly under the title, after the IO
            // signals branch.
            var _alarmSetupTitle = new TreeViewItem();
            _alarmSetupTitle.Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label");
            _alarmSetupTitle.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetup, 0);
            _treeNodeTitle_00.Items.Add(_alarmSetupTitle);
            #endregion Alarm Setup

            // The system setup grouping node has no Tag. Its three children (communication, day
            // shift moment, SCADA setup) each carry one.
            var _systemParentTreeNode = new TreeViewItem();
            _systemParentTreeNode.Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label");
            _treeNodeTitle_00.Items.Add(_systemParentTreeNode);

            #region Communication
            var _systemCommunication = new TreeViewItem();
            _systemCommunication.Header = CompanyNameOEM.OEMLanguageString("Global_Communication");
            _systemCommunication.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication, 0);
            _systemParentTreeNode.Items.Add(_systemCommunication);
            #endregion

            #region Day Shift Moment
            var _systemDayShiftMoment = new TreeViewItem();
            _systemDayShiftMoment.Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment");
            _systemDayShiftMoment.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment, 0);
            _systemParentTreeNode.Items.Add(_systemDayShiftMoment);
            #endregion Day Shift Moment

            #region SCADA Setup
            // The visible label is the SCADA setup string, while the Tag uses the SROSetup
            // identifier.
            var _systemSROSetupTreeNode = new TreeViewItem();
            _systemSROSetupTreeNode.Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup");
            _systemSROSetupTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup, 0);
            _systemParentTreeNode.Items.Add(_systemSROSetupTreeNode);
            #endregion SCADA Setup

            // Only InterlockRoot gets special handling on entry. Every other identifier, including
            // the IO and pump nodes, falls back to selecting the title node.
            switch (selectedNode)
            {
                case TreeNodeIdentifier.InterlockRoot:
                    // The function-setup node starts collapsed, so it is expanded first to make
                    // the interlock node reachable. The title node is already expanded.
                    _DeviceRootFunctions.IsExpanded = true;
                    _interlockParentTreeNode.IsExpanded = true;
                    _interlockParentTreeNode.IsSelected = true;
                    break;
                // The default selects the root title node, so some node is always selected after
                // the build.
                default:
                    _treeNodeTitle_00.IsSelected = true;
                    break;
            }
        }
    }
}
