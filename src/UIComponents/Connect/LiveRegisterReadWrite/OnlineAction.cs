/*
 * Members carry implicit values 0 to 4 in declaration order.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite
{

    public enum OnlineAction
    {
        Add,
        Clear,
        Import,
        Remove,
        Search
    }

}
