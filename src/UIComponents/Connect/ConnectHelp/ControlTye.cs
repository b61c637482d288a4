/*
 * Names two control kinds: ComliHiModbus (0) and CustomizedRegister (1).
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp
{
    public enum ControlTye
    {
        ComliHiModbus,
        CustomizedRegister
    }
}
