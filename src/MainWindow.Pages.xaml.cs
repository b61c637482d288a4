/*
 * Rebuilds the main content area whenever a navigation tree node is chosen. The selected item's
 * tag names a page kind and an item number, and one switch turns that into one or more new panels
 * bound to m_VirtualDevice. Before building, the method stops the background worker, detaches the
 * outgoing panels from SendUIValuesToVirtualDevice and empties both m_MainComponentsHolder and
 * m_UIDeviceValuesContainers, so the holder and the list describe only the new page. Configuration
 * panels report edits through SendUIValuesToVirtualDevice. Live pages use SendLiveConnectedDevice,
 * hand their element lists to the virtual device and restart the worker. productID.RegisterPlan,
 * ConfigVersion values and the OEM mode flag decide which panel variant each page gets.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoParameters;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoWGS;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus;
using Dorderex.InstrumentLink.UIComponents.Connect.Communication;
using Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1;
using Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues;
using Dorderex.InstrumentLink.UIComponents.Connect.Interlock;
using Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite;
using Dorderex.InstrumentLink.UIComponents.Connect.LiveView;
using Dorderex.InstrumentLink.UIComponents.Connect.OnlineData;
using Dorderex.InstrumentLink.UIComponents.Connect.PumpUI;
using Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp;
using Dorderex.InstrumentLink.UIComponents.Connect.WIFI;
using Dorderex.InstrumentLink.UIComponents.ConnectLinkLanguages;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport;
using Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.PCRegisterReport;
using Dorderex.InstrumentLink.UIComponents.GeneralLabels;
using Dorderex.InstrumentLink.UIComponents.PumpUI;
using Dorderex.InstrumentLink.UIComponents.SmartRunLive;
using AdditionalFunctions = Dorderex.InstrumentLink.UIComponents.Connect.AdditionalFunctions;
using DeviceValueEnumsAqT = Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;

namespace Dorderex.InstrumentLink
{
    public partial class MainWindow : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Called with the tree item whose page should be shown. item.Tag must hold a boxed
        /// KeyValuePair&lt;TreeNodeIdentifier, int&gt;. The key selects the switch case, and the
        /// value is the item number used by the single-item cases (one input, one pump, one
        /// interlock and so on). The method runs synchronously and finishes by scrolling the viewer
        /// to the top and stopping the wait cursor.
        /// </summary>
        private void m_MainHolderChild(TreeViewItem item)
        {
            // StopBGWorker runs before any panel is removed. Only the live-data cases below call
            // StartBGWorker again. A configuration page, or a live case whose plan or firmware
            // check fails, is therefore left with the worker stopped.
            StopBGWorker();
            // IsOnlineValueDone is set to true on every page change, before the old panels go. No
            // case in this method sets it back.
            m_VirtualDevice.IsOnlineValueDone = true;

            // Each current child that implements IUIDeviceValuesContainer is detached from
            // SendUIValuesToVirtualDevice before Clear, so removed panels no longer reach the
            // virtual device through this handler. Children that are not containers, such as the
            // StackPanel built for the interlock root page, give null from the as-cast and are
            // skipped.
            foreach (object o in m_MainComponentsHolder.Children)
            {
                IUIDeviceValuesContainer c = o as IUIDeviceValuesContainer;
                if (c != null)
                {
                    c.DeviceValuesChanged -= SendUIValuesToVirtualDevice;
                }
            }

            // The visual holder and the m_UIDeviceValuesContainers list are emptied together, and
            // most cases below add each new panel to both. After the switch the list therefore
            // holds panels of the new page only. Clearing the holder also detaches the shared
            // m_UnderConstructionUIPiece, which lets the default case add it again.
            m_MainComponentsHolder.Children.Clear();
            m_UIDeviceValuesContainers.Clear();
            // Vertical scrolling is reset to Auto for every page. Several cases switch it to
            // Disabled: the OEM Ixrozo pages, the language and template pages, the parameter and
            // setup pages, and the single state machine page. Without this reset, that setting
            // would carry over to whatever page is chosen next.
            m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

            // The wait cursor is started here and stopped after ScrollToHome at the end. It stays
            // up while every panel of the page is built, including the loops that may create many
            // of them.
            WaitCursor VisualWait = new WaitCursor();
            VisualWait.Start();

            // Unboxing the tag requires exactly KeyValuePair<TreeNodeIdentifier, int>; any other
            // tag type throws InvalidCastException here. For a tag of (DigitalInput, 3), the key
            // picks the single digital input case and 3 becomes the input number passed to the
            // panel.
            KeyValuePair<TreeNodeIdentifier, int> treeNodeInfo = (KeyValuePair<TreeNodeIdentifier, int>)(item.Tag);
            // Most cases follow one pattern: create the panel with m_VirtualDevice (usually with
            // companySettings), subscribe its change event, add it to m_MainComponentsHolder and
            // register it in m_UIDeviceValuesContainers. Cases differ in how many panels they
            // create and in the variant they pick from productID.RegisterPlan, ConfigVersion or
            // the OEM flag.
            switch (treeNodeInfo.Key)
            {
                // The overview panel also subscribes ChangeHeaderDeviceInfo, so it can do more
                // than send values to the virtual device. Inside namespace
                // Dorderex.InstrumentLink, the bare name DeviceInfo would bind to the imported
                // Dorderex.InstrumentLink.DeviceInfo namespace, which is why the panel type is
                // written in full.
                case TreeNodeIdentifier.DeviceOverView:

                    Dorderex.InstrumentLink.UIComponents.Connect.DeviceInfo deviceInfo=new Dorderex.InstrumentLink.UIComponents.Connect.DeviceInfo(m_VirtualDevice, companySettings);
                    deviceInfo.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    deviceInfo.ChangeHeaderDeviceInfo += ChangeHeaderDeviceInfo;
                    m_MainComponentsHolder.Children.Add(deviceInfo);

                    m_UIDeviceValuesContainers.Add(deviceInfo);

                    break;

                // The main functions page is one panel built from the virtual device alone, with
                // no companySettings.
                case TreeNodeIdentifier.MainFunctions:
                    {
                        SelectPrimaryFunction primaryFunction = new SelectPrimaryFunction(m_VirtualDevice);
                        primaryFunction.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(primaryFunction);
                        m_UIDeviceValuesContainers.Add(primaryFunction);
                    }
                    break;
                case TreeNodeIdentifier.DigitalInputsAll:

                    // The loop bound is read from the device every time the condition is tested.
                    // GetCurrentValue(IOBoardConfigurationAmountDI) is turned into text and
                    // parsed, and int.Parse throws FormatException if that text is not a whole
                    // number. With a stored count of 4 the loop makes panels 1, 2, 3 and 4; with 0
                    // it makes none and the page stays empty.
                    for (int count = 1; count <=
                        int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI).ToString());
                        count++)
                    {
                        DigitalInput _input = new DigitalInput(m_VirtualDevice, count, companySettings);
                        _input.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_input);

                        m_UIDeviceValuesContainers.Add(_input);

                    }
                    break;
                case TreeNodeIdentifier.DigitalInput:
                    {
                        // A single input uses the tree value as its number, the same 1-based
                        // numbering the all-inputs loop uses. The panel for tag value 2 therefore
                        // matches the second panel on the all-inputs page.
                        DigitalInput _input = new DigitalInput(m_VirtualDevice, treeNodeInfo.Value, companySettings);
                        _input.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_input);

                        m_UIDeviceValuesContainers.Add(_input);
                    }

                    break;
                case TreeNodeIdentifier.DigitalOutputsAll:
                    for (int count = 1; count <=
                        int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO).ToString());
                        count++)
                    {
                        // DigitalOutput panels take no companySettings, unlike the input and
                        // analog panels. The count comes from IOBoardConfigurationAmountDO and is
                        // parsed the same way as the input count.
                        DigitalOutput _output = new DigitalOutput(m_VirtualDevice, count);
                        _output.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_output);

                        m_UIDeviceValuesContainers.Add(_output);

                    }
                    break;
                case TreeNodeIdentifier.DigitalOutput:

                    {
                        DigitalOutput _output = new DigitalOutput(m_VirtualDevice, treeNodeInfo.Value);
                        _output.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_output);

                        m_UIDeviceValuesContainers.Add(_output);
                    }

                    break;
                case TreeNodeIdentifier.AnalogOutputsAll:
                    // Analog outputs follow the same count-then-loop pattern using
                    // IOBoardConfigurationAmountAO. A count of 2 yields panels 1 and 2, and each
                    // is subscribed before it is placed on the page.
                    for (int count = 1; count <=
                        int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO).ToString());
                        count++)
                    {
                        AnalogOutput _output = new AnalogOutput(m_VirtualDevice, count, companySettings);
                        _output.DeviceValuesChanged += SendUIValuesToVirtualDevice;

                        m_MainComponentsHolder.Children.Add(_output);
                        m_UIDeviceValuesContainers.Add(_output);

                    }
                    break;
                case TreeNodeIdentifier.AnalogOutput:
                    {
                        AnalogOutput _output = new AnalogOutput(m_VirtualDevice, treeNodeInfo.Value, companySettings);
                        _output.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_output);

                        m_UIDeviceValuesContainers.Add(_output);
                    }

                    break;
                case TreeNodeIdentifier.AnalogInputsAll:

                    // Analog inputs are counted from IOBoardConfigurationAmountAI. As with the
                    // other board counts, the value is re-read and re-parsed on every pass, so a
                    // count that changed during the loop would move its end point.
                    for (int count = 1; count <=
                        int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI).ToString());
                        count++)
                    {
                        AnalogInput _input = new AnalogInput(m_VirtualDevice, count, companySettings);
                        _input.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_input);

                        m_UIDeviceValuesContainers.Add(_input);
                    }
                    break;
                case TreeNodeIdentifier.AnalogInput:
                    {
                        // The single analog input page builds one panel with the tree value as its
                        // number, using the same settings object as the list page.
                        AnalogInput _input = new AnalogInput(m_VirtualDevice, treeNodeInfo.Value, companySettings);
                        _input.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_input);

                        m_UIDeviceValuesContainers.Add(_input);
                    }

                    break;
                case TreeNodeIdentifier.VirtualAnalogInputsAll:

                    // This count comes from ConfigVersion.ActiveVAI rather than from the device
                    // value store. The number of panels therefore follows the active
                    // configuration; with ActiveVAI at 0 the page is empty.
                    for (int count = 1; count <= ConfigVersion.ActiveVAI; count++)
                    {
                        VirtualAnalogInput _input = new VirtualAnalogInput(m_VirtualDevice, count, companySettings);
                        _input.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_input);

                        m_UIDeviceValuesContainers.Add(_input);
                    }
                    break;
                case TreeNodeIdentifier.VirtualAnalogInput:
                    {
                        // The single virtual analog input panel takes its number straight from the
                        // tree value.
                        VirtualAnalogInput _input = new VirtualAnalogInput(m_VirtualDevice, treeNodeInfo.Value,
                            companySettings);
                        _input.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_input);
                        m_UIDeviceValuesContainers.Add(_input);
                    }

                    break;
                case TreeNodeIdentifier.PumpControl1Root:

                    // The register plan decides the panel type. For plan "844003Rev1", the
                    // Connect844003Rev1 PumpControl is built with pump control number 1 as a plain
                    // integer. Any other plan gets the Connect PumpControl, which takes the
                    // PumpControlNumber enum and companySettings.
                    if (productID.RegisterPlan == "844003Rev1")
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.PumpControl _pumpControl =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.PumpControl(m_VirtualDevice, 1);
                        _pumpControl.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pumpControl);
                        m_UIDeviceValuesContainers.Add(_pumpControl);
                    }
                    else
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.PumpControl _pumpControl =
                            new Dorderex.InstrumentLink.UIComponents.Connect.PumpControl(m_VirtualDevice,
                                PumpControlNumber.PumpControl1, companySettings);
                        _pumpControl.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pumpControl);
                        m_UIDeviceValuesContainers.Add(_pumpControl);
                    }
                    break;
                case TreeNodeIdentifier.PumpControl1Pumps:

                    // The pump count is read from PumpControl1PumpsCount on each loop test, and
                    // the plan check is repeated inside the loop for every pump. With plan
                    // "844003Rev1" and a count of 3, the page holds three Rev1 Pump panels
                    // numbered 1 to 3 under pump control 1. With any other plan it holds three
                    // Connect Pump panels instead.
                    for (int count = 1; count <=
                        int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl1PumpsCount).ToString());
                        count++)
                    {
                        if (productID.RegisterPlan == "844003Rev1")
                        {
                            Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.Pump _pump =
                                new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.Pump(m_VirtualDevice, 1, count);
                            _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_pump);
                            m_UIDeviceValuesContainers.Add(_pump);
                        }
                        else
                        {
                            Dorderex.InstrumentLink.UIComponents.Connect.Pump _pump = new Dorderex.InstrumentLink.UIComponents.Connect.Pump(m_VirtualDevice,
                                    PumpControlNumber.PumpControl1, count, companySettings);
                            _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_pump);
                            m_UIDeviceValuesContainers.Add(_pump);
                        }
                    }
                    break;
                // A single pump uses the same plan-specific panel type as the pump list.
                case TreeNodeIdentifier.PumpControl1PumpNumber:
                    // The tree value is the pump number. The Rev1 panel receives pump control 1 as
                    // an integer, while the other branch passes PumpControlNumber.PumpControl1
                    // together with companySettings.
                    if (productID.RegisterPlan == "844003Rev1")
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.Pump _pump =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.Pump(m_VirtualDevice, 1, treeNodeInfo.Value);
                        _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pump);
                        m_UIDeviceValuesContainers.Add(_pump);
                    }
                    else
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Pump _pump = new Dorderex.InstrumentLink.UIComponents.Connect.Pump(
                            m_VirtualDevice, PumpControlNumber.PumpControl1, treeNodeInfo.Value, companySettings);
                        _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pump);

                        m_UIDeviceValuesContainers.Add(_pump);
                    }

                    break;
                case TreeNodeIdentifier.PumpControl1AdditionalFunctions:

                    // On plan "844003Rev1" this page holds three panels from the unqualified
                    // FlowCalculation, SetpointDisplacement and DepthPumping types, all addressed
                    // by pump control 1. FlowCalculation is the only one of the three built
                    // without companySettings, and none of them receives an enable flag.
                    if (productID.RegisterPlan == "844003Rev1")
                    {
                        FlowCalculation _flow = new FlowCalculation(m_VirtualDevice, PumpControlNumber.PumpControl1);
                        _flow.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_flow);

                        m_UIDeviceValuesContainers.Add(_flow);

                        SetpointDisplacement _setpoint = new SetpointDisplacement(m_VirtualDevice, 1, companySettings);
                        _setpoint.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_setpoint);

                        m_UIDeviceValuesContainers.Add(_setpoint);

                        DepthPumping _depth = new DepthPumping(m_VirtualDevice, 1, companySettings);
                        _depth.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_depth);

                        m_UIDeviceValuesContainers.Add(_depth);
                    }
                    else
                    {
                        // For other plans, the enable state of pump control 1 is read once through
                        // CurrentValues.IsPumpControlEnable. The same flag is passed to every
                        // additional-function panel built below, so they all share one snapshot of
                        // that state taken when the page opens.
                        bool isPumpControlEnable =
                            CurrentValues.IsPumpControlEnable(m_VirtualDevice, PumpControlNumber.PumpControl1);

                        // These types are reached through the AdditionalFunctions alias. The alias
                        // keeps them apart from the unqualified FlowCalculation,
                        // SetpointDisplacement and DepthPumping used in the Rev1 branch above.
                        AdditionalFunctions.FlowCalculation _flow =
                            new AdditionalFunctions.FlowCalculation(m_VirtualDevice,
                                PumpControlNumber.PumpControl1, isPumpControlEnable);
                        _flow.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_flow);

                        m_UIDeviceValuesContainers.Add(_flow);

                        AdditionalFunctions.SetpointDisplacement _setpoint =
                            new AdditionalFunctions.SetpointDisplacement(m_VirtualDevice,
                                PumpControlNumber.PumpControl1, companySettings, isPumpControlEnable);
                        _setpoint.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_setpoint);

                        m_UIDeviceValuesContainers.Add(_setpoint);

                        AdditionalFunctions.DepthPumping _depth =
                            new AdditionalFunctions.DepthPumping(m_VirtualDevice, PumpControlNumber.PumpControl1,
                                companySettings, isPumpControlEnable);
                        _depth.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_depth);

                        m_UIDeviceValuesContainers.Add(_depth);

                        // 844015 new additional functions
                        if (ConfigVersion.Is844015EnableParams)
                        {
                            AdditionalFunctions.HighFloatRun _highFloatRun = new AdditionalFunctions.HighFloatRun(m_VirtualDevice,
                                PumpControlNumber.PumpControl1, companySettings, isPumpControlEnable);
                            _highFloatRun.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_highFloatRun);
                            m_UIDeviceValuesContainers.Add(_highFloatRun);
                        }
                    }
                    break;
                case TreeNodeIdentifier.PumpControl2Root:
                    {
                        // The root page of pump control 2 uses LevelPumpControl with control
                        // number 2. The control word pages of pump control 2 further down use the
                        // Connect PumpControl type instead.
                        LevelPumpControl _levelPumpControl = new LevelPumpControl(m_VirtualDevice, 2, companySettings);
                        _levelPumpControl.DeviceValuesChanged += SendUIValuesToVirtualDevice;

                        m_MainComponentsHolder.Children.Add(_levelPumpControl);
                        m_UIDeviceValuesContainers.Add(_levelPumpControl);
                    }
                    break;
                case TreeNodeIdentifier.PumpControl2Pumps:

                    // Level pump panels are numbered 1 to PumpControl2PumpsCount. The constructor
                    // takes only the pump number, not a control number, and no plan check is made.
                    for (int count = 1; count <=
                        int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount).ToString());
                        count++)
                    {
                        LevelPump _pump = new LevelPump(m_VirtualDevice, count, companySettings);
                        _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pump);

                        m_UIDeviceValuesContainers.Add(_pump);
                    }
                    break;
                case TreeNodeIdentifier.PumpControl2PumpNumber:

                    {
                        // Builds one level pump panel for the pump number carried in the tree
                        // value.
                        LevelPump _pump = new LevelPump(m_VirtualDevice, treeNodeInfo.Value, companySettings);
                        _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pump);

                        m_UIDeviceValuesContainers.Add(_pump);
                    }

                    break;
                case TreeNodeIdentifier.PumpControl2RootControlWord:
                    {
                        // The control word view of pump control 2 uses the same Connect
                        // PumpControl type as pump control 1 on non-Rev1 plans, here passing
                        // PumpControlNumber.PumpControl2. This case has no register plan check.
                        Dorderex.InstrumentLink.UIComponents.Connect.PumpControl _pumpControl =
                            new Dorderex.InstrumentLink.UIComponents.Connect.PumpControl(m_VirtualDevice, PumpControlNumber.PumpControl2, companySettings);
                        _pumpControl.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pumpControl);
                        m_UIDeviceValuesContainers.Add(_pumpControl);
                    }
                    break;
                case TreeNodeIdentifier.PumpControl2PumpsControlWord:

                    // This uses the same pump count as the level pump list,
                    // PumpControl2PumpsCount, but each entry is a Connect Pump under
                    // PumpControlNumber.PumpControl2. A count of 2 gives Pump panels for pumps 1
                    // and 2 of that control.
                    for (int count = 1; count <=
                        int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount).ToString());
                        count++)
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Pump _pump = new Dorderex.InstrumentLink.UIComponents.Connect.Pump(m_VirtualDevice,
                                PumpControlNumber.PumpControl2, count, companySettings);
                        _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pump);
                        m_UIDeviceValuesContainers.Add(_pump);
                    }
                    break;
                case TreeNodeIdentifier.PumpControl2PumpNumberCW:
                    {
                        // Builds the single-pump control word panel for pump control 2, numbered
                        // by the tree value.
                        Dorderex.InstrumentLink.UIComponents.Connect.Pump _pump = new Dorderex.InstrumentLink.UIComponents.Connect.Pump(m_VirtualDevice,
                            PumpControlNumber.PumpControl2, treeNodeInfo.Value, companySettings);
                        _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pump);

                        m_UIDeviceValuesContainers.Add(_pump);
                    }
                    break;
                case TreeNodeIdentifier.PumpControl2AdditionalFunctions:
                    {
                        // Pump control 2 has no plan check here; its additional functions page
                        // always uses the AdditionalFunctions types. The enable flag is read once
                        // for PumpControl2 and shared by every panel in the case.
                        bool isPumpControlEnable =
                            CurrentValues.IsPumpControlEnable(m_VirtualDevice, PumpControlNumber.PumpControl2);

                        AdditionalFunctions.FlowCalculation _flow =
                            new AdditionalFunctions.FlowCalculation(m_VirtualDevice,
                                PumpControlNumber.PumpControl2, isPumpControlEnable);
                        _flow.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_flow);

                        m_UIDeviceValuesContainers.Add(_flow);

                        AdditionalFunctions.SetpointDisplacement _setpoint =
                            new AdditionalFunctions.SetpointDisplacement(m_VirtualDevice,
                                PumpControlNumber.PumpControl2, companySettings, isPumpControlEnable);
                        _setpoint.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_setpoint);

                        m_UIDeviceValuesContainers.Add(_setpoint);

                        AdditionalFunctions.DepthPumping _depth =
                            new AdditionalFunctions.DepthPumping(m_VirtualDevice, PumpControlNumber.PumpControl2,
                                companySettings, isPumpControlEnable);
                        _depth.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_depth);

                        m_UIDeviceValuesContainers.Add(_depth);

                        // 844015 new additional functions
                        if (ConfigVersion.Is844015EnableParams)
                        {
                            AdditionalFunctions.HighFloatRun _highFloatRun = new AdditionalFunctions.HighFloatRun(m_VirtualDevice,
                                PumpControlNumber.PumpControl2, companySettings, isPumpControlEnable);
                            _highFloatRun.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_highFloatRun);
                            m_UIDeviceValuesContainers.Add(_highFloatRun);
                        }
                    }
                    break;
                case TreeNodeIdentifier.EnergyOptimizing:
                    {
                        // The energy optimizing overview is one EnergyOptimizingItem built from
                        // the virtual device alone.
                        EnergyOptimizingItem _energyOptimising = new EnergyOptimizingItem(m_VirtualDevice);
                        _energyOptimising.DeviceValuesChanged += SendUIValuesToVirtualDevice;

                        m_MainComponentsHolder.Children.Add(_energyOptimising);
                        m_UIDeviceValuesContainers.Add(_energyOptimising);
                    }
                    break;
                case TreeNodeIdentifier.EnergyOptimizingPumpControlRoot:

                    // This is a three-way choice on the register plan. "844003Rev1" gets the
                    // Connect844003Rev1 panel, "844003Rev2" gets the Connect namespace panel, and
                    // every other plan, including an unrecognised one, falls to the
                    // Connect844003Rev3 panel. Only the Rev3 panel also takes companySettings, and
                    // all three address energy optimizing control 1.
                    if (productID.RegisterPlan == "844003Rev1")
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingPumpControl _pumpControl =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingPumpControl(m_VirtualDevice, 1);
                        _pumpControl.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pumpControl);
                        m_UIDeviceValuesContainers.Add(_pumpControl);
                    }
                    else if (productID.RegisterPlan == "844003Rev2")
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingPumpControl _pumpControl =
                            new Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingPumpControl(m_VirtualDevice, 1);
                        _pumpControl.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pumpControl);
                        m_UIDeviceValuesContainers.Add(_pumpControl);
                    }
                    else
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingPumpControl _pumpControl =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingPumpControl(m_VirtualDevice, 1, companySettings);
                        _pumpControl.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pumpControl);
                        m_UIDeviceValuesContainers.Add(_pumpControl);
                    }
                    break;
                case TreeNodeIdentifier.EnergyOptimizingPumpControlPumps:

                    // The pump count comes from EnergyOptimizingPumpControl1PumpsCount, and each
                    // pump repeats the root page's three-way plan choice. With plan "844003Rev2"
                    // and a count of 2, the page holds two Connect EnergyOptimizingPump panels
                    // numbered 1 and 2.
                    for (int count = 1; count <=
                        int.Parse(m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount).ToString());
                        count++)
                    {
                        if (productID.RegisterPlan == "844003Rev1")
                        {
                            Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingPump _pump = new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingPump(m_VirtualDevice, 1, count);
                            _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_pump);
                            m_UIDeviceValuesContainers.Add(_pump);
                        }
                        else if (productID.RegisterPlan == "844003Rev2")
                        {
                            Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingPump _pump = new Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingPump(m_VirtualDevice, 1, count);
                            _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_pump);
                            m_UIDeviceValuesContainers.Add(_pump);
                        }
                        else
                        {
                            Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingPump _pump = new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingPump(m_VirtualDevice, 1, count);
                            _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_pump);
                            m_UIDeviceValuesContainers.Add(_pump);
                        }
                    }
                    break;
                // A single energy-optimizing pump uses the same plan-specific type as the pump
                // list.
                case TreeNodeIdentifier.EnergyOptimizingPumpControlPumpNumber:
                    // The plan comparisons are exact, case-sensitive string matches. A plan text
                    // of "844003rev2", for example, matches neither test and takes the Rev3
                    // branch.
                    if (productID.RegisterPlan == "844003Rev1")
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingPump _pump = new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingPump(m_VirtualDevice, 1, treeNodeInfo.Value);
                        _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pump);
                        m_UIDeviceValuesContainers.Add(_pump);
                    }
                    else if (productID.RegisterPlan == "844003Rev2")
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingPump _pump = new Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingPump(m_VirtualDevice, 1, treeNodeInfo.Value);
                        _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pump);
                        m_UIDeviceValuesContainers.Add(_pump);
                    }
                    else
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingPump _pump =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingPump(
                                m_VirtualDevice, 1, treeNodeInfo.Value);
                        _pump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_pump);

                        m_UIDeviceValuesContainers.Add(_pump);
                    }

                    break;
                case TreeNodeIdentifier.EnergyOptimizingPumpControlAdditionalFunctions:

                    // Rev1 and Rev2 plans each get a depth pumping panel and a control signals
                    // panel from their own namespace; the Rev2 control signals panel is built
                    // without companySettings. HighFloatRun is only considered for the remaining
                    // plans.
                    if (productID.RegisterPlan == "844003Rev1")

                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingDepthPumping _energyOptimizingDepthPumping =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingDepthPumping(m_VirtualDevice, 1, companySettings);
                        _energyOptimizingDepthPumping.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_energyOptimizingDepthPumping);

                        m_UIDeviceValuesContainers.Add(_energyOptimizingDepthPumping);

                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingControlSignals _energyOptimizingControlSignals =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev1.EnergyOptimizingControlSignals(m_VirtualDevice, 1, companySettings);
                        _energyOptimizingControlSignals.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_energyOptimizingControlSignals);

                        m_UIDeviceValuesContainers.Add(_energyOptimizingControlSignals);
                    }


                    else if (productID.RegisterPlan == "844003Rev2")
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingDepthPumping _energyOptimizingDepthPumping =
                            new Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingDepthPumping(m_VirtualDevice, 1, companySettings);
                        _energyOptimizingDepthPumping.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_energyOptimizingDepthPumping);

                        m_UIDeviceValuesContainers.Add(_energyOptimizingDepthPumping);

                        Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingControlSignals _energyOptimizingControlSignals =
                            new Dorderex.InstrumentLink.UIComponents.Connect.EnergyOptimizingControlSignals(m_VirtualDevice, 1);
                        _energyOptimizingControlSignals.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_energyOptimizingControlSignals);
                        m_UIDeviceValuesContainers.Add(_energyOptimizingControlSignals);
                    }

                    else
                    {
                        // The enable state here is worked out from two device values rather than
                        // through CurrentValues. Both values are cast to ushort, and the pump
                        // count must be above zero as well as the in-use value being exactly 1.
                        // The two reads happen whether or not HighFloatRun is created below.
                        bool _hasPumps =
                            (ushort)m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1PumpsCount) > 0;
                        bool _isInUse =
                            (ushort)m_VirtualDevice.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1InUse) == 1;
                        // For example, 2 pumps with in-use 1 gives true, while 2 pumps with in-use
                        // 0, or 0 pumps with in-use 1, gives false. Only the HighFloatRun panel
                        // receives this flag; the depth pumping and control signals panels are
                        // built without it.
                        bool _isEnable = _hasPumps && _isInUse;

                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingDepthPumping _energyOptimizingDepthPumping =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingDepthPumping(m_VirtualDevice, 1,
                            companySettings);
                        _energyOptimizingDepthPumping.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_energyOptimizingDepthPumping);

                        m_UIDeviceValuesContainers.Add(_energyOptimizingDepthPumping);

                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingControlSignals _energyOptimizingControlSignals =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.EnergyOptimizingControlSignals(m_VirtualDevice, 1,
                            companySettings);
                        _energyOptimizingControlSignals.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_energyOptimizingControlSignals);

                        m_UIDeviceValuesContainers.Add(_energyOptimizingControlSignals);

                        // 844015 new additional functions
                        if (ConfigVersion.Is844015EnableParams)
                        {
                            AdditionalFunctions.HighFloatRun _highFloatRun = new AdditionalFunctions.HighFloatRun(m_VirtualDevice, PumpControlNumber.PumpControlEnergyOptimizing,
                                companySettings, _isEnable);
                            _highFloatRun.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_highFloatRun);
                            m_UIDeviceValuesContainers.Add(_highFloatRun);
                        }
                    }
                    break;
                case TreeNodeIdentifier.SmartrunVFD:
                    {
                        // The Smartrun drive setup is one panel with companySettings. It is added
                        // to the holder before its handler is attached, and it is registered in
                        // the container list like the others.
                        SmartRunVFD _vfd = new SmartRunVFD(m_VirtualDevice, companySettings);
                        m_MainComponentsHolder.Children.Add(_vfd);
                        _vfd.DeviceValuesChanged += SendUIValuesToVirtualDevice;

                        m_UIDeviceValuesContainers.Add(_vfd);
                    }

                    break;
                case TreeNodeIdentifier.AlarmSetup:
                    {
                        // The alarm setup page stacks three panels in order: alarm settings, the
                        // call list and the SMS group. The SMS group panel is the only one built
                        // without companySettings.
                        Alarm _alarm = new Alarm(m_VirtualDevice, companySettings);
                        _alarm.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_alarm);

                        m_UIDeviceValuesContainers.Add(_alarm);

                        AlarmCallList _alarmCallList = new AlarmCallList(m_VirtualDevice, companySettings);
                        _alarmCallList.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_alarmCallList);

                        m_UIDeviceValuesContainers.Add(_alarmCallList);

                        AlarmSmsGroup _alarmSmsGroup = new AlarmSmsGroup(m_VirtualDevice);
                        _alarmSmsGroup.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_alarmSmsGroup);

                        m_UIDeviceValuesContainers.Add(_alarmSmsGroup);
                    }
                    break;
                case TreeNodeIdentifier.AlarmSetupandTest:
                    {
                        // Builds the same three alarm panels as the plain setup page, in the same
                        // order, with an AlarmTest panel appended last.
                        Alarm _alarm = new Alarm(m_VirtualDevice, companySettings);
                        _alarm.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_alarm);

                        m_UIDeviceValuesContainers.Add(_alarm);

                        AlarmCallList _alarmCallList = new AlarmCallList(m_VirtualDevice, companySettings);
                        _alarmCallList.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_alarmCallList);

                        m_UIDeviceValuesContainers.Add(_alarmCallList);

                        AlarmSmsGroup _alarmSmsGroup = new AlarmSmsGroup(m_VirtualDevice);
                        _alarmSmsGroup.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_alarmSmsGroup);

                        m_UIDeviceValuesContainers.Add(_alarmSmsGroup);

                        AlarmTest _smsTest = new AlarmTest(m_VirtualDevice, companySettings);
                        _smsTest.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_smsTest);

                        m_UIDeviceValuesContainers.Add(_smsTest);
                    }

                    break;
                case TreeNodeIdentifier.InterlockRoot:

                    // The interlock root page nests its content: a StackPanel holds the setup
                    // panel with a WrapPanel of interlock panels below it. Only the StackPanel is
                    // added to m_MainComponentsHolder. The setup panel and each interlock are
                    // registered directly in m_UIDeviceValuesContainers.
                    StackPanel panelInterlock = new StackPanel();
                    InterLockSetup _interLockSetup = new InterLockSetup(m_VirtualDevice);
                    _interLockSetup.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    // Left alignment sizes the setup panel to its content inside the StackPanel
                    // instead of stretching it across the width.
                    _interLockSetup.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;

                    panelInterlock.Children.Add(_interLockSetup);
                    m_UIDeviceValuesContainers.Add(_interLockSetup);

                    // Interlock panels are built only when CurrentValues.IsTransmitterInUse
                    // returns true. Otherwise the WrapPanel is still added, but empty, so the page
                    // shows just the setup panel.
                    bool _isTransmitterInUse = CurrentValues.IsTransmitterInUse(m_VirtualDevice);

                    WrapPanel innerPanelWrapInterlock = new WrapPanel();
                    if (_isTransmitterInUse)
                    {
                        // The bound is fixed: the test is count < 10, so count runs from 1 to 9.
                        // This gives nine InterLock panels without reading any device value.
                        for (int count = 1; count < 10; count++)
                        {
                            InterLock _interlock = new InterLock(m_VirtualDevice, count);
                            _interlock.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            innerPanelWrapInterlock.Children.Add(_interlock);

                            m_UIDeviceValuesContainers.Add(_interlock);
                        }
                    }

                    panelInterlock.Children.Add(innerPanelWrapInterlock);

                    m_MainComponentsHolder.Children.Add(panelInterlock);

                    break;

                case TreeNodeIdentifier.InterlockNumber:
                    {

                        // A single interlock goes straight into the holder, without the StackPanel
                        // or WrapPanel used by the root page. Its number comes from the tree
                        // value, and there is no transmitter check.
                        InterLock _interlock = new InterLock(m_VirtualDevice, treeNodeInfo.Value);
                        _interlock.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_interlock);

                        m_UIDeviceValuesContainers.Add(_interlock);

                    }
                    break;
                case TreeNodeIdentifier.InterlocknConnect:
                    // The nConnect interlock page shows only the left-aligned setup panel, with no
                    // interlock panels and no transmitter check.
                    InterLockSetup _interLockSetupNconnect = new InterLockSetup(m_VirtualDevice);
                    _interLockSetupNconnect.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    _interLockSetupNconnect.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    m_MainComponentsHolder.Children.Add(_interLockSetupNconnect);

                    m_UIDeviceValuesContainers.Add(_interLockSetupNconnect);
                    break;
                case TreeNodeIdentifier.Communication:
                    {
                        // The communication settings panel is built from the virtual device alone.
                        Communication _communication = new Communication(m_VirtualDevice);
                        _communication.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_communication);

                        m_UIDeviceValuesContainers.Add(_communication);
                    }
                    break;
                case TreeNodeIdentifier.StormFlow:

                    {
                        // The storm flow page shows the storm flow settings panel followed by the
                        // StormFlowQList panel. Only the first takes companySettings.
                        StormFlow _stormFlow = new StormFlow(m_VirtualDevice, companySettings);
                        _stormFlow.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_stormFlow);

                        m_UIDeviceValuesContainers.Add(_stormFlow);

                        StormFlowQList _stormFlowQList = new StormFlowQList(m_VirtualDevice);
                        _stormFlowQList.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_stormFlowQList);

                        m_UIDeviceValuesContainers.Add(_stormFlowQList);
                    }

                    break;
                case TreeNodeIdentifier.RainIntensity:

                    {
                        // The rain intensity page is a single panel with companySettings.
                        RainIntensity _rain = new RainIntensity(m_VirtualDevice, companySettings);
                        _rain.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_rain);

                        m_UIDeviceValuesContainers.Add(_rain);

                    }

                    break;
                case TreeNodeIdentifier.DataLogger:
                    // The data logger panel is added to the holder before it is subscribed. It is
                    // still registered in m_UIDeviceValuesContainers like the other configuration
                    // panels.
                    StandardDataLogger _dataLogger = new StandardDataLogger(m_VirtualDevice);
                    m_MainComponentsHolder.Children.Add(_dataLogger);

                    _dataLogger.DeviceValuesChanged += SendUIValuesToVirtualDevice;

                    m_UIDeviceValuesContainers.Add(_dataLogger);
                    break;
                case TreeNodeIdentifier.ModbusSlaves:
                    // ModbusSlaves is added and subscribed but is not registered in
                    // m_UIDeviceValuesContainers, so that list stays empty while this page is
                    // shown.
                    ModbusSlaves _modbusSlaves = new ModbusSlaves(m_VirtualDevice);
                    m_MainComponentsHolder.Children.Add(_modbusSlaves);

                    _modbusSlaves.DeviceValuesChanged += SendUIValuesToVirtualDevice;

                    break;
                case TreeNodeIdentifier.ModbusSensors:
                    // ModbusSensors is handled like ModbusSlaves: it is added and subscribed, with
                    // no entry in m_UIDeviceValuesContainers.
                    ModbusSensors _modbusSensors = new ModbusSensors(m_VirtualDevice);
                    m_MainComponentsHolder.Children.Add(_modbusSensors);

                    _modbusSensors.DeviceValuesChanged += SendUIValuesToVirtualDevice;

                    break;
                case TreeNodeIdentifier.DayShiftMoment:
                    // The day shift moment page and the daylight saving time page below are each a
                    // single panel built from the virtual device alone, subscribed and registered.
                    DayShiftMoment _dayShiftMoment = new DayShiftMoment(m_VirtualDevice);
                    _dayShiftMoment.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_dayShiftMoment);

                    m_UIDeviceValuesContainers.Add(_dayShiftMoment);
                    break;
                case TreeNodeIdentifier.DaylightSavingTime:
                    DaylightSavingTime _dls = new DaylightSavingTime(m_VirtualDevice);
                    _dls.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_dls);
                    m_UIDeviceValuesContainers.Add(_dls);

                    break;
                case TreeNodeIdentifier.LogicalFunctionAll:
                    // The number of logical function panels comes from ConfigVersion.ActiveIF, not
                    // from the device values. Inside the loop, plans "844003Rev1" and "844003Rev2"
                    // both use the Connect LogicalFunctionItem, and every other plan uses the
                    // Connect844003Rev3 item, which also takes companySettings. With ActiveIF at 3
                    // on a Rev3 plan, the page holds three Rev3 items numbered 1 to 3.
                    for (int count = 1; count <= ConfigVersion.ActiveIF; count++)
                    {
                        if (productID.RegisterPlan == "844003Rev1" || productID.RegisterPlan == "844003Rev2")
                        {
                            Dorderex.InstrumentLink.UIComponents.Connect.LogicalFunctionItem _function =
                                new Dorderex.InstrumentLink.UIComponents.Connect.LogicalFunctionItem(m_VirtualDevice, count);
                            _function.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_function);
                            m_UIDeviceValuesContainers.Add(_function);
                        }
                        else
                        {
                            Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.LogicalFunctionItem _function =
                                new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.LogicalFunctionItem(m_VirtualDevice, count,
                                companySettings);
                            _function.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                            m_MainComponentsHolder.Children.Add(_function);
                            m_UIDeviceValuesContainers.Add(_function);
                        }
                    }
                    break;
                case TreeNodeIdentifier.LogicalFunction:
                    // The single logical function page uses the same two-way plan grouping as the
                    // list, numbered by the tree value.
                    if (productID.RegisterPlan == "844003Rev1" || productID.RegisterPlan == "844003Rev2")
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.LogicalFunctionItem _function =
                            new Dorderex.InstrumentLink.UIComponents.Connect.LogicalFunctionItem(m_VirtualDevice, treeNodeInfo.Value);
                        _function.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_function);
                        m_UIDeviceValuesContainers.Add(_function);
                    }
                    else
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.LogicalFunctionItem _function =
                            new Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.LogicalFunctionItem(m_VirtualDevice, treeNodeInfo.Value,
                            companySettings);
                        _function.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_function);
                        m_UIDeviceValuesContainers.Add(_function);
                    }

                    break;
                case TreeNodeIdentifier.SROSetup:


                    {
                        // The SRO setup page is one panel with companySettings and no plan check.
                        SRO _sro = new SRO(m_VirtualDevice, companySettings);
                        _sro.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_sro);
                        m_UIDeviceValuesContainers.Add(_sro);
                    }

                    break;
                // In OEM Ixrozo mode the WGSAll panel is shown and vertical scrolling is turned
                // off. Otherwise the Connect IxroZoWGS panel is used.
                case TreeNodeIdentifier.IxrozoSetupPage1WGS:
                    // The OEM flag is read when the page is built, so a change of OEM mode shows
                    // only after the node is chosen again. The two branches pass different page
                    // enums: the unqualified IxrozoWGSPage in the OEM branch and the fully
                    // qualified Connect.DeviceValueEnums.IxrozoWGSPage in the other.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        WGSAll _wgs = new WGSAll(m_VirtualDevice, IxrozoWGSPage.WGSPage1, companySettings);
                        _wgs.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_wgs);
                        m_UIDeviceValuesContainers.Add(_wgs);
                    }
                    else
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.IxroZoWGS _wgs = new Dorderex.InstrumentLink.UIComponents.Connect.IxroZoWGS(m_VirtualDevice,
                            Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.IxrozoWGSPage.WGSPage1, companySettings);
                        _wgs.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_wgs);
                        m_UIDeviceValuesContainers.Add(_wgs);
                    }
                    break;
                case TreeNodeIdentifier.IxrozoSetupPage2WGS:
                    // Page 2 repeats the page 1 choice and differs only in the WGSPage2 value
                    // passed to either panel type.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        WGSAll _wgs = new WGSAll(m_VirtualDevice, IxrozoWGSPage.WGSPage2, companySettings);
                        _wgs.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_wgs);
                        m_UIDeviceValuesContainers.Add(_wgs);
                    }
                    else
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.IxroZoWGS _wgs = new Dorderex.InstrumentLink.UIComponents.Connect.IxroZoWGS(m_VirtualDevice,
                            Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.IxrozoWGSPage.WGSPage2, companySettings);
                        _wgs.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_wgs);
                        m_UIDeviceValuesContainers.Add(_wgs);
                    }
                    break;
                case TreeNodeIdentifier.IxrozoSetupMCC:
                    // The MCC page follows the same OEM split. The OEM MCCAll panel also receives
                    // IxrozoMCCList, while the Connect IxroZoMCC panel takes only the device and
                    // companySettings. Scrolling is disabled only in the OEM branch.
                    if (CompanyNameOEM.OEMIxrozoModeIsActive)
                    {
                        m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        MCCAll _mcc = new MCCAll(m_VirtualDevice, companySettings, IxrozoMCCList);
                        _mcc.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_mcc);
                        m_UIDeviceValuesContainers.Add(_mcc);
                    }
                    else
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.IxroZoMCC _mcc = new Dorderex.InstrumentLink.UIComponents.Connect.IxroZoMCC(m_VirtualDevice, companySettings);
                        _mcc.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_mcc);
                        m_UIDeviceValuesContainers.Add(_mcc);
                    }
                    break;
                case TreeNodeIdentifier.IxrozoSetupWGD_WGH:

                    {
                        // The WGD_WGH, MRC and ALN_ALR pages have no OEM split. They always use
                        // the Connect Ixrozo panels with companySettings, and scrolling stays at
                        // Auto.
                        Dorderex.InstrumentLink.UIComponents.Connect.IxroZoWGDWGH _wgdwgh = new Dorderex.InstrumentLink.UIComponents.Connect.IxroZoWGDWGH(m_VirtualDevice, companySettings);
                        _wgdwgh.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_wgdwgh);
                        m_UIDeviceValuesContainers.Add(_wgdwgh);
                    }
                    break;
                case TreeNodeIdentifier.IxrozoSetupMRC:

                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.IxroZoMRC _mrc = new Dorderex.InstrumentLink.UIComponents.Connect.IxroZoMRC(m_VirtualDevice, companySettings);
                        _mrc.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_mrc);
                        m_UIDeviceValuesContainers.Add(_mrc);
                    }

                    break;
                case TreeNodeIdentifier.IxrozoSetupALN_ALR:
                    {
                        Dorderex.InstrumentLink.UIComponents.Connect.IxroZoALNALR _aln = new Dorderex.InstrumentLink.UIComponents.Connect.IxroZoALNALR(m_VirtualDevice, companySettings);
                        _aln.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_aln);
                        m_UIDeviceValuesContainers.Add(_aln);
                    }
                    break;
                case TreeNodeIdentifier.IxrozoLanguages:


                    // The IxrozoLanguages node adds nothing. After the clear above, the holder
                    // stays empty and the default case's under-construction piece is not shown
                    // either.
                    break;
                case TreeNodeIdentifier.IxrozoLanguagesSelection:
                    {
                        // Besides the usual value event, the language type panel raises
                        // NotifyLanguageChanged, handled by AqViewLanguages_NotifyLanguageChanged,
                        // and LangLink, handled by LanguageListLink. Both handlers are attached
                        // before the panel is shown.
                        IxrozoLanguagesType _aqLanguageType = new IxrozoLanguagesType(m_VirtualDevice, companySettings);
                        _aqLanguageType.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        _aqLanguageType.NotifyLanguageChanged += AqViewLanguages_NotifyLanguageChanged;
                        _aqLanguageType.LangLink += LanguageListLink;
                        m_MainComponentsHolder.Children.Add(_aqLanguageType);
                        m_UIDeviceValuesContainers.Add(_aqLanguageType);
                    }
                    break;
                case TreeNodeIdentifier.IxrozoLanguagesList:
                    {
                        m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        // The full language list is requested with LanguageListAll. Outer
                        // scrolling is disabled for this page, and the reset to Auto at the top of
                        // the method re-enables it on the next page.
                        LanguageList _aqLanguageList = new LanguageList(m_VirtualDevice, companySettings,
                            DeviceValueEnumsAqT.AllLanguageList.LanguageListAll);
                        _aqLanguageList.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_aqLanguageList);
                        m_UIDeviceValuesContainers.Add(_aqLanguageList);
                    }

                    break;
                case TreeNodeIdentifier.IxrozoLanguagesExcel:
                    {
                        m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        // The file name comes from CurrentSavedContentItem when one is set; when
                        // it is null, the panel receives an empty name. The download/upload panel
                        // uses the LanguageListExcel list kind and is wired to LanguageListLink
                        // and to AqViewLanguagesExc_ReloadLanguageChanged.
                        string CurrentSelectedFileName = "";
                        if (CurrentSavedContentItem != null)
                        {
                            CurrentSelectedFileName = CurrentSavedContentItem.FileName;
                        }
                        LanguageDownloadUpload _aqLanguageDownLoad = new LanguageDownloadUpload(m_VirtualDevice, companySettings,
                            DeviceValueEnumsAqT.AllLanguageList.LanguageListExcel, CurrentSelectedFileName);
                        _aqLanguageDownLoad.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        _aqLanguageDownLoad.LangLink += LanguageListLink;
                        _aqLanguageDownLoad.ReloadLanguageChanged += AqViewLanguagesExc_ReloadLanguageChanged;
                        m_MainComponentsHolder.Children.Add(_aqLanguageDownLoad);
                        m_UIDeviceValuesContainers.Add(_aqLanguageDownLoad);
                    }
                    break;
                case TreeNodeIdentifier.IxrozoTemplates:
                    {
                        m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        // The templates page gets the attached file name the same way as the Excel
                        // language page, falling back to an empty name when
                        // CurrentSavedContentItem is null. It uses the LanguageListTemplates list
                        // kind, and LanguageListLink is wired.
                        string strFileAttached = "";
                        if (CurrentSavedContentItem != null)
                        {
                            strFileAttached = CurrentSavedContentItem.FileName;
                        }

                        IxrozoTemplatesCreation _aqTemplate = new IxrozoTemplatesCreation(m_VirtualDevice, companySettings,
                            DeviceValueEnumsAqT.AllLanguageList.LanguageListTemplates, strFileAttached);
                        _aqTemplate.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        _aqTemplate.LangLink += LanguageListLink;
                        m_MainComponentsHolder.Children.Add(_aqTemplate);
                        m_UIDeviceValuesContainers.Add(_aqTemplate);
                    }

                    break;
                case TreeNodeIdentifier.IxrozoSetupRemoteControl:
                    {
                        // The remote control page is one panel with companySettings; scrolling
                        // stays at Auto.
                        IxrozoRemoteControl _aqRemote = new IxrozoRemoteControl(m_VirtualDevice, companySettings);
                        _aqRemote.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_aqRemote);
                        m_UIDeviceValuesContainers.Add(_aqRemote);
                    }

                    break;
                case TreeNodeIdentifier.IxrozoSetupParameter:
                    {
                        m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        // The parameter page disables outer vertical scrolling, like the other
                        // full-page Ixrozo panels.
                        ParameterAll _parameterAll = new ParameterAll(m_VirtualDevice, companySettings);
                        _parameterAll.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_parameterAll);
                        m_UIDeviceValuesContainers.Add(_parameterAll);
                    }

                    break;

                case TreeNodeIdentifier.IxrozoAlarmcode:
                    {
                        // The alarm code page is one panel with companySettings and has no OEM
                        // split.
                        IxrozoAlarmCode _aqAlarmCode = new IxrozoAlarmCode(m_VirtualDevice, companySettings);
                        _aqAlarmCode.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_aqAlarmCode);
                        m_UIDeviceValuesContainers.Add(_aqAlarmCode);
                    }
                    break;
                case TreeNodeIdentifier.nConnectSetup:
                    {
                        m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        // CustomizedSetupReg is built with scrolling disabled and is subscribed
                        // and registered like the other configuration panels.
                        CustomizedSetupReg _customSetUpReg = new CustomizedSetupReg(m_VirtualDevice, companySettings);
                        _customSetUpReg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_customSetUpReg);
                        m_UIDeviceValuesContainers.Add(_customSetUpReg);
                    }

                    break;
                case TreeNodeIdentifier.ComliHiModbusSetup:
                    {
                        m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        // ComliModbusSetUp is only added to the holder. It has no
                        // DeviceValuesChanged subscription and no entry in
                        // m_UIDeviceValuesContainers, and scrolling is disabled for it.
                        ComliModbusSetUp _comliSetup = new ComliModbusSetUp(m_VirtualDevice, companySettings);
                        m_MainComponentsHolder.Children.Add(_comliSetup);
                    }

                    break;
                case TreeNodeIdentifier.WiFi:
                    {
                        // The WiFi setup page is one panel built from the virtual device alone.
                        WIFISetup _wifiSetup = new WIFISetup(m_VirtualDevice);
                        _wifiSetup.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_wifiSetup);
                        m_UIDeviceValuesContainers.Add(_wifiSetup);
                    }
                    break;
                case TreeNodeIdentifier.DocAttachements:
                    string CurrentSelectedFileName_Doc = "";
                    // The attachments browser is created only when CurrentSavedContentItem is set;
                    // when it is null, the case adds nothing and the holder stays empty. The
                    // browser receives just the file name, not the virtual device, and is neither
                    // subscribed nor registered.
                    if (CurrentSavedContentItem != null)
                    {
                        CurrentSelectedFileName_Doc = CurrentSavedContentItem.FileName;

                        FileBrowserExplorer _fileBrowserExplorer = new FileBrowserExplorer(CurrentSelectedFileName_Doc);

                        m_MainComponentsHolder.Children.Add(_fileBrowserExplorer);

                    }
                    break;
                case TreeNodeIdentifier.IOReports:
                    // The IO reports page is an AllReports panel with the virtual device,
                    // subscribed and registered like any configuration panel.
                    AllReports _ioReports = new AllReports(m_VirtualDevice);
                    _ioReports.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_ioReports);
                    m_UIDeviceValuesContainers.Add(_ioReports);

                    break;
                case TreeNodeIdentifier.IOData:
                    // IOSignalsData is the combined IO data page. The IOData cases that follow
                    // each build the same IOData type and differ only in the IOtypes value passed.
                    IOSignalsData _ioSignalsData = new IOSignalsData(m_VirtualDevice);
                    _ioSignalsData.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_ioSignalsData);
                    m_UIDeviceValuesContainers.Add(_ioSignalsData);
                    break;
                case TreeNodeIdentifier.DOData:
                    IOData _DOData = new IOData(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Digital_Output_Acronym);
                    _DOData.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_DOData);
                    m_UIDeviceValuesContainers.Add(_DOData);
                    break;
                case TreeNodeIdentifier.DIData:
                    IOData _DIData = new IOData(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Digital_Input_Acronym);
                    _DIData.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_DIData);
                    m_UIDeviceValuesContainers.Add(_DIData);
                    break;
                case TreeNodeIdentifier.AIData:
                    IOData _AIData = new IOData(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Analog_Input_Acronym);
                    _AIData.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_AIData);
                    m_UIDeviceValuesContainers.Add(_AIData);
                    break;
                case TreeNodeIdentifier.AOData:
                    IOData _AOData = new IOData(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Analog_Output_Acronym);
                    _AOData.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_AOData);
                    m_UIDeviceValuesContainers.Add(_AOData);
                    break;
                case TreeNodeIdentifier.VAIData:
                    IOData _VAIData = new IOData(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Virtual_Analog_Input_Acronym);
                    _VAIData.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_VAIData);
                    m_UIDeviceValuesContainers.Add(_VAIData);
                    break;
                case TreeNodeIdentifier.IFData:
                    IOData _IFData = new IOData(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Internal_Flag_Acronym);
                    _IFData.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_IFData);
                    m_UIDeviceValuesContainers.Add(_IFData);
                    break;
                case TreeNodeIdentifier.AllIOData:
                    // AllIOData passes IOtypes.IO_All to the IOData type rather than using
                    // IOSignalsData.
                    IOData _AIOData = new IOData(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.IO_All);
                    _AIOData.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_AIOData);
                    m_UIDeviceValuesContainers.Add(_AIOData);
                    break;
                case TreeNodeIdentifier.IORegister:
                    // AllRegisters heads the register pages. The cases after it build IORegister
                    // with one IOtypes value each, mirroring the IOData cases above.
                    AllRegisters _ioReg = new AllRegisters(m_VirtualDevice);
                    _ioReg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_ioReg);
                    m_UIDeviceValuesContainers.Add(_ioReg);

                    break;
                case TreeNodeIdentifier.DIReg:
                    IORegister _DIReg = new IORegister(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Digital_Input_Acronym);
                    _DIReg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_DIReg);
                    m_UIDeviceValuesContainers.Add(_DIReg);
                    break;
                case TreeNodeIdentifier.DOReg:
                    IORegister _DOReg = new IORegister(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Digital_Output_Acronym);
                    _DOReg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_DOReg);
                    m_UIDeviceValuesContainers.Add(_DOReg);
                    break;
                case TreeNodeIdentifier.AIReg:
                    IORegister _AIReg = new IORegister(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Analog_Input_Acronym);
                    _AIReg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_AIReg);
                    m_UIDeviceValuesContainers.Add(_AIReg);
                    break;
                case TreeNodeIdentifier.AOReg:
                    IORegister _AOReg = new IORegister(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Analog_Output_Acronym);
                    _AOReg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_AOReg);
                    m_UIDeviceValuesContainers.Add(_AOReg);
                    break;
                case TreeNodeIdentifier.VAIReg:
                    IORegister _VAIReg = new IORegister(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Virtual_Analog_Input_Acronym);
                    _VAIReg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_VAIReg);
                    m_UIDeviceValuesContainers.Add(_VAIReg);
                    break;
                case TreeNodeIdentifier.IFReg:
                    IORegister _IFReg = new IORegister(m_VirtualDevice, Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation
                        .IO_Reports.CommonReports.IOtypes.Internal_Flag_Acronym);
                    _IFReg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_IFReg);
                    m_UIDeviceValuesContainers.Add(_IFReg);
                    break;
                case TreeNodeIdentifier.PC1Reg:
                    bool _isReg = true;
                    // PCRegisterAndCW serves four pages. The register pages pass pump number 1
                    // with the flag true, and the control word pages pass the tree value as the
                    // pump number with the flag false. Choosing the control word page of pump 3
                    // under pump control 1, for example, yields PCRegisterAndCW(device,
                    // PumpControl1, 3, false).
                    PCRegisterAndCW _PC1Reg = new PCRegisterAndCW(m_VirtualDevice, PumpControlNumber.PumpControl1, 1, _isReg);
                    _PC1Reg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_PC1Reg);
                    m_UIDeviceValuesContainers.Add(_PC1Reg);
                    break;
                case TreeNodeIdentifier.PC1cwPump:
                   bool _isCW=false;
                    PCRegisterAndCW _PC1CWPump = new PCRegisterAndCW(m_VirtualDevice,
                        PumpControlNumber.PumpControl1, treeNodeInfo.Value, _isCW);
                    _PC1CWPump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_PC1CWPump);
                    m_UIDeviceValuesContainers.Add(_PC1CWPump);
                    break;
                case TreeNodeIdentifier.PC2Reg:
                    bool _isReg2 = true;
                    // Pump control 2's register page mirrors pump control 1's, with the fixed
                    // number 1 and the flag true; only the control number differs.
                    PCRegisterAndCW _PC2Reg = new PCRegisterAndCW(m_VirtualDevice, PumpControlNumber.PumpControl2, 1, _isReg2);
                    _PC2Reg.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_PC2Reg);
                    m_UIDeviceValuesContainers.Add(_PC2Reg);
                    break;
                case TreeNodeIdentifier.PC2cwPump:
                    bool _isCW2 = false;
                    // Pump control 2's control word page takes its pump number from the tree value
                    // and passes false, like the pump control 1 version.
                    PCRegisterAndCW _PC2CWPump = new PCRegisterAndCW(m_VirtualDevice,
                        PumpControlNumber.PumpControl2, treeNodeInfo.Value, _isCW2);
                    _PC2CWPump.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                    m_MainComponentsHolder.Children.Add(_PC2CWPump);
                    m_UIDeviceValuesContainers.Add(_PC2CWPump);
                    break;
                case TreeNodeIdentifier.LanguagesConnectLink:
                    // The Connect Link languages page needs no device. ConnectLinkLanguagesExIm is
                    // created without arguments and is neither subscribed nor registered.
                    ConnectLinkLanguagesExIm _ssLanguage = new ConnectLinkLanguagesExIm();
                    m_MainComponentsHolder.Children.Add(_ssLanguage);

                    break;
                case TreeNodeIdentifier.LabelConfiguration:
                    {
                        // The label configuration page is one panel with companySettings,
                        // subscribed and registered.
                        LabelConfiguration _labelConfig = new LabelConfiguration(m_VirtualDevice, companySettings);
                        _labelConfig.DeviceValuesChanged += SendUIValuesToVirtualDevice;
                        m_MainComponentsHolder.Children.Add(_labelConfig);
                        m_UIDeviceValuesContainers.Add(_labelConfig);
                    }
                    break;
                case TreeNodeIdentifier.StateMachineAllFunction:
                    {
                        // State machine pages do not use DeviceValuesChanged. They raise
                        // SendThisStatemachine, handled by StateMachineActionToPerform, and are
                        // not added to m_UIDeviceValuesContainers.
                        StateMachinesAllActions _stateMachineAll= new StateMachinesAllActions(m_VirtualDevice);
                        _stateMachineAll.SendThisStatemachine += StateMachineActionToPerform;
                        m_MainComponentsHolder.Children.Add(_stateMachineAll);
                    }
                    break;
                case TreeNodeIdentifier.StateMachineFunction:
                    {
                        // The tree value is narrowed to ushort for the state machine number;
                        // values from 0 to 65535 pass unchanged. Scrolling is disabled only for
                        // this single-machine page, while the list page above keeps Auto.
                        StatemachineItem _stateMachine = new StatemachineItem(m_VirtualDevice, (ushort)treeNodeInfo.Value);
                        _stateMachine.SendThisStatemachine += StateMachineActionToPerform;
                        m_MainComponentsHolder.Children.Add(_stateMachine);
                         m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                    }
                    break;
                case TreeNodeIdentifier.LiveDataPC1:

                    // Live pages share one sequence: build the panel, subscribe
                    // SendLiveConnectedDevice, register it, hand the virtual device its live
                    // element list and its read-once element list, and only then call
                    // StartBGWorker. The worker therefore starts after both lists are in place.
                    // Here the sequence runs only when the plan is neither "844003Rev1" nor
                    // "844003Rev2"; on those plans the page stays empty and the worker stays
                    // stopped.
                    if (productID.RegisterPlan != "844003Rev1" && productID.RegisterPlan != "844003Rev2")
                    {
                        PumpControlUI _liveData = new PumpControlUI(m_VirtualDevice, PumpControlNumber.PumpControl1, companySettings);
                        _liveData.DeviceValuesChanged += SendLiveConnectedDevice;
                        m_MainComponentsHolder.Children.Add(_liveData);
                        m_UIDeviceValuesContainers.Add(_liveData);

                        m_VirtualDevice.LiveElements(_liveData.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveData.GetElementsOnce());
                        StartBGWorker();
                    }



                    break;
                case TreeNodeIdentifier.LiveDataIOPC1:
                    // The IO live view of pump control 1 has the same plan gate. Its
                    // GetElementsOnce takes the pump control number, unlike the parameterless
                    // PumpControlUI version.
                    if (productID.RegisterPlan != "844003Rev1" && productID.RegisterPlan != "844003Rev2")
                    {
                        IOPumpControlUI _IOLiveDataUI = new IOPumpControlUI(m_VirtualDevice, PumpControlNumber.PumpControl1, companySettings);
                        _IOLiveDataUI.DeviceValuesChanged += SendLiveConnectedDevice;
                        m_MainComponentsHolder.Children.Add(_IOLiveDataUI);
                        m_UIDeviceValuesContainers.Add(_IOLiveDataUI);

                        m_VirtualDevice.LiveElements(_IOLiveDataUI.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_IOLiveDataUI.GetElementsOnce(PumpControlNumber.PumpControl1));
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveDataPC2:
                    {
                        // Live data for pump control 2 has no plan check, so it is built on every
                        // plan, including "844003Rev1" and "844003Rev2".
                        PumpControlUI _liveData = new PumpControlUI(m_VirtualDevice, PumpControlNumber.PumpControl2, companySettings);
                        _liveData.DeviceValuesChanged += SendLiveConnectedDevice;
                        m_MainComponentsHolder.Children.Add(_liveData);
                        m_UIDeviceValuesContainers.Add(_liveData);

                        m_VirtualDevice.LiveElements(_liveData.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveData.GetElementsOnce());
                        StartBGWorker();

                    }

                    break;
                case TreeNodeIdentifier.LiveDataIOPC2:
                    {
                        // The IO live view of pump control 2 likewise runs on every plan, passing
                        // PumpControl2 to both the constructor and GetElementsOnce.
                        IOPumpControlUI _IOLiveDataUI = new IOPumpControlUI(m_VirtualDevice, PumpControlNumber.PumpControl2, companySettings);
                        _IOLiveDataUI.DeviceValuesChanged += SendLiveConnectedDevice;
                        m_MainComponentsHolder.Children.Add(_IOLiveDataUI);
                        m_UIDeviceValuesContainers.Add(_IOLiveDataUI);

                        m_VirtualDevice.LiveElements(_IOLiveDataUI.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_IOLiveDataUI.GetElementsOnce(PumpControlNumber.PumpControl2));
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveDataEOPump:
                    // The energy optimizing live page reuses PumpControlUI with
                    // PumpControlEnergyOptimizing and has the same Rev1/Rev2 gate as pump control
                    // 1.
                    if (productID.RegisterPlan != "844003Rev1" && productID.RegisterPlan != "844003Rev2")
                    {
                        PumpControlUI _liveData = new PumpControlUI(m_VirtualDevice, PumpControlNumber.PumpControlEnergyOptimizing,
                            companySettings);
                        _liveData.DeviceValuesChanged += SendLiveConnectedDevice;
                        m_MainComponentsHolder.Children.Add(_liveData);
                        m_UIDeviceValuesContainers.Add(_liveData);

                        m_VirtualDevice.LiveElements(_liveData.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveData.GetElementsOnce());
                        StartBGWorker();
                    }
                    break;
                case TreeNodeIdentifier.LiveDataEOIOPump:
                    {
                        // Its IO variant has no plan gate and passes PumpControlEnergyOptimizing
                        // to both the constructor and GetElementsOnce.
                        IOPumpControlUI _IOLiveDataUI =
                            new IOPumpControlUI(m_VirtualDevice, PumpControlNumber.PumpControlEnergyOptimizing, companySettings);
                        _IOLiveDataUI.DeviceValuesChanged += SendLiveConnectedDevice;
                        m_MainComponentsHolder.Children.Add(_IOLiveDataUI);
                        m_UIDeviceValuesContainers.Add(_IOLiveDataUI);

                        m_VirtualDevice.LiveElements(_IOLiveDataUI.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_IOLiveDataUI.GetElementsOnce(PumpControlNumber.PumpControlEnergyOptimizing));
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveDataSmartrun:
                    {
                        // The Smartrun live page has no plan check and follows the full live
                        // sequence with SendLiveConnectedDevice.
                        SmartRunControlUI _stateMachineUI = new SmartRunControlUI(m_VirtualDevice, companySettings);
                        _stateMachineUI.DeviceValuesChanged += SendLiveConnectedDevice;
                        m_MainComponentsHolder.Children.Add(_stateMachineUI);
                        m_UIDeviceValuesContainers.Add(_stateMachineUI);

                        m_VirtualDevice.LiveElements(_stateMachineUI.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_stateMachineUI.GetElementsOnce());
                        StartBGWorker();
                    }
                    break;
                case TreeNodeIdentifier.LiveInterlock:
                    {
                    // The live interlock panel follows the full live sequence with companySettings
                    // and has no plan check.
                    LiveInterlock _interlock = new LiveInterlock(m_VirtualDevice, companySettings);
                    _interlock.DeviceValuesChanged += SendLiveConnectedDevice;
                    m_MainComponentsHolder.Children.Add(_interlock);
                    m_UIDeviceValuesContainers.Add(_interlock);
                    m_VirtualDevice.LiveElements(_interlock.GetLiveElements());
                    m_VirtualDevice.ElementsOnce(_interlock.GetElementsOnce());
                    StartBGWorker();
                    }
                    break;
                case TreeNodeIdentifier.LiveDataDI:
                    // From here, the live IO pages are gated only on "844003Rev1", so a
                    // "844003Rev2" plan does get them. The Rev1-gated live panels that follow are
                    // registered and fed to the virtual device, but no DeviceValuesChanged handler
                    // is attached to them.
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        Live_DigitalIn _liveDigitalIn = new Live_DigitalIn(m_VirtualDevice);
                        m_MainComponentsHolder.Children.Add(_liveDigitalIn);
                        m_UIDeviceValuesContainers.Add(_liveDigitalIn);

                        m_VirtualDevice.LiveElements(_liveDigitalIn.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveDigitalIn.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveDataDO:
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        Live_DigitalOut _liveDigitalIn = new Live_DigitalOut(m_VirtualDevice);
                        m_MainComponentsHolder.Children.Add(_liveDigitalIn);
                        m_UIDeviceValuesContainers.Add(_liveDigitalIn);

                        m_VirtualDevice.LiveElements(_liveDigitalIn.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveDigitalIn.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveDataAI:
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        // Live_AnalogIn takes companySettings, unlike the digital and analog
                        // output live panels around it.
                        Live_AnalogIn _liveAnalogIn = new Live_AnalogIn(m_VirtualDevice, companySettings);
                        m_MainComponentsHolder.Children.Add(_liveAnalogIn);
                        m_UIDeviceValuesContainers.Add(_liveAnalogIn);

                        m_VirtualDevice.LiveElements(_liveAnalogIn.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveAnalogIn.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveDataAO:
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        Live_AnalogOut _liveAnalogOut = new Live_AnalogOut(m_VirtualDevice);
                        m_MainComponentsHolder.Children.Add(_liveAnalogOut);
                        m_UIDeviceValuesContainers.Add(_liveAnalogOut);

                        m_VirtualDevice.LiveElements(_liveAnalogOut.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveAnalogOut.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveDataOverview:
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        // The overview live page has the same Rev1 gate and no value handler.
                        OnlineDataOverview _liveDataOverview = new OnlineDataOverview(m_VirtualDevice);
                        m_MainComponentsHolder.Children.Add(_liveDataOverview);
                        m_UIDeviceValuesContainers.Add(_liveDataOverview);

                        m_VirtualDevice.LiveElements(_liveDataOverview.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveDataOverview.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveDataIF:
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        // Live_Holder is given LiveType.IF; no other LiveType value is used in
                        // this method.
                        Live_Holder _liveHolderIF = new Live_Holder(m_VirtualDevice, LiveType.IF);
                        m_MainComponentsHolder.Children.Add(_liveHolderIF);
                        m_UIDeviceValuesContainers.Add(_liveHolderIF);

                        m_VirtualDevice.LiveElements(_liveHolderIF.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveHolderIF.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveModbusSlavesOperation:
                    // The Modbus slaves live page has no plan gate and, unlike the gated IO live
                    // pages, subscribes SendLiveConnectedDevice.
                    Live_ModbusSlaves _liveModbusSlaves = new Live_ModbusSlaves(m_VirtualDevice);
                    _liveModbusSlaves.DeviceValuesChanged += SendLiveConnectedDevice;
                    m_MainComponentsHolder.Children.Add(_liveModbusSlaves);
                    m_UIDeviceValuesContainers.Add(_liveModbusSlaves);

                    m_VirtualDevice.LiveElements(_liveModbusSlaves.GetLiveElements());
                    m_VirtualDevice.ElementsOnce(_liveModbusSlaves.GetElementsOnce());
                    StartBGWorker();

                    break;
                case TreeNodeIdentifier.LiveDataVAI:
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        // The virtual analog input live panel is Rev1-gated, takes companySettings
                        // and has no value handler.
                        Live_VirtualAnalogIn _liveVAI = new Live_VirtualAnalogIn(m_VirtualDevice, companySettings);
                        m_MainComponentsHolder.Children.Add(_liveVAI);
                        m_UIDeviceValuesContainers.Add(_liveVAI);

                        m_VirtualDevice.LiveElements(_liveVAI.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_liveVAI.GetElementsOnce());
                        StartBGWorker();

                    }

                    break;
                case TreeNodeIdentifier.AlarmStatus:
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        // The alarm status page can start the worker from two independent blocks.
                        // The alarm list appears on any plan except "844003Rev1". The retention
                        // panel depends only on the connected device type and firmware, so on a
                        // Rev1 plan the page may show just the retention panel.
                        Live_Alarmlist _alarmStatus = new Live_Alarmlist(m_VirtualDevice);
                        m_MainComponentsHolder.Children.Add(_alarmStatus);
                        m_UIDeviceValuesContainers.Add(_alarmStatus);

                        m_VirtualDevice.LiveElements(_alarmStatus.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_alarmStatus.GetElementsOnce());
                        StartBGWorker();
                    }

                    // The test passes for a Connect device whose ConfigFirmwareConn is above
                    // 844011, or equal to 844011 with a revision above 5. Because && binds tighter
                    // than ||, 844011 revision 6 passes, 844011 revision 5 fails and 844012 passes
                    // at any revision. When both blocks run, LiveElements, ElementsOnce and
                    // StartBGWorker are called twice, the second time with the retention panel's
                    // lists.
                    if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect
                        &&
                       (ConfigVersion.ConfigFirmwareConn > 844011 ||
                        ConfigVersion.ConfigFirmwareConn == 844011 && ConfigVersion.ConfigFirmwareRevConn > 5))
                    {
                        Live_AlarmRetention _alarmRetention = new Live_AlarmRetention(m_VirtualDevice, companySettings);
                        _alarmRetention.DeviceValuesChanged += SendLiveConnectedDevice;
                        m_MainComponentsHolder.Children.Add(_alarmRetention);
                        m_UIDeviceValuesContainers.Add(_alarmRetention);

                        m_VirtualDevice.LiveElements(_alarmRetention.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_alarmRetention.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveCommStatus:
                    // The communication status live page is Rev1-gated and has no value handler.
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        OnlineCommStatus _commStatus = new OnlineCommStatus(m_VirtualDevice);
                        m_MainComponentsHolder.Children.Add(_commStatus);
                        m_UIDeviceValuesContainers.Add(_commStatus);

                        m_VirtualDevice.LiveElements(_commStatus.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_commStatus.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveINETScanning:
                    // The INET scanning live page is Rev1-gated and has no value handler.
                    if (productID.RegisterPlan != "844003Rev1")
                    {
                        Live_INETDevices _inetDevices = new Live_INETDevices(m_VirtualDevice);
                        m_MainComponentsHolder.Children.Add(_inetDevices);
                        m_UIDeviceValuesContainers.Add(_inetDevices);

                        m_VirtualDevice.LiveElements(_inetDevices.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_inetDevices.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveINETTransactions:
                    // INET transactions depend on firmware, not on the plan. The page is built
                    // only for a Connect device whose ConfigFirmwareConn is 844014 or higher, with
                    // no revision check; otherwise the holder stays empty and the worker stays
                    // stopped.
                    if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect &&
                        ConfigVersion.ConfigFirmwareConn >= 844014)
                    {
                        Live_INETTransactions _inetTransactions = new Live_INETTransactions(m_VirtualDevice);
                        m_MainComponentsHolder.Children.Add(_inetTransactions);
                        m_UIDeviceValuesContainers.Add(_inetTransactions);

                        m_VirtualDevice.LiveElements(_inetTransactions.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_inetTransactions.GetElementsOnce());
                        StartBGWorker();
                    }

                    break;
                case TreeNodeIdentifier.LiveStatemchineStatus:
                    {
                        // The state machine status live page has no gate and no value handler.
                        Live_Statemachine _statemachineStatus = new Live_Statemachine(m_VirtualDevice);
                        m_MainComponentsHolder.Children.Add(_statemachineStatus);
                        m_UIDeviceValuesContainers.Add(_statemachineStatus);

                        m_VirtualDevice.LiveElements(_statemachineStatus.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_statemachineStatus.GetElementsOnce());
                        StartBGWorker();
                    }
                    break;
                case TreeNodeIdentifier.LiveRegisteReadWriteFunction:
                    {
                        Live_RegisterReadWrite _regReadWrite = new Live_RegisterReadWrite(m_VirtualDevice, companySettings);
                        m_MainComponentsHolder.Children.Add(_regReadWrite);
                        _regReadWrite.DeviceValuesChanged += SendLiveConnectedDevice;
                        // The register read/write page also raises ActionOnlineRegisters, handled
                        // by RegReadWrite_AddOnlineRegisters, alongside SendLiveConnectedDevice.
                        _regReadWrite.ActionOnlineRegisters += RegReadWrite_AddOnlineRegisters;
                        m_UIDeviceValuesContainers.Add(_regReadWrite);

                        m_VirtualDevice.LiveElements(_regReadWrite.GetLiveElements());
                        m_VirtualDevice.ElementsOnce(_regReadWrite.GetElementsOnce());
                        StartBGWorker();
                    }


                    break;
                case TreeNodeIdentifier.LiveViewDataPC1:
                    // This live view hides the navigation tree and the splitter while its panel is
                    // shown. No case in this method makes them visible again.
                    m_NavigationTreeView.Visibility = Visibility.Collapsed;
                    m_Splitter.Visibility = Visibility.Collapsed;
                    LiveViewDataPC1 _liveView = new LiveViewDataPC1(m_VirtualDevice, companySettings);
                    _liveView.DeviceValuesChanged += SendLiveConnectedDevice;
                    m_MainComponentsHolder.Children.Add(_liveView);
                    m_UIDeviceValuesContainers.Add(_liveView);

                    m_VirtualDevice.LiveElements(_liveView.GetLiveElements());
                    m_VirtualDevice.ElementsOnce(_liveView.GetElementsOnce());
                    StartBGWorker();

                    break;
                default:
                    // Any identifier without its own case shows m_UnderConstructionUIPiece. The
                    // same instance is reused each time, which works because the Clear above
                    // removed it from the holder.
                    m_MainComponentsHolder.Children.Add(m_UnderConstructionUIPiece);
                    break;
            }

            // Every page, including an empty one, starts scrolled to the top, wherever the
            // previous page was left.
            m_ScrollViewer.ScrollToHome();
            // The cursor is stopped last, so it stays up until the whole page and any live element
            // lists are in place.
            VisualWait.Stop();
        }
    }
}
