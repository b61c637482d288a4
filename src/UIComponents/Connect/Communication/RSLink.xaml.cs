/*
 * Lets the user edit the RS232/RS485 link settings (interface type, parity, flow control and baud
 * rate), each combo box bound to a device value through a UIDeviceValuesContainerHelper. The
 * constructor uses ConfigVersion to decide whether the external-modem interface is offered, and
 * opens a nested ModemString panel when the device already uses it. The interface combo's
 * selection handler shows or hides that panel, and every switch to external modem rebuilds it.
 * Changes from the helper and from the panel are re-raised as this control's DeviceValuesChanged.
 * ProcessUpdatedValues passes incoming values to the helper and then to each child of the modem
 * group box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueStructures;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.Connect.Communication
{
    /// <summary>
    /// Interaction logic for RSLink.xaml
    /// </summary>
    public partial class RSLink : UserControl, IUICompanyLanguages, IUIDeviceValuesContainer
    {
        /// <summary>
        /// Binds the four combo boxes to their device values and forwards their edits; it is
        /// created in the constructor, before ProcessUpdatedValues can use it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Current interface type read from the device, but only when the config flag is set; it
        /// decides whether the modem panel opens at construction.
        /// </summary>
        private ushort m_InterfaceType;
        private EnumValueWithRawValue m_InterfaceModemEXT;
        /// <summary>
        /// Interface values the combo must exclude; assigned only in the branch where the config
        /// flag is off, so it stays null otherwise.
        /// </summary>
        private EnumValueWithRawValue[] m_notAllowedValues;
        /// <summary>
        /// Passed with m_notAllowedValues when registering the interface combo; it becomes false
        /// only when ConfigVersion.Is844011Rev06EnableParams is set.
        /// </summary>
        private bool m_CompatibilityRequired11 = true;

        #region Construction

        public RSLink(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                this.LocalLanguageResource_Initialized();
            }

            // A failure here is logged and not rethrown, so construction goes on and the helper
            // and combos are still registered with whatever fields were set.
            try
            {
                m_DeviceValueSupplier = deviceValueSupplier;

                if (ConfigVersion.Is844011Rev06EnableParams)
                {   // 06:Modem Ext.
                    m_CompatibilityRequired11 = false;
                    // The cast unboxes, so the supplier must return a boxed ushort here; any other
                    // type throws and lands in the catch below.
                    m_InterfaceType = (ushort)deviceValueSupplier.GetCurrentValue(DeviceValueId.RSLinkInterfaceType);
                }
                else
                {   // 06:Modem Ext.
                    // Holds the external-modem entry in both enum and raw integer form, as the
                    // single value listed in m_notAllowedValues.
                    m_InterfaceModemEXT = new EnumValueWithRawValue();
                    m_InterfaceModemEXT.EnumValue = DeviceValueEnums.InterfaceType.Modem_External;
                    m_InterfaceModemEXT.RawValue = (int)DeviceValueEnums.InterfaceType.Modem_External;
                    m_notAllowedValues = new EnumValueWithRawValue[] { m_InterfaceModemEXT };
                    m_CompatibilityRequired11 = true;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in RSLink and func. RSLink()", ex.Message);
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's changes with this control as sender, so the parent sees a
            // single source.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) =>
                this.DeviceValuesChanged(this, ea);
            m_ContainerHelper.RegisterUIEnumComboBoxComponent(
                    m_RSLinkInterfaceType,
                    DeviceValueId.RSLinkInterfaceType,
                    DeviceValueVirtualDataType.UInt16, typeof(InterfaceType),
                    m_CompatibilityRequired11,
                    m_notAllowedValues
                    );

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_RSLinkParity, DeviceValueId.RSLinkParity,
                DeviceValueVirtualDataType.UInt16, typeof(Parity));

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_RSLinkFlowControl, DeviceValueId.RSLinkFlowControl,
                DeviceValueVirtualDataType.UInt16, typeof(FlowControl));

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_BaudRate2, DeviceValueId.BaudRate,
                DeviceValueVirtualDataType.UInt16, typeof(BaudRate));

            #region ModemExt Activation

            // The panel opens at start only when the config allows external modem and the device's
            // current type is that value; otherwise it waits for a selection change.
            if (m_CompatibilityRequired11 == false &&
                m_InterfaceType == (ushort)DeviceValueEnums.InterfaceType.Modem_External)
            {   //06 - Modem External
                this.ShowModemStrings();
            }
            #endregion ModemExt Activation
        }
        #endregion Construction

        private void m_RSLinkInterfaceType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The Tag must hold a boxed ushort for this cast to succeed; the comparison chooses
            // between rebuilding the modem panel and hiding it.
            if ((ushort)((ComboBoxItem)m_RSLinkInterfaceType.SelectedItem).Tag == (ushort)DeviceValueEnums.InterfaceType.Modem_External)
            {
                this.ShowModemStrings();
            }
            else
            {
                // Hiding keeps the existing ModemString child, so ProcessUpdatedValues still feeds
                // it values while it is not visible.
                m_ModemStringsGBx.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        private void ShowModemStrings()
        {
            m_ModemStringsGBx.Visibility = System.Windows.Visibility.Visible;
            // Clearing first keeps at most one ModemString in the box, so repeated selections
            // neither stack panels nor duplicate forwarded events.
            m_ModemStringsGBx.Children.RemoveRange(0, m_ModemStringsGBx.Children.Count);
            ModemString modemStrings = new ModemString(m_DeviceValueSupplier);
            modemStrings.DeviceValuesChanged += (sender, ea) =>
                    this.DeviceValuesChanged(this, ea);
            m_ModemStringsGBx.Children.Add(modemStrings);
        }

        #region IUIDeviceValuesContainer

        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check, even before a
        /// parent subscribes.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged =
                (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            #region ModemExt Activation

            // Each child is cast to IUIDeviceValuesContainer, and ShowModemStrings adds only
            // ModemString instances; when the box is empty the loop does nothing.
            foreach (IUIDeviceValuesContainer modemStrings in m_ModemStringsGBx.Children)
            {
                modemStrings.ProcessUpdatedValues(values);
            }

            #endregion ModemExt Activation
        }
        #endregion IUIDeviceValuesContainer

        #region Local Language Resource

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                this.m_RSLink.Header = CompanyNameOEM.OEMLanguageString("Global_Communication_RS232_RS485_Setup");


                this.m_Interfacelb.Content = CompanyNameOEM.OEMLanguageString("Global_Interface");
                this.m_Paritylb.Content = CompanyNameOEM.OEMLanguageString("Global_Parity");
                this.m_Flow_Controllb.Content = CompanyNameOEM.OEMLanguageString("Global_Flow_Control");
                this.m_Baud_Ratelb2.Content = CompanyNameOEM.OEMLanguageString("Global_BaudRate");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in RSLink and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion Local Language Resource

        #region Hyperlink

        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string Param = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(Param);
        }
        /// <summary>
        /// Works like Help_Click but also passes a fixed reference string to MyHelp.GetHelp
        /// together with the Tag.
        /// </summary>
        private void Help_Click1(object sender, System.Windows.RoutedEventArgs e)
        {
            string Param = ((Hyperlink)sender).Tag.ToString();
            string RefNumber = "1311210824";
            MyHelp.GetHelp(Param, RefNumber);
        }
        #endregion Hyperlink
    }
}
