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
        /// Builds the whole navigation tree for a 008 device and appends it to
        /// m_NavigationTreeView. Every navigable node carries a Tag of
        /// KeyValuePair&lt;TreeNodeIdentifier, int&gt;: the page identifier plus a 1-based index
        /// for numbered entries, or 0 for pages that are not numbered. Header-only group nodes
        /// (Functions setup, IO signals, System setup, Documents) have no Tag. Device values are
        /// read once while the tree is built, so a later change to a pump or IO count is not
        /// reflected until this method runs again.
        /// </summary>
        public static void Connect008(VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            CompanyNameOEM oEM = companySettings;
            // Root node for the connected device. It is expanded so its groups show at once, and
            // it is the node selected when selectedNode matches none of the switch cases at the
            // end.
            TreeViewItem newItem = new TreeViewItem
            {
                Header = "Connect \"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name).ToString() + "\"",
                IsExpanded = true,
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0)
            };
            m_NavigationTreeView.Items.Add(newItem);
            TreeViewItem item2 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label")
            };
            newItem.Items.Add(item2);
            TreeViewItem item3 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root, 0)
            };
            item2.Items.Add(item3);
            TreeViewItem item4 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps, 0)
            };
            item3.Items.Add(item4);
            // The count is read as text and parsed. A value that is not an integer throws
            // FormatException, and a null value throws on ToString. A count of 0 or less adds no
            // pump nodes. num is kept because the PC1 register report further down builds its pump
            // list from the same count.
            int num = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount).ToString());
            for (int i = 1; i <= num; i++)
            {
                TreeViewItem item5 = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1PumpNumber, i)
                };
                item4.Items.Add(item5);
            }
            TreeViewItem item6 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions, 0)
            };
            item3.Items.Add(item6);
            TreeViewItem item7 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Root, 0)
            };
            item2.Items.Add(item7);
            TreeViewItem item8 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2Pumps, 0)
            };
            item7.Items.Add(item8);
            // Kept in num2 for the same reason: the PC2 register report reuses it so both lists
            // have the same pumps.
            int num2 = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount).ToString());
            for (int j = 1; j <= num2; j++)
            {
                TreeViewItem item9 = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + j,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl2PumpNumber, j)
                };
                item8.Items.Add(item9);
            }
            TreeViewItem item10 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Energy_Optimizing_Pump_Control_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlRoot, 0)
            };
            item2.Items.Add(item10);
            TreeViewItem item11 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumps, 0)
            };
            item10.Items.Add(item11);
            // The loop bound parses the device value again on every pass, so the count is read
            // count + 1 times. The parsing and null rules are the same as for num.
            for (int k = 1; k <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount).ToString()); k++)
            {
                TreeViewItem item12 = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + k,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlPumpNumber, k)
                };
                item11.Items.Add(item12);
            }
            TreeViewItem item13 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions, 0)
            };
            item10.Items.Add(item13);
            TreeViewItem item14 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Interlock_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockRoot, 0)
            };
            // The numbered interlock children are added only when this check is true. Otherwise
            // the interlock root is still added, but with no children.
            bool flag = GetCurrentValues.CurrentValues.IsTransmitterInUse(m_VirtualDevice);
            if (flag)
            {
                // Fixed range 1..9, so exactly nine numbered interlock nodes, independent of any
                // device count.
                for (int m = 1; m < 10; m++)
                {
                    TreeViewItem item16 = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Interlock_Label") + " " + m,
                        Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlockNumber, m)
                    };
                    item14.Items.Add(item16);
                }
            }
            // The interlock root is attached only after its children are filled in, which keeps it
            // in the same position among its siblings whichever branch was taken.
            item2.Items.Add(item14);
            TreeViewItem newItem2 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Storm_Flow_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.StormFlow, 0)
            };
            item2.Items.Add(newItem2);
            TreeViewItem item17 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll, 0)
            };
            item2.Items.Add(item17);
            // 0x10 = 16 logical functions, numbered 1..16.
            for (int n = 1; n <= 0x10; n++)
            {
                // Relies on DeviceValueId having members named LogicalExpression1Label through
                // LogicalExpression16Label. Renaming or removing one breaks this parse at run
                // time, not at compile time.
                DeviceValueId valueId = EnumHelper.Parse<DeviceValueId>($"LogicalExpression{n}Label");
                string format = "IF{0}: \"{{{{1}}}}\"";
                // Two-step format. With n = 3, string.Format gives IF3: "{{1}}" because the
                // doubled braces are escaped, and Replace then turns that into IF3: "{0}". The
                // result is a format string with one placeholder, which DeviceValueTreeNode fills
                // from the device value.
                format = string.Format(format, n).Replace("{{1}}", "{0}");
                DeviceValueTreeNode item = new DeviceValueTreeNode(valueId, format)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, n)
                };
                item17.Items.Add(item);
                // Registration ties the node to valueId so the container can find and refresh the
                // header from the device label. Nodes that are added to the tree but not
                // registered keep the header they were created with.
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(item, valueId);
            }
            TreeViewItem newItem3 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger, 0)
            };
            item2.Items.Add(newItem3);
            TreeViewItem item18 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("IOSignals")
            };
            newItem.Items.Add(item18);
            TreeViewItem item19 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll, 0)
            };
            item18.Items.Add(item19);
            // The DI count comes from the IO board configuration and is re-parsed on every pass.
            // For each index, a DigitalInput{n}Label member must exist in DeviceValueId.
            for (int num5 = 1; num5 <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()); num5++)
            {
                DeviceValueId id2 = EnumHelper.Parse<DeviceValueId>($"DigitalInput{num5}Label");
                string str2 = "DI{0}: \"{{{{1}}}}\"";
                // Same two-step format as the logical functions. For example, 5 gives DI5: "{0}".
                str2 = string.Format(str2, num5).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node2 = new DeviceValueTreeNode(id2, str2)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, num5)
                };
                item19.Items.Add(node2);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node2, id2);
            }
            TreeViewItem item20 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll, 0)
            };
            item18.Items.Add(item20);
            // The DO count comes from the board configuration. Each index needs a
            // DigitalOutput{n}Label member.
            for (int num6 = 1; num6 <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString()); num6++)
            {
                DeviceValueId id3 = EnumHelper.Parse<DeviceValueId>($"DigitalOutput{num6}Label");
                string str3 = "DO{0}: \"{{{{1}}}}\"";
                str3 = string.Format(str3, num6).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node3 = new DeviceValueTreeNode(id3, str3)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, num6)
                };
                item20.Items.Add(node3);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node3, id3);
            }
            TreeViewItem item21 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll, 0)
            };
            item18.Items.Add(item21);
            // The AI count comes from the board configuration. Each index needs an
            // AnalogInput{n}Label member.
            for (int num7 = 1; num7 <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString()); num7++)
            {
                DeviceValueId id4 = EnumHelper.Parse<DeviceValueId>($"AnalogInput{num7}Label");
                string str4 = "AI{0}: \"{{{{1}}}}\"";
                str4 = string.Format(str4, num7).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node4 = new DeviceValueTreeNode(id4, str4)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, num7)
                };
                item21.Items.Add(node4);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node4, id4);
            }
            TreeViewItem item22 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutputsAll, 0)
            };
            item18.Items.Add(item22);
            // The AO count comes from the board configuration. Each index needs an
            // AnalogOutput{n}Label member.
            for (int num8 = 1; num8 <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString()); num8++)
            {
                DeviceValueId id5 = EnumHelper.Parse<DeviceValueId>($"AnalogOutput{num8}Label");
                string str5 = "AO{0}: \"{{{{1}}}}\"";
                str5 = string.Format(str5, num8).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node5 = new DeviceValueTreeNode(id5, str5)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogOutput, num8)
                };
                item22.Items.Add(node5);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node5, id5);
            }
            TreeViewItem item23 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll, 0)
            };
            item18.Items.Add(item23);
            // Virtual analog inputs are a fixed 16. The parsed name is VirtualAnalogInput{n} with
            // no Label suffix, unlike the other IO kinds.
            for (int num9 = 1; num9 <= 0x10; num9++)
            {
                DeviceValueId id6 = EnumHelper.Parse<DeviceValueId>($"VirtualAnalogInput{num9}");
                string str6 = "VAI{0}: \"{{{{1}}}}\"";
                str6 = string.Format(str6, num9).Replace("{{1}}", "{0}");
                DeviceValueTreeNode node6 = new DeviceValueTreeNode(id6, str6)
                {
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput, num9)
                };
                item23.Items.Add(node6);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(node6, id6);
            }
            TreeViewItem item24 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetup, 0)
            };
            newItem.Items.Add(item24);
            TreeViewItem item25 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label")
            };
            newItem.Items.Add(item25);
            TreeViewItem item26 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Communication"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication, 0)
            };
            item25.Items.Add(item26);
            TreeViewItem item27 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment, 0)
            };
            item25.Items.Add(item27);
            TreeViewItem item28 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup, 0)
            };
            item25.Items.Add(item28);
            object obj2 = m_VirtualDevice.GetCurrentValue(DeviceValueId.SRO);
            // A null SRO value skips the whole Ixrozo branch, and so does a value that does not
            // parse as ushort or is not 7. In those cases the SCADA setup node has no children.
            if (obj2 != null)
            {
                ushort num10;
                if (ushort.TryParse(obj2.ToString(), out num10) && (num10 == 7))
                {
                    TreeViewItem item29 = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup")
                    };
                    // Languages and Templates are added only in Ixrozo mode. The WGS, MCC and
                    // WGD/WGH pages below are added whenever the SRO check passes.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        TreeViewItem item30 = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguages, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Languages")
                        };
                        item29.Items.Add(item30);
                        TreeViewItem newItem4 = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesSelection, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Selection")
                        };
                        item30.Items.Add(newItem4);
                        TreeViewItem item32 = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesExcel, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Export_Import")
                        };
                        item30.Items.Add(item32);
                        TreeViewItem item33 = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesList, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Languages_list")
                        };
                        item30.Items.Add(item33);
                        TreeViewItem item34 = new TreeViewItem
                        {
                            Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoTemplates, 0),
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates")
                        };
                        item29.Items.Add(item34);
                    }
                    TreeViewItem item35 = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS")
                    };
                    item35.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupPage1WGS, 0);
                    item29.Items.Add(item35);
                    TreeViewItem item36 = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC")
                    };
                    item36.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupMCC, 0);
                    item29.Items.Add(item36);
                    TreeViewItem item37 = new TreeViewItem
                    {
                        Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGD_WGH")
                    };
                    item37.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupWGD_WGH, 0);
                    item29.Items.Add(item37);
                    // Parameter, remote control and alarm code pages also depend on Ixrozo mode.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        TreeViewItem item38 = new TreeViewItem {
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Parameter")
                        };
                        item38.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupParameter, 0);
                        item29.Items.Add(item38);
                        TreeViewItem item39 = new TreeViewItem {
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Remote_Control")
                        };
                        item39.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupRemoteControl, 0);
                        item29.Items.Add(item39);
                        TreeViewItem item40 = new TreeViewItem {
                            Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode")
                        };
                        item40.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoAlarmcode, 0);
                        item29.Items.Add(item40);
                    }
                    // The Ixrozo group is attached last, after all its optional children are
                    // decided.
                    item28.Items.Add(item29);
                }
            }
            TreeViewItem item41 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Wireless"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.WiFi, 0)
            };
            item25.Items.Add(item41);
            TreeViewItem item42 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Documents_Documentation")
            };
            // The documents tree is a second top-level root next to the device node. It starts
            // collapsed.
            m_NavigationTreeView.Items.Add(item42);
            item42.IsExpanded = false;
            TreeViewItem item43 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_IO_Report"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOReports, 0)
            };
            item42.Items.Add(item43);
            TreeViewItem item44 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_IO_Signals"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOData, 0)
            };
            item43.Items.Add(item44);
            TreeViewItem item45 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIData, 0)
            };
            item44.Items.Add(item45);
            TreeViewItem item46 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOData, 0)
            };
            item44.Items.Add(item46);
            TreeViewItem item47 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIData, 0)
            };
            item44.Items.Add(item47);
            TreeViewItem item48 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOData, 0)
            };
            item44.Items.Add(item48);
            TreeViewItem item49 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIData, 0)
            };
            item44.Items.Add(item49);
            TreeViewItem item50 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFData, 0)
            };
            item44.Items.Add(item50);
            TreeViewItem item51 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_IO_Register"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IORegister, 0)
            };
            item43.Items.Add(item51);
            TreeViewItem item52 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIReg, 0)
            };
            item51.Items.Add(item52);
            TreeViewItem item53 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOReg, 0)
            };
            item51.Items.Add(item53);
            TreeViewItem item54 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIReg, 0)
            };
            item51.Items.Add(item54);
            TreeViewItem item55 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AOReg, 0)
            };
            item51.Items.Add(item55);
            TreeViewItem item56 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIReg, 0)
            };
            item51.Items.Add(item56);
            TreeViewItem item57 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFReg, 0)
            };
            item51.Items.Add(item57);
            TreeViewItem item58 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1Reg, 0)
            };
            // Uses num from the pump-control section, so the register report lists the same pumps
            // as the PC1 setup pages.
            for (int num12 = 1; num12 <= num; num12++)
            {
                TreeViewItem item59 = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + num12,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1cwPump, num12)
                };
                item58.Items.Add(item59);
            }
            // Added after its pump children are filled in.
            item51.Items.Add(item58);
            TreeViewItem item60 = new TreeViewItem
            {
                Header = CompanyNameOEM.OEMLanguageString("Pump_Control_2_Label"),
                Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2Reg, 0)
            };
            for (int num13 = 1; num13 <= num2; num13++)
            {
                TreeViewItem item61 = new TreeViewItem
                {
                    Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + num13,
                    Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC2cwPump, num13)
                };
                item60.Items.Add(item61);
            }
            item51.Items.Add(item60);
            // Preselects the requested page. Each case expands the ancestors so the selected node
            // is visible, then returns, which skips selecting the device root. Any other
            // identifier, including numbered pages, falls through to the root.
            switch (selectedNode)
            {
                // The System setup parent must be expanded as well, or the selected SCADA node
                // stays hidden.
                case TreeNodeIdentifier.SROSetup:
                    item25.IsExpanded = true;
                    item28.IsExpanded = true;
                    item28.IsSelected = true;
                    return;

                case TreeNodeIdentifier.PumpControl1Root:
                    item2.IsExpanded = true;
                    item3.IsExpanded = true;
                    item3.IsSelected = true;
                    return;

                case TreeNodeIdentifier.PumpControl2Root:
                    item2.IsExpanded = true;
                    item7.IsExpanded = true;
                    item7.IsSelected = true;
                    return;

                case TreeNodeIdentifier.EnergyOptimizingPumpControlRoot:
                    item2.IsExpanded = true;
                    item10.IsExpanded = true;
                    item10.IsSelected = true;
                    return;

                case TreeNodeIdentifier.InterlockRoot:
                    item2.IsExpanded = true;
                    item14.IsExpanded = true;
                    item14.IsSelected = true;
                    return;
            }
            // Fallback for any selectedNode not handled above.
            newItem.IsSelected = true;
        }
    }
}
