using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents
{
	/// <summary>
	/// Checkbox for a flag value: checked sends 1, unchecked sends 0, both as ushort.
	/// </summary>
	public class DeviceValueCheckBox : CheckBox, IUIDeviceValuePresenter
	{
		#region Konstruktor/Initialization
		private DeviceValueId? m_AttachedDeviceValueId;

		public DeviceValueCheckBox()
		{
			this.Checked += new RoutedEventHandler(DeviceValueCheckBox_Checked);
			this.Unchecked += new RoutedEventHandler(DeviceValueCheckBox_Unchecked);
		}

		#endregion
		#region Events Handling
		/// <summary>
		/// Wert wenn Checkbox selektiert ist
		/// </summary>
		private void DeviceValueCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			var args = new DeviceValueChangedEventArgs();
			// Throws if AttachedDeviceValueId was never set.
			args.DeviceValueId = m_AttachedDeviceValueId.Value;
			args.NewValue = (ushort)1;
			DeviceValueChanged(this, args);
		}

		/// <summary>
		/// Wert wenn Checkbox deselektiert ist
		/// </summary>
		private void DeviceValueCheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			var args = new DeviceValueChangedEventArgs();
			args.DeviceValueId = m_AttachedDeviceValueId.Value;
			args.NewValue = (ushort)0;
			DeviceValueChanged(this, args);
		}
		#endregion
		#region Properties
		/// <summary>
		/// Setter der ID für das attached Wert
		/// </summary>
		public DeviceValueId AttachedDeviceValueId
		{
			// Can be set only once; a second assignment throws.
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
		#endregion
		#region Methoden
		/// <summary>
		/// Bestimmung des Wertes im Form eines Bools
		/// </summary>
		/// <param name="deviceValueId"></param>
		/// <param name="value"></param>
		public void UpdateWithValue(DeviceValueId deviceValueId, object value)
		{
			// Any nonzero value checks the box, and a value that does not parse as UInt16 throws.
			// Setting IsChecked raises the handlers, which send 0 or 1 back.
			IsChecked = Convert.ToBoolean(UInt16.Parse(value.ToString()));
		}
		#endregion
		#region Events
		/// <summary>
		///  the emptyListener
		/// </summary>
		public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };
		#endregion
	}
}
