/*
 * A text box that shows one device value and turns what the user types back into a typed value for
 * the device. The attach setters fix the value's id, data type, range and supplier once.
 * UpdateWithValue formats incoming values into Text, in decimal or hexadecimal and, for UInt32, as
 * the whole value or one 16-bit word. Each text change runs CheckDataType, which parses and
 * range-checks the text and, on failure, colours the box red and shows a range tooltip. On losing
 * focus the parsed value is sent through DeviceValueChanged; if nothing valid was parsed, the text
 * reverts to the supplier's current value.
 */
using System;
using System.Linq;
using System.Text;

namespace Dorderex.InstrumentLink.UIComponents
{
    using System.Windows.Controls;
    using System.Globalization;
    using DeviceValueId = Dorderex.InstrumentLink.DeviceInfo.DeviceValueId;
    using IDeviceValueSupplier = Dorderex.InstrumentLink.Devices.IDeviceValueSupplier;
    using WordUint32 = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.WordUint32;

    public class DeviceValueTextBoxFormat : TextBox, IUIDeviceValuePresenter
    {
        /// <summary>
        /// Null until attached; the focus and text handlers do nothing until both this and the data
        /// type are set.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId = null;

        /// <summary>
        /// Chooses both how incoming values are formatted and which parsing branch CheckDataType
        /// takes.
        /// </summary>
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType = null;

        /// <summary>
        /// Reset to false at the start of every CheckDataType call and set by any parse or range
        /// failure in it.
        /// </summary>
        private bool m_ErrorFound = false;

        public bool RemoveSpaces
        {
            set { m_RemoveSpaces = value; }
        }

        /// <summary>
        /// When true, LostFocus strips every space from Text before the value is parsed for
        /// sending.
        /// </summary>
        private bool m_RemoveSpaces = false;

        /// <summary>
        /// Source of the current device value, used to restore the text after an invalid edit and,
        /// for a UInt32 edited one word at a time, to supply the word that is not being edited.
        /// </summary>
        public IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Min and max stay as boxed objects and are parsed with the target type's Parse on every
        /// check, so their ToString form must parse as that type.
        /// </summary>
        private object m_AttachedDeviceValueMax { get; set; }

        private object m_AttachedDeviceValueMin { get; set; }

        /// <summary>
        /// Holds the result of the latest CheckDataType call; cleared to null at its start.
        /// </summary>
        private object m_NewValue { get; set; }

        /// <summary>
        /// Becomes true in CheckDataType once both min and max are non-null and is never set back
        /// to false.
        /// </summary>
        private bool m_RangeAssigned = false;

        /// <summary>
        /// Tooltip text built only when a check fails; null clears the tooltip.
        /// </summary>
        private string m_ToolText = null;

        /// <summary>
        /// BothWord by default, so a UInt32 is shown and edited as one 32-bit number until WordPos
        /// picks a single word.
        /// </summary>
        private Connect.DeviceValueEnums.WordUint32 m_wordPos = Connect.DeviceValueEnums.WordUint32.BothWord;

        private Connect.DeviceValueEnums.NumeralSystem m_NumSystem = Connect.DeviceValueEnums.NumeralSystem.NS_decimal;

        /// <summary>
        /// Starts with a no-op handler so it can be invoked without a null check even when nobody
        /// has subscribed.
        /// </summary>
        private EventHandler<DeviceValueChangedEventArgs> m_DeviceValueChangedEvent = delegate { };

        public DeviceValueTextBoxFormat()
        {
            // Text changes only validate and colour the box; the value reaches listeners on
            // LostFocus.
            this.TextChanged += new TextChangedEventHandler(TextChangedEventHandler);
            this.LostFocus += new System.Windows.RoutedEventHandler(DeviceValueTextBox_LostFocus);
        }

