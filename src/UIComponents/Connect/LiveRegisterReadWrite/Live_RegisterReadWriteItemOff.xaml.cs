/*
 * Lets the user set up one register slot while offline: a register address and a data type, both
 * written into the shared RegisterAddressOnlineProperties.LiveRegisterOff array. The constructor
 * starts from a fresh FreeRegType with StartReg -1, UInt16, invalid and an empty name. It copies
 * the slot's stored values into that object and shows the slot's last value. Typing only colours
 * the address box. The address is committed when the box loses focus, and the type when a combo
 * box item is selected. Each commit stores m_RegData into the slot.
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
using System.Windows.Media;

using Dorderex.InstrumentLink.UIComponents;

namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite
{
    /// <summary>
    /// Interaction logic for Live_RegisterReadWriteItemOff.xaml
    /// </summary>
    public partial class Live_RegisterReadWriteItemOff : UserControl, IUIDeviceValuesContainer
    {
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        UIDeviceValuesContainerHelper m_ContainerHelper;
        int m_pos = 0;

        /// <summary>
        /// The working copy of the slot's setup that the edit handlers change and then store back
        /// into the shared slot.
        /// </summary>
        FreeRegType m_RegData;

        CompanyNameOEM m_companySettings = null;

        public Live_RegisterReadWriteItemOff(int pos, IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            m_companySettings = companySettings;

            // The defaults stay in place when the slot is out of range or empty: StartReg -1,
            // UInt16, not valid and an empty name.
            m_RegData = new FreeRegType(-1, DeviceValueVirtualDataType.UInt16, false, "");

            m_pos = pos;
            m_RegAddressPos.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + (pos + 1);

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            try
            {
                // The combo box is filled before any slot data is read, so Preselecteditem below
                // has items to match against.
                PopulatedComboBox(m_TypeComboBox, typeof(NetDataTypeOnline));

                // This guard keeps the indexing in range; when it or the null check fails, the
                // defaults remain and no type is preselected by this code.
                if ((m_pos >= 0) && (m_pos <= RegisterAddressOnlineProperties.ReadWritenumberOfRegister))
                {
                    if (RegisterAddressOnlineProperties.LiveRegisterOff[m_pos] != null)
                    {
                        m_RegData.StartReg = RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].StartReg;
                        m_RegData.RegDataType = RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].RegDataType;
                        m_RegData.IsValidReg = RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].IsValidReg;
                        m_RegData.RegDataName = RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].RegDataName;

                        // Shows the value last stored for this slot, for example by the live row's
                        // ProcessUpdatedValues, or nothing if none was stored.
                        if (RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].LastValue != null)
                        {
                            m_RegValueTextBox.Text = RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].LastValue.ToString();
                        }
                        else
                        {
                            m_RegValueTextBox.Text = "";
                        }

                        ushort value = 0;

                        // A stored StartReg outside 0 to 65535, such as the default -1, fails the
                        // parse and leaves the address box empty.
                        if (ushort.TryParse(RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].StartReg.ToString(), out value))
                        {
                            m_RegAddressTextBox.Text = m_RegData.StartReg.ToString();
                            // Uses the same restriction rule as the live row: on the restricted
                            // list, one specific OEM company, and the user lacks AllPermissions.
                            m_RegData.IsRestrictedReg = RestrictedRegistersIds.ListRestrictedRegisters().Contains(value) && (CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex
                                                                                                                            && !(companySettings.OEMUserRights == Common.Permission.UserRights.AllPermissions));

                            if (m_RegData.IsRestrictedReg)
                            {
                                // A restricted register keeps its address visible, but its last
                                // value is blanked.
                                m_RegValueTextBox.Text = "";
                            }
                        }
                        else
                        {
                            m_RegAddressTextBox.Text = "";
                        }

                        m_RegName.Content = m_RegData.RegDataName;

                        // The slot's stored data type is turned into its online enum so the
                        // matching combo box item can be selected.
                        NetDataTypeOnline netDataTypeOnline = OnlineDataFormatHandling.GetOnlineFromVirtualDataType(m_RegData.RegDataType);

                        Preselecteditem(m_TypeComboBox, netDataTypeOnline);
                    }
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWriteItemOff and func. Live_RegisterReadWriteItemOff()", e.Message);

                // On any error, the failure is logged and the address box is emptied.
                m_RegAddressTextBox.Text = "";
            }
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Colours the address as it is typed and commits nothing. For example, "70000" or "abc"
        /// fails the ushort parse and turns the box red with a range tooltip. A valid entry turns
        /// it white but leaves any tooltip until focus is lost.
        /// </summary>
        private void m_RegAddressTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_RegAddressTextBox.Text != null)
            {
                ushort value = 0;

                if (ushort.TryParse(m_RegAddressTextBox.Text, out value) == true)
                {
                    m_RegAddressTextBox.Background = Brushes.White;
                }
                else
                {
                    m_RegAddressTextBox.Background = Brushes.IndianRed;
                    m_RegAddressTextBox.ToolTip = Strings.Global_Range + " [0-65535]";
                }
            }
        }

        /// <summary>
        /// Commits the address when focus leaves the box, after first resetting the colour and
        /// tooltip set while typing.
        /// </summary>
        private void m_RegAddressTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                m_RegAddressTextBox.Background = Brushes.White;
                m_RegAddressTextBox.ToolTip = null;

                if (m_RegAddressTextBox.Text != null)
                {
                    ushort value = 0;

                    if (ushort.TryParse(m_RegAddressTextBox.Text, out value) == true)
                    {
                        ushort oldValues = 0;

                        // The name is cleared only when the new address differs from a stored
                        // address that parses, for example 100 changed to 200. A stored -1 fails
                        // the parse, so the name is kept.
                        if (ushort.TryParse(m_RegData.StartReg.ToString(), out oldValues))
                        {
                            if (value != oldValues)
                            {
                                m_RegData.RegDataName = "";
                            }
                        }

                        // Converts the parsed ushort to the int StartReg, so a committed address
                        // always lies in 0 to 65535 and the slot is marked valid.
                        m_RegData.StartReg = int.Parse(value.ToString());
                        m_RegData.IsValidReg = true;

                        RegisterAddressOnlineProperties.LiveRegisterOff[m_pos] = m_RegData;
                    }
                    else
                    {
                        // Invalid text is discarded, and the slot's previous address is put back
                        // only if it is above zero; a stored 0 or -1 leaves the box empty.
                        m_RegAddressTextBox.Text = "";

                        if (RegisterAddressOnlineProperties.LiveRegisterOff[m_pos] != null)
                        {
                            if (RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].StartReg > 0)
                            { 
                                m_RegAddressTextBox.Text = RegisterAddressOnlineProperties.LiveRegisterOff[m_pos].StartReg.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception m)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWriteItemOff and func. m_RegAddressTextBox_LostFocus()", m.Message);

                m_RegAddressTextBox.Text = "";
            }
        }

        private void m_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_TypeComboBox.SelectedItem != null)
            {
                // The selected item's Tag holds the ushort raw value set in PopulatedComboBox. It
                // is cast back to NetDataTypeOnline and converted to the virtual data type.
                m_RegData.RegDataType = OnlineDataFormatHandling.GetVirtualFromOnlineDataType
                                                                ((NetDataTypeOnline)(ushort)((ComboBoxItem)m_TypeComboBox.SelectedItem).Tag);

                // The type change is stored into the slot even when no valid address has been
                // entered yet.
                RegisterAddressOnlineProperties.LiveRegisterOff[m_pos] = m_RegData;
            }
        }

        /// <summary>
        /// Initializes values in cmb with image and text so it can be added to a box that have the enum values. 
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="enumType">Is the enum that should be represented in cmb</param>
        private void PopulatedComboBox(ComboBox cmb, Type enumType)
        {
            try
            {
                EnumValueWithRawValue[] settings = EnumHelper.GetAllValues(enumType);
                cmb.Items.Clear();

                foreach (EnumValueWithRawValue s in settings)
                {
                    ComboBoxItem newItem = new ComboBoxItem();

                    newItem.Content = EnumResolver.GetUIText(s.EnumValue);
                    // The raw value is kept as a ushort so m_Type_SelectionChanged can unbox it
                    // with a ushort cast.
                    newItem.Tag = (ushort)s.RawValue;

                    cmb.Items.Add(newItem);
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWriteItemOff and func. PopulatedComboBox()", e.Message);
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
                    // Items are matched by UI text; when nothing matches, or the value is null,
                    // index 0 is selected.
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
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_RegisterReadWriteItemOff and func. Preselecteditem()", e.Message);
            }
        }
    }
}
