/*
 * None is 0 and the default; Error is 1 and Warning 2.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public enum SMError
    {
        None = 0x00,
        Error = 0x01,
        Warning = 0x02
    }
}