        /// <summary>
        /// Commits an edit: a value that parses and fits the range is raised through
        /// DeviceValueChanged, otherwise Text is replaced by the supplier's current value so the
        /// box shows the device's value again.
        /// </summary>
        private void DeviceValueTextBox_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if ((this.m_AttachedDeviceValueDataType.HasValue) &&
                (this.m_AttachedDeviceValueId.HasValue))
            {

                DeviceValueChangedEventArgs deviceValueChangedEventArgs = new DeviceValueChangedEventArgs();
                deviceValueChangedEventArgs.DeviceValueId = m_AttachedDeviceValueId.Value;

                object checkedValue = CheckDataType();
                if (m_RemoveSpaces)
                {
                    this.Text = this.Text.Replace(" ", string.Empty);
                }

                // Checked again after any spaces were removed so the value sent matches the text
                // now shown; e.g. "1 000" with RemoveSpaces on becomes "1000" and parses as 1000
                // for a UInt16.
                deviceValueChangedEventArgs.NewValue = CheckDataType();

                // Clears the red background and tooltip whatever the result, since the text is
                // either accepted or about to be replaced.
                this.CheckError(false, null);
				

                if (deviceValueChangedEventArgs.NewValue != null)
                {
                    // Listeners receive the id and the parsed, typed value: a string, ushort,
                    // uint, short, float or DateTime depending on the data type.
                    m_DeviceValueChangedEvent(this, deviceValueChangedEventArgs);
                }
                else
                {
                    // Empty or rejected text leaves NewValue null, so the text is reset from the
                    // device's current value.
                    string value = m_DeviceValueSupplier.GetCurrentValue(this.m_AttachedDeviceValueId.Value).ToString();
                    // For a UInt32 shown as one word only that word is restored; e.g. a current
                    // 305419896 (0x12345678) gives 4660 for HighWord and 22136 for LowWord.
                    if(((m_AttachedDeviceValueDataType.Value == DeviceValueVirtualDataType.UInt32)&&
                            (m_wordPos == WordUint32.HighWord | m_wordPos == WordUint32.LowWord)))
                    {
                      this.Text = GetWord32Value(uint.Parse(value), m_wordPos);
                    }else
                     this.Text = value;
                }
            }
        }

