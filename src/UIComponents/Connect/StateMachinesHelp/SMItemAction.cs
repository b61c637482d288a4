/*
 * Two implicit values set by declaration order: SMHeaderChanged 0 and SyncSMToDevice 1.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{
    public enum SMItemAction
    {
        SMHeaderChanged,
        SyncSMToDevice
    }
}
