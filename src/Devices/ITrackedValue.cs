namespace Dorderex.InstrumentLink.Devices
{
	/// <summary>
	/// Only implemented for DeviceValueContainer.
	/// </summary>
	public interface ITrackedValue
	{
		/// <summary>
		/// The interface exposes only a read-only flag; clearing it is left to the implementing
		/// type.
		/// </summary>
		bool IsDirty { get; }
	}
}
