/*
 * Contract converting an object both ways between its physical and virtual representations.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.DeviceInfo
{
	public interface IValueVirtualizer
	{
		object ToPhysicalRepresentation(object value);
		object ToVirtualRepresentation(object value);
	}
}
