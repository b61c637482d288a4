/*
 * A draggable window that shows and edits one live-register value as hexadecimal text. The text
 * box is bound through a UIDeviceValuesContainerHelper set to the hexadecimal numeral system.
 * Incoming values go to the helper first; then the register's value is stored as LastValue at this
 * window's position in the shared live-register table. Edits reported by the helper are re-raised
 * as DeviceValuesChanged, with the window as the sender.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Dorderex.InstrumentLink.Common.OnlineHandling;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite
{
    /// <summary>
    /// Interaction logic for Live_RegisterReadWriteItemHex.xaml
    /// </summary>
    public partial class Live_RegisterReadWriteItemHex : Window, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private int m_pos;
        private DeviceValueId m_regId;

        public Live_RegisterReadWriteItemHex(IDeviceValueSupplier deviceValueSupplier, int pos, DeviceValueId regId, DeviceValueVirtualDataType dt)
        {
            InitializeComponent();

            m_pos = pos;
            m_regId = regId;
            // The title shows the one-based position, so pos 3 is shown as 4.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Hexadecimal_Value") + " " + CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + (pos + 1);

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Binds the text box to regId with the register's data type, so the helper formats and
            // parses its text in hexadecimal.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RegValue, regId, dt, NumeralSystem.NS_hexadecimal);
        }


        #region IUIDeviceValuesContainer Members

        public event System.EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            try
            {
                // Errors from a missing key or an out-of-range position are swallowed, so the text
                // box update just made still stands.
                RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].LastValue = values[m_regId];
            }
            catch
            {
            }
        }

        #endregion

        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }
    }
}
