/*
 * Rebuilds the navigation tree of a WPF TreeView for one connected device, starting from an empty
 * tree on every call. The set of nodes depends on values read from the VirtualDevice and on static
 * flags in ConfigVersion and CompanyNameOEM. The device values are the name, the pump count, the
 * I/O amounts, the SRO mode and the customized register flag. Each selectable node carries a
 * KeyValuePair Tag made of a TreeNodeIdentifier and an index. Labeled channel nodes are
 * DeviceValueTreeNode objects registered with the values container. After building, the requested
 * node is selected, or FindByTag locates the node matching the earlier selection's Tag, with the
 * device root as the last fallback.
 */
namespace Dorderex.InstrumentLink
{
    using System.Windows.Controls;
    using System.Collections.Generic;
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.UIComponents;
    using Dorderex.InstrumentLink.UIComponents.Connect;
    using Dorderex.InstrumentLink.DeviceInfo;

    public static partial class TreeViewMenu
    {
        /// <summary>
        /// This Function initiate the TreeView Menu Liste of nConnect
        /// </summary>
        /// <param name="m_VirtualDevice">VirtualDevice</param>
        /// <param name="m_TreeNodeDeviceValueContainer">UIDeviceValuesContainerHelper</param>
        /// <param name="m_NavigationTreeView">TreeView System.Windows.Controls</param>
        /// <param name="companySettings">Class CompanyNameOEM</param>
        /// <param name="selectedNode">Node to select after the rebuild</param>
        public static void nConnect001(Dorderex.InstrumentLink.Devices.VirtualDevice m_VirtualDevice, UIDeviceValuesContainerHelper m_TreeNodeDeviceValueContainer, TreeView m_NavigationTreeView, CompanyNameOEM companySettings, TreeNodeIdentifier selectedNode)
        {
            // The current selection is read before the items are cleared, because after Clear the
            // old item is no longer part of the tree. Only its Tag is used later, in the default
            // case of the final switch, to find the matching node among the newly built ones.
            TreeViewItem prevSelected = m_NavigationTreeView.SelectedItem as TreeViewItem;

            // Every call discards the whole previous tree and builds new TreeViewItem objects.
            // References to old nodes held elsewhere no longer point into the displayed tree.
            m_NavigationTreeView.Items.Clear();

            // Root node of the device. Its Tag pairs a TreeNodeIdentifier with an int, the pattern
            // used for every selectable node below: 0 for single pages, and the 1-based channel or
            // pump number for per-channel nodes.
            TreeViewItem nConnectTreeViewItem = new TreeViewItem(); //item 1
            // The header wraps the current device name in double quotes, so a name value of
            // Station A gives Connect "Station A". The value is converted with ToString, so the
            // device must return a non-null name.
            nConnectTreeViewItem.Header = "Connect " + "\"" + m_VirtualDevice.GetCurrentValue(DeviceValueId.Name).ToString() + "\""; //DeviceOverView;
            // Because the root is expanded here, the switch at the end expands only the deeper
            // ancestors of the node it selects.
            nConnectTreeViewItem.IsExpanded = true;
            nConnectTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DeviceOverView, 0);
            m_NavigationTreeView.Items.Add(nConnectTreeViewItem);

            // Grouping node without a Tag. Nodes like this one only hold children; FindByTag never
            // matches them but still searches below them.
            TreeViewItem FunctionsSetup = new TreeViewItem(); //item 1.1
            FunctionsSetup.Header = CompanyNameOEM.OEMLanguageString("Functions_Setup_Label");
            nConnectTreeViewItem.Items.Add(FunctionsSetup);

            TreeViewItem ConstPumpControlParentTreeViewItem = new TreeViewItem(); // item 1.1.1.
            // The PumpControl1Root identifier on this node is also one of the two cases the final
            // switch selects directly.
            ConstPumpControlParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            ConstPumpControlParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Root, 0);
            FunctionsSetup.Items.Add(ConstPumpControlParentTreeViewItem);


