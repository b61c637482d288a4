/*
 * Builds the navigation tree for one connected device, reading its current values to decide how
 * many pump, interlock and I/O nodes to create. Each selectable node carries a KeyValuePair Tag: a
 * TreeNodeIdentifier plus a 1-based index for numbered entries, or 0 for group entries. Nodes
 * whose header shows a device value are DeviceValueTreeNode instances, registered with the values
 * container under the same DeviceValueId they were built with. The method adds a device root and a
 * documents root to the navigation tree, then expands and selects one node chosen by selectedNode.
 */
using GetCurrentValues = Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;
namespace Dorderex.InstrumentLink
{
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.DeviceInfo;
    using System;
    using System.Windows.Controls;
    using System.Collections.Generic;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.UIComponents.Connect;
	using Dorderex.InstrumentLink.UIComponents;

	public static partial class TreeViewMenu
    {
        /// <summary>
        /// Appends two top-level items to m_NavigationTreeView and never clears it, so calling this
        /// again adds a second copy of the tree. Every node is created and attached here, and the
        /// pump counts read early are reused for the register report near the end. The final switch
        /// runs only after every item exists, so it can expand and select any of them.
        /// </summary>
        public static void Connect008(VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            // The root header embeds the device name, e.g. a name of Station A gives Connect
            // "Station A". A null name throws on ToString. The root is expanded so its first-level
            // groups show at once.
            TreeViewItem deviceOverviewItem = new TreeViewItem
            {
                Header = "Connect \"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name).ToString() + "\"",
                IsExpanded = true,
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0)
            };
            m_NavigationTreeView.Items.Add(deviceOverviewItem);
            // Pure grouping node with no Tag, so code reading its Tag gets null. Function pages
            // hang below it.
            TreeViewItem functionsSetupItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label")
            };
            deviceOverviewItem.Items.Add(functionsSetupItem);
            // Pump control 1 gets two children in order: the pump setup list, then additional
            // functions.
            TreeViewItem pumpControl1Item = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root, 0)
            };
            functionsSetupItem.Items.Add(pumpControl1Item);
            TreeViewItem pumpControl1PumpsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps, 0)
            };
            pumpControl1Item.Items.Add(pumpControl1PumpsItem);
            // The count is read as text and parsed. A value that is not an integer throws
            // FormatException, and a null value throws on ToString. A count of 0 or less adds no
            // pump nodes. pumpControl1PumpsCount is kept because the PC1 register report further down builds its pump
            // list from the same count.
            int pumpControl1PumpsCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount).ToString());
            // Pump nodes are numbered from 1. The loop index is both the header suffix (the
            // localized pump label, a space, then the number) and the Tag index. With a count of
            // 3, the Tags are (PumpControl1PumpNumber, 1) through (PumpControl1PumpNumber, 3).
            for (int i = 1; i <= pumpControl1PumpsCount; i++)
            {
                TreeViewItem pumpItem = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1PumpNumber, i)
                };
                pumpControl1PumpsItem.Items.Add(pumpItem);
            }
            // Added after the pump loop, so Additional Functions is always the last child of pump
            // control 1.
            TreeViewItem pumpControl1AdditionalItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions, 0)
            };
            pumpControl1Item.Items.Add(pumpControl1AdditionalItem);
            // Pump control 2 follows the same layout as pump control 1, with its own identifiers
            // and its own pump count.
            TreeViewItem pumpControl2Item = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Root, 0)
            };
            functionsSetupItem.Items.Add(pumpControl2Item);
            TreeViewItem pumpControl2PumpsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Pumps, 0)
            };
            pumpControl2Item.Items.Add(pumpControl2PumpsItem);
            // Kept in pumpControl2PumpsCount for the same reason: the PC2 register report reuses it so both lists
            // have the same pumps.
            int pumpControl2PumpsCount = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount).ToString());
            // Same numbering as the PC1 loop; j becomes the Tag index with PumpControl2PumpNumber.
            for (int j = 1; j <= pumpControl2PumpsCount; j++)
            {
                TreeViewItem pumpItem = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + j,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2PumpNumber, j)
                };
                pumpControl2PumpsItem.Items.Add(pumpItem);
            }
            // Energy-optimizing control has the same pump and additional-function layout as the
            // pump controls. Its pump count is not stored, and the IO register report below has no
            // section for it.
            TreeViewItem energyOptimizingItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlRoot, 0)
            };
            functionsSetupItem.Items.Add(energyOptimizingItem);
            TreeViewItem energyOptimizingPumpsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumps, 0)
            };
            energyOptimizingItem.Items.Add(energyOptimizingPumpsItem);
            // The loop bound parses the device value again on every pass, so the count is read
            // count + 1 times. The parsing and null rules are the same as for pumpControl1PumpsCount.
            for (int k = 1; k <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount).ToString()); k++)
            {
                TreeViewItem pumpItem = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + k,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumpNumber, k)
                };
                energyOptimizingPumpsItem.Items.Add(pumpItem);
            }
            TreeViewItem energyOptimizingAdditionalItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions, 0)
            };
            energyOptimizingItem.Items.Add(energyOptimizingAdditionalItem);
            // The interlock node is created here but attached only after its children are decided,
            // so it joins functions setup in its fixed place either way.
            TreeViewItem interlockItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Interlock_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockRoot, 0)
            };
            // Numbered interlocks exist only when the transmitter check passes. Otherwise the
            // interlock node has no children.
            if (GetCurrentValues.CurrentValues.IsTransmitterInUse(m_VirtualDevice))
            {
                // m runs from 1 to 9 inclusive, giving nine numbered interlocks with Tags
                // (InterlockNumber, 1) to (InterlockNumber, 9).
                for (int m = 1; m < 10; m++)
                {
                    TreeViewItem interlockNumberItem = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + m,
                        Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockNumber, m)
                    };
                    interlockItem.Items.Add(interlockNumberItem);
                }
            }
            functionsSetupItem.Items.Add(interlockItem);
            TreeViewItem stormFlowItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Storm_Flow_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StormFlow, 0)
            };
            functionsSetupItem.Items.Add(stormFlowItem);
            // Parent for the logical-function nodes; the loop below fills it with value-bound
            // children.
            TreeViewItem logicalFunctionsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll, 0)
            };
            functionsSetupItem.Items.Add(logicalFunctionsItem);
            // The number of logical functions is fixed at 16 (0x10) and does not depend on any
            // device value.
            for (int n = 1; n <= 0x10; n++)
            {
                // The enum member is found by name, so DeviceValueId needs a member for every n
                // from 1 to 16. For example, n = 5 looks up LogicalExpression5Label.
                DeviceValueId valueId = EnumHelper.Parse<DeviceValueId>($"LogicalExpression{n}Label");
                string format = "IF{0}: \"{{{{1}}}}\"";
                // Two-step format build. string.Format turns the quadruple braces into double
                // braces and fills the number, so n = 3 gives IF3: "{{1}}". Replace then turns
                // {{1}} into {0}, leaving IF3: "{0}", a format with one placeholder for the node
                // to fill.
                format = string.Format(format, n).Replace("{{1}}", "{0}");
                // The node gets the same valueId it is registered under below, so the container
                // links this node to that device value.
                DeviceValueTreeNode item = new DeviceValueTreeNode(valueId, format)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, n)
                };
                logicalFunctionsItem.Items.Add(item);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(item, valueId);
            }
            // Data logger is the last child of functions setup.
            TreeViewItem dataLoggerItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger, 0)
            };
            functionsSetupItem.Items.Add(dataLoggerItem);
            // I/O signals is another Tag-less grouping node. The four counted I/O groups and the
            // fixed virtual-input group go under it.
            TreeViewItem ioSignalsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("IOSignals")
            };
            deviceOverviewItem.Items.Add(ioSignalsItem);
            TreeViewItem digitalInputsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll, 0)
            };
            ioSignalsItem.Items.Add(digitalInputsItem);
            // The loop bound parses IOBoardConfigurationAmountDI again on every pass, like the
            // energy-optimizing loop. A count of 0 or less leaves the digital-input group empty.
            for (int n = 1; n <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()); n++)
            {
                // Needs a DigitalInput{n}Label member for every n up to the configured DI count.
                DeviceValueId valueId = EnumHelper.Parse<DeviceValueId>($"DigitalInput{n}Label");
                string format = "DI{0}: \"{{{{1}}}}\"";
                // Same brace trick as the logical functions: n = 2 yields DI2: "{0}".
                format = string.Format(format, n).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node = new DeviceValueTreeNode(valueId, format)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, n)
                };
                digitalInputsItem.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, valueId);
            }
            TreeViewItem digitalOutputsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll, 0)
            };
            ioSignalsItem.Items.Add(digitalOutputsItem);
            // Digital outputs follow the same pattern, bounded by IOBoardConfigurationAmountDO,
            // which is re-read each pass.
            for (int n = 1; n <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString()); n++)
            {
                DeviceValueId valueId = EnumHelper.Parse<DeviceValueId>($"DigitalOutput{n}Label");
                string format = "DO{0}: \"{{{{1}}}}\"";
                // n = 4 gives DO4: "{0}".
                format = string.Format(format, n).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node = new DeviceValueTreeNode(valueId, format)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, n)
                };
                digitalOutputsItem.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, valueId);
            }
            TreeViewItem analogInputsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll, 0)
            };
            ioSignalsItem.Items.Add(analogInputsItem);
            // Analog inputs use the same pattern and re-read IOBoardConfigurationAmountAI each
            // pass.
            for (int n = 1; n <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString()); n++)
            {
                DeviceValueId valueId = EnumHelper.Parse<DeviceValueId>($"AnalogInput{n}Label");
                string format = "AI{0}: \"{{{{1}}}}\"";
                format = string.Format(format, n).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node = new DeviceValueTreeNode(valueId, format)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, n)
                };
                analogInputsItem.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, valueId);
            }
            TreeViewItem analogOutputsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutputsAll, 0)
            };
            ioSignalsItem.Items.Add(analogOutputsItem);
            // Analog outputs use the same pattern and re-read IOBoardConfigurationAmountAO each
            // pass.
            for (int n = 1; n <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString()); n++)
            {
                DeviceValueId valueId = EnumHelper.Parse<DeviceValueId>($"AnalogOutput{n}Label");
                string format = "AO{0}: \"{{{{1}}}}\"";
                format = string.Format(format, n).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node = new DeviceValueTreeNode(valueId, format)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutput, n)
                };
                analogOutputsItem.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, valueId);
            }
            TreeViewItem virtualAnalogInputsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll, 0)
            };
            ioSignalsItem.Items.Add(virtualAnalogInputsItem);
            // Like the logical functions, virtual analog inputs are fixed at 16 rather than read
            // from the device.
            for (int n = 1; n <= 0x10; n++)
            {
                // This enum name has no Label suffix, unlike the other I/O groups: n = 7 looks up
                // VirtualAnalogInput7.
                DeviceValueId valueId = EnumHelper.Parse<DeviceValueId>($"VirtualAnalogInput{n}");
                string format = "VAI{0}: \"{{{{1}}}}\"";
                // n = 7 gives VAI7: "{0}".
                format = string.Format(format, n).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node = new DeviceValueTreeNode(valueId, format)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput, n)
                };
                virtualAnalogInputsItem.Items.Add(node);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node, valueId);
            }
            // Alarm setup sits directly under the device root, between I/O signals and system
            // setup.
            TreeViewItem alarmSetupItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetup, 0)
            };
            deviceOverviewItem.Items.Add(alarmSetupItem);
            // System setup is Tag-less and holds communication, day-shift moment, SCADA setup and
            // wireless, in that order.
            TreeViewItem systemSetupItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label")
            };
            deviceOverviewItem.Items.Add(systemSetupItem);
            TreeViewItem communicationItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Communication"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication, 0)
            };
            systemSetupItem.Items.Add(communicationItem);
            TreeViewItem dayShiftMomentItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment, 0)
            };
            systemSetupItem.Items.Add(dayShiftMomentItem);
            // The SCADA setup node is always present. The switch at the end can select it, but it
            // gets children only when the SRO check below passes.
            TreeViewItem sroSetupItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup, 0)
            };
            systemSetupItem.Items.Add(sroSetupItem);
            // Read once and kept as object, so it can be null-checked before ToString is called on
            // it.
            object sroValue = m_VirtualDevice.GetCurrentValue(DeviceValueId.SRO);
            // A null SRO value skips the whole Ixrozo branch, and so does a value that does not
            // parse as ushort or is not 7. In those cases the SCADA setup node has no children.
            if (sroValue != null)
            {
                ushort sro;
                // TryParse is used here, unlike the pump counts, so a non-numeric SRO value leaves
                // the branch without throwing.
                if (ushort.TryParse(sroValue.ToString(), out sro) && (sro == 7))
                {
                    // The Ixrozo group has no Tag. With Ixrozo mode active it gets eight children:
                    // Languages, Templates, WGS, MCC, WGD/WGH, Parameter, Remote Control,
                    // Alarmcode. With the mode inactive it gets only the three setup pages.
                    TreeViewItem ixrozoSetupItem = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup")
                    };
                    // Languages and Templates are added only in Ixrozo mode. The WGS, MCC and
                    // WGD/WGH pages below are added whenever the SRO check passes.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        // The Languages node has three children in order: selection, Excel
                        // export/import and the languages list.
                        TreeViewItem ixrozoLanguagesItem = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguages, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Languages")
                        };
                        ixrozoSetupItem.Items.Add(ixrozoLanguagesItem);
                        TreeViewItem languagesSelectionItem = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesSelection, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Selection")
                        };
                        ixrozoLanguagesItem.Items.Add(languagesSelectionItem);
                        TreeViewItem languagesExcelItem = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesExcel, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Export_Import")
                        };
                        ixrozoLanguagesItem.Items.Add(languagesExcelItem);
                        TreeViewItem languagesListItem = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesList, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Languages_list")
                        };
                        ixrozoLanguagesItem.Items.Add(languagesListItem);
                        TreeViewItem ixrozoTemplatesItem = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoTemplates, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates")
                        };
                        ixrozoSetupItem.Items.Add(ixrozoTemplatesItem);
                    }
                    // The Tag is set after the initializer here instead of inside it. The result
                    // is the same as for the other nodes.
                    TreeViewItem ixrozoWgsItem = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS")
                    };
                    ixrozoWgsItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupPage1WGS, 0);
                    ixrozoSetupItem.Items.Add(ixrozoWgsItem);
                    TreeViewItem ixrozoMccItem = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC")
                    };
                    ixrozoMccItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupMCC, 0);
                    ixrozoSetupItem.Items.Add(ixrozoMccItem);
                    TreeViewItem ixrozoWgdWghItem = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGD_WGH")
                    };
                    ixrozoWgdWghItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupWGD_WGH, 0);
                    ixrozoSetupItem.Items.Add(ixrozoWgdWghItem);
                    // Parameter, remote control and alarm code pages also depend on Ixrozo mode.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        TreeViewItem ixrozoParameterItem = new TreeViewItem {
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Parameter")
                        };
                        ixrozoParameterItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupParameter, 0);
                        ixrozoSetupItem.Items.Add(ixrozoParameterItem);
                        TreeViewItem ixrozoRemoteControlItem = new TreeViewItem {
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Remote_Control")
                        };
                        ixrozoRemoteControlItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupRemoteControl, 0);
                        ixrozoSetupItem.Items.Add(ixrozoRemoteControlItem);
                        TreeViewItem ixrozoAlarmcodeItem = new TreeViewItem {
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode")
                        };
                        ixrozoAlarmcodeItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoAlarmcode, 0);
                        ixrozoSetupItem.Items.Add(ixrozoAlarmcodeItem);
                    }
                    // The Ixrozo group is attached last, after all its optional children are
                    // decided.
                    sroSetupItem.Items.Add(ixrozoSetupItem);
                }
            }
            // Wireless is added after the SCADA block, so it stays the last child of system setup
            // whether or not the Ixrozo group was added.
            TreeViewItem wirelessItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Wireless"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.WiFi, 0)
            };
            systemSetupItem.Items.Add(wirelessItem);
            // Second top-level item, a sibling of the device root rather than a child. It holds
            // the reports.
            TreeViewItem documentsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Documents_Documentation")
            };
            m_NavigationTreeView.Items.Add(documentsItem);
            // Set explicitly so the documents branch opens collapsed while the device root is
            // expanded.
            documentsItem.IsExpanded = false;
            // IO reports has two children: I/O signal data and the I/O register.
            TreeViewItem ioReportsItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_IO_Report"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOReports, 0)
            };
            documentsItem.Items.Add(ioReportsItem);
            // The data branch lists one report node per signal kind, each a leaf with a 0 index.
            TreeViewItem ioDataItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_IO_Signals"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOData, 0)
            };
            ioReportsItem.Items.Add(ioDataItem);
            TreeViewItem diDataItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIData, 0)
            };
            ioDataItem.Items.Add(diDataItem);
            TreeViewItem doDataItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOData, 0)
            };
            ioDataItem.Items.Add(doDataItem);
            TreeViewItem aiDataItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIData, 0)
            };
            ioDataItem.Items.Add(aiDataItem);
            TreeViewItem aoDataItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOData, 0)
            };
            ioDataItem.Items.Add(aoDataItem);
            TreeViewItem vaiDataItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIData, 0)
            };
            ioDataItem.Items.Add(vaiDataItem);
            TreeViewItem ifDataItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFData, 0)
            };
            ioDataItem.Items.Add(ifDataItem);
            // The register branch repeats the same signal kinds as the data branch, then adds the
            // two pump-control register lists.
            TreeViewItem ioRegisterItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_IO_Register"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IORegister, 0)
            };
            ioReportsItem.Items.Add(ioRegisterItem);
            TreeViewItem diRegItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIReg, 0)
            };
            ioRegisterItem.Items.Add(diRegItem);
            TreeViewItem doRegItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOReg, 0)
            };
            ioRegisterItem.Items.Add(doRegItem);
            TreeViewItem aiRegItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIReg, 0)
            };
            ioRegisterItem.Items.Add(aiRegItem);
            TreeViewItem aoRegItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOReg, 0)
            };
            ioRegisterItem.Items.Add(aoRegItem);
            TreeViewItem vaiRegItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIReg, 0)
            };
            ioRegisterItem.Items.Add(vaiRegItem);
            TreeViewItem ifRegItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFReg, 0)
            };
            ioRegisterItem.Items.Add(ifRegItem);
            // The PC1 register node is filled with its pumps before it is attached to the register
            // branch.
            TreeViewItem pc1RegItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1Reg, 0)
            };
            // Uses pumpControl1PumpsCount from the pump-control section, so the register report lists the same pumps
            // as the PC1 setup pages.
            for (int i = 1; i <= pumpControl1PumpsCount; i++)
            {
                TreeViewItem pumpItem = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1cwPump, i)
                };
                pc1RegItem.Items.Add(pumpItem);
            }
            ioRegisterItem.Items.Add(pc1RegItem);
            // Same as PC1, using pumpControl2PumpsCount so the PC2 register list matches the PC2
            // pump setup nodes.
            TreeViewItem pc2RegItem = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2Reg, 0)
            };
            // i becomes the Tag index with PC2cwPump, e.g. a count of 2 gives (PC2cwPump, 1) and
            // (PC2cwPump, 2).
            for (int i = 1; i <= pumpControl2PumpsCount; i++)
            {
                TreeViewItem pumpItem = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2cwPump, i)
                };
                pc2RegItem.Items.Add(pumpItem);
            }
            ioRegisterItem.Items.Add(pc2RegItem);
            // Only five identifiers get special handling. Each case expands the parents needed to
            // show the target node, marks the target selected and returns, so the root selection
            // at the end is skipped.
            switch (selectedNode)
            {
                // The device root is already expanded, so opening system setup is enough to show
                // the SCADA node. Expanding the SCADA node shows the Ixrozo group if it was added,
                // but the group itself stays collapsed.
                case TreeNodeIdentifier.SROSetup:
                    systemSetupItem.IsExpanded = true;
                    sroSetupItem.IsExpanded = true;
                    sroSetupItem.IsSelected = true;
                    return;

                // Opens functions setup and pump control 1, which shows its pump setup and
                // additional-function children.
                case TreeNodeIdentifier.PumpControl1Root:
                    functionsSetupItem.IsExpanded = true;
                    pumpControl1Item.IsExpanded = true;
                    pumpControl1Item.IsSelected = true;
                    return;

                case TreeNodeIdentifier.PumpControl2Root:
                    functionsSetupItem.IsExpanded = true;
                    pumpControl2Item.IsExpanded = true;
                    pumpControl2Item.IsSelected = true;
                    return;

                // Same pattern for energy-optimizing control: opens functions setup, then expands
                // and selects its root.
                case TreeNodeIdentifier.EnergyOptimizingPumpControlRoot:
                    functionsSetupItem.IsExpanded = true;
                    energyOptimizingItem.IsExpanded = true;
                    energyOptimizingItem.IsSelected = true;
                    return;

                // Expanding the interlock node shows the nine numbered interlocks only when the
                // transmitter check added them. Otherwise it is an expanded empty node.
                case TreeNodeIdentifier.InterlockRoot:
                    functionsSetupItem.IsExpanded = true;
                    interlockItem.IsExpanded = true;
                    interlockItem.IsSelected = true;
                    return;
            }
            // Any other selectedNode value, including identifiers of nodes that exist in the tree
            // such as DataLogger, falls through to selecting the device root.
            deviceOverviewItem.IsSelected = true;
        }
    }
}
