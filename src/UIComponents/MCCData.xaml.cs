/*
 * Edits one packed 32-bit device value through three controls: a register text box, a position
 * text box and a data-format combo box. The host assigns AttachedDeviceValueId and
 * DeviceValueSupplier once each and calls UpdateWithValue to split the current value into the
 * controls with IxrozoMCCFormat. While typing, text changes only recolor invalid input. On lost
 * focus or combo selection, the edited field is merged into the supplier's current value and
 * raised through DeviceValueChanged. A positive group number switches to the group layout, and
 * UpdatePermissions enables or disables editing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Resources;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaction logic for MCCData.xaml
    /// </summary>
    public partial class MCCData : UserControl, IUIDeviceValuePresenter
    {
        /// <summary>
        /// Null until the host attaches an id; every handler checks it, so events raised before
        /// attachment write nothing.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private int m_GroupNumber;

        /// <summary>
        /// notAllowedValues removes entries from the combo box. GroupNumber above 0 shows the group
        /// holder and hides MCCHolder, while 0 or less keeps the default layout.
        /// </summary>
        public MCCData(Type mccType, EnumValueWithRawValue[] notAllowedValues, int GroupNumber)
        {
            InitializeComponent();

            PopulatedComboBox(m_DataFormatComboBox, mccType, notAllowedValues);
            m_GroupNumber = GroupNumber;

            if (m_GroupNumber > 0)
            {
                MCCGroupHolder.Visibility = Visibility.Visible;
                MCCHolder.Visibility = Visibility.Collapsed;

                m_GroupLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Group") + " " + GroupNumber;
            }

            // Handlers are attached after the combo box is filled, so selection changes during
            // filling raise no write.
            m_RegisterTextBox.TextChanged += new TextChangedEventHandler(RegTextChangedEventHandler);
            m_RegisterTextBox.LostFocus += new RoutedEventHandler(RegisterTextBox_LostFocus);

            m_PositionTextBox.TextChanged += new TextChangedEventHandler(TextChangedEventHandler);
            m_PositionTextBox.LostFocus += new RoutedEventHandler(PositionTextBox_LostFocus);

            m_DataFormatComboBox.SelectionChanged += new SelectionChangedEventHandler(ComboBox_SelectionChanged);
        }

        /// <summary>
        /// Commits the register field by merging it into the current device value. The error look
        /// is reset first because invalid text is replaced below.
        /// </summary>
        private void RegisterTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            m_RegisterTextBox.Background = Brushes.White;
            m_RegisterTextBox.ToolTip = null;

            if (m_AttachedDeviceValueId != null)
            {
                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = m_AttachedDeviceValueId.Value;

                if (m_RegisterTextBox.Text != null)
                {
                    ushort ucTempUInt;
                    //high 16bit
                    ushort registLow;
                    string str16 = "0";
                    // The current 32-bit value is re-read so the other fields survive the merge;
                    // uint.Parse throws if its text is not an unsigned integer.
                    var ui32RegTempValue=uint.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString());
                    str16 = ReadRegisterPos.HigWordUInt32(ui32RegTempValue) + "";
                    
                    if (!ushort.TryParse(str16, out registLow))
                    {
                        registLow = 0;
                    }

                    if (ushort.TryParse(m_RegisterTextBox.Text, out ucTempUInt))
                    {
                        // The typed value fills the low 16 bits and the HigWordUInt32 result the
                        // high 16. For example, a high word of 5 and text "300" give 300 | (5 <<
                        // 16) = 327980.
                        args.NewValue = ucTempUInt | ((uint)registLow << 16);
                    }
                    else
                    {
                        // Empty, non-numeric or over-65535 text is replaced by the low 16 bits of
                        // the current value, and NewValue stays unset, so no event is raised.
                        m_RegisterTextBox.Text = (uint.Parse(ui32RegTempValue.ToString())&0xffff).ToString();
                    }

                    if (args.NewValue != null)
                    {
                        DeviceValueChanged(this, args);
                    }
                }
            }
        }

        /// <summary>
        /// Only recolors while typing; writing waits for lost focus. The 0-65535 range matches
        /// ushort.
        /// </summary>
        private void RegTextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            if (m_AttachedDeviceValueId != null)
            {
                if (m_RegisterTextBox.Text != null)
                {
                    //根据文本框情况判断是否可读文本框提示内容
                    ushort ucTempUInt;

                    if (ushort.TryParse(m_RegisterTextBox.Text, out ucTempUInt))
                    {
                        m_RegisterTextBox.Background = Brushes.White;
                        m_RegisterTextBox.ToolTip = null;
                    }
                    else
                    {
                        m_RegisterTextBox.Background = Brushes.IndianRed;
                        m_RegisterTextBox.ToolTip = Strings.Global_Range + " [0-65535]";
                    }
                }
            }
        }

        /// <summary>
        /// A selection writes at once. Tag holds the raw ushort from PopulatedComboBox, and
        /// newDataFormatGetAllValue merges it into the current value; the result string is parsed
        /// as uint. Setting SelectedItem in UpdateWithValue also raises this handler.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(m_AttachedDeviceValueId != null && m_DataFormatComboBox.SelectedItem != null)
            {
                //获取下拉框中数据
                ComboBoxItem ConSelectItem = (ComboBoxItem)m_DataFormatComboBox.SelectedItem;
                var ui32RegTempValue = uint.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString());
                uint ui32SetRegTempValue = uint.Parse(IxrozoMCCFormat.newDataFormatGetAllValue(ushort.Parse(ConSelectItem.Tag.ToString()), ui32RegTempValue));

                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = m_AttachedDeviceValueId.Value;
                args.NewValue = ui32SetRegTempValue;
                DeviceValueChanged(this, args);

            }
        }

        /// <summary>
        /// Works like the register commit, but for a byte-sized position. Invalid text is restored
        /// from the current value through Pos, and nothing is raised.
        /// </summary>
        private void PositionTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            m_PositionTextBox.Background = Brushes.White;
            m_PositionTextBox.ToolTip = null;

            if (m_AttachedDeviceValueId != null)
            {
                DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                args.DeviceValueId = m_AttachedDeviceValueId.Value;

                if (m_PositionTextBox != null)
                {
                    byte ucTempUByte;
                    var ui32RegTempValue = uint.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString());

                    if (byte.TryParse(m_PositionTextBox.Text, out ucTempUByte))
                    {
                        args.NewValue = uint.Parse(IxrozoMCCFormat.newPosGetAllValue(ucTempUByte, ui32RegTempValue));
                    }
                    else
                    {
                        m_PositionTextBox.Text = IxrozoMCCFormat.Pos(ui32RegTempValue);
                    }
                }

                if (args.NewValue != null)
                {
                    DeviceValueChanged(this, args);
                }
            }
        }

        /// <summary>
        /// Live validation for the position field, with the 0-255 range of byte.
        /// </summary>
        private void TextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            if (m_AttachedDeviceValueId != null)
            {
                if (m_PositionTextBox != null)
                {
                    //根据文本框情况判断是否可读文本框提示内容
                    byte ucTempUByte;

                    if (byte.TryParse(m_PositionTextBox.Text, out ucTempUByte))
                    {
                        m_PositionTextBox.Background = Brushes.White;
                        m_PositionTextBox.ToolTip = null;
                    }
                    else
                    {
                        m_PositionTextBox.Background = Brushes.IndianRed;
                        m_PositionTextBox.ToolTip = Strings.Global_Range + " [0- 255]";
                    }
                }
            }
        }

        #region IUIDeviceValuePresenter Members

        /// <summary>
        /// Write-only and settable once; a second assignment throws InvalidOperationException.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId { set { if (m_AttachedDeviceValueId == null) { m_AttachedDeviceValueId = value; } else { throw new InvalidOperationException("AttachedUnitTypeDeviceValueId already set!"); } } }
        public IDeviceValueSupplier DeviceValueSupplier { set { if (m_DeviceValueSupplier == null) { m_DeviceValueSupplier = value; } else { throw new InvalidOperationException("DeviceValueSupplier already set!"); } } }

        /// <summary>
        /// Only ReadAndWrite and AllPermissions enable the three editors; any other right disables
        /// them all.
        /// </summary>
        public void UpdatePermissions(UserRights userRightState)
        {
            if (userRightState == UserRights.ReadAndWrite || userRightState == UserRights.AllPermissions)
            {
                m_PositionTextBox.IsEnabled = true;
                m_RegisterTextBox.IsEnabled = true;
                m_DataFormatComboBox.IsEnabled = true;
            }
            else
            {
                m_PositionTextBox.IsEnabled = false;
                m_RegisterTextBox.IsEnabled = false;
                m_DataFormatComboBox.IsEnabled = false;
            }
        }

        /// <summary>
        /// The value is parsed as uint, and its data-format text is compared with each item's
        /// Tag.ToString(), so the match is on the decimal text of the raw value. With no match, the
        /// selection is cleared. Setting the text boxes raises their TextChanged validators.
        /// </summary>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            var ucTempValue = uint.Parse(value.ToString());

            //查找到dataformat源值所在下拉框项
            var ucDataFormatValue = IxrozoMCCFormat.DataFormatValue(ucTempValue);
            ComboBoxItem ConSelectItem=null;
            foreach(ComboBoxItem item in m_DataFormatComboBox.Items)
            { 
                if(ucDataFormatValue==item.Tag.ToString())
                {
                    ConSelectItem = item;
                    break;
                }
            }

            //设置界面提示内容
            if(ConSelectItem==null)
            {
                 m_DataFormatComboBox.SelectedIndex = -1;
            }
            m_PositionTextBox.Text = IxrozoMCCFormat.Pos(value);
            m_RegisterTextBox.Text = IxrozoMCCFormat.RegAddress(ucTempValue);
             m_DataFormatComboBox.SelectedItem = ConSelectItem;
        }

        /// <summary>
        /// Starts with an empty handler, so raising the event with no subscribers cannot throw
        /// NullReferenceException.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = new EventHandler<DeviceValueChangedEventArgs>((param0, param1) => { });

        #endregion

        /// <summary>
        /// Each disallowed entry removes every value whose RawValue equals its RawValue or whose
        /// enum text equals its enum text. An empty array keeps all values.
        /// </summary>
        private void PopulatedComboBox(ComboBox cmb, Type enumType, EnumValueWithRawValue[] m_NotallowedValues)
        {
            EnumValueWithRawValue[] allValues = EnumHelper.GetAllValues(enumType);

            //筛选类型值(MCC表专用，其他调用处未加限制功能不受影响)

            var shownValues = allValues;
            for (int i = 0; i < m_NotallowedValues.Count(); i++)
            {                
                shownValues = shownValues.Where(x => (x.RawValue != m_NotallowedValues[i].RawValue && x.EnumValue.ToString() != m_NotallowedValues[i].EnumValue.ToString())).ToArray();
            }
            allValues = shownValues;

            // Clearing first means a repeated call replaces the items instead of appending to
            // them.
            cmb.Items.Clear();
            foreach (EnumValueWithRawValue enumValue in allValues)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = EnumResolver.GetUIText(enumValue.EnumValue);
                item.Tag = (ushort)enumValue.RawValue;
                cmb.Items.Add(item);
            }
        }
    }
}