            TreeViewItem PumpControl1Pumps = new TreeViewItem(); // item 1.1.1.1
            PumpControl1Pumps.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setup");
            PumpControl1Pumps.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1Pumps, 0);
            ConstPumpControlParentTreeViewItem.Items.Add(PumpControl1Pumps);
            // The pump count is parsed once here and reused for the per-pump register nodes
            // further down, so both pump lists always have the same length. int.Parse throws if
            // the value's text is not an integer, and a count of 0 or less adds no pump nodes.
            int PumpCountTemp = int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount).ToString());
            // Pumps are numbered from 1. With a count of 3 this adds three children tagged
            // PumpControl1PumpNumber with the values 1, 2 and 3.
            for (int i = 1; i <= PumpCountTemp; i++)
            {
                TreeViewItem PumpNumberTemp = new TreeViewItem();
                PumpNumberTemp.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + i.ToString();
                PumpNumberTemp.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1PumpNumber, i);
                PumpControl1Pumps.Items.Add(PumpNumberTemp);
            }

            // The additional-functions node is always the second child of the pump control node,
            // after the pump list.
            TreeViewItem ConstPump1ChangeOverTime = new TreeViewItem(); // item 1.1.1.2
            ConstPump1ChangeOverTime.Header = CompanyNameOEM.OEMLanguageString("Additional_Functions_Header_Label");
            ConstPump1ChangeOverTime.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PumpControl1AdditionalFunctions, 0);
            ConstPumpControlParentTreeViewItem.Items.Add(ConstPump1ChangeOverTime);

            // The interlock page appears only when this ConfigVersion flag is set. When the flag
            // is not set, the logical-functions node directly follows pump control.
            if (ConfigVersion.Is844214EnableParams)
            {
                TreeViewItem Interlock_Label = new TreeViewItem(); // item 1.1.2
                Interlock_Label.Header = CompanyNameOEM.OEMLanguageString("Interlock_Label");
                Interlock_Label.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.InterlocknConnect, 0);
                FunctionsSetup.Items.Add(Interlock_Label);
            }

            TreeViewItem LF_Label = new TreeViewItem(); // item 1.1.3
            LF_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            LF_Label.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunctionAll, 0);

            FunctionsSetup.Items.Add(LF_Label);
            // Eight logical-function nodes are built regardless of any device value. The digital
            // and analog lists below differ: their sizes come from the device.
            for (int i = 1; i <= 8; i++)
            {
                // The enum member is found by name, for example LogicalExpression3Label for i = 3.
                // DeviceValueId must therefore define a member with this exact name for each index
                // from 1 to 8.
                DeviceValueId value01 = EnumHelper.Parse<DeviceValueId>(string.Format("LogicalExpression{0}Label", i));
                // The escaped braces survive one string.Format pass. For i = 3 the next line first
                // yields IF3: "{{1}}", and Replace then turns that into IF3: "{0}", a format with
                // one placeholder left for the label value.
                string formatString = "IF{0}: \"{{{{1}}}}\"";
                formatString = string.Format(formatString, i).Replace("{{1}}", "{0}");
                // DeviceValueTreeNode receives the value id and the format instead of a fixed
                // header string.
                DeviceValueTreeNode LEn_Label = new DeviceValueTreeNode(value01, formatString);
                LEn_Label.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LogicalFunction, i);
                LF_Label.Items.Add(LEn_Label);
                // Registration happens after the node already has its Tag and parent. The
                // container is given the node together with the same value id its format was built
                // for.
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(LEn_Label, value01);
            }

            // The data logger page is always the last child of the functions setup node.
            TreeViewItem DataLogger_Label = new TreeViewItem(); // item 1.1.4
            DataLogger_Label.Header = CompanyNameOEM.OEMLanguageString("Data_Logger_Label");
            DataLogger_Label.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DataLogger, 0);
            FunctionsSetup.Items.Add(DataLogger_Label);


            TreeViewItem IO_Signals = new TreeViewItem(); // item 1.2
            IO_Signals.Header = CompanyNameOEM.OEMLanguageString("IOSignals");
            nConnectTreeViewItem.Items.Add(IO_Signals);


            TreeViewItem DinPlural = new TreeViewItem(); // item 1.2.1
            DinPlural.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            DinPlural.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInputsAll, 0);
            IO_Signals.Items.Add(DinPlural);
            // The upper bound is read from the device and parsed again before every iteration. A
            // DI amount of 4 gives nodes tagged DigitalInput 1 to 4, with label ids
            // DigitalInput1Label to DigitalInput4Label.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString()); i++)
            {
                DeviceValueId value01 = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalInput{0}Label", i));
                string formatString = "DI{0}: \"{{{{1}}}}\"";
                formatString = string.Format(formatString, i).Replace("{{1}}", "{0}");
                DeviceValueTreeNode DinSingular = new DeviceValueTreeNode(value01, formatString);
                DinSingular.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalInput, i);
                DinPlural.Items.Add(DinSingular);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(DinSingular, value01);
            }


            // Digital outputs follow the same pattern as digital inputs, with DO as the prefix and
            // the amount taken from IOBoardConfigurationAmountDO.
            TreeViewItem DoutPlural = new TreeViewItem(); // item 1.2.2
            DoutPlural.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            DoutPlural.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutputsAll, 0);
            IO_Signals.Items.Add(DoutPlural);
            // As with the inputs, the bound is re-read each iteration, and an amount of 0 leaves
            // the outputs node without children.
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString()); i++)
            {
                DeviceValueId value01 = EnumHelper.Parse<DeviceValueId>(string.Format("DigitalOutput{0}Label", i));
                string formatString = "DO{0}: \"{{{{1}}}}\"";
                formatString = string.Format(formatString, i).Replace("{{1}}", "{0}");
                DeviceValueTreeNode DoutSingular = new DeviceValueTreeNode(value01, formatString);
                DoutSingular.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DigitalOutput, i);
                DoutPlural.Items.Add(DoutSingular);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(DoutSingular, value01);
            }


            // Analog inputs use the AI prefix, and their count comes from
            // IOBoardConfigurationAmountAI.
            TreeViewItem AinPlural = new TreeViewItem(); // item 1.2.3
            AinPlural.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            AinPlural.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInputsAll, 0);
            IO_Signals.Items.Add(AinPlural);
            for (int i = 1; i <= int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString()); i++)
            {
                DeviceValueId value01 = EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}Label", i));

                string formatString = "AI{0}: \"{{{{1}}}}\"";
                formatString = string.Format(formatString, i).Replace("{{1}}", "{0}");
                DeviceValueTreeNode AinSingular = new DeviceValueTreeNode(value01, formatString);
                AinSingular.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AnalogInput, i);
                AinPlural.Items.Add(AinSingular);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(AinSingular, value01);
            }

            // Virtual analog inputs are a fixed set of eight, like the logical functions.
            TreeViewItem VAinPlural = new TreeViewItem(); // item 1.2.4
            VAinPlural.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            VAinPlural.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInputsAll, 0);
            IO_Signals.Items.Add(VAinPlural);
            for (int i = 1; i <= 8; i++)
            {
                // Unlike the other channel lists, the enum names here have no Label suffix: i = 2
                // looks up VirtualAnalogInput2.
                DeviceValueId value01 = EnumHelper.Parse<DeviceValueId>(string.Format("VirtualAnalogInput{0}", i));
                string formatString = "VAI{0}: \"{{{{1}}}}\"";
                formatString = string.Format(formatString, i).Replace("{{1}}", "{0}");
                DeviceValueTreeNode VAinSingular = new DeviceValueTreeNode(value01, formatString);
                VAinSingular.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VirtualAnalogInput, i);
                VAinPlural.Items.Add(VAinSingular);
                m_TreeNodeDeviceValueContainer.RegisterDeviceValueTreeNode(VAinSingular, value01);
            }
            

            // The alarm setup page sits directly under the root, between the IO signals and the
            // system setup. It exists only when the same ConfigVersion flag as the interlock page
            // is set.
            if (ConfigVersion.Is844214EnableParams)
            {
                TreeViewItem AlarmSetupTestParentTreeViewItem = new TreeViewItem(); // item 1.3
                AlarmSetupTestParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Alarm_Setup_Label");
                AlarmSetupTestParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AlarmSetupandTest, 0);
                nConnectTreeViewItem.Items.Add(AlarmSetupTestParentTreeViewItem);
            }            

            // System setup is another grouping node without a Tag. The SROSetup case of the final
            // switch expands it so the selected node below it is visible.
            TreeViewItem SystemSetup = new TreeViewItem(); // item 1.4
            SystemSetup.Header = CompanyNameOEM.OEMLanguageString("System_Setup_Label");
            nConnectTreeViewItem.Items.Add(SystemSetup);

            // item 1.4.1    
            TreeViewItem CommunicationControlParentTreeViewItem = new TreeViewItem();
            CommunicationControlParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Communication");
            CommunicationControlParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.Communication, 0);
            SystemSetup.Items.Add(CommunicationControlParentTreeViewItem);

            TreeViewItem DayShiftMomentTemp = new TreeViewItem(); // item 1.4.2
            DayShiftMomentTemp.Header = CompanyNameOEM.OEMLanguageString("DayShiftMoment");
            DayShiftMomentTemp.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DayShiftMoment, 0);
            SystemSetup.Items.Add(DayShiftMomentTemp);



            TreeViewItem DaylightSavingTimeTemp = new TreeViewItem(); // item 1.4.3
            DaylightSavingTimeTemp.Header = CompanyNameOEM.OEMLanguageString("Global_Daylight_Saving_Time");
            DaylightSavingTimeTemp.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DaylightSavingTime, 0);
            SystemSetup.Items.Add(DaylightSavingTimeTemp);


            // This node exists in every build, even when the SRO value below cannot be parsed; in
            // that case it simply has no children.
            TreeViewItem SROSetup = new TreeViewItem(); // item 1.4.4
            SROSetup.Header = CompanyNameOEM.OEMLanguageString("Global_SCADA_Setup");
            SROSetup.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.SROSetup, 0);
            SystemSetup.Items.Add(SROSetup);

            // The SRO value decides which children the node above gets. A null value, or text that
            // is not a whole number from 0 to 65535, skips both branches below.
            var sroObject = m_VirtualDevice.GetCurrentValue(DeviceValueId.SRO);

            ushort sroValueTemp;
            // sroValueTemp is assigned only when TryParse succeeds. The else branch also uses it,
            // which is why both branches sit inside this check.
            if (sroObject != null && ushort.TryParse(sroObject.ToString(), out sroValueTemp))
            {
                // A value of 7 builds only the Ixrozo branch. Every other value that parses
                // builds the register-list branches in the else part, so the two never appear
                // together.
                if (sroValueTemp == 7)
                {
                    // The Ixrozo node has no Tag. Its children are added in display order: the
                    // language and template nodes first when OEM Ixrozo mode is active, then the
                    // fixed setup pages, then the OEM-only parameter, remote-control and
                    // alarm-code nodes.
                    TreeViewItem Ixrozo = new TreeViewItem();
                    Ixrozo.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup");
                    // OEMIxrozoModeIsActive is checked twice, here and after the fixed setup
                    // pages. This is what places the OEM-only nodes at both ends of the child
                    // list.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        // The language node holds three sub-pages as its own children rather than
                        // as siblings of the setup pages.
                        TreeViewItem IxrozoLanguages = new TreeViewItem(); // item 1.4.6.1.1
                        IxrozoLanguages.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguages, 0);
                        IxrozoLanguages.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Languages");
                        Ixrozo.Items.Add(IxrozoLanguages);

                        TreeViewItem IxrozoLanguagesSelection = new TreeViewItem(); // item 1.4.6.1.2
                        IxrozoLanguagesSelection.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesSelection, 0);
                        IxrozoLanguagesSelection.Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Selection");
                        IxrozoLanguages.Items.Add(IxrozoLanguagesSelection);

                        TreeViewItem IxrozoLanguagesExcel = new TreeViewItem(); // item 1.4.6.1.3
                        IxrozoLanguagesExcel.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesExcel, 0);
                        IxrozoLanguagesExcel.Header = CompanyNameOEM.OEMLanguageString("Global_Languages_Export_Import");
                        IxrozoLanguages.Items.Add(IxrozoLanguagesExcel);

                        TreeViewItem IxrozoLanguagesList = new TreeViewItem(); // item 1.4.6.1.4
                        IxrozoLanguagesList.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoLanguagesList, 0);
                        IxrozoLanguagesList.Header = CompanyNameOEM.OEMLanguageString("Global_Languages_list");
                        IxrozoLanguages.Items.Add(IxrozoLanguagesList);

                        TreeViewItem IxrozoTemplates = new TreeViewItem(); // item 1.4.6.2
                        IxrozoTemplates.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoTemplates, 0);
                        IxrozoTemplates.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates");
                        Ixrozo.Items.Add(IxrozoTemplates);
                    }

                    // The six setup pages from here on are added whether or not the OEM mode is
                    // active.
                    TreeViewItem IxrozoSetupPage1Temp = new TreeViewItem(); // item 1.4.6.3
                    IxrozoSetupPage1Temp.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupPage1WGS, 0);
                    IxrozoSetupPage1Temp.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page1");
                    Ixrozo.Items.Add(IxrozoSetupPage1Temp);

                    TreeViewItem IxrozoSetupPage2Temp = new TreeViewItem(); // item 1.4.6.4
                    IxrozoSetupPage2Temp.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupPage2WGS, 0);
                    IxrozoSetupPage2Temp.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page2");
                    Ixrozo.Items.Add(IxrozoSetupPage2Temp);

                    TreeViewItem IxrozoSetupMCC = new TreeViewItem(); // item 1.4.6.5
                    IxrozoSetupMCC.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MCC");
                    IxrozoSetupMCC.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupMCC, 0);
                    Ixrozo.Items.Add(IxrozoSetupMCC);

                    TreeViewItem IxrozoSetupWGD_WGH = new TreeViewItem(); // item 1.4.6.6
                    IxrozoSetupWGD_WGH.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGD_WGH_T");
                    IxrozoSetupWGD_WGH.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupWGD_WGH, 0);
                    Ixrozo.Items.Add(IxrozoSetupWGD_WGH);

                    TreeViewItem IxrozoSetupMRC = new TreeViewItem(); // item 1.4.6.7
                    IxrozoSetupMRC.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_MRC");
                    IxrozoSetupMRC.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupMRC, 0);
                    Ixrozo.Items.Add(IxrozoSetupMRC);

                    TreeViewItem IxrozoSetupALN_ALR = new TreeViewItem(); // item 1.4.6.8
                    IxrozoSetupALN_ALR.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_ALN_ALR");
                    IxrozoSetupALN_ALR.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupALN_ALR, 0);
                    Ixrozo.Items.Add(IxrozoSetupALN_ALR);

                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        TreeViewItem IxrozoSetupParameter = new TreeViewItem(); // item 1.4.6.9
                        IxrozoSetupParameter.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Parameter");
                        IxrozoSetupParameter.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupParameter, 0);
                        Ixrozo.Items.Add(IxrozoSetupParameter);

                        TreeViewItem IxrozoSetupRemoteControl = new TreeViewItem(); // item 1.4.6.10
                        IxrozoSetupRemoteControl.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Remote_Control");
                        IxrozoSetupRemoteControl.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoSetupRemoteControl, 0);
                        Ixrozo.Items.Add(IxrozoSetupRemoteControl);

                        TreeViewItem IxrozoAlarmcode = new TreeViewItem(); // item 1.4.6.11
                        IxrozoAlarmcode.Header = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode");
                        IxrozoAlarmcode.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IxrozoAlarmcode, 0);
                        Ixrozo.Items.Add(IxrozoAlarmcode);
                    }


                    // The Ixrozo node is added to the SCADA node only after all of its children
                    // have been built.
                    SROSetup.Items.Add(Ixrozo);

                }
                else
                {
                    // The customized register list depends on a second device value, read
                    // independently of the SRO mode.
                    object sroRoCUSValue = m_VirtualDevice.GetCurrentValue(DeviceValueId.CustomizedRegisterlisteYesNo);
                    ushort sroRoCUSValueTemp;
                    // Only a value that parses to exactly 1 adds the node. Null, unparsable text
                    // and any other number leave it out.
                    if (sroRoCUSValue != null &&
                        ushort.TryParse(sroRoCUSValue.ToString(), out sroRoCUSValueTemp) &&
                        sroRoCUSValueTemp == 1)
                    {
                        TreeViewItem CustomizedRegisterListParentTreeViewItem = new TreeViewItem();
                        CustomizedRegisterListParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Customized_Register_Setup");
                        CustomizedRegisterListParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.nConnectSetup, 0);
                        SROSetup.Items.Add(CustomizedRegisterListParentTreeViewItem);
                    }

                    // The ComliHi Modbus node needs the ConfigVersion flag and an SRO value of 0,
                    // 1 or 4. With SRO 4 and the customized flag at 1, both register nodes appear,
                    // customized first. With SRO 2 and the flag at 0, the SROSetup node stays
                    // empty.
                    if (ConfigVersion.Is844214EnableParams && (sroValueTemp == 0
                        || sroValueTemp == 1
                        || sroValueTemp == 4))
                    {
                        TreeViewItem ComliHiModbusCustomizedRegisterListParentTreeViewItem = new TreeViewItem();
                        ComliHiModbusCustomizedRegisterListParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_ComliHi_Modbus_Customized_Register_Setup");
                        ComliHiModbusCustomizedRegisterListParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.ComliHiModbusSetup, 0);
                        SROSetup.Items.Add(ComliHiModbusCustomizedRegisterListParentTreeViewItem);
                    }
                }
            }

            // item 1.4.7
            if (ConfigVersion.Is844214EnableParams)
            {
                // The wireless page is the last child of system setup. It depends on the same flag
                // as the interlock and alarm pages.
                TreeViewItem WifiParentTreeViewItem = new TreeViewItem();
                WifiParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Wireless");
                WifiParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.WiFi, 0);
                SystemSetup.Items.Add(WifiParentTreeViewItem);
            }


            // Second top-level node, a sibling of the device root. It has no Tag, so it is never a
            // selection target itself.
            TreeViewItem DocumentationLabelParentTreeViewItem = new TreeViewItem();
            DocumentationLabelParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Documents_Documentation");
            m_NavigationTreeView.Items.Add(DocumentationLabelParentTreeViewItem);
            // IsExpanded is set to false explicitly, so the documentation branch starts collapsed
            // while the device root starts expanded.
            DocumentationLabelParentTreeViewItem.IsExpanded = false;

            TreeViewItem AttachementsLabelTreeViewItem = new TreeViewItem();
            AttachementsLabelTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Attached_Documents");
            AttachementsLabelTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DocAttachements, 0);
            DocumentationLabelParentTreeViewItem.Items.Add(AttachementsLabelTreeViewItem);

            // item 1.5.1
            TreeViewItem IO_ReportsParentTreeViewItem = new TreeViewItem();
            // The reports branch splits into a data group and a register group, each with one node
            // per signal kind. None of these nodes has per-channel children except the pump list
            // at the end of the register group.
            IO_ReportsParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Report");
            IO_ReportsParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOReports, 0);
            DocumentationLabelParentTreeViewItem.Items.Add(IO_ReportsParentTreeViewItem);

            // item 1.5.1.1
            TreeViewItem IO_DataParentTreeViewItem = new TreeViewItem();
            IO_DataParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Signals");
            IO_DataParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IOData, 0);
            IO_ReportsParentTreeViewItem.Items.Add(IO_DataParentTreeViewItem);

            // item 1.5.1.1.1
            TreeViewItem DI_ReportsParentTreeViewItem = new TreeViewItem();
            DI_ReportsParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            DI_ReportsParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIData, 0);
            IO_DataParentTreeViewItem.Items.Add(DI_ReportsParentTreeViewItem);

            // item 1.5.1.1.2
            TreeViewItem DO_ReportsParentTreeViewItem = new TreeViewItem();
            DO_ReportsParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            DO_ReportsParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOData, 0);
            IO_DataParentTreeViewItem.Items.Add(DO_ReportsParentTreeViewItem);

            // item 1.5.1.1.3
            TreeViewItem AI_ReportsParentTreeViewItem = new TreeViewItem();
            AI_ReportsParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            AI_ReportsParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIData, 0);
            IO_DataParentTreeViewItem.Items.Add(AI_ReportsParentTreeViewItem);

            // item 1.5.1.1.4
            TreeViewItem VAI_ReportsParentTreeViewItem = new TreeViewItem();
            VAI_ReportsParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            VAI_ReportsParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIData, 0);
            IO_DataParentTreeViewItem.Items.Add(VAI_ReportsParentTreeViewItem);

            // item 1.5.1.1.5
            TreeViewItem LF_ReportsParentTreeViewItem = new TreeViewItem();
            LF_ReportsParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            LF_ReportsParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFData, 0);
            IO_DataParentTreeViewItem.Items.Add(LF_ReportsParentTreeViewItem);

            // item 1.5.1.2
            TreeViewItem IO_RegisterListParentTreeViewItem = new TreeViewItem();
            IO_RegisterListParentTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_IO_Register");
            IO_RegisterListParentTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IORegister, 0);
            IO_ReportsParentTreeViewItem.Items.Add(IO_RegisterListParentTreeViewItem);

            // item 1.5.1.2.1
            TreeViewItem DI_RegisterListTreeViewItem = new TreeViewItem();
            DI_RegisterListTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_plural");
            DI_RegisterListTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DIReg, 0);
            IO_RegisterListParentTreeViewItem.Items.Add(DI_RegisterListTreeViewItem);

            // item 1.5.1.2.2
            TreeViewItem DO_RegisterListTreeViewItem = new TreeViewItem();
            DO_RegisterListTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_plural");
            DO_RegisterListTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.DOReg, 0);
            IO_RegisterListParentTreeViewItem.Items.Add(DO_RegisterListTreeViewItem);

            // item 1.5.1.2.3
            TreeViewItem AI_RegisterListTreeViewItem = new TreeViewItem();
            AI_RegisterListTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_plural");
            AI_RegisterListTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.AIReg, 0);
            IO_RegisterListParentTreeViewItem.Items.Add(AI_RegisterListTreeViewItem);

            // item 1.5.1.2.4
            TreeViewItem VAI_RegisterListTreeViewItem = new TreeViewItem();
            VAI_RegisterListTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Plural");
            VAI_RegisterListTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.VAIReg, 0);
            IO_RegisterListParentTreeViewItem.Items.Add(VAI_RegisterListTreeViewItem);

            // item 1.5.1.2.5
            TreeViewItem LF_RegisterListTreeViewItem = new TreeViewItem();
            LF_RegisterListTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Global_Logical_Functions");
            LF_RegisterListTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.IFReg, 0);
            IO_RegisterListParentTreeViewItem.Items.Add(LF_RegisterListTreeViewItem);

            // Like the Ixrozo node, this node receives its children before it is attached to its
            // parent. Its pump children use PC1cwPump, not PumpControl1PumpNumber, so FindByTag
            // can tell them apart from the pumps in the setup branch.
            TreeViewItem PC1_RegisterListTreeViewItem = new TreeViewItem();
            PC1_RegisterListTreeViewItem.Header = CompanyNameOEM.OEMLanguageString("Pump_Control_1_Label");
            PC1_RegisterListTreeViewItem.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1Reg, 0);
            // Uses PumpCountTemp parsed earlier, so no second device read happens here.
            for (int x = 1; x <= PumpCountTemp; x++)
            {
                TreeViewItem PumpNumberTemp = new TreeViewItem();
                PumpNumberTemp.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + x.ToString();
                PumpNumberTemp.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.PC1cwPump, x);
                PC1_RegisterListTreeViewItem.Items.Add(PumpNumberTemp);
            }
            IO_RegisterListParentTreeViewItem.Items.Add(PC1_RegisterListTreeViewItem);



            // A different ConfigVersion flag from the one used above controls this third top-level
            // node, so either flag can be set without the other.
            if (ConfigVersion.Is844015EnableParams)
            {
                //item 1.6
                TreeViewItem LableConf_Label_Parent = new TreeViewItem();
                LableConf_Label_Parent.Header = CompanyNameOEM.OEMLanguageString("Global_Label_Configuration");
                LableConf_Label_Parent.Tag = new KeyValuePair<TreeNodeIdentifier, int>(TreeNodeIdentifier.LabelConfiguration, 0);
                m_NavigationTreeView.Items.Add(LableConf_Label_Parent);
            }

            // Selection happens only after the whole tree, including optional nodes, is built, so
            // the search in the default case can reach any node.
            switch (selectedNode)
            {
                // Selecting SROSetup requires expanding its parent, system setup; the root is
                // already expanded. SROSetup itself is expanded too, showing whatever children the
                // SRO value produced.
                case TreeNodeIdentifier.SROSetup:
                    SystemSetup.IsExpanded = true;
                    SROSetup.IsExpanded = true;
                    SROSetup.IsSelected = true;
                    break;
                // The pump control node is selected with its parent expanded. It is also expanded
                // itself, showing the pump list and the additional functions.
                case TreeNodeIdentifier.PumpControl1Root:
                    FunctionsSetup.IsExpanded = true;
                    ConstPumpControlParentTreeViewItem.IsExpanded = true;
                    ConstPumpControlParentTreeViewItem.IsSelected = true;
                    break;
                default:
                    // For any other identifier the new node with the same Tag as the earlier
                    // selection is used if there is one. Otherwise the root node is selected, so
                    // the tree never finishes without a selection attempt.
                    TreeViewItem prevMatch = (prevSelected != null && prevSelected.Tag != null) ? FindByTag(m_NavigationTreeView.Items, prevSelected.Tag) : null;
                    if (prevMatch != null)
                    {
                        // Only IsSelected is set here; the ancestors of the matching node are not
                        // expanded.
                        prevMatch.IsSelected = true;
                    }
                    else
                    {
                        // Reached, for example, when DI3 was selected and the DI amount has since
                        // dropped to 2, or when the optional node that was selected is no longer
                        // built.
                        nConnectTreeViewItem.IsSelected = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Depth-first search in display order. Each item is tested before its children, and the
        /// first item whose Tag equals the given tag is returned, so with duplicate tags the
        /// earliest one wins. Entries that are not TreeViewItem objects are skipped along with
        /// anything below them. The tag must not be null, since Equals is called on it, and null is
        /// returned when nothing matches.
        /// </summary>
        private static TreeViewItem FindByTag(ItemCollection items, object tag)
        {
            foreach (object o in items)
            {
                TreeViewItem item = o as TreeViewItem;
                if (item == null)
                {
                    continue;
                }
                // Equals is called on the searched tag, not on item.Tag, so items whose Tag is
                // null are compared without error and simply do not match.
                if (tag.Equals(item.Tag))
                {
                    return item;
                }
                // The search descends even into nodes without a Tag, which is how pages below
                // grouping nodes such as system setup are reached. Only a non-null result is
                // returned, so the loop moves on to later siblings when a subtree has no match.
                TreeViewItem found = FindByTag(item.Items, tag);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
