/*
 * Builds the navigation tree shown for a connected device by appending two top-level items to the
 * given TreeView: an expanded "Connect" branch (functions, I/O signals, alarm setup, system
 * settings) and a collapsed documentation branch (I/O reports and registers). Pump and I/O counts
 * read from the virtual device decide how many numbered children each list gets. Most clickable
 * nodes carry a Tag of (TreeNodeIdentifier, index) so a selection can be mapped back to a page and
 * an entry. Label-showing nodes are registered with the values container. Once the whole tree
 * exists, the node named by selectedNode is expanded and selected.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect;

namespace Dorderex.InstrumentLink
{
    public static partial class TreeViewMenu
    {
        /// <summary>
        /// Builds the tree top-down and reads device values as it goes, so the device must already
        /// hold integer-formatted counts for the pump and I/O amounts. Only the grouping nodes
        /// Functions, I/O Signals, System Setup, I/O Signals data and the documentation root get no
        /// Tag; every other node gets one.
        /// </summary>
        public static void Connect006(VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            CompanyNameOEM companyNameOEM = companySettings;

            // connect
            TreeViewItem connectTreeViewItem = new TreeViewItem();
            // The title embeds the device's current Name value in quotes, for example Connect
            // "Station A" when Name renders as Station A.
            connectTreeViewItem.Header = "Connect \"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name).ToString() + "\"";
            // The Connect branch starts expanded so its first level is visible at once. The
            // documentation branch added later is explicitly collapsed.
            connectTreeViewItem.IsExpanded = true;
            // Tag convention used throughout: the key names the page, and the int is a 1-based
            // entry number for numbered children or 0 for section nodes such as this one.
            connectTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0);
            // This is the first of the two top-level items. Nothing here clears the TreeView
            // first, so any items it already holds stay above these.
            m_NavigationTreeView.Items.Add(connectTreeViewItem);


            // functions
            TreeViewItem functionsItem = new TreeViewItem();
            // Every visible label except the device title, the numeric suffixes and the signal
            // prefixes comes from OEMLanguageString keys, so the wording depends on the OEM
            // language table.
            functionsItem.Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label");
            connectTreeViewItem.Items.Add(functionsItem);

            //functions -> pump Control 1
            TreeViewItem pumpControl1Item = new TreeViewItem();
            pumpControl1Item.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            // The PumpControl1Root key is also one of the identifiers the final switch can expand
            // and select.
            pumpControl1Item.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root, 0);
            functionsItem.Items.Add(pumpControl1Item);

            // Functions -> Pump Control 1 -> Pumps
            TreeViewItem pumpControl1PumpsItem = new TreeViewItem();
            pumpControl1PumpsItem.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            pumpControl1PumpsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps, 0);
            pumpControl1Item.Items.Add(pumpControl1PumpsItem);

            // The count is read as an object, converted to text and parsed, so a value that is not
            // integer text makes int.Parse throw before the rest of the tree is built. The parsed
            // count is kept because the I/O register section reuses it further down.
            int pumpControl1PumpsCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount).ToString());
            // The loop runs from 1 up to and including the count, so a count of 3 adds Pump 1,
            // Pump 2 and Pump 3. A count of 0 or less adds no children but still leaves the Pumps
            // node in place.
            for (int i = 1; i <= pumpControl1PumpsCount; i++)
            {
                TreeViewItem pumpControl1PumpsPumpNumberItem = new TreeViewItem();
                // The header is the localized pump label, a space and the 1-based number.
                pumpControl1PumpsPumpNumberItem.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                // The int part of the Tag is the same 1-based pump number shown in the header.
                pumpControl1PumpsPumpNumberItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1PumpNumber, i);
                pumpControl1PumpsItem.Items.Add(pumpControl1PumpsPumpNumberItem);
            }

            // Functions -> Pump Control 1 -> pumpControl1AdditionalFunctions
            TreeViewItem pumpControl1AdditionalFunctionsItem = new TreeViewItem();
            pumpControl1AdditionalFunctionsItem.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            pumpControl1AdditionalFunctionsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions, 0);
            pumpControl1Item.Items.Add(pumpControl1AdditionalFunctionsItem);

            //functions -> pump Control 2
            TreeViewItem pumpControl2Item = new TreeViewItem();
            pumpControl2Item.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label");
            pumpControl2Item.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Root, 0);
            functionsItem.Items.Add(pumpControl2Item);

            //functions -> pump Control 2 -> pumps
            TreeViewItem pumpControl2PumpsItem = new TreeViewItem();
            pumpControl2PumpsItem.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            pumpControl2PumpsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Pumps, 0);
            pumpControl2Item.Items.Add(pumpControl2PumpsItem);

            // Same parse-and-loop pattern as pump control 1, using the second control's pump
            // count. This count is also reused by the register section.
            int pumpControl2PumpsCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount).ToString());
            for (int i = 1; i <= pumpControl2PumpsCount; i++)
            {
                TreeViewItem pumpControl2PumpsPumpNumberItem = new TreeViewItem();
                pumpControl2PumpsPumpNumberItem.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                pumpControl2PumpsPumpNumberItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2PumpNumber, i);
                pumpControl2PumpsItem.Items.Add(pumpControl2PumpsPumpNumberItem);
            }

            //functions -> Energy optimizing pump control
            TreeViewItem energyOptimizingPumpControlItem = new TreeViewItem();
            energyOptimizingPumpControlItem.Header = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label");
            energyOptimizingPumpControlItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlRoot, 0);
            functionsItem.Items.Add(energyOptimizingPumpControlItem);

            //functions -> energy optimizing pump control -> pumps
            TreeViewItem energyOptimizingPumpControlPumpsItem = new TreeViewItem();
            energyOptimizingPumpControlPumpsItem.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            energyOptimizingPumpControlPumpsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumps, 0);
            energyOptimizingPumpControlItem.Items.Add(energyOptimizingPumpControlPumpsItem);

            // The count for the energy optimizing branch comes from the
            // EnergyOptimizingPumpControl1PumpsCount value. Unlike the two pump-control counts, it
            // is not reused later.
            int energyOptimizingPumpControlPumpsCount =
                int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount).ToString());
            for (int i = 1; i <= energyOptimizingPumpControlPumpsCount; i++)
            {
                TreeViewItem energyOptimizingPumpControlPumpsPumpNumberItem = new TreeViewItem();
                energyOptimizingPumpControlPumpsPumpNumberItem.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                energyOptimizingPumpControlPumpsPumpNumberItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumpNumber, i);
                energyOptimizingPumpControlPumpsItem.Items.Add(energyOptimizingPumpControlPumpsPumpNumberItem);
            }

            // Functions -> Energy Optimizing Pump Control -> pumpControl1AdditionalFunctions
            TreeViewItem energyOptimizingPumpControlAdditionalFunctionsItem = new TreeViewItem();
            energyOptimizingPumpControlAdditionalFunctionsItem.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            energyOptimizingPumpControlAdditionalFunctionsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions, 0);
            energyOptimizingPumpControlItem.Items.Add(energyOptimizingPumpControlAdditionalFunctionsItem);

            //interlock 
            TreeViewItem interlockItem = new TreeViewItem();
            // The Interlock node uses the same label key as each numbered interlock child under
            // it.
            interlockItem.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label");
            interlockItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockRoot, 0);

            //add real interlocks only if a transmitter is in use 
            bool transmitterInUse = CurrentValues.IsTransmitterInUse(m_VirtualDevice);
            if (transmitterInUse)
            {
                //interlocks
                for (int i = 1; i < 10; i++)
                {
                    // The surrounding loop runs i = 1 to 9 (it stops before 10), so exactly nine
                    // interlock entries are created, each tagged InterlockNumber with its number.
                    TreeViewItem interLockNumberItem = new TreeViewItem();
                    interLockNumberItem.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + i;
                    interLockNumberItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockNumber, i);
                    interlockItem.Items.Add(interLockNumberItem);
                }
            }
            // The Interlock node is attached after its optional children are filled and whatever
            // the transmitter check returned, so it keeps the same position among the function
            // entries.
            functionsItem.Items.Add(interlockItem);

            //stormflow
            TreeViewItem stormflowItem = new TreeViewItem();
            stormflowItem.Header = CompanyNameOEM.OEMLanguageString("Storm_Flow_Label");
            stormflowItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StormFlow, 0);
            functionsItem.Items.Add(stormflowItem);

            //logicalFunctions
            TreeViewItem logicalFunctionsAllItem = new TreeViewItem();
            logicalFunctionsAllItem.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            logicalFunctionsAllItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll, 0);
            functionsItem.Items.Add(logicalFunctionsAllItem);

            //logical functions individually
            for (int i = 1; i <= 16; i++)
            {
                // The enum member is found by name, so DeviceValueId needs members
                // LogicalExpression1Label through LogicalExpression16Label for this fixed 16-entry
                // loop.
                DeviceValueId deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", i));
                // The doubled braces survive the next string.Format as literal braces. Only {0} is
                // replaced by the index.
                string format = "IF{0}: \"{{{{1}}}}\"";
                // Worked trace for i = 3: string.Format produces IF3: "{{1}}", and Replace turns
                // {{1}} into {0}, giving IF3: "{0}". The DeviceValueTreeNode receives a format
                // with a single {0} slot after the fixed prefix.
                format = string.Format(format, i).Replace("{{1}}", "{0}");
                // Logical functions use DeviceValueTreeNode instead of a plain TreeViewItem and
                // receive the label's DeviceValueId plus the prepared format.
                DeviceValueTreeNode newDvTreeNode = new DeviceValueTreeNode(deviceValueId, format);
                newDvTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, i);
                logicalFunctionsAllItem.Items.Add(newDvTreeNode);
                // The node is registered with the values container under the same id it was built
                // with. The same register call is made for every DeviceValueTreeNode built below.
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(newDvTreeNode, deviceValueId);
            }

            //logger
            TreeViewItem loggerItem = new TreeViewItem();
            loggerItem.Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label");
            loggerItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger, 0);
            functionsItem.Items.Add(loggerItem);

            // I/O signals
            TreeViewItem IOSignalsItem = new TreeViewItem();
            IOSignalsItem.Header = CompanyNameOEM.OEMLanguageString("IOSignals");
            connectTreeViewItem.Items.Add(IOSignalsItem);

            //Digital inputs
            TreeViewItem DigitalInputsItem = new TreeViewItem();
            DigitalInputsItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            DigitalInputsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll, 0);
            IOSignalsItem.Items.Add(DigitalInputsItem);

            // The loop condition calls GetCurrentValue and int.Parse again on every pass, so the
            // digital input amount is re-read and re-parsed for each iteration, including the
            // final check.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()); i++)
            {
                // The member name DigitalInput{i}Label is built from the loop index, so every
                // index up to the configured amount needs a matching DeviceValueId member.
                DeviceValueId deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", i));
                // Same brace trick as the logical functions: for i = 2 the final format is DI2:
                // "{0}".
                string format = "DI{0}: \"{{{{1}}}}\"";
                format = string.Format(format, i).Replace("{{1}}", "{0}");
                DeviceValueTreeNode newDvTreeNode = new DeviceValueTreeNode(deviceValueId, format);
                newDvTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, i);
                DigitalInputsItem.Items.Add(newDvTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(newDvTreeNode, deviceValueId);
            }

            //Digital outputs
            TreeViewItem DigitalOutputsItem = new TreeViewItem();
            DigitalOutputsItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            DigitalOutputsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll, 0);
            IOSignalsItem.Items.Add(DigitalOutputsItem);

            // The digital output amount is re-evaluated in the condition each pass. The ids are
            // DigitalOutput{i}Label, and the headers take the form DO{i}: "{0}".
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString()); i++)
            {
                DeviceValueId deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", i));
                string format = "DO{0}: \"{{{{1}}}}\"";
                format = string.Format(format, i).Replace("{{1}}", "{0}");
                DeviceValueTreeNode newDvTreeNode = new DeviceValueTreeNode(deviceValueId, format);
                newDvTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, i);
                DigitalOutputsItem.Items.Add(newDvTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(newDvTreeNode, deviceValueId);
            }

            //Analog inputs
            TreeViewItem AnalogInputsItem = new TreeViewItem();
            AnalogInputsItem.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            AnalogInputsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll, 0);
            IOSignalsItem.Items.Add(AnalogInputsItem);

            // The analog input amount is re-read per pass. The ids are AnalogInput{i}Label, and
            // the formats become AI{i}: "{0}".
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString()); i++)
            {
                DeviceValueId deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", i));
                string format = "AI{0}: \"{{{{1}}}}\"";
                format = string.Format(format, i).Replace("{{1}}", "{0}");
                DeviceValueTreeNode newDvTreeNode = new DeviceValueTreeNode(deviceValueId, format);
                newDvTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, i);
                AnalogInputsItem.Items.Add(newDvTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(newDvTreeNode, deviceValueId);
            }

            //Analog outputs
            TreeViewItem AnalogOutputsItem = new TreeViewItem();
            AnalogOutputsItem.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            AnalogOutputsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutputsAll, 0);
            IOSignalsItem.Items.Add(AnalogOutputsItem);

            // The analog output amount is re-read per pass. The ids are AnalogOutput{i}Label, and
            // the formats become AO{i}: "{0}".
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString()); i++)
            {
                DeviceValueId deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogOutput{0}Label", i));
                string format = "AO{0}: \"{{{{1}}}}\"";
                format = string.Format(format, i).Replace("{{1}}", "{0}");
                DeviceValueTreeNode newDvTreeNode = new DeviceValueTreeNode(deviceValueId, format);
                newDvTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutput, i);
                AnalogOutputsItem.Items.Add(newDvTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(newDvTreeNode, deviceValueId);
            }            
            
            //Virtual analog inputs
            TreeViewItem VirtualAnalogInputsItem = new TreeViewItem();
            VirtualAnalogInputsItem.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            VirtualAnalogInputsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll, 0);
            IOSignalsItem.Items.Add(VirtualAnalogInputsItem);

            // Virtual analog inputs use a fixed 16 entries instead of a device-reported amount.
            for (int i = 1; i <= 16; i++)
            {
                // These ids have no Label suffix (VirtualAnalogInput1 up to VirtualAnalogInput16),
                // unlike the other signal lists. The format for i = 5 becomes VAI5: "{0}".
                DeviceValueId deviceValueId = EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}", i));
                string format = "VAI{0}: \"{{{{1}}}}\"";
                format = string.Format(format, i).Replace("{{1}}", "{0}");
                DeviceValueTreeNode newDvTreeNode = new DeviceValueTreeNode(deviceValueId, format);
                newDvTreeNode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput, i);
                VirtualAnalogInputsItem.Items.Add(newDvTreeNode);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(newDvTreeNode, deviceValueId);
            }

            // Alarm setup
            TreeViewItem alarmSetupItem = new TreeViewItem();
            // Alarm setup is a single tagged leaf placed directly under Connect, after I/O
            // Signals.
            alarmSetupItem.Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label");
            alarmSetupItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetup, 0);
            connectTreeViewItem.Items.Add(alarmSetupItem);

            // System Setup is an untagged grouping node, and its four children below are tagged
            // leaves.
            TreeViewItem systemSettingsItem = new TreeViewItem();
            systemSettingsItem.Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label");
            connectTreeViewItem.Items.Add(systemSettingsItem);

            TreeViewItem communicationItem = new TreeViewItem();
            communicationItem.Header = CompanyNameOEM.OEMLanguageString("Global_Communication");
            communicationItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication, 0);
            systemSettingsItem.Items.Add(communicationItem);

            TreeViewItem dayShiftMomentItem = new TreeViewItem();
            dayShiftMomentItem.Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment");
            dayShiftMomentItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment, 0);
            systemSettingsItem.Items.Add(dayShiftMomentItem);

            TreeViewItem SROSetupItem = new TreeViewItem();
            SROSetupItem.Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup");
            SROSetupItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup, 0);
            systemSettingsItem.Items.Add(SROSetupItem);

            TreeViewItem wifiItem = new TreeViewItem();
            wifiItem.Header = CompanyNameOEM.OEMLanguageString("Wireless");
            wifiItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.WiFi, 0);
            systemSettingsItem.Items.Add(wifiItem);

            // The second top-level item is added to the TreeView itself, not under Connect, so it
            // appears as a sibling after the Connect branch.
            TreeViewItem DocumentationHeaderItem = new TreeViewItem();
            DocumentationHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Documents_Documentation");
            m_NavigationTreeView.Items.Add(DocumentationHeaderItem);
            // IsExpanded is set after the item is added, leaving this branch collapsed while
            // Connect stays expanded.
            DocumentationHeaderItem.IsExpanded = false;

            // I/O Reports has two tagged subsections, data and register. Each one lists the signal
            // kinds as tagged leaves without numbered children.
            TreeViewItem IOReportsHeaderItem = new TreeViewItem();
            IOReportsHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Report");
            IOReportsHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOReports, 0);
            DocumentationHeaderItem.Items.Add(IOReportsHeaderItem);

            // The data-view leaves use the same label keys as the configuration lists above but
            // distinct *Data identifiers, so the two views are told apart by their Tags.
            TreeViewItem IODataHeaderItem = new TreeViewItem();
            IODataHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Signals");
            IODataHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOData, 0);
            IOReportsHeaderItem.Items.Add(IODataHeaderItem);

            TreeViewItem IODIHeaderItem = new TreeViewItem();
            IODIHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            IODIHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIData, 0);
            IODataHeaderItem.Items.Add(IODIHeaderItem);

            TreeViewItem IODOHeaderItem = new TreeViewItem();
            IODOHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            IODOHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOData, 0);
            IODataHeaderItem.Items.Add(IODOHeaderItem);

            TreeViewItem IOAIHeaderItem = new TreeViewItem();
            IOAIHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            IOAIHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIData, 0);
            IODataHeaderItem.Items.Add(IOAIHeaderItem);

            TreeViewItem IOAOHeaderItem = new TreeViewItem();
            IOAOHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            IOAOHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOData, 0);
            IODataHeaderItem.Items.Add(IOAOHeaderItem);

            TreeViewItem IOVAIHeaderItem = new TreeViewItem();
            IOVAIHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            IOVAIHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIData, 0);
            IODataHeaderItem.Items.Add(IOVAIHeaderItem);

            TreeViewItem IOIFHeaderItem = new TreeViewItem();
            IOIFHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            IOIFHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFData, 0);
            IODataHeaderItem.Items.Add(IOIFHeaderItem);

            // The register subsection repeats the signal kinds with *Reg identifiers and adds
            // per-pump lists for both pump controls.
            TreeViewItem IORegisterHeaderItem = new TreeViewItem();
            IORegisterHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Register");
            IORegisterHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IORegister, 0);
            IOReportsHeaderItem.Items.Add(IORegisterHeaderItem);

            TreeViewItem IORegDIHeaderItem = new TreeViewItem();
            IORegDIHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            IORegDIHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIReg, 0);
            IORegisterHeaderItem.Items.Add(IORegDIHeaderItem);

            TreeViewItem IORegDOHeaderItem = new TreeViewItem();
            IORegDOHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            IORegDOHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOReg, 0);
            IORegisterHeaderItem.Items.Add(IORegDOHeaderItem);

            TreeViewItem IORegAIHeaderItem = new TreeViewItem();
            IORegAIHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            IORegAIHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIReg, 0);
            IORegisterHeaderItem.Items.Add(IORegAIHeaderItem);

            TreeViewItem IORegAOHeaderItem = new TreeViewItem();
            IORegAOHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural");
            IORegAOHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOReg, 0);
            IORegisterHeaderItem.Items.Add(IORegAOHeaderItem);

            TreeViewItem IORegVAIHeaderItem = new TreeViewItem();
            IORegVAIHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            IORegVAIHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIReg, 0);
            IORegisterHeaderItem.Items.Add(IORegVAIHeaderItem);

            TreeViewItem IORegIFHeaderItem = new TreeViewItem();
            IORegIFHeaderItem.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            IORegIFHeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFReg, 0);
            IORegisterHeaderItem.Items.Add(IORegIFHeaderItem);

            // The pump control 1 register node is filled before it is attached to its parent,
            // unlike most nodes here, which are attached first.
            TreeViewItem IORegPC1HeaderItem = new TreeViewItem();
            IORegPC1HeaderItem.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            IORegPC1HeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1Reg, 0);
            for (int i = 1; i <= pumpControl1PumpsCount; i++)
            {
                TreeViewItem IORegPC1HeaderPumpItem = new TreeViewItem();
                IORegPC1HeaderPumpItem.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                IORegPC1HeaderPumpItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1cwPump, i);
                IORegPC1HeaderItem.Items.Add(IORegPC1HeaderPumpItem);

            }
            // Pump control 1 is attached after the six signal-kind leaves, so it appears after
            // Logical Functions in the register list.
            IORegisterHeaderItem.Items.Add(IORegPC1HeaderItem);

            TreeViewItem IORegPC2HeaderItem = new TreeViewItem();
            IORegPC2HeaderItem.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label");
            IORegPC2HeaderItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2Reg, 0);
            // The loop reuses the pump control 2 count parsed earlier. The children are tagged
            // PC2cwPump 1..n.
            for (int i = 1; i <= pumpControl2PumpsCount; i++)
            {
                TreeViewItem IORegPC2HeaderPumpItem = new TreeViewItem();
                IORegPC2HeaderPumpItem.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i;
                IORegPC2HeaderPumpItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2cwPump, i);
                IORegPC2HeaderItem.Items.Add(IORegPC2HeaderPumpItem);
            }

            // Pump control 2 is the last node in the register list and the last node added to the
            // tree.
            IORegisterHeaderItem.Items.Add(IORegPC2HeaderItem);

            // Selection runs only after every node exists. The four recognized identifiers expand
            // Functions and the chosen node so it is visible, and any other value selects the
            // Connect root.
            switch (selectedNode)
            {
                // Expanding functionsItem is needed because it starts collapsed, and the target
                // node sits inside it.
                case TreeNodeIdentifier.PumpControl1Root:
                    functionsItem.IsExpanded = true;
                    pumpControl1Item.IsExpanded = true;
                    pumpControl1Item.IsSelected = true;
                    break;
                case TreeNodeIdentifier.PumpControl2Root:
                    functionsItem.IsExpanded = true;
                    pumpControl2Item.IsExpanded = true;
                    pumpControl2Item.IsSelected = true;
                    break;
                case TreeNodeIdentifier.EnergyOptimizingPumpControlRoot:
                    functionsItem.IsExpanded = true;
                    energyOptimizingPumpControlItem.IsExpanded = true;
                    energyOptimizingPumpControlItem.IsSelected = true;
                    break;
                case TreeNodeIdentifier.InterlockRoot:
                    functionsItem.IsExpanded = true;
                    interlockItem.IsExpanded = true;
                    interlockItem.IsSelected = true;
                    break;
                // Every identifier without its own case lands here, including the numbered and
                // leaf identifiers, so the Connect root becomes the selection.
                default:
                    connectTreeViewItem.IsSelected = true;
                    break;
            }
        }
    }
}
