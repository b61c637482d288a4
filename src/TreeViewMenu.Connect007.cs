/*
 * Builds the navigation tree for a connected device by appending WPF TreeViewItem nodes to the
 * given TreeView. The result is a root node named after the device, with setup, I/O, alarm and
 * system branches, plus a separate top-level documentation node for reports and registers. Several
 * branches have their size set by counts read from the VirtualDevice as strings and parsed to int.
 * Label nodes are built as DeviceValueTreeNode and registered with the values container under
 * their DeviceValueId. Most nodes carry a Tag of KeyValuePair<TreeNodeIdentifier, int>, holding a
 * 1-based index or 0 when the node has no index. After the tree is built, selectedNode decides
 * which branch is expanded and selected.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
namespace Dorderex.InstrumentLink
{
    using UIComponents.Connect;
    using UIComponents.Connect.GetCurrentValues;

    public static partial class TreeViewMenu
    {
        /// <summary>
        /// Appends items to the existing Items of m_NavigationTreeView and does not clear them, so
        /// the caller decides what the tree holds before the call. The WPF controls are created and
        /// added here, so the call has to run on the thread that owns the TreeView. If any count
        /// parse or enum lookup throws, the nodes already added stay in the tree.
        /// </summary>
        public static void Connect007(VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            #region Connect functions
            // The root header quotes the device's current Name value, so a device named Station A
            // gives Connect "Station A". IsExpanded is set here so its direct children show at
            // once, and its Tag of (DeviceOverView, 0) marks it as the overview node.
            var treeViewMenuConnect = new TreeViewItem { Header = "Connect \"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name).ToString() + "\"", IsExpanded = true,
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0) };
            // Added to the tree first, so it is the first top-level item; the documentation node
            // added further down comes after it.
            m_NavigationTreeView.Items.Add(treeViewMenuConnect);

            // This grouping node has no Tag, unlike most of its children, so it carries no
            // TreeNodeIdentifier. It is left collapsed unless the closing switch expands it.
            var treeViewMenuInstallation = new TreeViewItem {Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label")};
            treeViewMenuConnect.Items.Add(treeViewMenuInstallation);

            // The Pump Control 1 root is tagged PumpControl1Root, which is one of the identifiers
            // the closing switch can select and expand.
            var treeViewMenuInstallationPC1 = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root, 0) };
            treeViewMenuInstallation.Items.Add(treeViewMenuInstallationPC1);
            // Holds one child per configured pump. The Tag index is 0 because the node stands for
            // the pump setup as a whole.
            var treeViewMenuInstallationPC1Pumps = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps, 0) };
            treeViewMenuInstallationPC1.Items.Add(treeViewMenuInstallationPC1Pumps);
            // The count comes from the device value's ToString, so int.Parse throws
            // FormatException if the text is not an integer. A value of 0 or below leaves the pump
            // list empty. The same variable is used again later to build the Pump Control 1
            // register branch.
            var amountPumpsPC1 = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount).ToString());
            for (var i = 1; i <= amountPumpsPC1; i++)
            {
                // For pump 3 the header is the localized pump label, a space, then 3, and the Tag
                // is (PumpControl1PumpNumber, 3). The index in the Tag is the same 1-based loop
                // counter shown in the header.
                var pcAux = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1PumpNumber, i) };
                treeViewMenuInstallationPC1Pumps.Items.Add(pcAux);
            }
            // Pump Control 1 gets an additional-functions node after its pump list. Pump Control 2
            // below is built without one.
            var treeViewMenuInstallationPC1Functions = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions, 0) };
            treeViewMenuInstallationPC1.Items.Add(treeViewMenuInstallationPC1Functions);

            var treeViewMenuInstallationPC2 = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Root, 0) };
            treeViewMenuInstallation.Items.Add(treeViewMenuInstallationPC2);
            var treeViewMenuInstallationPC2Pumps = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Pumps, 0) };
            treeViewMenuInstallationPC2.Items.Add(treeViewMenuInstallationPC2Pumps);
            // This parse works the same way as the one for Pump Control 1. The value is also kept
            // to size the Pump Control 2 register branch in the documentation tree.
            var amountPumpsPC2 = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount).ToString());
            for (var i = 1; i <= amountPumpsPC2; i++)
            {
                var pcAux = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2PumpNumber, i) };
                treeViewMenuInstallationPC2Pumps.Items.Add(pcAux);
            }

            // The energy-optimizing controller branch uses the same layout as Pump Control 1: a
            // root node, a pump-setup node with numbered pumps, then an additional-functions node.
            var treeViewMenuInstallationEOPC = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlRoot, 0)
            };
            treeViewMenuInstallation.Items.Add(treeViewMenuInstallationEOPC);
            var treeViewMenuInstallationEOPCPumps = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumps, 0)
            };
            treeViewMenuInstallationEOPC.Items.Add(treeViewMenuInstallationEOPCPumps);

            // This count comes from the EnergyOptimizingPumpControl1PumpsCount value and goes
            // through the same int.Parse rules. Unlike the two pump-control counts, it is not used
            // again in the register branch.
            var amountPumps = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount).ToString());
            for (var pumpIndex = 1; pumpIndex <= amountPumps; pumpIndex++)
            {
                var pcAux = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + pumpIndex,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumpNumber, pumpIndex)
                };
                treeViewMenuInstallationEOPCPumps.Items.Add(pcAux);
            }
            var treeViewMenuInstallationEOPCFunctions = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions, 0) };
            treeViewMenuInstallationEOPC.Items.Add(treeViewMenuInstallationEOPCFunctions);
            
            // The interlock node is always created and added to the setup group further down,
            // whatever the transmitter check returns. Only its children depend on that check.
            var treeViewMenuInstallationInterlock = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Interlock_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockRoot, 0) };
            // When CurrentValues.IsTransmitterInUse returns false, the Interlock node has no
            // children at all.
            if (CurrentValues.IsTransmitterInUse(m_VirtualDevice))
            {
                // The loop stops before 10, so it creates nine numbered interlocks, tagged
                // (InterlockNumber, 1) through (InterlockNumber, 9).
                for(var interlockIndex = 1; interlockIndex<10; interlockIndex++)
                {
                    var inter = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + interlockIndex,
                        Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockNumber, interlockIndex)
                    };
                    treeViewMenuInstallationInterlock.Items.Add(inter);
                }
            }
            treeViewMenuInstallation.Items.Add(treeViewMenuInstallationInterlock);
            // Storm flow and the logical-function group are single setup nodes whose Tag index is
            // 0.
            var treeViewMenuInstallationStormFlow = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Storm_Flow_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StormFlow, 0) };
            treeViewMenuInstallation.Items.Add(treeViewMenuInstallationStormFlow);

            var treeViewMenuInstallationLogicalFunctions = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll, 0) };
            treeViewMenuInstallation.Items.Add(treeViewMenuInstallationLogicalFunctions);
            // The number of logical functions is fixed at 16 and is not read from the device,
            // unlike the pump and I/O counts.
            for (var startRule = 1; startRule <= 16; startRule++)
            {
                // Resolves the DeviceValueId member named after the index, for example
                // LogicalExpression5Label. Each of the 16 names must exist in the enum, or the
                // parse cannot produce a value.
                var enumLogicalExpression = EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", startRule));
                // The quadruple braces survive one round of string.Format as double braces.
                var statement = "IF{0}: \"{{{{1}}}}\"";
                // Worked through with startRule = 5: Format turns the template into IF5: "{{1}}",
                // and Replace then gives IF5: "{0}". The result is a single-placeholder format
                // string passed to DeviceValueTreeNode along with the value id.
                statement = string.Format(statement, startRule).Replace("{{1}}", "{0}");
                // The Tag keeps the same 1-based number shown after IF, so the node for IF5
                // carries (LogicalFunction, 5).
                var item = new DeviceValueTreeNode(enumLogicalExpression, statement) { Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, startRule) };
                treeViewMenuInstallationLogicalFunctions.Items.Add(item);
                // Registers the node with the container under the same DeviceValueId it was built
                // with, linking each label node to its device value.
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(item, enumLogicalExpression);
            }
            var treeViewMenuInstallationDataLogger = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger, 0) };
            treeViewMenuInstallation.Items.Add(treeViewMenuInstallationDataLogger);

            // The I/O signals group has no Tag, just like the Setup group.
            var treeViewMenuIOs = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("IOSignals") };
            treeViewMenuConnect.Items.Add(treeViewMenuIOs);

            var treeViewMenuDI = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll, 0) };
            treeViewMenuIOs.Items.Add(treeViewMenuDI);
            // The number of digital inputs is read from the IO board configuration value, so the
            // DI list matches the configured board. A non-numeric value throws, and 0 leaves the
            // list empty.
            var amountDI = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
            for (var i = 1; i <= amountDI; i++)
            {
                // The variable keeps the name used in the logical-function loop, but here it holds
                // the DigitalInput{i}Label id. For example, i = 2 resolves DigitalInput2Label.
                var enumLogicalExpression = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", i));
                var statement = "DI{0}: \"{{{{1}}}}\"";
                // This follows the same brace steps as the IF template, so i = 2 gives DI2: "{0}".
                statement = string.Format(statement, i).Replace("{{1}}", "{0}");
                var item = new DeviceValueTreeNode(enumLogicalExpression, statement) { Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, i) };
                treeViewMenuDI.Items.Add(item);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(item, enumLogicalExpression);
            }

            var treeViewMenuDO = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll, 0) };
            treeViewMenuIOs.Items.Add(treeViewMenuDO);
            // Digital outputs follow the DI pattern: a count parsed from the board configuration,
            // then DigitalOutput{i}Label ids and DO{i} headers.
            var amountDO = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
            for (var i = 1; i <= amountDO; i++)
            {
                var enumLogicalExpression = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", i));
                var statement = "DO{0}: \"{{{{1}}}}\"";
                statement = string.Format(statement, i).Replace("{{1}}", "{0}");
                var item = new DeviceValueTreeNode(enumLogicalExpression, statement) { Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, i) };
                treeViewMenuDO.Items.Add(item);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(item, enumLogicalExpression);
            }

            var treeViewMenuAI = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll, 0) };
            treeViewMenuIOs.Items.Add(treeViewMenuAI);
            // Analog inputs follow the same pattern, with AnalogInput{i}Label ids and AI{i}
            // headers.
            var amountAI = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
            for (var i = 1; i <= amountAI; i++)
            {
                var enumLogicalExpression = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", i));
                var statement = "AI{0}: \"{{{{1}}}}\"";
                statement = string.Format(statement, i).Replace("{{1}}", "{0}");
                var item = new DeviceValueTreeNode(enumLogicalExpression, statement) { Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, i) };
                treeViewMenuAI.Items.Add(item);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(item, enumLogicalExpression);
            }

            var treeViewMenuAO = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutputsAll, 0) };
            treeViewMenuIOs.Items.Add(treeViewMenuAO);
            // Analog outputs follow the same pattern, with AnalogOutput{i}Label ids and AO{i}
            // headers.
            var amountAO = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString());
            for (var i = 1; i <= amountAO; i++)
            {
                var enumLogicalExpression = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Label", i));
                var statement = "AO{0}: \"{{{{1}}}}\"";
                statement = string.Format(statement, i).Replace("{{1}}", "{0}");
                var item = new DeviceValueTreeNode(enumLogicalExpression, statement) { Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutput, i) };
                treeViewMenuAO.Items.Add(item);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(item, enumLogicalExpression);
            }

            var treeViewMenuVAI = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll, 0) };
            treeViewMenuIOs.Items.Add(treeViewMenuVAI);
            // Virtual analog inputs are fixed at 16, like the logical functions, and do not depend
            // on the board configuration.
            for (var i = 1; i <= 16; i++)
            {
                // This enum name has no Label suffix. For example, i = 4 resolves
                // VirtualAnalogInput4, and the header template gives VAI4: "{0}".
                var enumLogicalExpression = EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}", i));
                var statement = "VAI{0}: \"{{{{1}}}}\"";
                statement = string.Format(statement, i).Replace("{{1}}", "{0}");
                var item = new DeviceValueTreeNode(enumLogicalExpression, statement) { Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput, i) };
                treeViewMenuVAI.Items.Add(item);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(item, enumLogicalExpression);
            }

            // Alarm setup hangs directly under the root, next to the setup and I/O groups, rather
            // than inside either of them.
            var treeViewMenuInstallationAlarms = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetup, 0) };
            treeViewMenuConnect.Items.Add(treeViewMenuInstallationAlarms);

            // The system setup group has no Tag. Its four children are tagged Communication,
            // DayShiftMoment, SROSetup and WiFi.
            var treeViewMenuSystemSetup = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label") };
            treeViewMenuConnect.Items.Add(treeViewMenuSystemSetup);

            var treeViewMenuInstallationCom = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Communication"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication, 0) };
            treeViewMenuSystemSetup.Items.Add(treeViewMenuInstallationCom);

            var treeViewMenuInstallationDayShiftMoment = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment, 0) };
            treeViewMenuSystemSetup.Items.Add(treeViewMenuInstallationDayShiftMoment);

            // This node's header comes from the Global_SCADA_Setup string, while its identifier is
            // SROSetup. Code that handles selection will see the identifier, not the header text.
            var treeViewMenuInstallationScada = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup, 0) };
            treeViewMenuSystemSetup.Items.Add(treeViewMenuInstallationScada);

            var treeViewMenuInstallationWifi = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Wireless"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.WiFi, 0) };
            treeViewMenuSystemSetup.Items.Add(treeViewMenuInstallationWifi);

            // This is the second top-level item in the TreeView, a sibling of the device root, and
            // it has no Tag.
            var treeViewMenuInstallationDocuments = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Documents_Documentation") };
            m_NavigationTreeView.Items.Add(treeViewMenuInstallationDocuments);
            // The node is explicitly set to start collapsed, so its report and register branches
            // stay hidden until the user opens it.
            treeViewMenuInstallationDocuments.IsExpanded = false;
            // The I/O report node holds two sub-branches: signal data, tagged with the ...Data
            // identifiers, and registers, tagged with the ...Reg identifiers.
            var treeViewMenuInstallationReports = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_IO_Report"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOReports, 0) };
            treeViewMenuInstallationDocuments.Items.Add(treeViewMenuInstallationReports);
            // The six data categories are always shown here and do not depend on the configured
            // I/O counts. They are DI, DO, AI, AO, VAI and logical functions.
            var treeViewMenuInstallationIOData = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_IO_Signals"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOData, 0) };
            treeViewMenuInstallationReports.Items.Add(treeViewMenuInstallationIOData);
            var treeViewMenuInstallationDIData = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIData, 0) };
            treeViewMenuInstallationIOData.Items.Add(treeViewMenuInstallationDIData);
            var treeViewMenuInstallationDOData = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOData, 0) };
            treeViewMenuInstallationIOData.Items.Add(treeViewMenuInstallationDOData);
            var treeViewMenuInstallationAIData = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIData, 0) };
            treeViewMenuInstallationIOData.Items.Add(treeViewMenuInstallationAIData);
            var treeViewMenuInstallationAOData = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOData, 0) };
            treeViewMenuInstallationIOData.Items.Add(treeViewMenuInstallationAOData);
            var treeViewMenuInstallationVAIData = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIData, 0) };
            treeViewMenuInstallationIOData.Items.Add(treeViewMenuInstallationVAIData);
            var treeViewMenuInstallationIFData = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFData, 0) };
            treeViewMenuInstallationIOData.Items.Add(treeViewMenuInstallationIFData);
            // The register branch repeats the six data categories with ...Reg identifiers. It then
            // adds one node for each pump controller.
            var treeViewMenuInstallationIORegister = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_IO_Register"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IORegister, 0) };
            treeViewMenuInstallationReports.Items.Add(treeViewMenuInstallationIORegister);
            var treeViewMenuInstallationDIReg = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIReg, 0) };
            treeViewMenuInstallationIORegister.Items.Add(treeViewMenuInstallationDIReg);
            var treeViewMenuInstallationDOReg = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOReg, 0) };
            treeViewMenuInstallationIORegister.Items.Add(treeViewMenuInstallationDOReg);
            var treeViewMenuInstallationAIReg = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIReg, 0) };
            treeViewMenuInstallationIORegister.Items.Add(treeViewMenuInstallationAIReg);
            var treeViewMenuInstallationAOReg = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOReg, 0) };
            treeViewMenuInstallationIORegister.Items.Add(treeViewMenuInstallationAOReg);
            var treeViewMenuInstallationVAIReg = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIReg, 0) };
            treeViewMenuInstallationIORegister.Items.Add(treeViewMenuInstallationVAIReg);
            var treeViewMenuInstallationIFReg = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFReg, 0) };
            treeViewMenuInstallationIORegister.Items.Add(treeViewMenuInstallationIFReg);
            // Filled with numbered pump children before being attached. It reuses amountPumpsPC1
            // from the setup branch, so both branches list the same number of pumps.
            var treeViewMenuInstallationPC1Reg = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1Reg, 0) };
            for (var i = 1; i <= amountPumpsPC1; i++)
            {
                // For pump 2 the Tag is (PC1cwPump, 2), which uses a different identifier from the
                // setup branch's PumpControl1PumpNumber.
                var pcAux = new TreeViewItem {  Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i, 
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1cwPump, i) };
                treeViewMenuInstallationPC1Reg.Items.Add(pcAux);
            }
            treeViewMenuInstallationIORegister.Items.Add(treeViewMenuInstallationPC1Reg);
            // Built the same way as the Pump Control 1 register node, but sized by amountPumpsPC2.
            // There is no register node for the energy-optimizing controller.
            var treeViewMenuInstallationPC2Reg = new TreeViewItem { Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2Reg, 0) };
            for (var i = 1; i <= amountPumpsPC2; i++)
            {
                var pcAux = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2cwPump, i)
                };
                treeViewMenuInstallationPC2Reg.Items.Add(pcAux);
            }
            treeViewMenuInstallationIORegister.Items.Add(treeViewMenuInstallationPC2Reg);
            #endregion
            // Runs only after the whole tree exists, so the branch chosen here is already filled
            // with its children.
            switch (selectedNode)
            {
                // Each handled case expands the Setup group, which otherwise stays collapsed, so
                // that the chosen controller node is visible. It then expands that node and
                // selects it.
                case TreeNodeIdentifier.PumpControl1Root:
                    treeViewMenuInstallation.IsExpanded = true;
                    treeViewMenuInstallationPC1.IsExpanded = true;
                    treeViewMenuInstallationPC1.IsSelected = true;
                    break;
                case TreeNodeIdentifier.PumpControl2Root:
                    treeViewMenuInstallation.IsExpanded = true;
                    treeViewMenuInstallationPC2.IsExpanded = true;
                    treeViewMenuInstallationPC2.IsSelected = true;
                    break;
                case TreeNodeIdentifier.EnergyOptimizingPumpControlRoot:
                    treeViewMenuInstallation.IsExpanded = true;
                    treeViewMenuInstallationEOPC.IsExpanded = true;
                    treeViewMenuInstallationEOPC.IsSelected = true;
                    break;
                // For the interlock root, expanding the node shows the nine numbered interlocks
                // only if the transmitter check added them. Otherwise the node is selected with no
                // children.
                case TreeNodeIdentifier.InterlockRoot:
                    treeViewMenuInstallation.IsExpanded = true;
                    treeViewMenuInstallationInterlock.IsExpanded = true;
                    treeViewMenuInstallationInterlock.IsSelected = true;
                    break;
                // Any other identifier, including DeviceOverView and the pump or I/O identifiers,
                // selects the device root instead. Only the four cases above lead to a branch
                // deeper in the tree.
                default:
                    treeViewMenuConnect.IsSelected = true;
                    break;
            }
        }
   }
}
