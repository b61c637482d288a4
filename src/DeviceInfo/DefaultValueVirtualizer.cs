/*
 * Passes values through unchanged in both directions, so a value's physical and virtual
 * representations are the same object.
 */
namespace Dorderex.InstrumentLink.DeviceInfo
{
    public class DefaultValueVirtualizer : IValueVirtualizer
    {        
        object IValueVirtualizer.ToPhysicalRepresentation(object value)
        {
            return value;
        }

        object IValueVirtualizer.ToVirtualRepresentation(object value)
        {
            return value;
        }

    }
}
