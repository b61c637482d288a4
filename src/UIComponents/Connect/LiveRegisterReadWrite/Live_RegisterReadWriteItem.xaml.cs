/*
 * Shows one live row of a register read/write panel, chosen by slot index. It reads the register
 * setup for that slot from the shared RegisterAddressOnlineProperties.LiveRegisterOff array and
 * decides whether the register is restricted. A valid, unrestricted register gets its value text
 * box bound to a device value id through UIDeviceValuesContainerHelper; any other register has the
 * value box hidden. Value changes from the helper and from the bit and hex dialogs are raised
 * again as this control's DeviceValuesChanged. ProcessUpdatedValues passes incoming values to the
 * helper and stores the slot's latest value back into the shared array as LastValue.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.OnlineHandling;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.Restrictions;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Resources;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.UIComponents;

namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite
{
    /// <summary>
    /// Interaction logic for Live_RegisterReadWriteItem.xaml
    /// </summary>
    public partial class Live_RegisterReadWriteItem : UserControl, IUIDeviceValuesContainer
    {
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Does the text box binding and formatting for this row; its DeviceValuesChanged is
        /// forwarded with this control as sender.
        /// </summary>
        UIDeviceValuesContainerHelper m_ContainerHelper;
        int m_pos = 0;

        CompanyNameOEM m_companySettings = null;

        /// <summary>
        /// Set only when the register is valid and unrestricted; otherwise it keeps its default
        /// enum value, which is also what the bit and hex dialogs receive.
        /// </summary>
        DeviceValueVirtualDataType m_dt;
        DeviceValueId m_id;

        IDeviceValueSupplier m_DeviceValueSupplier = null;

        public Live_RegisterReadWriteItem(IDeviceValueSupplier deviceValueSupplier, int pos, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            m_companySettings = companySettings;
            m_pos = pos;
            m_DeviceValueSupplier = deviceValueSupplier;

            // The slot entry is used without a null check, so pos must index an existing, non-null
            // entry.
            FreeRegType freeReg = RegisterAddressOnlineProperties.LiveRegisterOff[pos];
            // Default type shown in the combo box when the register is invalid or restricted and
            // no type is taken from it.
            NetDataTypeOnline netDataTypeOnline = NetDataTypeOnline.NetDataType_UInt_U16;

            //HardCoded name binding
            m_RegAddressPos.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + (pos + 1);

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            ushort value = 0;
            // StartReg goes through a ushort parse, so only addresses from 0 to 65535 are checked
            // against the restricted list; for example a StartReg of -1 fails the parse and
            // IsRestrictedReg keeps whatever it already held.
            if (ushort.TryParse(freeReg.StartReg.ToString(), out value))
            {
                // A register counts as restricted only when it is on the restricted list, the OEM
                // company is that one specific value, and the user lacks AllPermissions; any one
                // of these failing leaves it unrestricted.
                freeReg.IsRestrictedReg = RestrictedRegistersIds.ListRestrictedRegisters().Contains(value) && (CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex
                                                                                                               && !(companySettings.OEMUserRights == Common.Permission.UserRights.AllPermissions));
            }

            if (freeReg.IsValidReg && !freeReg.IsRestrictedReg)
            {
                m_dt = freeReg.RegDataType;
                // The id is built from the 1-based slot number, so pos 0 gives "RegisterAddress1";
                // that name must exist in DeviceValueId or the parse fails.
                m_id = EnumHelper.Parse<DeviceValueId>(string.Format("RegisterAddress{0}", pos + 1));
                netDataTypeOnline = OnlineDataFormatHandling.GetOnlineFromVirtualDataType(m_dt);

                m_RegAddressTextBox.Text = freeReg.StartReg.ToString();
                m_RegName.Content = freeReg.RegDataName;

                // Only this branch registers the value box with the helper, so only valid,
                // unrestricted rows display and write live values.
                m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RegValueTextBox, m_id, m_dt);
            }
            else
            {
                m_RegName.Content = freeReg.RegDataName;
                // An invalid register shows an empty address, while a restricted one still shows
                // its address; in both cases the value box is swapped for the empty placeholder.
                if (freeReg.IsRestrictedReg == false)
                {
                    m_RegAddressTextBox.Text = "";
                }
                else
                {
                    m_RegAddressTextBox.Text = freeReg.StartReg.ToString();
                }

                m_RegValueTextBox.Visibility = Visibility.Hidden;
                m_RegValueTextBoxNotValid.Visibility = Visibility.Visible;
                m_RegValueTextBoxNotValid.Text = "";
            }

            // The numeral system buttons appear only for these four data types.
            if (m_dt == DeviceValueVirtualDataType.UInt16 || m_dt == DeviceValueVirtualDataType.UInt32 || m_dt == DeviceValueVirtualDataType.F32 || m_dt == DeviceValueVirtualDataType.SInt16)
            {
                m_NumeralSystemStack.Visibility = Visibility.Visible;
            } 

            // Items must be filled in before the preselection, because Preselecteditem matches
            // against the items already in the box.
            PopulatedComboBox(m_TypeComboBox, typeof(NetDataTypeOnline));
            Preselecteditem(m_TypeComboBox, netDataTypeOnline);
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            try
            {
                // Uses the same slot-to-id naming as the constructor. If the id does not parse or
                // the dictionary lacks that key, the exception is swallowed and LastValue keeps
                // its earlier value.
                DeviceValueId valueId = EnumHelper.Parse<DeviceValueId>(string.Format("RegisterAddress{0}", m_pos + 1));
                RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].LastValue = values[valueId];
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Initializes values in cmb with image and text so it can be added to a box that have the enum values. 
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="enumType">Is the enum that should be represented in cmb</param>
        private void PopulatedComboBox(ComboBox cmb, Type enumType)
        {
            EnumValueWithRawValue[] settings = EnumHelper.GetAllValues(enumType);
            cmb.Items.Clear();

            foreach (EnumValueWithRawValue s in settings)
            {
                ComboBoxItem newItem = new ComboBoxItem();

                newItem.Content = EnumResolver.GetUIText(s.EnumValue);
                // The raw enum value is stored as a ushort in Tag, so the selection can be turned
                // back into the enum later.
                newItem.Tag = (ushort)s.RawValue;

                cmb.Items.Add(newItem);
            }
        }

        /// <summary>
        /// Method to select an item in a ComboBox.
        /// If the preSelectedValue is null the first item is always selected.
        /// </summary>
        /// <param name="cmb">The combobox to modify</param>
        /// <param name="preSelectedValue">The items we want to select</param>
        private void Preselecteditem(ComboBox cmb, object preSelectedValue)
        {
            try
            {
                ComboBoxItem toBeSelected = null;

                if (preSelectedValue != null)
                {
                    // Items are matched by their UI text, not by enum value, and the first item
                    // with equal text wins; when nothing matches, or the value is null, index 0 is
                    // selected.
                    string textToMatch = EnumResolver.GetUIText(preSelectedValue).ToString();

                    foreach (var o in cmb.Items)
                    {
                        var cboxItem = (ComboBoxItem)o;

                        if (textToMatch == cboxItem.Content.ToString())
                        {
                            toBeSelected = cboxItem;
                            break;
                        }
                    }
                }

                if (toBeSelected == null)
                {
                    cmb.SelectedIndex = 0;
                }
                else
                {
                    cmb.SelectedItem = toBeSelected;
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, so the combo box may be left with no selection.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWriteItem and func. Preselecteditem()", e.Message);
            }
        }

        private void m_BinaryBtn_Click(object sender, RoutedEventArgs e)
        {
            // The bit dialog gets the same supplier, slot, id and type as this row, and its value
            // changes are raised again from this control; ShowDialog blocks until the dialog
            // closes.
            Live_RegisterReadWriteAllBits liveRegisterReadWriteAllBits = new Live_RegisterReadWriteAllBits(m_DeviceValueSupplier, m_pos, m_id, m_dt);
            liveRegisterReadWriteAllBits.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);

            liveRegisterReadWriteAllBits.Topmost = true;
            liveRegisterReadWriteAllBits.BringIntoView();
            liveRegisterReadWriteAllBits.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            liveRegisterReadWriteAllBits.ShowDialog();
        }

        private void m_HexBtn_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the bit dialog, but the value is edited in hexadecimal.
            Live_RegisterReadWriteItemHex liveRegisterReadWriteItemHex = new Live_RegisterReadWriteItemHex(m_DeviceValueSupplier, m_pos, m_id, m_dt);
            liveRegisterReadWriteItemHex.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);

            liveRegisterReadWriteItemHex.Topmost = true;
            liveRegisterReadWriteItemHex.BringIntoView();
            liveRegisterReadWriteItemHex.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            liveRegisterReadWriteItemHex.ShowDialog();
        }
    }
}
