/*
 * A WPF panel that shows a device's interlock state and lets the user send interlock or release
 * commands. The constructor casts the supplier to a virtual device and localizes the labels. It
 * then registers status labels and two command buttons with a container helper, which receives
 * polled values through ProcessUpdatedValues and re-raises its change events as this control's.
 * Which pump-control status rows appear depends on the connected device type and on whether the
 * device is a smart run. The set and clear handlers bypass the helper: they merge the checked
 * digital-output boxes into one 16-bit value and write it straight to register 45 on the virtual
 * device.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using WF = System.Windows.Forms;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect.OnlineData
{
    public partial class LiveInterlock : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Value sent by the interlock button and ORed into the set handler's write; the
        /// digital-output bits from GetDOSelected use 0x1 to 0x8, so this value does not overlap
        /// them.
        /// </summary>
        private const ushort interlockAllPC = 16;
        /// <summary>
        /// Value sent by the release button; ORing it leaves the digital-output bits unchanged, so
        /// a clear write holds only the checked boxes.
        /// </summary>
        private const ushort releaseAllPumps = 0;

        /// <summary>
        /// Initialized with an empty delegate so it can be raised without a null check even when
        /// nobody subscribes.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Created once in the constructor, it binds the controls to device values, and
        /// ProcessUpdatedValues feeds it each update.
        /// </summary>
        UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Kept for the direct register writes in the set and clear handlers.
        /// </summary>
        Devices.VirtualDevice m_VirtualDevice;

        public LiveInterlock(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            // Dorderex builds keep the XAML text, while other OEM companies get their captions
            // replaced from their language resources.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // The supplier must be a VirtualDevice; any other implementation makes this cast throw
            // and the control is never built.
            m_VirtualDevice = (Devices.VirtualDevice)deviceValueSupplier;

            // Set for every company, these labels are composed from localized parts with the
            // pump-control number placed between them.
            m_PC1Interlocklb.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") + " 1 " + CompanyNameOEM.OEMLanguageString("Global_Interlock");
            m_PC2Interlocklb.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") + " 2 " + CompanyNameOEM.OEMLanguageString("Global_Interlock");
            m_PC3Interlocklb.Content = CompanyNameOEM.OEMLanguageString("Global_Energy_Optimizing") + " " + CompanyNameOEM.OEMLanguageString("Global_Interlock");

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's changes with this control as sender, so listeners see the
            // panel rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Shows bit 8 of the control-signals value as active or inactive.
            m_ContainerHelper.RegisterUILiveDataLabelOneBitEnum(m_InterlockStatus,
                                                                DeviceValueId.ControlSignals,
                                                                8,
                                                                typeof(ActiveInactive));

            // Pump control 1 reads bit 1 of the interlock output; pump control 2 and the
            // energy-optimizing row use bits 2 and 3 below.
            m_ContainerHelper.RegisterUILiveDataLabelOneBitEnum(m_PC1Interlock,
                                                                DeviceValueId.InterlockOutput,
                                                                1,
                                                                typeof(ActiveInactive));

            // Only Connect devices get the second and third status rows; for other device types
            // both are hidden and never registered.
            if (ConfigVersion.DeviceTypeConnected == DeviceType.Connect)
            {
                m_ContainerHelper.RegisterUILiveDataLabelOneBitEnum(m_PC2Interlock,
                                                                DeviceValueId.InterlockOutput,
                                                                2,
                                                                typeof(ActiveInactive));

                // smartt run don't support energy optimizing block interlock.
                if (!GetCurrentValues.CurrentValues.IsSmartRun(deviceValueSupplier))
                {
                    m_ContainerHelper.RegisterUILiveDataLabelOneBitEnum(m_PC3Interlock,
                                                                DeviceValueId.InterlockOutput,
                                                                3,
                                                                typeof(ActiveInactive));
                }
                else
                {
                    // Hidden instead of registered, so this row receives no value updates.
                    m_pc3Status.Visibility = Visibility.Collapsed;
                }

            }
            else
            {
                m_pc3Status.Visibility = m_pc2Status.Visibility = Visibility.Collapsed;
            }

            // Both buttons write to the interlock output as a 16-bit value: 16 for interlock and 0
            // for release.
            m_ContainerHelper.RegisterUILiveButton(m_ButtonInterlock,
                                                   DeviceValueId.InterlockOutput,
                                                   DeviceValueVirtualDataType.UInt16,
                                                   interlockAllPC);

            m_ContainerHelper.RegisterUILiveButton(m_ButtonRelease,
                                               DeviceValueId.InterlockOutput,
                                               DeviceValueVirtualDataType.UInt16,
                                               releaseAllPumps);
        }

        /// <summary>
        /// Forwards polled values to the helper, which updates the registered labels and buttons.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Values to poll continuously: the interlock output drives the pump-control rows and the
        /// control signals drive the overall status.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> _el = new List<DeviceValueId>();

            _el.Add(DeviceValueId.InterlockOutput);

            _el.Add(DeviceValueId.ControlSignals);

            return _el.ToArray();
        }

        /// <summary>
        /// Values to read a single time; any exception while building the list is logged, and the
        /// entries added so far are still returned.
        /// </summary>
        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> _el = new List<DeviceValueId>();

            try
            {
                _el.Add(DeviceValueId.InterlockOutput);

                _el.Add(DeviceValueId.InterlockOutput);

                _el.Add(DeviceValueId.InterlockOutput);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Live_AlarmRetention in GetElementsOnce()! ", ex.Message);
            }

            return _el.ToArray();
        }

        // language
        public void LocalLanguageResource_Initialized()
        {
            // A failed caption lookup is logged, and the captions after it in this block keep
            // their XAML text.
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Interlock_Output");

                // status
                m_InterlockStatusGrp.Header = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                m_InterlockStatuslb.Content = CompanyNameOEM.OEMLanguageString("Global_Interlock_Status");

                m_InterlockControl.Header = CompanyNameOEM.OEMLanguageString("Global_Interlock_Control");
                m_ButtonInterlock.Content = CompanyNameOEM.OEMLanguageString("Global_Interlock");
                m_ButtonInterlock.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Interlock_PumpControl_Tooltip");

                m_ButtonRelease.Content = CompanyNameOEM.OEMLanguageString("Global_Release");
                m_ButtonRelease.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Release_PumpControl_Tooltip");

                m_InterlockDOControlGrp.Header = CompanyNameOEM.OEMLanguageString("Global_Interlock_Control_DO");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_AlarmRetention and func. LocalLanguageResource_Initialized()", ex.Message);
            }

        }//LocalLanguageResource

        #region Events

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag holds the help topic key; a sender that is not a Hyperlink, or a
            // null Tag, throws here.
            string tagAddress = ((System.Windows.Documents.Hyperlink)(sender)).Tag.ToString();
            HelpFile.MyHelp.GetHelp(tagAddress);
        }

        /// <summary>
        /// Writes the checked digital outputs plus the interlock value; for example with D1 and D3
        /// checked, GetDOSelected gives 0x1 | 0x4 = 5 and the write is 5 | 16 = 21.
        /// </summary>
        private void m_ButtonSet_Click(object sender, RoutedEventArgs e)
        {
            ushort valueToWrite = 0;
            // The OR promotes to int, so the result is turned back into a ushort through its text;
            // valueToWrite stays 0 if that conversion fails.
            ushort buttonState = interlockAllPC;

            // Write Values
            if (UInt16.TryParse((GetDOSelected() | buttonState).ToString(), out valueToWrite))
            {
            }

            //Write via address
            m_VirtualDevice.WriteOneRegister(45, valueToWrite, DeviceValueDataType.UInt16);
        }

        /// <summary>
        /// Same write as the set handler but with the release value, so with D1 and D3 checked the
        /// register receives 5 | 0 = 5.
        /// </summary>
        private void m_ButtonClear_Click(object sender, RoutedEventArgs e)
        {
            ushort valueToWrite = 0;
            ushort buttonState = releaseAllPumps;

            // Write Values
            if (UInt16.TryParse((GetDOSelected() | buttonState).ToString(), out valueToWrite))
            {
            }

            //Write via address
            m_VirtualDevice.WriteOneRegister(45, valueToWrite, DeviceValueDataType.UInt16);
        }

        /// <summary>
        /// Builds a bit mask from the four digital-output boxes, D1 to D4 mapping to 0x1, 0x2, 0x4
        /// and 0x8, so the result ranges from 0 with none checked to 15 with all checked.
        /// </summary>
        private ushort GetDOSelected()
        {
            ushort tmp1 = 0,
                        tmp2 = 0,
                        tmp4 = 0,
                        tmp8 = 0;
            ushort retVal = 0;

            // IsChecked is a nullable bool, so an indeterminate box counts the same as an
            // unchecked one.
            if (m_D1CheckBoxState.IsChecked == true)
            {
                tmp1 = 0x1; // D1 enable
            }

            if (m_D2CheckBoxState.IsChecked == true)
            {
                tmp2 = 0x2; // D2 enable
            }

            if (m_D3CheckBoxState.IsChecked == true)
            {
                tmp4 = 0x4; // D3 enable
            }

            if (m_D4CheckBoxState.IsChecked == true)
            {
                tmp8 = 0x8; // D4 enable
            }

            // ORing ushorts yields an int, which is converted back to ushort below; its value
            // never exceeds 15.
            int valToConvToUint = tmp1 | tmp2 | tmp4 | tmp8;

            if (UInt16.TryParse(valToConvToUint.ToString(), out retVal))
            { }

            return retVal;
        }
        #endregion
    }//class LiveInterlock
}//namespace
