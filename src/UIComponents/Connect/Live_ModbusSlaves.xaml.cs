/*
 * Shows live values for every Modbus slave by creating one Live_ModbusSlavesItem per slave,
 * numbered from 1 up to the ModbusSlaveAmount value read from the supplier. Each item's change
 * event is re-raised by this panel, and incoming values are passed to every item. The id arrays
 * each item returns are kept in creation order, so GetLiveElements and GetElementsOnce can return
 * them as flat arrays.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_ModbusSlaves.xaml
    /// logic holder for ModbusSlaves
    /// </summary>
    public partial class Live_ModbusSlaves : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region | PRIVATE VARIABLES |
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// Holds one array per item, in item order, filled only in the constructor.
        /// </summary>
        List<DeviceValueId[]> LiveElements = new List<DeviceValueId[]>();
        List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();
        #endregion | PRIVATE VARIABLES |

        public Live_ModbusSlaves(IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Unboxing to UInt16 throws unless the supplier returns a boxed UInt16. A count of 0
            // builds no items, and the count is read again on each loop check.
            if ((UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.ModbusSlaveAmount) > 0)
            {
                for (int i = 1; i <= (UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.ModbusSlaveAmount); i++)
                {
                    // Items are numbered from 1, and the same number goes to GetLiveElements and
                    // GetElementsOnce so each list matches its item.
                    Live_ModbusSlavesItem live_ModbusSlavesItem = new Live_ModbusSlavesItem(deviceValueSupplier, i);
                    live_ModbusSlavesItem.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    m_LiveDataListItemsHolder1.Children.Add(live_ModbusSlavesItem);
                    LiveElements.Add(live_ModbusSlavesItem.GetLiveElements(i));
                    ElementsOnce.Add(live_ModbusSlavesItem.GetElementsOnce(i));
                }
            }
        }

        #region |INTERFACES |
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The foreach casts each child to IUIDeviceValuesContainer, so only such items may sit
            // in the holder; each receives the whole dictionary.
            foreach (IUIDeviceValuesContainer iUI in m_LiveDataListItemsHolder1.Children)
            {
                iUI.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// Flattens the per-item arrays into one, keeping item order and any repeats; with no
        /// slaves the result is empty.
        /// </summary>
        public DeviceValueId[] GetLiveElements()
        {
            List<DeviceValueId> list = new List<DeviceValueId>();
            foreach (DeviceValueId[] items in LiveElements)
            {
                foreach (DeviceValueId item in items)
                {
                    list.Add(item);
                }
            }
            return list.ToArray();
        }

        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> list = new List<DeviceValueId>();
            foreach (DeviceValueId[] items in ElementsOnce)
            {
                foreach (DeviceValueId item in items)
                {
                    list.Add(item);
                }
            }
            return list.ToArray();
        }

        public void LocalLanguageResource_Initialized()
        {
            // If a lookup throws, the error is logged and the headings not yet set keep their old
            // content.
            try
            {
                m_ModbusID.Content = CompanyNameOEM.OEMLanguageString("Global_Modbus_ID");
                m_RegAddress.Content = CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation");
                m_PVValue.Content = CompanyNameOEM.OEMLanguageString("Global_Value");
                m_DataForm.Content = CompanyNameOEM.OEMLanguageString("Global_Data_Format");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_AnalogIn and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked Hyperlink's Tag names the help topic; a sender that is not a Hyperlink,
            // or a null Tag, throws.
            string item = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(item);
        }
    }
}
