namespace Dorderex.InstrumentLink.UIComponents
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Dorderex.InstrumentLink.Common.Permission;
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.Devices;
    using System.Windows.Media;
    using Dorderex.InstrumentLink.UIComponents.Connect;
    using Dorderex.InstrumentLink.Resources;

    /// <summary>
    /// Interaction logic for DeviceValueTxtBoxCmbox.xaml
    /// </summary>
    public partial class DeviceValueTxtBoxCmbox : UserControl, IUIDeviceValuePresenter
    {
        #region Class Variables

        private Type m_AttachedEnumType;
        /// <summary>
        /// Nullable so every handler can tell whether the control is bound yet. Nothing is sent
        /// until this is set.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        // for PresetDevice
        private AddModbusDictionary mdDictionary;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceValueTxtBoxCmbox"/> class.
        /// </summary>
        public DeviceValueTxtBoxCmbox(Type attachedEnumType)
        {
            /******************
             * This component connects a value and a enum type to a combobox and a textbox.
             * The low 16 bits of the value hold the register (0-65535),
             * the high 16 bits hold the data format selected in the combobox.
             * *********************/
            this.InitializeComponent();
            // Fills the format list before any handler is attached, so adding the items raises no
            // change events.
            this.PopulatedComboBox(m_DataFormatComboBox, attachedEnumType);
            // TextChanged only colours the box to flag bad input. The new value is sent on
            // LostFocus, so partial typing never reaches the device.
            m_RegisterTextBox.TextChanged += new TextChangedEventHandler(this.RegTextChangedEventHandler);
            m_RegisterTextBox.LostFocus += new RoutedEventHandler(this.RegisterTextBox_LostFocus);
            m_DataFormatComboBox.SelectionChanged += new SelectionChangedEventHandler(ComboBox_SelectionChanged);
        }

        /// <summary>
        /// Commits the register when focus leaves. Valid text is packed with the selected format
        /// and sent. Invalid text is replaced by the register part of the current device value and
        /// nothing is sent.
        /// </summary>
        private void RegisterTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Clears any error marking left by TextChanged, because the text is now either
            // committed or restored.
            m_RegisterTextBox.Background = Brushes.White;
            m_RegisterTextBox.ToolTip = null;
            if (m_AttachedDeviceValueId.HasValue == true)
            {
                DeviceValueChangedEventArgs arg = new DeviceValueChangedEventArgs();
                arg.DeviceValueId = m_AttachedDeviceValueId.Value;
                if (m_RegisterTextBox.Text != null)
                {
                    ushort regInt = 0;
                    // Accepts only 0-65535, the range that fits in the low 16 bits of the packed
                    // value.
                    if (ushort.TryParse(m_RegisterTextBox.Text, out regInt))
                    {
                        //save data format to reg
                        ComboBoxItem selectedCombo = (ComboBoxItem)m_DataFormatComboBox.SelectedItem;
                        // The format tag goes in the high 16 bits and the register in the low 16
                        // bits. For example, register 40001 with format tag 2 gives (2 << 16) |
                        // 40001 = 131072 + 40001 = 171073.
                        // With no format selected, the format bits of the current device value are kept.
                        uint formatBits = selectedCombo != null ? ((uint)ushort.Parse(selectedCombo.Tag.ToString()) << 16) : (uint.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString()) & 0xFFFF0000);
                        arg.NewValue = regInt | formatBits;
                    }
                    else
                    {
                        //put old value
                        m_RegisterTextBox.Text = (uint.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString()) & 0xFFFF).ToString();
                    }
                    // NewValue stays null when the text was restored, and in that case no event is
                    // raised.
                    if (arg.NewValue != null)
                    {
                        this.DeviceValueChanged(this, arg);
                    }
                }
            }
        }

        /// <summary>
        /// Only gives visual feedback on the text and never raises DeviceValueChanged.
        /// </summary>
        private void RegTextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            if (m_AttachedDeviceValueId.HasValue == true)
            {
                if (m_RegisterTextBox.Text != null)
                {
                    ushort regInt = 0;
                    if (ushort.TryParse(m_RegisterTextBox.Text, out regInt))
                    {
                        m_RegisterTextBox.Background = Brushes.White;
                        m_RegisterTextBox.ToolTip = null;
                        mdDictionary = new AddModbusDictionary();
                        bool success = mdDictionary.ModBusDictionary.ContainsKey(regInt);
                    }
                    else
                    {
                        // Out-of-range or non-numeric text is marked, and the tooltip shows the
                        // allowed range.
                        m_RegisterTextBox.Background = Brushes.IndianRed;
                        m_RegisterTextBox.ToolTip = Dorderex.InstrumentLink.Resources.Strings.Global_Range + " " + ("[0-65535]");
                    }

                }
            }
        }

        /// <summary>
        /// A null selection is skipped. UpdateWithValue clears the selection when it finds no
        /// matching format.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (((m_AttachedDeviceValueId.HasValue == true)) && m_DataFormatComboBox.SelectedItem != null)
            {
                ComboBoxItem selectedCombo = (ComboBoxItem)m_DataFormatComboBox.SelectedItem;

                DeviceValueChangedEventArgs arg = new DeviceValueChangedEventArgs();
                arg.DeviceValueId = m_AttachedDeviceValueId.Value;
                // Packs the value the same way as LostFocus, so a format change resends the
                // register currently in the box.
                ushort regInt;
                if (ushort.TryParse(m_RegisterTextBox.Text, out regInt))
                {
                    arg.NewValue = regInt | ((uint)ushort.Parse(selectedCombo.Tag.ToString()) << 16);
                    this.DeviceValueChanged(this, arg);
                }
            }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Specify the attached enum type on write.
        /// This can only be set once.
        /// </summary>
        public Type AttachedEnumType
        {
            // Write-once, like the other attachments. A second assignment throws instead of
            // rebinding the control.
            set
            {
                if (m_AttachedEnumType == null)
                {
                    m_AttachedEnumType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedUnitTypeDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Sepcify the attached device value id on write.
        /// This can only be set once.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (!m_AttachedDeviceValueId.HasValue)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedUnitTypeDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Get set the device value supplier on write.
        /// This can only be set once.
        /// </summary>
        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
                if (m_DeviceValueSupplier == null)
                {
                    m_DeviceValueSupplier = value;
                }
                else
                {
                    throw new InvalidOperationException("DeviceValueSupplier already set!");
                }
            }
        }

        #endregion

        #region IUIDeviceValueHandler implementation

        /// <summary>
        /// Updates the permissions.
        /// </summary>
        /// <param name="userRightState">State of the user right.</param>
        public void UpdatePermissions(UserRights userRightState)
        {
            // Only ReadAndWrite and AllPermissions allow editing. Every other right leaves both
            // parts read-only.
            if ((userRightState == UserRights.ReadAndWrite || userRightState == UserRights.AllPermissions))
            {
                m_RegisterTextBox.IsEnabled = true;
                m_DataFormatComboBox.IsEnabled = true;
            }
            else
            {
                m_RegisterTextBox.IsEnabled = false;
                m_DataFormatComboBox.IsEnabled = false;
            }
        }

        /// <summary>
        /// Update the presentation with updated value from the device.
        /// </summary>
        /// <param name="deviceValueId">The device value id.</param>
        /// <param name="value">The updated value.</param>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // Unpacks the device value. For example, 171073 gives format 171073 >> 16 = 2 and
            // register 171073 & 0xFFFF = 40001.
            uint modbusReg = uint.Parse(value.ToString());
            //update combobox
            string newComboBox = (modbusReg >> 0x10).ToString();
            //update register value
            string regValue = ((ushort)(modbusReg & 0xFFFF)).ToString();

            // Tags were stored as ushort, so both sides are compared as strings to avoid a
            // boxed-type mismatch.
            ComboBoxItem selectCombo = null;
            foreach (ComboBoxItem cmb in m_DataFormatComboBox.Items)
            {
                if (newComboBox == cmb.Tag.ToString())
                {
                    selectCombo = cmb;
                    break;
                }
            }
            //if no matching item is found then clear the selection
            if (selectCombo == null)
            {
                m_DataFormatComboBox.SelectedIndex = -1;
            }
            
            //set new values
            m_RegisterTextBox.Text = (regValue);
            // This assignment raises SelectionChanged, which sends the packed value back. The
            // register text is set first so that send uses the new register.
            m_DataFormatComboBox.SelectedItem = selectCombo;
        }

        /// <summary>
        /// Occurs when [device value changed].
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        #endregion

        #region private methods

        /// <summary>
        /// Populateds the combo box.
        /// </summary>
        /// <param name="cmb">The CMB.</param>
        /// <param name="enumType">Type of the enum.</param>
        private void PopulatedComboBox(ComboBox cmb, Type enumType)
        {
            //get enum values
            EnumValueWithRawValue[] enumVals = EnumHelper.GetAllValues(enumType);
            //clear earlier item
            cmb.Items.Clear();
            //repopulated
            foreach (var item in enumVals)
            {
                // Each item shows the localized enum text. Its Tag keeps the raw enum number that
                // forms the high 16 bits.
                ComboBoxItem comboItem = new ComboBoxItem();
                comboItem.Content = EnumResolver.GetUIText(item.EnumValue);
                // The cast keeps only 16 bits of the raw value, matching the space available in
                // the packed format.
                comboItem.Tag = (ushort)item.RawValue;
                cmb.Items.Add(comboItem);
            }
        }
        #endregion
    }
}
