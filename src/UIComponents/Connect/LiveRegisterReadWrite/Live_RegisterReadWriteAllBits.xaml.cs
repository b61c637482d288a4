/*
 * A draggable window that shows one live-register value as individual bits, with one
 * BitRepresentation child per bit in four panels of eight. Bits 0–15 are created for UInt16,
 * SInt16, UInt32 and F32, and bits 16–31 only for UInt32 and F32. Any other type shows no bits.
 * Change events from the helper and from every bit child are re-raised through this window's
 * DeviceValuesChanged. ProcessUpdatedValues hands incoming values to the helper, records the
 * register's value in the shared live-register table, then passes the values on to each bit child.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Dorderex.InstrumentLink.Common.OnlineHandling;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite
{
    /// <summary>
    /// Interaction logic for Live_RegisterReadWriteAllBits.xaml
    /// </summary>
    public partial class Live_RegisterReadWriteAllBits : Window, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Zero-based index of the register in RegisterAddressOnlineProperties.LiveRegisterOff. It
        /// is shown to the user as pos + 1.
        /// </summary>
        private int m_pos;
        private DeviceValueId m_regId;

        public Live_RegisterReadWriteAllBits(IDeviceValueSupplier deviceValueSupplier, int pos, DeviceValueId regId, DeviceValueVirtualDataType dt)
        {
            InitializeComponent();

            m_pos = pos;
            m_regId = regId;
            // Builds the title from two language strings and the one-based position. For example,
            // pos 0 is shown as position 1.
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Binary_Value") + " " + CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + (pos + 1);

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Empties the four panels so they hold only the bit controls added below.
            // ProcessUpdatedValues casts each child to IUIDeviceValuesContainer, so nothing else
            // may sit in them.
            clearAllStacks();

            // Example: a UInt16 register gets 16 bit controls, numbered 0 to 15, from this block.
            if ((dt == DeviceValueVirtualDataType.UInt16) || (dt == DeviceValueVirtualDataType.SInt16) || (dt == DeviceValueVirtualDataType.UInt32) || (dt == DeviceValueVirtualDataType.F32))
            {
                for (int i = 0; i < 8; i++)
                {
                    BitRepresentation bitRep = new BitRepresentation(deviceValueSupplier, m_pos, m_regId, dt, i);
                    bitRep.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
                    m_bit0_7.Children.Add(bitRep);
                }

                for (int i = 8; i < 16; i++)
                {
                    BitRepresentation bitRep = new BitRepresentation(deviceValueSupplier, m_pos, m_regId, dt, i);
                    bitRep.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
                    m_bit8_15.Children.Add(bitRep);
                }
            }

            // Overlaps the previous condition, so UInt32 and F32 registers get all 32 bit controls
            // across the four panels.
            if ((dt == DeviceValueVirtualDataType.UInt32) || (dt == DeviceValueVirtualDataType.F32))
            {
                for (int i = 16; i < 24; i++)
                {
                    BitRepresentation bitRep = new BitRepresentation(deviceValueSupplier, m_pos, m_regId, dt, i);
                    bitRep.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
                    m_bit16_23.Children.Add(bitRep);
                }

                for (int i = 24; i < 32; i++)
                {
                    BitRepresentation bitRep = new BitRepresentation(deviceValueSupplier, m_pos, m_regId, dt, i);
                    bitRep.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
                    m_bit24_31.Children.Add(bitRep);
                }
            }

        }

        #region IUIDeviceValuesContainer Members

        public event System.EventHandler<Dorderex.InstrumentLink.Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            try
            {
                // A missing key in values, or a position outside the table, throws. The empty
                // catch swallows it so the bit children below are still updated.
                RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].LastValue = values[m_regId];
            }
            catch
            {
            }

            IUIDeviceValuesContainer cont;
            // Every child in all four panels receives the full dictionary and picks out its own
            // register value.
            foreach (var item in m_bit0_7.Children)
            {
                cont = (IUIDeviceValuesContainer)item;
                cont.ProcessUpdatedValues(values);
            }

            foreach (var item in m_bit8_15.Children)
            {
                cont = (IUIDeviceValuesContainer)item;
                cont.ProcessUpdatedValues(values);
            }

            foreach (var item in m_bit16_23.Children)
            {
                cont = (IUIDeviceValuesContainer)item;
                cont.ProcessUpdatedValues(values);
            }

            foreach (var item in m_bit24_31.Children)
            {
                cont = (IUIDeviceValuesContainer)item;
                cont.ProcessUpdatedValues(values);
            }
        }

        #endregion

        private void clearAllStacks()
        {
            m_bit0_7.Children.Clear();
            m_bit8_15.Children.Clear();
            m_bit16_23.Children.Clear();
            m_bit24_31.Children.Clear();
        }

        /// <summary>
        /// Lets the user move the window by holding the left mouse button anywhere on it.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        private void m_Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
