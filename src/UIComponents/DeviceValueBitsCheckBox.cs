/*
 * Binds one checkbox to a single bit of a device value. When the box is checked or unchecked, a
 * handler reads the current value from the supplier and turns SInt16 and F32 values into their raw
 * unsigned bit patterns. It then sets or clears the bit worth 2^BitNumber, masks the result to 16
 * or 32 bits, converts it back to the attached data type and raises DeviceValueChanged with it.
 * UpdateWithValue works the other way: it tests that bit in an incoming value and sets IsChecked
 * to match.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents
{
	public class DeviceValueBitsCheckBox:CheckBox, IUIDeviceValuePresenter
	{
		private DeviceValueId? m_AttachedDeviceValueId;
		private IDeviceValueSupplier m_DeviceValueSupplier;
		private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
		private int? m_BitNumber;
		/// <summary>
		/// Keeps the low 32 bits of a result, and m_MaskU16 below keeps the low 16; both are ulong
		/// so they combine directly with the ulong bit arithmetic in the handlers.
		/// </summary>
		private ulong m_MaskU32 = 0xFFFFFFFF;
		private ulong m_MaskU16 = 0xFFFF;

		#region Construction / Initialization
		//----------------------------------------------------------------
		/// <summary>	Konstruktor Klasse DeviceValueBitsCheckBox.
		/// </summary>
		//----------------------------------------------------------------
		public DeviceValueBitsCheckBox()
		{
			this.Checked += new RoutedEventHandler(DeviceValueBitsCheckBox_Checked);
			this.Unchecked +=new RoutedEventHandler(DeviceValueBitsCheckBox_UnChecked);
		}
		#endregion

		#region EventHandling
		//----------------------------------------------------------------
		/// <summary>	Bestimmung Wert für die Registeransteuerung des Device
		///				Bitanteil ist selektiert.
		/// </summary>
		//----------------------------------------------------------------
		private void DeviceValueBitsCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			// Nothing happens until both the identifier and the bit number are set. The supplier
			// is not checked; if it was never set, the call below throws, the catch logs it and no
			// event is raised.
			if (m_AttachedDeviceValueId.HasValue && m_BitNumber.HasValue)
			{
				var args = new DeviceValueChangedEventArgs();
				args.DeviceValueId = m_AttachedDeviceValueId.Value;
				ulong bitPosition;
				ulong bitValue;
				object bitValueOverall = null;
				try
				{
					// Math.Pow returns a double, which is printed and parsed back as ulong below:
					// bit 3 gives 8.0, printed as "8", parsed as 8. A negative bit number gives a
					// fraction such as 0.5, the parse fails and no event is raised.
					var bitPosition2 = Math.Pow(2, m_BitNumber.Value);
					var bitValue2 = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value);
					if (m_AttachedDeviceValueDataType != null)
					{
						if (m_AttachedDeviceValueDataType == DeviceValueVirtualDataType.SInt16)
						{
							// Reinterprets a signed 16-bit value as its unsigned bit pattern so
							// bit operations see the two's complement bits: -1 becomes 65535. The
							// value must print as an Int16, or Parse throws into the catch.
							byte[] int16word = BitConverter.GetBytes(Int16.Parse(bitValue2.ToString()));
							UInt16 u16word = BitConverter.ToUInt16(int16word, 0);
							bitValue2 = u16word.ToString();
						}
						else if (m_AttachedDeviceValueDataType == DeviceValueVirtualDataType.F32)
						{
							// Replaces a float with its IEEE 754 bit pattern as a UInt32, so
							// single bits of its storage can be switched: 1.0f becomes 1065353216
							// (0x3F800000). A value that is not a float is parsed from its text
							// first.
							byte[] floatWord = BitConverter.GetBytes(bitValue2 is float f32Value ? f32Value : Single.Parse(bitValue2.ToString()));
							UInt32 u32Word = BitConverter.ToUInt32(floatWord, 0);
							bitValue2 = u32Word.ToString();
						}

					}
					// For other data types the value is used as it stands and must print as a
					// non-negative integer; "-3" or "2.5" fail the parse, bitValueOverall stays
					// null and no event is raised.
					if (bitValue2 != null && ulong.TryParse(bitPosition2.ToString(), out bitPosition) && ulong.TryParse(bitValue2.ToString(), out bitValue))
					{
						// OR sets the chosen bit and keeps the others: value 5 with bit 1 gives 2
						// | 5 = 7. The result is boxed as a ulong, which the switch below unboxes.
						bitValueOverall = bitPosition | bitValue;
					}
				}
				catch (Exception ex)
				{
					ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceValueBitsCheckBox and func. DeviceValueBitsCheckBox_Checked() getValues", ex.Message);
					bitValueOverall = null;
				}

				// With no data type attached the switch is skipped and the raw ulong becomes the
				// new value.
				if (bitValueOverall != null && m_AttachedDeviceValueDataType.HasValue)
				{
					try
					{
						switch (m_AttachedDeviceValueDataType)
						{
							case DeviceValueVirtualDataType.UInt16:
								// Bits above 15 are dropped, so the ushort parse then succeeds:
								// checking bit 16 on value 5 gives 65541, masked back to 5, and
								// the unchanged 5 is sent.
								ulong UInt16Mask = m_MaskU16 & ((ulong)bitValueOverall);
								if (UInt16.TryParse(UInt16Mask.ToString(), out ushort bitValueU16))
								{
									bitValueOverall = bitValueU16;
								}
								else
								{
									bitValueOverall = null;
								}
								break;
							case DeviceValueVirtualDataType.SInt16:
								// Turns the 16-bit pattern back into a signed value: GetBytes
								// yields the ulong's eight bytes in machine order and ToInt16
								// reads the first two, the low 16 bits on a little-endian machine.
								// Setting bit 15 on 0 gives 32768, read as -32768.
								ulong int16Mask = m_MaskU16 & ((ulong)bitValueOverall);
								byte[] int16Value = BitConverter.GetBytes(int16Mask);
								Int16 bitValueInt16 = BitConverter.ToInt16(int16Value, 0);
								bitValueOverall = bitValueInt16;

								break;
							case DeviceValueVirtualDataType.UInt32:
								ulong UInt32Mask = m_MaskU32 & ((ulong)bitValueOverall);
								if (UInt32.TryParse(UInt32Mask.ToString(), out uint bitValueU32))
								{
									bitValueOverall = bitValueU32;
								}
								else
								{
									bitValueOverall = null;
								}

								break;
							case DeviceValueVirtualDataType.F32:
								// Reads the 32-bit pattern back as a float, the inverse of the
								// conversion above: setting bit 31 on 1.0f (0x3F800000) gives
								// 0xBF800000, which is -1.0f.
								ulong floatMask = m_MaskU32 & ((ulong)bitValueOverall);
								byte[] floatValue = BitConverter.GetBytes(floatMask);
								Single bitValueFloat = BitConverter.ToSingle(floatValue, 0);
								bitValueOverall = bitValueFloat;
								break;
							default:
								bitValueOverall = null;
								break;
						}
					}
					catch (Exception ex)
					{
						ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceValueBitsCheckBox and func. DeviceValueBitsCheckBox_Checked() datatype", ex.Message);
						bitValueOverall = null;
					}

				}

				args.NewValue = bitValueOverall;

				// The event is raised only when every step produced a value, so failures end here
				// silently apart from the log entry.
				if (args.NewValue != null)
				{
					DeviceValueChanged(this, args);
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>	Bestimmung Wert für die Registeransteuerung des Device
		///				Bitanteil ist deselektiert.
		/// </summary>
		//----------------------------------------------------------------
		private void DeviceValueBitsCheckBox_UnChecked(object sender, RoutedEventArgs e)
		{
			if (m_AttachedDeviceValueId.HasValue && m_BitNumber.HasValue)
			{
				var args = new DeviceValueChangedEventArgs();
				args.DeviceValueId = m_AttachedDeviceValueId.Value;
				ulong bitPosition;
				ulong bitValue;
				object bitValueOverall=null;
				try
				{
					var bitPosition2 = Math.Pow(2, m_BitNumber.Value);
					var bitValue2 = m_DeviceValueSupplier.GetCurrentValue(m_AttachedDeviceValueId.Value);
					if (m_AttachedDeviceValueDataType != null)
					{
						if (m_AttachedDeviceValueDataType == DeviceValueVirtualDataType.SInt16)
						{
							byte[] int16word = BitConverter.GetBytes(Int16.Parse(bitValue2.ToString()));
							UInt16 u16word = BitConverter.ToUInt16(int16word, 0);
							bitValue2 = u16word.ToString();
						}
						else if (m_AttachedDeviceValueDataType == DeviceValueVirtualDataType.F32)
						{
							byte[] floatWord = BitConverter.GetBytes(bitValue2 is float f32Value ? f32Value : Single.Parse(bitValue2.ToString()));
							UInt32 u32Word = BitConverter.ToUInt32(floatWord, 0);
							bitValue2 = u32Word.ToString();
						}

					}
					if (bitValue2 != null && ulong.TryParse( bitPosition2.ToString(), out bitPosition) && ulong.TryParse(bitValue2.ToString(),out bitValue))
					{
						// Clears the chosen bit, since the complement has every bit set but that
						// one: value 5 with bit 0 gives ~1 & 5 = 4, and with bit 1 it leaves 5
						// unchanged.
						bitValueOverall = ~bitPosition & bitValue;
					}
				}
				catch(Exception ex)
				{
					ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceValueBitsCheckBox and func. DeviceValueBitsCheckBox_UnChecked() getValues", ex.Message);
					bitValueOverall = null;
				}
			
				if (bitValueOverall != null && m_AttachedDeviceValueDataType.HasValue)
				{
                    try
                    {
						switch (m_AttachedDeviceValueDataType)
						{
							case DeviceValueVirtualDataType.UInt16:
								ulong UInt16Mask = m_MaskU16 & ((ulong)bitValueOverall);
								if (UInt16.TryParse(UInt16Mask.ToString(), out ushort bitValueU16))
								{
									bitValueOverall = bitValueU16;
								}
								else
								{
									bitValueOverall = null;
								}
								break;
							case DeviceValueVirtualDataType.SInt16:
								ulong int16Mask = m_MaskU16 & ((ulong)bitValueOverall);
								byte[] int16Value = BitConverter.GetBytes(int16Mask);
								Int16 bitValueInt16 = BitConverter.ToInt16(int16Value, 0);
								bitValueOverall = bitValueInt16;
								break;
							case DeviceValueVirtualDataType.UInt32:
								ulong UInt32Mask = m_MaskU32 & ((ulong)bitValueOverall);
								if (UInt32.TryParse(UInt32Mask.ToString(), out uint bitValueU32))
								{
									bitValueOverall = bitValueU32;
								}
								else
								{
									bitValueOverall = null;
								}
								break;
							case DeviceValueVirtualDataType.F32:
								ulong floatMask = m_MaskU32 & ((ulong)bitValueOverall);
								byte[] floatValue = BitConverter.GetBytes(floatMask);
								Single bitValueFloat = BitConverter.ToSingle(floatValue, 0);
								bitValueOverall = bitValueFloat;
								break;
							default:
								bitValueOverall = null;
								break;
						}
					}
					catch (Exception ex)
					{
						ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceValueBitsCheckBox and func. DeviceValueBitsCheckBox_UnChecked() datatype", ex.Message);
						bitValueOverall = null;
					}

				}

				args.NewValue = bitValueOverall;

				if (args.NewValue != null)
				{
					DeviceValueChanged(this, args);
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>	Bestimmung des Wert für das GUI-Device
		/// </summary>
		//----------------------------------------------------------------
		public void UpdateWithValue(DeviceValueId deviceValueId, object value)
		{
			// value must not be null, and BitNumber must have been set, because .Value on an empty
			// int? throws InvalidOperationException.
			string valueStr = value.ToString();
			var bitPosition2 = Math.Pow(2, m_BitNumber.Value);
			ulong bitPosition;
			if (m_AttachedDeviceValueDataType != null)
			{
				if (m_AttachedDeviceValueDataType == DeviceValueVirtualDataType.SInt16)
				{
					byte[] int16word = BitConverter.GetBytes(Int16.Parse(value.ToString()));
					UInt16 u16word = BitConverter.ToUInt16(int16word, 0);
					valueStr = u16word.ToString();
				}
				else if (m_AttachedDeviceValueDataType == DeviceValueVirtualDataType.F32)
				{
					byte[] floatWord = BitConverter.GetBytes(value is float f32Value ? f32Value : Single.Parse(value.ToString()));
					UInt32 u32Word = BitConverter.ToUInt32(floatWord, 0);
					valueStr = u32Word.ToString();
				}

			}
			// If either parse fails, for example a negative value of an unsigned type, IsChecked
			// keeps its previous state.
			if (ulong.TryParse(bitPosition2.ToString(),out bitPosition)&&ulong.TryParse(valueStr,out var bitValue))
			{
				// AND isolates the bit: value 6 with bit 2 gives 4 & 6 = 4, so the box is checked;
				// with bit 0 it gives 0 and the box is cleared.
				var bitValueOverall = bitPosition & bitValue;
				// Changing IsChecked raises WPF's Checked or Unchecked event, so an update that
				// flips the box runs a handler above, which reads the supplier and may raise
				// DeviceValueChanged.
				if (bitValueOverall == 0)
				{
					IsChecked = false;
				}
				else
				{
					IsChecked = true;
				}
			}
		}
		#endregion

		#region Properties
		//----------------------------------------------------------------
		/// <summary>	Setter der ID für das attached Wert
		/// </summary>
		//----------------------------------------------------------------
		public DeviceValueId AttachedDeviceValueId
		{
			set
			{
				// Write-once: a second assignment throws even with the same identifier, and the
				// supplier and data type setters follow the same rule.
				if (m_AttachedDeviceValueId == null)
				{
					m_AttachedDeviceValueId = value;
				}
				else
				{
					throw new InvalidOperationException("AttachedDeviceValueId already set!");
				}
			}
		}
		//----------------------------------------------------------------
		/// <summary>	Setter der Supplier im Klasse DeviceValueBitsCheckBox.
		/// </summary>
		//----------------------------------------------------------------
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
		//----------------------------------------------------------------
		/// <summary>	Setter für den Datentyp im Klasse DeviceValueBitsCheckBox.
		/// </summary>
		//----------------------------------------------------------------
		public DeviceValueVirtualDataType AttachedDeviceValueDataType
		{
			set
			{
				if (m_AttachedDeviceValueDataType == null)
				{
					m_AttachedDeviceValueDataType = value;
				}
				else
				{
					throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
				}
			}
		}
		//----------------------------------------------------------------
		/// <summary>	Setter für den Bit im Klasse DeviceValueBitsCheckBox.
		/// </summary>
		//----------------------------------------------------------------
		public int BitNumber
		{
			// Unlike the other setters this may be changed at any time, and the next check,
			// uncheck or update uses the new bit.
			set
			{
				m_BitNumber = value;
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Starting with an empty delegate lets the handlers raise the event without a null check
		/// when nobody has subscribed.
		/// </summary>
		public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };
		#endregion
	}
}