        /// <summary>
        /// Runs on every keystroke so the box turns red or white as the user types; the returned
        /// value is discarded here.
        /// </summary>
        private void TextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            if ((this.m_AttachedDeviceValueDataType.HasValue) &&
                (this.m_AttachedDeviceValueId.HasValue))
            {
                CheckDataType();
            }
        }

        /// <summary>
        /// Sets the Attached DeviceValue Max.
        /// Can be only be set once.
        /// </summary>
        public object AttachedDeviceValueMax
        {
            set
            {
                // Set-once; a range is applied by CheckDataType only after both Max and Min have
                // been assigned.
                if (m_AttachedDeviceValueMax == null)
                {
                    m_AttachedDeviceValueMax = value;
                }
                else
                {
                    throw new System.InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Sets the Attached DeviceValue Min.
        /// Can be only be set once.
        /// </summary>
        public object AttachedDeviceValueMin
        {
            set
            {
                if (m_AttachedDeviceValueMin == null)
                {
                    m_AttachedDeviceValueMin = value;
                }
                else
                {
                    throw new System.InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Sets the Attached DeviceValue DataTypeHandler.
        /// Can be only be set once.
        /// </summary>
        public IDeviceValueSupplier DeviceValueSupplier
        {
            set
            {
                // Set-once; a second assignment throws InvalidOperationException.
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
        /// Sets the Attached DeviceValueId.
        /// Can be only be set once.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                // Set-once; a second assignment throws InvalidOperationException.
                if (!m_AttachedDeviceValueId.HasValue)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new System.InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Sets the Attached DataType.
        /// Can be only be set once.
        /// </summary>
        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                // Set-once; the data type also decides the text limits below.
                if (!m_AttachedDeviceValueDataType.HasValue)
                {
                    m_AttachedDeviceValueDataType = value;
                    // String255 becomes a multi-line box that accepts Enter and Tab; each StringN
                    // type caps MaxLength at N characters, and any other type leaves MaxLength as
                    // it was.
                    if (value == DeviceValueVirtualDataType.String255)
                    {
                        this.TextWrapping = System.Windows.TextWrapping.Wrap;
                        this.AcceptsReturn = true;
                        this.AcceptsTab = true;
                        MaxLength = 255;
                    }
                    else if (value == DeviceValueVirtualDataType.String40)
                    {
                        MaxLength = 40;
                    }
                    else if (value == DeviceValueVirtualDataType.String32)
                    {
                        MaxLength = 32;
                    }
                    else if (value == DeviceValueVirtualDataType.String25)
                    {
                        MaxLength = 25;
                    }
                    else if (value == DeviceValueVirtualDataType.String20)
                    {
                        MaxLength = 20;
                    }
                    else if (value == DeviceValueVirtualDataType.String18)
                    {
                        MaxLength = 18;
                    }
                    else if (value == DeviceValueVirtualDataType.String10)
                    {
                        MaxLength = 10;
                    }
                    else if (value == DeviceValueVirtualDataType.String8)
                    {
                        MaxLength = 8;
                    }
                }
                else
                {
                    throw new System.InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }

        public WordUint32 WordPos
        {
            set
            {
                // Not guarded, so the word position may change at any time; it affects both how
                // values are shown and how typed text is merged back.
                m_wordPos = value;
            }
        }


        public void UpdatePermissions(Common.Permission.UserRights userRightState)
        {
            // Only ReadAndWrite and AllPermissions enable editing; every other right disables the
            // box.
            if (userRightState == Common.Permission.UserRights.ReadAndWrite ||
                userRightState == Common.Permission.UserRights.AllPermissions)
            {
                this.IsEnabled = true; ;
            }
            else
            {
                this.IsEnabled = false;
            }
        }

        public Connect.DeviceValueEnums.NumeralSystem NumSystem
        {
            set
            {
                // Switches display and parsing between decimal and hexadecimal text; not guarded.
                m_NumSystem = value;
            }
        }


        /// <summary>
        /// Formats a device value into Text in two passes: first the word or rounding step, then,
        /// in hexadecimal mode, a hex form that replaces it for UInt16, whole-word UInt32, F32 and
        /// SInt16. Any exception, including an unset data type, a null value or text that does not
        /// parse, leaves Text empty.
        /// </summary>
        public void UpdateWithValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId deviceValueId, object value)
        {
            try
            {
                string strDeviceVal = value.ToString();
                double res ;
                if((m_AttachedDeviceValueDataType.Value == DeviceValueVirtualDataType.UInt32)&&
                    (m_wordPos == WordUint32.HighWord | m_wordPos == WordUint32.LowWord))
                {
                  // Shows only the chosen 16-bit word in decimal; in hexadecimal mode no later
                  // branch matches this case, so the word stays decimal.
                  strDeviceVal = GetWord32Value(uint.Parse(value.ToString()), m_wordPos);
                }else if((m_AttachedDeviceValueDataType.Value == DeviceValueVirtualDataType.F32) )
                {
                      if (double.TryParse(value.ToString(), NumberStyles.Float, NumberFormatInfo.CurrentInfo, out res))
                      {
					   // Rounds to four decimal places for display, e.g. 3.14159265 shows as
					   // 3.1416; the hex branch below formats the unrounded value.
					   strDeviceVal = Math.Round(res, 4).ToString();
                  }
                }
                if (m_NumSystem == Connect.DeviceValueEnums.NumeralSystem.NS_hexadecimal)
                {
                    if (m_AttachedDeviceValueDataType.Value == DeviceValueVirtualDataType.UInt16 ||
                         ((m_AttachedDeviceValueDataType.Value == DeviceValueVirtualDataType.UInt32) &&
                        (m_wordPos == WordUint32.BothWord)))

                    {
                        // Formats from the original value, not strDeviceVal; e.g. 255 gives "FF".
                        strDeviceVal = String.Format("{0:X}", value);
                    }
                    else if (m_AttachedDeviceValueDataType.Value == DeviceValueVirtualDataType.F32)
                    {
                        // Shows the IEEE 754 bit pattern: GetBytes yields bytes in machine order,
                        // and reversing them on a little-endian machine puts the most significant
                        // byte first, so 1.0 gives "3F800000".
                        byte[] fBytevalues = BitConverter.GetBytes(float.Parse(value.ToString()));
                        Array.Reverse(fBytevalues);
                        string hex = BitConverter.ToString(fBytevalues).Replace("-", string.Empty);
                        strDeviceVal = hex.ToString();
                    }
                    else if (m_AttachedDeviceValueDataType.Value == DeviceValueVirtualDataType.SInt16)
                    {
                        // Two's-complement bytes reversed the same way, so -1 gives "FFFF" and 256
                        // gives "0100".
                        byte[] fBytevalues = BitConverter.GetBytes(short.Parse(value.ToString()));
                        Array.Reverse(fBytevalues);
                        string hex = BitConverter.ToString(fBytevalues).Replace("-", string.Empty);
                        strDeviceVal = hex.ToString();
                    }
                }

				 Text = strDeviceVal;
            }
            catch
            {
                Text = "";
            }
        }

        /// <summary>
        /// Returns the decimal text of one 16-bit word of val32; e.g. 0x12345678 gives "22136" for
        /// LowWord and "4660" for HighWord, and any other position gives the whole value.
        /// </summary>
        private string GetWord32Value(uint val32, WordUint32 wordpos)
        {
            string valWord = val32.ToString();
            switch(wordpos)
            {
            case WordUint32.LowWord:
                 valWord = ((UInt16)(val32 & 0xffff)).ToString();
                 break;
            case WordUint32.HighWord:
                 valWord = ((UInt16)(val32 >> 16)).ToString();
                 break;
            default:
                 break;
            }
            return valWord;
        }
		
        /// <summary>
        /// Masks one word in place without shifting, so 0x12345678 gives 0x5678 for LowWord and
        /// 0x12340000 for HighWord; the result can be ORed with an edited word to rebuild the
        /// 32-bit value.
        /// </summary>
        private uint GetDWord32Value(uint val32, WordUint32 wordpos)
        {
            uint valWord = val32;
			switch(wordpos)
            {
            case WordUint32.LowWord:
                 valWord = (val32 & 0xffff);
                 break;
            case WordUint32.HighWord:
                 valWord = (val32 & 0xffff0000);
                 break;
            default:
                 break;
            }
			return valWord;
        }



        /// <summary>
        /// Parses Text according to the attached data type and returns the typed value, or null
        /// when numeric or date text is empty or rejected. A parse failure or a value outside the
        /// inclusive range sets the error flag, and CheckError then shows the result in the
        /// background and tooltip. The data type must already be set, and types with no case throw
        /// NotImplementedException.
        /// </summary>
        public object CheckDataType()
        {
            m_ErrorFound = false;
            m_NewValue = null;
            m_ToolText = null;
            string testNumStrMin = "";
            string testNumStrMax = "";
            // Decided on each call but never cleared, so once both limits exist every later check
            // applies them.
            if (m_AttachedDeviceValueMin != null && m_AttachedDeviceValueMax != null) m_RangeAssigned = true;

            switch (m_AttachedDeviceValueDataType.Value)
            {
                case DeviceValueVirtualDataType.String32:
                    switch (m_AttachedDeviceValueId.Value)
                    {
                        case DeviceValueId.APNName:
                            // The APN name is sent in upper case, e.g. "internet" becomes
                            // "INTERNET"; the text in the box itself is not changed.
                            m_NewValue = this.Text.ToUpper();
                            break;
                        default:
                            m_NewValue = this.Text;
                            break;
                    }
                    break;
                case DeviceValueVirtualDataType.String255:
                    if (this.Text.Length == 50)
                        this.Text.Insert(49, "\n");
                    m_NewValue = this.Text.ToString();
                    break;
                // These string types take the text as is; MaxLength from the data type setter
                // already limits its length.
                case DeviceValueVirtualDataType.String40:
                case DeviceValueVirtualDataType.String25:
                case DeviceValueVirtualDataType.String20:
                case DeviceValueVirtualDataType.String18:
                case DeviceValueVirtualDataType.String10:
                case DeviceValueVirtualDataType.String8:
                    m_NewValue = this.Text;
                    break;
                case DeviceValueVirtualDataType.UInt16:
                {
                    // Empty text yields null with no error, which LostFocus treats as a reason to
                    // restore the device value.
                    if (string.IsNullOrEmpty(Text))
                        break;

                    string valueToParse = this.Text;
                    // Without a range the limits are the full ushort span 0 to 65535, which is
                    // also what the tooltip shows.
                    ushort min = (ushort)(ushort.MinValue);
                    ushort max = (ushort)(ushort.MaxValue);

                    if (m_RangeAssigned)
                    {
                        min = ushort.Parse(m_AttachedDeviceValueMin.ToString());
                        max = ushort.Parse(m_AttachedDeviceValueMax.ToString());
                    }

                    testNumStrMin = min.ToString();
                    testNumStrMax = max.ToString();

                    ushort converterDummy; //dummy Ushort for testing.
                    // Hex text is converted to its decimal string first, so the single decimal
                    // parse and range check below serves both numeral systems; e.g. "1F" becomes
                    // "31". The tooltip limits are shown in hex too.
                    if (m_NumSystem == Connect.DeviceValueEnums.NumeralSystem.NS_hexadecimal)
                    {
                        testNumStrMin = String.Format("{0:X}", min); //Convert to Hex. HEX Format String output.
                        testNumStrMax = String.Format("{0:X}", max); //Convert to Hex. HEX Format String output

                        if (ushort.TryParse(this.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out converterDummy))
                        {
                            valueToParse = converterDummy.ToString();
                        }
                        else
                        {
                            this.m_ErrorFound = true;
                        }
                    }

                    // The error-flag test stops text that failed the hex parse from being reparsed
                    // as decimal; range checks include both ends.
                    if ((m_ErrorFound == false) && (ushort.TryParse(valueToParse, out converterDummy)))
                    {
                        if (m_RangeAssigned)
                        {
                            if ((converterDummy >= min) && (converterDummy <= max))
                            {
                                this.m_NewValue = converterDummy;
                            }
                            else
                            {
                                this.m_ErrorFound = true;
                            }
                        }
                        else
                        {
                            this.m_NewValue = converterDummy;
                        }
                    }
                    else
                    {
                        this.m_ErrorFound = true;
                    }
                    break;
                }
                case DeviceValueVirtualDataType.UInt32:
                    if (string.IsNullOrEmpty(Text))
                        break;

                    // HighWord and LowWord edit one half of the device's current 32-bit value: the
                    // typed text is read as a decimal ushort, hexadecimal mode is not applied
                    // here, and the other half comes from the supplier.
                    if(m_wordPos == WordUint32.HighWord)
                    {
                         uint valUint32 = uint.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString());
                         ushort min = (ushort)(ushort.MinValue);
                         ushort max = (ushort)(ushort.MaxValue);
                         if (m_RangeAssigned)
                         {
                             min = ushort.Parse(m_AttachedDeviceValueMin.ToString());
                             max = ushort.Parse(m_AttachedDeviceValueMax.ToString());
                         }
                         testNumStrMin = min.ToString();
                         testNumStrMax = max.ToString();
                         ushort converterDummy;
                         if (ushort.TryParse(this.Text, out converterDummy))
                         {
                             if (m_RangeAssigned)
                             {
                                 if ((converterDummy >= min) && (converterDummy <= max))
                                 {
                                        // The new high word is shifted up and joined with the
                                        // current low word; e.g. current 0x12345678 and typed 1
                                        // give 0x00015678, which is 87672.
                                        this.m_NewValue = ((uint)converterDummy<<16) | GetDWord32Value(valUint32, WordUint32.LowWord);
                                 }
                                 else
                                 {
                                     this.m_ErrorFound = true;
                                 }
                             }
                             else
                             {
                               this.m_NewValue = ((uint)converterDummy<<16) | GetDWord32Value(valUint32, WordUint32.LowWord);            
                             }
                         }
                         else
                         {
                             this.m_ErrorFound = true;
                         }
                    }else if(m_wordPos == WordUint32.LowWord){
                         uint valUint32 = uint.Parse(m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value).ToString());
                         ushort min = (ushort)(ushort.MinValue);
                         ushort max = (ushort)(ushort.MaxValue);
                         if (m_RangeAssigned)
                         {
                             min = ushort.Parse(m_AttachedDeviceValueMin.ToString());
                             max = ushort.Parse(m_AttachedDeviceValueMax.ToString());
                         }
                         testNumStrMin = min.ToString();
                         testNumStrMax = max.ToString();
                         ushort converterDummy;
                         if (ushort.TryParse(this.Text, out converterDummy))
                         {
                             if (m_RangeAssigned)
                             {
                                 if ((converterDummy >= min) && (converterDummy <= max))
                                 {
                                        // The typed low word is joined with the current high word
                                        // kept in place; e.g. current 0x12345678 and typed 1 give
                                        // 0x12340001, which is 305397761.
                                        this.m_NewValue =converterDummy | GetDWord32Value(valUint32, WordUint32.HighWord);
                                 }
                                 else
                                 {
                                     this.m_ErrorFound = true;
                                 }
                             }
                             else
                             {
                               this.m_NewValue = converterDummy | GetDWord32Value(valUint32, WordUint32.HighWord);            
                             }
                         }
                         else
                         {
                             this.m_ErrorFound = true;
                         }
                    }else
                    {
                      // BothWord follows the same pattern as UInt16 but over the full uint range 0
                      // to 4294967295.
                      string str_numberToCconvert = Text;
                         uint min = (uint)uint.MinValue;
                         uint max = (uint)(uint.MaxValue);
                         if (m_RangeAssigned)
                         {
                             min = uint.Parse(m_AttachedDeviceValueMin.ToString());
                             max = uint.Parse(m_AttachedDeviceValueMax.ToString());
                         }

                         testNumStrMin = min.ToString();
                         testNumStrMax = max.ToString();

                         if (m_NumSystem == Connect.DeviceValueEnums.NumeralSystem.NS_hexadecimal)
                         {
                             testNumStrMin = String.Format("{0:X}", min); //Convert to Hex. HEX Format String output.
                             testNumStrMax = String.Format("{0:X}", max); //Convert to Hex. HEX Format String output
                             uint converterDummy_uint; //dummy uint for testing.

                             // e.g. "FFFFFFFF" becomes "4294967295"; the invariant culture keeps
                             // this parse independent of the user's locale.
                             if (uint.TryParse(str_numberToCconvert, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out converterDummy_uint))
                             {
                                 str_numberToCconvert = converterDummy_uint.ToString();
                             }
                             else
                             {
                                 this.m_ErrorFound = true;
                             }
                         }

                         uint uconverterDummy;
                         if ((this.m_ErrorFound == false) && (uint.TryParse(str_numberToCconvert, out uconverterDummy)))
                         {
                             if (m_RangeAssigned)
                             {
                                 if ((uconverterDummy >= min) && (uconverterDummy <= max))
                                 {
                                     this.m_NewValue = uconverterDummy;

                                 }
                                 else
                                 {
                                     this.m_ErrorFound = true;
                                 }
                             }
                             else
                             {
                                 this.m_NewValue = uconverterDummy;
                             }
                         }
                         else
                         {
                             this.m_ErrorFound = true;
                         }
                    }
                    break;
                case DeviceValueVirtualDataType.DateTime:
                    if (string.IsNullOrEmpty(Text))
                        break;

                    DateTime timeConverted;

                    // Uses the current culture's date formats; no range applies to dates.
                    if (DateTime.TryParse(this.Text, out timeConverted))
                    {
                        this.m_NewValue = timeConverted;
                    }
                    else
                    {
                        this.m_ErrorFound = true;
                    }
                    break;
                case DeviceValueVirtualDataType.SInt16:
                    if (string.IsNullOrEmpty(Text))
                        break;
                    string str_numberBeConvert = Text;
                    short sint16min = short.MinValue;
                    short sint16max = short.MaxValue;
                    if (m_NumSystem == Connect.DeviceValueEnums.NumeralSystem.NS_hexadecimal)
                    {
                        ushort uconverterDummy;
                        // Hex text is read as an unsigned 16-bit pattern and reinterpreted as
                        // signed, so "FFFF" gives -1 and "8000" gives -32768.
                        if (ushort.TryParse(Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uconverterDummy))
                        {
                            byte[] byteconverterDummy = BitConverter.GetBytes(uconverterDummy);
                            short converterDummy = BitConverter.ToInt16(byteconverterDummy, 0);
                            str_numberBeConvert = converterDummy.ToString();
                        }
                        else
                        {
                            this.m_ErrorFound = true;
                        }
                    }
                    // Limits come from the attached min and max only once both exist; the tooltip
                    // shows them in decimal even in hexadecimal mode.
                    if (m_RangeAssigned)
                    {
                        sint16min = short.Parse(m_AttachedDeviceValueMin.ToString());
                        sint16max = short.Parse(m_AttachedDeviceValueMax.ToString());
                    }
                    testNumStrMin = sint16min.ToString();
                    testNumStrMax = sint16max.ToString();
                    short sconverterDummy;
                    if (short.TryParse(str_numberBeConvert, out sconverterDummy))
                    {
                        if (m_RangeAssigned)
                        {
                            if ((sconverterDummy >= sint16min) && (sconverterDummy <= sint16max))
                            {
                                this.m_NewValue = sconverterDummy;
                            }
                            else
                            {
                                this.m_ErrorFound = true;
                            }
                        }
                        else
                        {
                            this.m_NewValue = sconverterDummy;
                        }
                    }
                    else
                    {
                        this.m_ErrorFound = true;
                    }
                    break;
                case DeviceValueVirtualDataType.F32:
                    if (string.IsNullOrEmpty(Text))
                        break;
                    string str_num = Text;
                    // Without a range the limits are the full float span, which the tooltip then
                    // shows.
                    float min_f = (float)(float.MinValue);
                    float max_f = (float)(float.MaxValue);
                    if(m_RangeAssigned)
                    {
                      min_f = float.Parse(m_AttachedDeviceValueMin.ToString());
                      max_f = float.Parse(m_AttachedDeviceValueMax.ToString());
                    }
                    testNumStrMin = min_f.ToString();
                    testNumStrMax = max_f.ToString();
                    if (m_NumSystem == Connect.DeviceValueEnums.NumeralSystem.NS_hexadecimal)
                    {
                        uint converterDummy_uint; 
                        // Hex text holds the IEEE 754 bit pattern, the reverse of the hex display
                        // in UpdateWithValue; e.g. "3F800000" becomes 1.
                        if (uint.TryParse(Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out converterDummy_uint))
                        {
							byte[] fByteValue = BitConverter.GetBytes(converterDummy_uint);
							float converterDummy_float = BitConverter.ToSingle(fByteValue, 0);
                            str_num = converterDummy_float.ToString();
                        }
                        else
                        {
                            this.m_ErrorFound = true;
                        }
                    }

                    float fconverterDummy;
                    // Parsed with the current culture, the same culture the hex branch used to
                    // format str_num, so that round trip keeps its decimal separator.
                    if (float.TryParse(str_num, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out fconverterDummy))
                    {
                        if (m_RangeAssigned)
                        {
                            if ((fconverterDummy >= min_f) && (fconverterDummy <= max_f))
                            {
                                this.m_NewValue = fconverterDummy;

                            }
                            else
                            {
                                this.m_ErrorFound = true;
                            }
                        }
                        else
                        {
                            this.m_NewValue = fconverterDummy;
                        }
                    }
                    else
                    {
                        this.m_ErrorFound = true;
                    }
                    break;
                case DeviceValueVirtualDataType.UInt64:
                    if (string.IsNullOrEmpty(Text))
                        break;

                    ulong uint64  = 0;
                    string uint64str = Text;
                    ulong uint64min = (ulong)(ulong.MinValue);
                    ulong uint64max = (ulong)(ulong.MaxValue);
                    testNumStrMin = uint64min.ToString();
                    testNumStrMax = uint64max.ToString();
                    if (ulong.TryParse(uint64str, out uint64))
                    {
                    }
					break;
                default:
                    this.m_NewValue = null;
                    throw new NotImplementedException(string.Format("Does not support: {0}", m_AttachedDeviceValueDataType.Value));
            }
            if (this.m_ErrorFound == true)
            {
                // e.g. a UInt16 with range 10 to 20 and text "25" gets Global_Range followed by "
                // [10-20]".
                m_ToolText = Dorderex.InstrumentLink.Resources.Strings.Global_Range + " [" + testNumStrMin + "-" + testNumStrMax + "]";
            }
            // Runs on success too, so a valid entry clears the tooltip and turns the background
            // white again.
            CheckError(m_ErrorFound, m_ToolText);

            return m_NewValue;
        }

        public void CheckError(bool IsError, string ToolTipText)
        {
            // A null text removes the tooltip.
            this.ToolTip = ToolTipText;
            if (IsError)
            {
                this.Background = System.Windows.Media.Brushes.IndianRed;
            }
            else
            {
                this.Background = System.Windows.Media.Brushes.White;
            }
        }

        #region IDeviceValuePresenter Members

        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            // Handlers are added to the delegate field that LostFocus invokes.
            add { m_DeviceValueChangedEvent += value; }
            remove { m_DeviceValueChangedEvent -= value; }
        }

        #endregion

    }
}
