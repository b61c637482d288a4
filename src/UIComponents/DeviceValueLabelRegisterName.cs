/*
 * Shows the register name for a register address held in a device value. UpdateWithValue takes the
 * high word, the low word or the whole value, as WordPos selects, and parses it as a 16-bit
 * address. It looks that address up and shows the first two entries of the result joined by a
 * space. Anything that does not parse as a ushort blanks the label.
 */
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents
{
	public class DeviceValueLabelRegisterName : Label, IUIDeviceValuePresenter
	{
		private DeviceValueId? m_AttachedDeviceValueId;
		/// <summary>
		/// With None the switch below leaves the text empty, so the label stays blank until WordPos
		/// is set.
		/// </summary>
		private WordUint32 m_wordPos = WordUint32.None;
		#region Konstruktor/Initialization
		//----------------------------------------------------------------
		/// <summary>	Konstruktor DeviceValueLabelRegisterName.
		/// </summary>
		//----------------------------------------------------------------
		public DeviceValueLabelRegisterName()
		{

		}
		#endregion
		#region Methoden
		//----------------------------------------------------------------------------------------------
		/// <summary>		Funktion für das GUI-Device zur Bestimmung des Wertes als string
		/// </summary>
		//----------------------------------------------------------------
		public void UpdateWithValue(DeviceValueId deviceValueId, object value)
		{
			var intermediateValue = "";
			switch (m_wordPos)
			{
				case WordUint32.HighWord:
					 intermediateValue = ReadRegisterPos.HigWordUInt32(value).ToString();
					break;
				case WordUint32.LowWord:
					 intermediateValue = ReadRegisterPos.LowWordUInt32(value).ToString();
					break;
				case WordUint32.BothWord:
					 // The whole value is used only if it fits in 16 bits; 70000 fails the parse
					 // below and blanks the label.
					 intermediateValue = value.ToString();
					break;
				default:
					break;
			}

			if (UInt16.TryParse(intermediateValue, out ushort registerValue))
			{
				// The lookup result must have at least two entries, and the lookup runs once for
				// each of them.
				this.Content = GetRegInfo.Search_RegNameFromRegAddress(registerValue)[0] + " " + GetRegInfo.Search_RegNameFromRegAddress(registerValue)[1];
			}
			else
			{
				this.Content = "";
			}

		}
		#endregion

		#region Public Properties
		//----------------------------------------------------------------
		/// <summary>		Returns the DeviceInfo.DeviceValueId.
		/// </summary>
		//----------------------------------------------------------------
		public DeviceValueId AttachedDeviceValueId
		{
			set
			{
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
		/// <summary>	Setter des WordPosition.
		/// </summary>
		//----------------------------------------------------------------
		public WordUint32 WordPos
		{
			// Can be changed at any time and takes effect on the next update.
			set
			{
				m_wordPos = value;
			}
		}
		#endregion
		#region Events
		public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };
		#endregion
	}
}
