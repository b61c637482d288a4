/*
 * Defines WPF presenters that each show one device value: a label naming the lowest set bit of a
 * 16-bit word or one of its bytes through an enum, a label that formats a 32-bit raw value by a
 * data format, a label that maps one chosen bit to an enum, an image that picks one of three diode
 * pictures from one bit, and a control that lets the user pick a file and reports its name. Values
 * arrive through UpdateWithValue, and each presenter is configured through write-only attached
 * properties. Several of those properties may be set only once and throw InvalidOperationException
 * on a second assignment. Each class exposes DeviceValueChanged over a field that starts as an
 * empty delegate, and DeviceOpenDocument raises it after a file is chosen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Windows.Media.Imaging;
using System.Collections;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Label that shows the UI text of the enum member whose raw value equals the lowest set bit of
    /// the incoming value, after optionally narrowing that value to one byte.
    /// </summary>
    public class DeviceLiveBitsEnumValues : Label, IUIDeviceValuePresenter
    {
        /// <summary>
        /// Set-once configuration fields; a null Nullable means the value has not been attached
        /// yet.
        /// </summary>
        Nullable<DeviceValueId>     m_AttachedDeviceValueId;
        Nullable<DeviceValueVirtualDataType>          m_AttachedDeviceValueDataType;
        System.Type                 m_AttachedEnumType;
        Nullable<Boolean>           m_AttachedShowRawValue;
        /// <summary>
        /// Selects which part of the 16-bit value is decoded; any value other than LowByte or
        /// HighByte, including the default, decodes the whole word.
        /// </summary>
        ByteUint16                  m_AttachedBytePos;
        /// <summary>
        /// Result of the last decode: either 0 or a single power of two from 1 up to 32768.
        /// </summary>
        ushort                      m_byteValue;
        ushort                      m_AttachedTestValue;
        /// <summary>
        /// Starts as an empty delegate so it can be invoked without a null check.
        /// </summary>
        event EventHandler<DeviceValueChangedEventArgs> m_DeviceValueChanged = delegate { };

        public DeviceLiveBitsEnumValues()
        {

        }

        /// <summary>
        /// Update Device Value
        /// </summary>
        /// <param name="deviceValueId">Device Value Id</param>
        /// <param name="value">Value</param>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // The value is parsed from its text, so any boxed integer type works, but text that is
            // not a whole number in 0..65535 makes ushort.Parse throw.
            String _value = value.ToString();
            int selectedValue;
            switch (m_AttachedBytePos)
            {
                // Example: 0xA5F0 gives 0xF0 for LowByte and 0xA5 for HighByte.
                case ByteUint16.LowByte:
                    selectedValue = ( ushort.Parse(_value) & 0xFF );
                    break;
                case ByteUint16.HighByte:
                    selectedValue = ( ushort.Parse(_value) >> 8 );
                    break;
                default:
                    selectedValue = ushort.Parse(_value);
                    break;
            };
            // GetBytes gives two bytes and BitArray numbers bits from the least significant bit of
            // the first byte, so on little-endian platforms bits[i] is bit i of the value.
            byte[] OutPut = BitConverter.GetBytes((ushort)selectedValue);
            BitArray bits = new BitArray(OutPut);
            int bitIndex = 0;
            double power;
            m_byteValue = 0;
            // Walks upward from bit 0 and stops right after the first set bit, because the loop
            // condition tests the bit just examined, so m_byteValue ends up holding the lowest set
            // bit. Example: 12 (binary 1100) skips bits 0 and 1, hits bit 2 and ends with
            // m_byteValue = 4.
            do
            {
                if (bits[bitIndex]) 
                {
                    // Math.Pow returns an exact power of two for bits 0..15, so the cast to ushort
                    // loses nothing.
                    power = Math.Pow(2, (double)bitIndex);
                    m_byteValue = (ushort)power;
                }
                ++bitIndex;
                // The scan is capped at 16 bits. If no bit is set, m_byteValue stays 0.
                if (bitIndex >= 16) break;
            }
            while (!bits[bitIndex - 1]);

            // Every enum member whose raw value equals the single-bit value sets the text, so the
            // last match wins. With no bit set the label is cleared; if a set bit matches nothing,
            // Content is left as it was.
            if (m_byteValue == 0)
            {
                this.Content = null;
            }
            foreach (EnumValueWithRawValue AllEnums in EnumHelper.GetAllValues(m_AttachedEnumType))
            {
                if ((ushort)AllEnums.RawValue == m_byteValue)
                {
                    this.Content = EnumResolver.GetUIText(AllEnums.EnumValue);
                }
            }
        }

        /// <summary>
        /// Link a device value enum to this userinterface component
        /// </summary>
        public System.Type AttachedEnumType
        {
            set
            {
                // A second assignment throws, even if the same type is passed again.
                if (m_AttachedEnumType == null)
                {
                    m_AttachedEnumType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Plain setter that can change at any time; it takes effect on the next update.
        /// </summary>
        public ByteUint16 AttachedBytePos
        {
           set { m_AttachedBytePos = value; } 
        }
        public ushort AttachedTestValue
        {
            set { m_AttachedTestValue = value; } 
        }

        public Boolean AttachedShowRawValue
        {
            set
            {
                // The Nullable lets the set-once check tell "never set" apart from false.
                if (m_AttachedShowRawValue.HasValue == false)
                {
                    m_AttachedShowRawValue = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Link a device value id to this userinterface component
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                // HasValue, not a default value, marks the id as attached, so any id, including
                // the enum's zero member, can be set exactly once.
                if (m_AttachedDeviceValueId.HasValue == false)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                if (m_AttachedDeviceValueDataType.HasValue == false)
                {
                    m_AttachedDeviceValueDataType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }

        /// <summary>
        /// Connect to this event to receive a gui change of this class
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            add { this.m_DeviceValueChanged += value; }
            remove { this.m_DeviceValueChanged -= value; }
        }
    }

    /// <summary>
    /// Label that formats a raw 32-bit register value according to the attached
    /// SmartRunNetDataType.
    /// </summary>
    public class DeviceLiveModbusSlave : Label, IUIDeviceValuePresenter
    {
        Nullable<DeviceValueId> m_AttachedDeviceValueId;
        Nullable<SmartRunNetDataType> m_AttachedDataFormat;
        private String m_value_hex;
        private uint m_value;
        private String m_get_value;
        private String m_get_value_hex;
        public String GetTargetValueHex
        {
            get => m_value_hex;
            set => m_value_hex = value;
        }
        public uint GetTargetValue
        {
            get => m_value;
            set => m_value = value;
        }
        public String GetReadValue
        {
            get => m_get_value;
            set => m_get_value = value;
        }
        public String GetReadValueHex
        {
            get => m_get_value_hex;
            set => m_get_value_hex = value;
        }
        event EventHandler<DeviceValueChangedEventArgs> m_DeviceValueChanged = delegate { };

        public DeviceLiveModbusSlave()
        {

        }

        /// <summary>
        /// Update Device Value
        /// </summary>
        /// <param name="deviceValueId">Device Value Id</param>
        /// <param name="value">Value</param>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // Text that does not parse as uint, such as a negative number or a fraction, leaves
            // _value at 0, so the label shows the format's rendering of 0 instead of failing.
            uint _value;
            uint.TryParse(value.ToString(), out _value);
            // A format that was never attached (null) or a type not listed falls to default and
            // leaves Content unchanged. The WS variants are formatted exactly like their plain
            // counterparts.
            switch (m_AttachedDataFormat)
            {
                case SmartRunNetDataType.NetDataType_UInt_U16:
                    this.Content = U32toU16(_value);
                    break;
                case SmartRunNetDataType.NetDataType_UInt_F16:
                    this.Content = U32toF16(_value);
                    break;
                case SmartRunNetDataType.NetDataType_UInt_U32:
                case SmartRunNetDataType.NetDataType_UInt_U32WS:
                    this.Content = U32(_value);
                    break;
                case SmartRunNetDataType.NetDataType_Float_F32:
                case SmartRunNetDataType.NetDataType_Float_F32WS:
                    this.Content = U32toF32(_value);
                    break;
                case SmartRunNetDataType.NetDataType_Int_S16:
                    this.Content = U32toS16(_value);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Link a device value id to this userinterface component
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (m_AttachedDeviceValueId.HasValue == false)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        public SmartRunNetDataType AttachedDataFormat
        {
            set
            {
                if (m_AttachedDataFormat.HasValue == false)
                {
                    m_AttachedDataFormat = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDataFormat already set!");
                }
            }
        }

        /// <summary>
        /// Connect to this event to receive a gui change of this class
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            add { this.m_DeviceValueChanged += value; }
            remove { this.m_DeviceValueChanged -= value; }
        }

        private String U32(UInt32 value)
        {
            return value.ToString();
        }
        private String U32toU16(UInt32 value)
        {
            // Keeps only the low 16 bits, so 65537 (0x00010001) shows as 1.
            UInt32 N1 = UInt32.Parse(value.ToString());
            return ((UInt16)(N1 & 0xFFFF)).ToString();
        }
        private String U32toS16(UInt32 value)
        {
            UInt32 N1 = UInt32.Parse(value.ToString());
            // Reads the low 16 bits as two's complement, so 0xFFFF shows as -1 and 0x8000 as
            // -32768.
            return ((Int16)(N1 & 0xFFFF)).ToString();
        }
        private String U32toF16(UInt32 value)
        {
            // Treats the low 16 bits as an IEEE 754 half-precision number and converts it to
            // single precision by rebuilding the float bit pattern field by field.
            UInt32 n = (UInt32)(value & 0xFFFF);
            float result;
            // The half's sign bit 15 moves to the single's sign bit 31.
            UInt32 sign = (UInt32)((n & 0x8000) << 16);
            UInt32 exponent = (UInt32)(n & 0x7C00);
            UInt32 fract = (UInt32)(n & 0x03FF);

            // An all-ones half exponent (infinity or NaN) becomes the all-ones single exponent,
            // which lands at 0x7F800000 after the shift by 13. A normal exponent is rebiased by
            // adding (127 - 15) << 10. Example: 0x3C00 (1.0) becomes 0x1FC00, which shifts to
            // 0x3F800000, that is 1.0f.
            if (exponent == 0x7C00)
                exponent = 0x03FC00;
            else if (exponent != 0)
                exponent += 0x01C000;
            else if (fract != 0)
            {
                // Subnormal half: the code starts one step above the smallest normal exponent and
                // shifts the fraction left until its hidden bit 10 appears, lowering the exponent
                // once per shift; the mask then drops that hidden bit. Example: 0x0001 shifts ten
                // times and ends at exponent 103, giving 2^-24. A zero exponent with a zero
                // fraction skips every branch and yields signed zero.
                exponent = 0x01C400;
                do
                {
                    fract <<= 1;
                    exponent -= 0x0400;
                } while ((fract & 0x0400) == 0);
                fract &= 0x3FF;
            }

            // The exponent and fraction sit in bits 10..14 and 0..9, so a shift by 13 aligns them
            // with the single's bits 23..30 and 13..22. GetBytes and ToSingle then reinterpret the
            // pattern without any numeric conversion.
            result = BitConverter.ToSingle(BitConverter.GetBytes(sign | ((exponent | fract) << 13)), 0);

            // Convert.ToString formats with the current culture and no fixed number of decimals,
            // unlike U32toF32.
            return Convert.ToString(result);
        }
        private String U32toF32(UInt32 value)
        {
            byte[] bytes = new byte[4];
            // The 32 bits are reinterpreted as a float, not converted, so 1065353216 (0x3F800000)
            // displays as 1.00.
            bytes = BitConverter.GetBytes(value);
            // Format N2 gives two decimals with group separators in the current culture.
            return BitConverter.ToSingle(bytes, 0).ToString("N" + 2);
        }

    }

    /// <summary>
    /// Label that extracts the bit chosen by BitNumber and shows the UI text of the enum member
    /// whose numeric value is that bit, 0 or 1.
    /// </summary>
    public class DeviceLiveOneBitEnumValue : Label, IUIDeviceValuePresenter
    {
        Nullable<DeviceValueId> m_AttachedDeviceValueId;
        System.Type m_AttachedEnumType;
        event EventHandler<DeviceValueChangedEventArgs> m_DeviceValueChanged = delegate { };
        /// <summary>
        /// Mask 1 and shift 0 by default, so bit 0 is read until BitNumber is set.
        /// </summary>
        ushort m_BitNumber = 0;
        ushort m_BitNumberValue = 1;
        int m_BitNumberInvValue = 0;

        public DeviceLiveOneBitEnumValue()
        {

        }

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            ushort _value;
            int bitValue = 0;
            // If the text does not parse as a ushort, bitValue stays 0 and the member for 0 is
            // shown.
            if (ushort.TryParse(value.ToString(), out _value))
            {
                // Example: BitNumber 3 gives mask 8, and value 12 yields (12 & 8) >> 3 = 1.
                bitValue = (_value & m_BitNumberValue) >> m_BitNumber;
            }
            // Without an attached enum type, Content is left unchanged.
            if (m_AttachedEnumType != null)
            {
                // Enum.Parse accepts the numeric string, so 0 or 1 becomes the member with that
                // value, or an unnamed value of that number if the enum defines none.
                object enumValue = Enum.Parse(m_AttachedEnumType, bitValue.ToString());
                this.Content = EnumResolver.GetUIText(enumValue);
            }
        }

        public System.Type AttachedEnumType
        {
            set
            {
                if (m_AttachedEnumType == null)
                {
                    m_AttachedEnumType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        public ushort BitNumber
        {
            set
            {
                m_BitNumber = value;

                // The mask is 1 << BitNumber. The round trip through text keeps it only if it fits
                // a ushort, so for BitNumber 16 and above the mask falls back to 1.
                if( ushort.TryParse((1 << m_BitNumber).ToString(), out m_BitNumberValue))
                {
                }
                else
                {
                    m_BitNumberValue = 1;
                }
                // Holds the bitwise complement of the mask as an int, alongside the mask.
                m_BitNumberInvValue = ~m_BitNumberValue;
            }
        }

        /// <summary>
        /// Link a device value id to this userinterface component
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (m_AttachedDeviceValueId.HasValue == false)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Connect to this event to receive a gui change of this class
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            add { this.m_DeviceValueChanged += value; }
            remove { this.m_DeviceValueChanged -= value; }
        }
    }

    /// <summary>
    /// Image that shows one of three diode pictures from a single bit of a 16-bit value, with two
    /// flags choosing the picture for each bit state.
    /// </summary>
    public class DeviceLiveOneBitStatusImage : Image, IUIDeviceValuePresenter
    {
        Nullable<DeviceValueId> m_AttachedDeviceValueId;
        Nullable<DeviceValueVirtualDataType> m_AttachedDeviceValueDataType;
        int m_AttachedBitPos;
        ushort m_AttachedTestValue;
        Boolean m_IsError;
        bool m_IsNotFunction = false;
        event EventHandler<DeviceValueChangedEventArgs> m_DeviceValueChanged = delegate { };

        public DeviceLiveOneBitStatusImage()
        {

        }

        /// <summary>
        /// Update Device Value
        /// </summary>
        /// <param name="deviceValueId">Device Value Id</param>
        /// <param name="value">Value</param>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
             // This is an unboxing cast, so value must be a boxed ushort or an
             // InvalidCastException is thrown.
             ushort _value = (ushort)value;
            byte[] bytes = BitConverter.GetBytes(_value);
            BitArray bits = new BitArray(bytes);
            // A bit position outside 0..15 leaves Source unchanged.
            if (m_AttachedBitPos >= 0 && m_AttachedBitPos < 16)
            {
                // Each bit state has its own flag: AttachedIsNOTFunction chooses the picture for a
                // set bit and AttachedIsError the picture for a clear bit, and both flags switch
                // to the same GraaDiode.png. A new BitmapImage is created on every update.
                if (bits[m_AttachedBitPos])
                {
                    if (m_IsNotFunction == true)
                        this.Source = new BitmapImage(new Uri("pack://application:,,,/Images/GraaDiode.png"));
                    else
                        this.Source = new BitmapImage(new Uri("pack://application:,,,/Images/RodDiode.png"));
                }
                else
                {
                    if (m_IsError)
                        this.Source = new BitmapImage(new Uri("pack://application:,,,/Images/GraaDiode.png"));
                     else
                        this.Source = new BitmapImage(new Uri("pack://application:,,,/Images/GronDiode.png"));
                }
            }
        }

        public ushort AttachedTestValue
        {
            set { m_AttachedTestValue = value; }
        }
        
        /// <summary>
        /// Plain setters read by the next update; both flags default to false.
        /// </summary>
        public Boolean AttachedIsError
        {
            set { m_IsError = value; }
        }

        public Boolean AttachedIsNOTFunction
        {
            set { m_IsNotFunction = value; }
        }

        /// <summary>
        /// Defaults to 0, so bit 0 is shown until a position is attached.
        /// </summary>
        public int AttachedBitPos
        {
            set { m_AttachedBitPos = value; }
        }

        /// <summary>
        /// Link a device value id to this userinterface component
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if ( m_AttachedDeviceValueId.HasValue == false)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                if (m_AttachedDeviceValueDataType.HasValue == false)
                {
                    m_AttachedDeviceValueDataType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }

        /// <summary>
        /// Connect to this event to receive a gui change of this class
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            add { this.m_DeviceValueChanged += value; }
            remove { this.m_DeviceValueChanged -= value; }
        }
    }

    /// <summary>
    /// Interaction logic for DeviceOpenDocument.xaml
    /// </summary>
    public partial class DeviceOpenDocument : UserControl, IUIDeviceValuePresenter
    {
        /// <summary>
        /// The id carried in the change event; the button does nothing until it is set.
        /// </summary>
        Nullable<DeviceValueId> m_AttachedDeviceValueId;
        /// <summary>
        /// Read when a file is chosen to get the file name template. It must be set before the user
        /// picks a file, otherwise the call throws and the error is only logged.
        /// </summary>
        IDeviceValueSupplier m_DeviceValueSupplier;
        event EventHandler<DeviceValueChangedEventArgs> m_DeviceValueChanged = delegate { };

        public DeviceOpenDocument()
        {
            // Creates the XAML-defined elements, including m_FileNameTextBox, which
            // UpdateWithValue writes to.
            InitializeComponent();
        }

        /// <summary>
        /// Link a device value id to this userinterface component
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (m_AttachedDeviceValueId.HasValue == false)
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
        /// Supplies the current device values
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

        /// <summary>
        /// Update Device Value
        /// </summary>
        /// <param name="deviceValueId">Device Value Id</param>
        /// <param name="value">Value</param>
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // Only the value's text is shown in the box.
            m_FileNameTextBox.Text = value.ToString();
        }

        private void m_OpenDocumentBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without an attached id the click is ignored, since the event has no id to
                // report.
                if (m_AttachedDeviceValueId.HasValue)
                {
                    // New device value event to create
                    DeviceValueChangedEventArgs deviceValueChangedEventArgs = new DeviceValueChangedEventArgs();
                    deviceValueChangedEventArgs.DeviceValueId = m_AttachedDeviceValueId.Value;


                    Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

                    dlg.Title = CompanyNameOEM.OEMProductName;

                    // Several files may be selected, but only FileName, the first selection, is
                    // used below.
                    dlg.Multiselect = true;
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                    // ShowDialog returns false or null when the user cancels, so nothing is
                    // reported then.
                    Nullable<Boolean> result = dlg.ShowDialog();
                    if (result == true)
                    {
                        object fileNameTemplate = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.FileNameTemplate);

                        // The template step runs only when the template is present and non-empty;
                        // SaveFileAttchDocs is constructed with the chosen path and template and
                        // is not kept afterwards.
                        if ((fileNameTemplate != null) && fileNameTemplate.ToString() != "")
                        {
                            Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.SaveFileAttchDocs saveFileAttchDocsVariable = new Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.SaveFileAttchDocs(dlg.FileName, fileNameTemplate.ToString());
                        }

                        // The reported value is the bare file name, so Report.pdf becomes Report.
                        string targetFilename = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);

                        deviceValueChangedEventArgs.NewValue = targetFilename.ToString();
                        // Handlers run inside the try, so an exception from any of them is caught
                        // and logged below.
                        m_DeviceValueChanged(this, deviceValueChangedEventArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialog, the supplier, the template step or the handlers are
                // logged and not rethrown, so the click never propagates an error to the UI.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceOpenDocument and func. m_OpenDocumentBtn_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Connect to this event to receive a gui change of this class
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            add { this.m_DeviceValueChanged += value; }
            remove { this.m_DeviceValueChanged -= value; }
        }
    }
}
