using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;



namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoRemotes
{
    /// <summary>
    /// Interaction logic for SourceRC.xaml
    /// </summary>
    public partial class SourceRC : IUIDeviceValuePresenter
    {
        /// <summary>
        /// Each id is set once before use; every handler and UpdateWithValue call .Value on them,
        /// which throws if any is unset.
        /// </summary>
        private DeviceValueId? m_AttachedSourceTypeDeviceValueId;
        private DeviceValueId? m_AttachedIOPNbDeviceValueId;
        private DeviceValueId? m_AttachedSourceNrDeviceValueId;

        private IDeviceValueSupplier m_DeviceValueSupplier;

        public event System.EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };


        public SourceRC()
        {
            // Required to initialize variables
            InitializeComponent();

            PopulatedEnumBox(m_SourceTypeCombo, typeof(DeviceValueEnumsAqT.RControlSourceType));
            // Selecting the item triggers no event yet because the SelectionChanged handlers are
            // only attached below.
            Preselect(m_SourceTypeCombo, 0);//By default RControlSourceType.None has a 0 value on the actual firmware.

            // The handlers also fire when UpdateWithValue selects items itself, so device-driven
            // updates are echoed back as change events.
            m_SourceTypeCombo.SelectionChanged += (sender, ea) => 
            {
                if (m_SourceTypeCombo.SelectedItem != null)
                {
                    ComboBoxItem selectedItem = (ComboBoxItem)m_SourceTypeCombo.SelectedItem;

                    DeviceValueChangedEventArgs eventargs = new DeviceValueChangedEventArgs();
                    eventargs.DeviceValueId = m_AttachedSourceTypeDeviceValueId.Value;
                    // Every Tag is stored as a ushort by the populate methods, so the unbox cast
                    // matches; a Tag of any other type would throw here.
                    eventargs.NewValue = (ushort)selectedItem.Tag;
                    DeviceValueChanged(this, eventargs);//Sends to the Data upper component information changes.
                }

            };

            m_SourcePumpDOCombo.SelectionChanged += (sender, ea) =>
            {
                if (m_SourcePumpDOCombo.SelectedItem != null)
                {
                    ComboBoxItem selectedItem = (ComboBoxItem)m_SourcePumpDOCombo.SelectedItem;

                    DeviceValueChangedEventArgs eventargs = new DeviceValueChangedEventArgs();
                    eventargs.DeviceValueId = m_AttachedIOPNbDeviceValueId.Value;
                    //The item selected information is the tag of it. Data binding tag.
                    eventargs.NewValue = (ushort)selectedItem.Tag;//2 bytes
                    DeviceValueChanged(this, eventargs);//Sends to the Data upper component information changes.
                }

            };

            m_SourceSequenceNumberCombo.SelectionChanged += (sender, ea) =>
            {
                if (m_SourceSequenceNumberCombo.SelectedItem != null)
                {
                    ComboBoxItem selectedItem = (ComboBoxItem)m_SourceSequenceNumberCombo.SelectedItem;

                    DeviceValueChangedEventArgs eventargs = new DeviceValueChangedEventArgs();
                    eventargs.DeviceValueId = m_AttachedSourceNrDeviceValueId.Value;
                    //The item selected information is the tag of it. Data binding tag.
                    eventargs.NewValue = (ushort)selectedItem.Tag;//2 bytes
                    DeviceValueChanged(this, eventargs);//Sends to the Data upper component information changes.
                }
            };
        }

        /// <summary>
        /// Each attachment setter accepts only one assignment, so a presenter can never be moved to
        /// another device value.
        /// </summary>
        public DeviceValueId AttachedSourceTypeDeviceValueId
        {
            set
            {
                if (!m_AttachedSourceTypeDeviceValueId.HasValue)
                {
                    m_AttachedSourceTypeDeviceValueId = value;
                }
                else
                {
                    throw new System.InvalidOperationException("AttachedSourceTypeDeviceValueId already set!");
                }
            }
        }

        public DeviceValueId AttachedIOPNbDeviceValueId
        {
            set
            {
                if (!m_AttachedIOPNbDeviceValueId.HasValue)
                {
                    m_AttachedIOPNbDeviceValueId = value;
                }
                else
                {
                    throw new System.InvalidOperationException("AttachedIOPNbDeviceValueId already set!");
                }
            }
        }

        public DeviceValueId AttachedSourceNrDeviceValueId
        {
            set
            {
                if (!m_AttachedSourceNrDeviceValueId.HasValue)
                {
                    m_AttachedSourceNrDeviceValueId = value;
                }
                else
                {
                    throw new System.InvalidOperationException("AttachedSourceNrDeviceValueId already set!");
                }
            }
        }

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
                    throw new System.InvalidOperationException("DeviceValueSupplier already set!");
                }
            }
        }

        /// <summary>
        /// Methd called externally to inform the corresponding device returned value of the item selected as Source. Depending on the latter source type the method will set the rest of the elements acording the device info respectively.
        /// </summary>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // Any value handled here must arrive as a boxed ushort, or the casts below throw.
            if (deviceValueId == m_AttachedSourceTypeDeviceValueId.Value)
            {
                Preselect(m_SourceTypeCombo, (ushort)value);

                //Dependiendo del Source type, debe mostrarse la siguiente información en los boxes restantes
                DeviceValueEnumsAqT.RControlSourceType sourceType = (DeviceValueEnumsAqT.RControlSourceType)((ushort)value);

                // Clearing removes the old choices, so one change of source type rebuilds both
                // dependent lists from nothing.
                m_SourcePumpDOCombo.Items.Clear();//Always the Iopn
                m_SourceSequenceNumberCombo.Items.Clear();//Program, Ou1-Ou32 source nr depending the value

                //Iopn always enable for all selections except for the None one.
                m_SourcePumpDOCombo.IsEnabled = m_SourceSequenceNumberCombo.IsEnabled = true;

                switch (sourceType)
                {
                    case DeviceValueEnumsAqT.RControlSourceType.None:
                        m_SourcePumpDOCombo.IsEnabled = m_SourceSequenceNumberCombo.IsEnabled = false;
                        break;
                    case DeviceValueEnumsAqT.RControlSourceType.PC1:
                        // The sequence numbers shown are the raw values written to the device,
                        // e.g. PC2 gives 9 through 16 with Tag equal to the number.
                        PopulatedComboBox(m_SourceSequenceNumberCombo, 1, 8);//OU1-OU8
                        // Output indices start at 0 but are shown from 1, e.g. Tag 0 reads "P1"
                        // and Tag 7 reads "P8".
                        PopulatedIOPnbComboBox(m_SourcePumpDOCombo, 0, 7, "P");//P1-P8(Pumps) 
                        break;
                    case DeviceValueEnumsAqT.RControlSourceType.PC2:
                        PopulatedComboBox(m_SourceSequenceNumberCombo, 9, 16);//OU9-OU16
                        PopulatedIOPnbComboBox(m_SourcePumpDOCombo, 0, 7, "P");//P1-P8(Pumps) 
                        break;
                    case DeviceValueEnumsAqT.RControlSourceType.PC3:
                        PopulatedComboBox(m_SourceSequenceNumberCombo, 21, 28);//OU21-OU28
                        PopulatedIOPnbComboBox(m_SourcePumpDOCombo, 0, 7, "P");//P1-P8(Pumps) 
                        break;
                    case DeviceValueEnumsAqT.RControlSourceType.Digital_Output_Acronym:
                        PopulatedComboBox(m_SourceSequenceNumberCombo, 31, 62);//OU31-OU62
                        // Digital outputs cover 32 entries, Tag 0..31 shown as DO1..DO32.
                        PopulatedIOPnbComboBox(m_SourcePumpDOCombo, 0, 31, "DO");//DO1-DO32(Digital Out) 
                        break;

                    default:
                        // This collapses the combo but nothing here makes it visible again when a
                        // known source type is chosen later.
                        m_SourceSequenceNumberCombo.Visibility = Visibility.Collapsed;

                        break;
                }

                //By default we preselect the first source and iopn combo
                if (m_SourcePumpDOCombo.Items.Count > 0)
                {
                    // Picking the first entry raises SelectionChanged, so a type change also
                    // writes a default output and sequence number to the device.
                    m_SourcePumpDOCombo.SelectedIndex = 0;
                }
                if (m_SourceSequenceNumberCombo.Items.Count > 0)
                {
                    m_SourceSequenceNumberCombo.SelectedIndex = 0;
                }

            }
            else if (deviceValueId == m_AttachedIOPNbDeviceValueId.Value)
            {
                Preselect(m_SourcePumpDOCombo, (ushort)value);
            }
            else if (deviceValueId == m_AttachedSourceNrDeviceValueId.Value)
            {
                Preselect(m_SourceSequenceNumberCombo, (ushort)value);
            }
            else
            {
                // Only the three attached ids are valid keys; any other id is treated as a wiring
                // error.
                throw new System.InvalidOperationException("What to do with key: " + deviceValueId);
            }
        }

        #region PopulateBoxes

        ///<summary>
        /// Populate Source Selection combobox with a Enum conversion
        /// </summary>
        private void PopulatedEnumBox(ComboBox cmb, System.Type enumType)
        {
            EnumValueWithRawValue[] listS = EnumHelper.GetAllValues(enumType);

            cmb.Items.Clear();


                       foreach (EnumValueWithRawValue item1 in listS)
                        {
                            ComboBoxItem cbitem = new ComboBoxItem();
                            cbitem.Content = EnumResolver.GetUIText(item1.EnumValue);
                            // The raw enum value is kept in Tag so Preselect and the change
                            // handlers can match device values without looking up text.
                            cbitem.Tag = (ushort)item1.RawValue;//tag value saved all the possibilities items of every list (enum^)
                            cmb.Items.Add(cbitem);
                        }

        }
        #endregion PopulateBoxes

        /// <summary>
        /// Populate Source Selection combobox with a normal list conversion --> PC1-PC3
        /// </summary>
        private void PopulatedComboBox(ComboBox cmb, int min, int max)
        {
            for (int item = min; item <= max; item++)
            {
                ComboBoxItem cbitem = new ComboBoxItem();
                cbitem.Content = item.ToString();
                cbitem.Tag = (ushort)item;
                cmb.Items.Add(cbitem);
            }
        }

        /// <summary>
        /// Selection combobox, Populated depending on the item selected with a list of options and of a some kind of name/ID (P or DO)
        /// </summary>
        private void PopulatedIOPnbComboBox(ComboBox cmb, int min, int max, string ioPN)
        {
            for (int item = min; item <= max; item++)
            {
                ComboBoxItem cbitem = new ComboBoxItem();
                cbitem.Content = ioPN + (item + 1).ToString();
                cbitem.Tag = (ushort)item;
                cmb.Items.Add(cbitem);

            }
        }

        /// <summary>
        /// Method to select the comboboxitem whose tag matches the value passed as argument; returns whether one was found
        /// </summary>
        private bool Preselect(ComboBox cmb, ushort backValue)
        {
            ComboBoxItem finalItem = null;

            foreach (ComboBoxItem item in cmb.Items)
            {
                // Matching is by Tag, not by index, because the PC lists start at numbers such as
                // 9 or 21.
                if (backValue.Equals((ushort)item.Tag))
                {
                    finalItem = item;
                    break;
                }
            }

            if (finalItem != null)
            {


                cmb.SelectedItem = finalItem;
                return true;
            }

            // When no Tag matches, the current selection stays unchanged rather than being
            // cleared.
            return false;
        }

  
    }
}
