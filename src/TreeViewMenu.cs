/*
 * Builds the WPF navigation tree for a connected device. TreeViewMenuBuild chooses a builder
 * method from the device's register plan string, then may add a state machine data view entry,
 * depending on user rights and the configuration device type. Connect003Rev1, the builder shown
 * here, adds one root TreeViewItem with nested group and leaf nodes to the supplied TreeView.
 * Every navigable node carries a KeyValuePair<TreeNodeIdentifier, int> in its Tag, pairing a page
 * identifier with a 1-based channel index or 0. Group-only nodes get no Tag. Channel nodes whose
 * header shows a device value are built as DeviceValueTreeNode and registered in the shared
 * UIDeviceValuesContainerHelper under the same DeviceValueId.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.Permission;
using System;
using Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;

namespace Dorderex.InstrumentLink
{
    public static partial class TreeViewMenu
    {
        /// <summary>
        /// Dispatch is an exact, case-sensitive match on ProductID.RegisterPlan, and several plans
        /// share one builder. Any plan not listed, null included, falls to the default branch. The
        /// rights check runs only after the builder returns, so StatemachineDataViewMenu receives a
        /// TreeView that already holds the builder's nodes.
        /// </summary>
        public static void TreeViewMenuBuild(ProductID m_productID, VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            bool fIsFWGreaterThanNine = false;

            if (m_productID.FirmwareRev > 900)
            {
                fIsFWGreaterThanNine = true;
            }

            switch (m_productID.RegisterPlan)
            {
                case "844003Rev1":
                    Connect003Rev1(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    break;

                case "844003Rev2":
                    Connect003Rev2(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    break;

                case "844003Rev3":
                    Connect003Rev3(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    break;

                case "844006":
                    Connect006(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    break;

                case "844007":
                case "844007Rev4":
                    Connect007(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    break;

                case "844008":
                    Connect008(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    break;

                case "844011":
                    Connect011(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    break;

                // Seventeen plan strings, plain and Rev-suffixed, all get the Connect011Rev6 tree.
                case "844011Rev6":
                case "844012":
                case "844012Rev2":
                case "844013":
                case "844014":
                case "844015":
                case "844014Rev3":
                case "844016":
                case "844017":
                case "844018":
                case "844052":
                case "844114":
                case "844115":
                case "844114Rev3":
                case "844116":
                case "844117":
                case "844118":
                    Connect011Rev6(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    break;

                // Six plan strings share the nConnect001 tree.
                case "844200":
                case "844214":
                case "844215":
                case "844216":
                case "844217":
                case "844218":
                    nConnect001(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    break;

                default:
                    // An unlisted plan is resolved by ConfigVersion.DeviceTypeConnected.
                    // DeviceType.Connect selects Connect011Rev6 and any other type selects
                    // nConnect001. For example, a plan string "844300" on a Connect device gets
                    // the Connect011Rev6 tree.
                    if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
                    {
                        Connect011Rev6(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    }
                    else
                    {
                        nConnect001(m_VirtualDevice, m_TreeNodeDeviceValueContainer, m_NavigationTreeView, companySettings, selectedNode);
                    }
                    break;
            }


            // Only ReadAndWrite and AllPermissions qualify, and any other OEMUserRights value
            // skips the extra menu. The device type tested here is
            // ConfigVersion.DeviceTypeConfiguration, a separate property from the
            // DeviceTypeConnected read by the default branch above.
            if (companySettings.OEMUserRights == UserRights.ReadAndWrite || companySettings.OEMUserRights == UserRights.AllPermissions)
            {
                if (ConfigVersion.DeviceTypeConfiguration == DeviceType.Connect)
                {
                    StatemachineDataViewMenu(m_VirtualDevice, m_NavigationTreeView);
                }
            }
        }

        /// <summary>
        /// Appends exactly one root item to m_NavigationTreeView and never clears existing items,
        /// so calling it on a populated tree leaves the old root beside the new one. The root's
        /// children are added in display order: primary functions, function setup, IO signals,
        /// alarm setup, system setup. Group nodes are added to their parent before their own
        /// children are filled in.
        /// </summary>
        public static void Connect003Rev1(VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            CompanyNameOEM settings = companySettings;

            // main node.
            var mainNode = new TreeViewItem();
            // The device name is read once at build time and quoted, so a device named Pump1 shows
            // as Connect "Pump1". The header is a plain string, so a later rename only appears
            // after the tree is rebuilt.
            mainNode.Header = "Connect \"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name).ToString() + "\"";
            mainNode.IsExpanded = true;
            // The root maps to the device overview page with index 0. Index 0 marks every node
            // that does not stand for a numbered channel.
            mainNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0);
            m_NavigationTreeView.Items.Add(mainNode);

            var mainFunctionNode = new TreeViewItem();
            mainFunctionNode.Header = CompanyNameOEM.OEMLanguageString("PrimaryFunction");
            mainFunctionNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.MainFunctions, 0);
            mainNode.Items.Add(mainFunctionNode);

            var functionSetupFunctionNode = new TreeViewItem();
            functionSetupFunctionNode.Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label");
            // This node has no Tag, so its Tag stays null. Code that reads Tag as a KeyValuePair
            // must allow for this node, ioSignalsNode and sytemSetup.
            mainNode.Items.Add(functionSetupFunctionNode);

            //PumpControl1
            var pumpControlNode = new TreeViewItem();
            pumpControlNode.Header = CompanyNameOEM.OEMLanguageString("WasteWaterPumpControl");
            pumpControlNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root, 0);
            mainFunctionNode.Items.Add(pumpControlNode);

            var pumpControlPumps = new TreeViewItem();
            pumpControlPumps.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            // The same header key is reused under pump control 1, energy-optimizing pump control
            // and pump control 2. The three pump setup nodes differ only by their Tag identifier.
            pumpControlPumps.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps, 0);
            pumpControlNode.Items.Add(pumpControlPumps);

            var pumpControlAdditionalFunction = new TreeViewItem();
            pumpControlAdditionalFunction.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            pumpControlAdditionalFunction.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions, 0);
            pumpControlNode.Items.Add(pumpControlAdditionalFunction);

            //EOPC
            var energyOptimizingPumpControlNode = new TreeViewItem();
            energyOptimizingPumpControlNode.Header = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");
            energyOptimizingPumpControlNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlRoot, 0);
            mainFunctionNode.Items.Add(energyOptimizingPumpControlNode);

            var energyOptimizingPumpControlPumps = new TreeViewItem();
            energyOptimizingPumpControlPumps.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            energyOptimizingPumpControlPumps.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumps, 0);
            energyOptimizingPumpControlNode.Items.Add(energyOptimizingPumpControlPumps);


            var energyOptimizingPumpControlAdditionalFunction = new TreeViewItem();
            energyOptimizingPumpControlAdditionalFunction.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            energyOptimizingPumpControlAdditionalFunction.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions, 0);
            energyOptimizingPumpControlNode.Items.Add(energyOptimizingPumpControlAdditionalFunction);

            //PumpControl2
            var pumpControlNodeTwo = new TreeViewItem();
            pumpControlNodeTwo.Header = CompanyNameOEM.OEMLanguageString("LevelPumpControl");
            pumpControlNodeTwo.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Root, 0);
            // Level pump control hangs under the function setup group, not under the primary
            // function group like pump control 1 and the energy-optimizing control.
            functionSetupFunctionNode.Items.Add(pumpControlNodeTwo);

            var pumpControlPumpsPCTwo = new TreeViewItem();
            pumpControlPumpsPCTwo.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            pumpControlPumpsPCTwo.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Pumps, 0);
            pumpControlNodeTwo.Items.Add(pumpControlPumpsPCTwo);

            //Interlock
            var interlockNode = new TreeViewItem();
            interlockNode.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label");
            interlockNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockRoot, 0);
            functionSetupFunctionNode.Items.Add(interlockNode);

            // The interlock root is always added. Its numbered children exist only when the
            // transmitter is in use; otherwise the root stays a leaf.
            bool isTransmitterInUse = CurrentValues.IsTransmitterInUse(m_VirtualDevice);
            // create interlock nodes.
            if (isTransmitterInUse)
            {
                // The index runs 1 through 9 and stops before 10. Index 3, for example, gives the
                // header text for Interlock_Label followed by " 3" and the Tag (InterlockNumber,
                // 3).
                for (int interlockIdx = 1; interlockIdx < 10; interlockIdx++)
                {
                    var interlockFuncNode = new TreeViewItem();
                    interlockFuncNode.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + interlockIdx;
                    interlockFuncNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockNumber, interlockIdx);
                    interlockNode.Items.Add(interlockFuncNode);
                }
            }

            //storm flow
            var stormFlowNode = new TreeViewItem();
            stormFlowNode.Header = CompanyNameOEM.OEMLanguageString("Storm_Flow_Label");
            stormFlowNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StormFlow, 0);
            functionSetupFunctionNode.Items.Add(stormFlowNode);

            // create logical function nodes.
            var logicalFunctionAllNode = new TreeViewItem();
            logicalFunctionAllNode.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            logicalFunctionAllNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll, 0);
            functionSetupFunctionNode.Items.Add(logicalFunctionAllNode);


            // The count of 16 is fixed here, not read from the device like the IO channel counts
            // below.
            for (int logicalFuncIdx = 1; logicalFuncIdx <= 16; logicalFuncIdx++)
            {
                // The enum member name is built from the index, for example
                // LogicalExpression7Label for index 7. Every index in the range needs a
                // DeviceValueId member with exactly that name.
                var funcId = EnumHelper.Parse<DeviceValueId>(String.Format("LogicalExpression{0}Label", logicalFuncIdx));
                string headerStr = "IF{0}: \"{{{{1}}}}\"";
                // For index 7, String.Format yields IF7: "{{1}}" because each doubled brace
                // collapses once. Replace then turns that into IF7: "{0}", a format string with
                // one placeholder that is handed to DeviceValueTreeNode.
                headerStr = String.Format(headerStr, logicalFuncIdx).Replace("{{1}}", "{0}");
                var logicalFuncNode = new DeviceValueTreeNode(funcId, headerStr);
                logicalFuncNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, logicalFuncIdx);
                logicalFunctionAllNode.Items.Add(logicalFuncNode);
                // The node is registered under the same DeviceValueId it was constructed with,
                // which keeps the container's entry and the node's own id in step.
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(logicalFuncNode, funcId);
            }

            //Data Logger
            var dataLoggerNode = new TreeViewItem();
            dataLoggerNode.Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label");
            dataLoggerNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger, 0);
            functionSetupFunctionNode.Items.Add(dataLoggerNode);

            var ioSignalsNode = new TreeViewItem();
            ioSignalsNode.Header = CompanyNameOEM.OEMLanguageString("IOSignals");
            mainNode.Items.Add(ioSignalsNode);

            var digitalInputsAllNode = new TreeViewItem();
            digitalInputsAllNode.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            digitalInputsAllNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll, 0);
            ioSignalsNode.Items.Add(digitalInputsAllNode);


            // create digital input nodes.
            for (int digitalInputIdx = 1; digitalInputIdx <= Int32.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()); digitalInputIdx++)
            {
                // The loop bound parses IOBoardConfigurationAmountDI through ToString and
                // Int32.Parse on every pass. A value of 4 yields DI1 to DI4, and 0 or less leaves
                // the group empty. Text that is not an integer makes Int32.Parse throw a
                // FormatException, which aborts the build partway.
                var diId = EnumHelper.Parse<DeviceValueId>(String.Format("DigitalInput{0}Label", digitalInputIdx));
                string headerStr = "DI{0}: \"{{{{1}}}}\"";
                headerStr = String.Format(headerStr, digitalInputIdx).Replace("{{1}}", "{0}");
                var diValueNode = new DeviceValueTreeNode(diId, headerStr);
                diValueNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, digitalInputIdx);
                digitalInputsAllNode.Items.Add(diValueNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(diValueNode, diId);
            }

            // create digital output nodes.
            var digitalOutputsAllNode = new TreeViewItem();
            digitalOutputsAllNode.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            digitalOutputsAllNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll, 0);
            ioSignalsNode.Items.Add(digitalOutputsAllNode);

            // Same pattern as the digital inputs, bounded by IOBoardConfigurationAmountDO. The
            // diId and diValueNode names here hold output ids and nodes, for example
            // DigitalOutput2Label for index 2.
            for (int digitalOutputIdx = 1; digitalOutputIdx <= Int32.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString()); digitalOutputIdx++)
            {
                var diId = EnumHelper.Parse<DeviceValueId>(String.Format("DigitalOutput{0}Label", digitalOutputIdx));
                string headerStr = "DO{0}: \"{{{{1}}}}\"";
                headerStr = String.Format(headerStr, digitalOutputIdx).Replace("{{1}}", "{0}");
                var diValueNode = new DeviceValueTreeNode(diId, headerStr);
                diValueNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, digitalOutputIdx);
                digitalOutputsAllNode.Items.Add(diValueNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(diValueNode, diId);
            }

            var analogInputsAllNode = new TreeViewItem();
            analogInputsAllNode.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            analogInputsAllNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll, 0);
            ioSignalsNode.Items.Add(analogInputsAllNode);

            // create analog input nodes.
            for (int analogInputIdx = 1; analogInputIdx <= Int32.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString()); analogInputIdx++)
            {
                // Bounded by IOBoardConfigurationAmountAI, parsed on every pass exactly like the
                // digital inputs. Index 1 gives the id AnalogInput1Label and the header AI1:
                // "{0}".
                var aiId = EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Label", analogInputIdx));
                string headerStr = "AI{0}: \"{{{{1}}}}\"";
                headerStr = String.Format(headerStr, analogInputIdx).Replace("{{1}}", "{0}");
                var aiValueNode = new DeviceValueTreeNode(aiId, headerStr);
                aiValueNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, analogInputIdx);
                analogInputsAllNode.Items.Add(aiValueNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(aiValueNode, aiId);
            }

            var analogOutputsAllNode = new TreeViewItem();
            analogOutputsAllNode.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            analogOutputsAllNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutputsAll, 0);
            ioSignalsNode.Items.Add(analogOutputsAllNode);

            // create analog output nodes.
            for (int analogOutputIdx = 1; analogOutputIdx <= Int32.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString()); analogOutputIdx++)
            {
                // Bounded by IOBoardConfigurationAmountAO. The headers follow the AO{n} pattern,
                // and each node is registered under its AnalogOutput{n}Label id.
                var aoId = EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}Label", analogOutputIdx));
                string headerStr = "AO{0}: \"{{{{1}}}}\"";
                headerStr = String.Format(headerStr, analogOutputIdx).Replace("{{1}}", "{0}");
                var aoValueNode = new DeviceValueTreeNode(aoId, headerStr);
                aoValueNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutput, analogOutputIdx);
                analogOutputsAllNode.Items.Add(aoValueNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(aoValueNode, aoId);
            }

            var virtualAnalogInputsAllNode = new TreeViewItem();
            virtualAnalogInputsAllNode.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            virtualAnalogInputsAllNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll, 0);
            ioSignalsNode.Items.Add(virtualAnalogInputsAllNode);

            // create virtual analog input nodes.
            for (int virtualAnalogInputIdx = 1; virtualAnalogInputIdx <= 16; virtualAnalogInputIdx++)
            {
                // Unlike the other channel ids, these have no Label suffix; index 5 parses
                // VirtualAnalogInput5. The count is fixed at 16 regardless of the IO board
                // configuration.
                var vaiId = EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}", virtualAnalogInputIdx));
                string headerStr = "VAI{0}: \"{{{{1}}}}\"";
                headerStr = String.Format(headerStr, virtualAnalogInputIdx).Replace("{{1}}", "{0}");
                var vaiValueNode = new DeviceValueTreeNode(vaiId, headerStr);
                vaiValueNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput, virtualAnalogInputIdx);
                virtualAnalogInputsAllNode.Items.Add(vaiValueNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(vaiValueNode, vaiId);
            }

            var alarmSetup = new TreeViewItem();
            alarmSetup.Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label");
            alarmSetup.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetup, 0);
            // Alarm setup is a direct child of the root and a single page with no numbered
            // children.
            mainNode.Items.Add(alarmSetup);

            var sytemSetup = new TreeViewItem();
            sytemSetup.Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label");
            // System setup is a group only and has no Tag, like the function setup and IO signals
            // groups.
            mainNode.Items.Add(sytemSetup);

            var communication = new TreeViewItem();
            communication.Header = CompanyNameOEM.OEMLanguageString("Global_Communication");
            communication.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication, 0);
            sytemSetup.Items.Add(communication);

            var daySift = new TreeViewItem();
            daySift.Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment");
            daySift.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment, 0);
            sytemSetup.Items.Add(daySift);

            var scadaSetup = new TreeViewItem();
            scadaSetup.Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup");
            // The Tag identifier is SROSetup even though the header key is Global_SCADA_Setup, so
            // any lookup by identifier must use SROSetup.
            scadaSetup.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup, 0);
            sytemSetup.Items.Add(scadaSetup);

            // Set last selected tree node to be selected.
            switch (selectedNode)
            {
                // InterlockRoot is the only identifier restored here. Every other selectedNode
                // value falls back to selecting the root, including identifiers of nodes that do
                // exist in this tree, such as DataLogger. The function setup group is expanded
                // first because a TreeViewItem starts collapsed, which would hide the selected
                // interlock node inside it.
                case TreeNodeIdentifier.InterlockRoot:
                    functionSetupFunctionNode.IsExpanded = true;
                    interlockNode.IsExpanded = true;
                    interlockNode.IsSelected = true;
                    break;

                default:
                    // The root was already expanded when it was created, so selecting it leaves
                    // its first level of groups visible.
                    mainNode.IsSelected = true;
                    break;
            }
        }
    }
}
