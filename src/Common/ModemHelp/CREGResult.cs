namespace Dorderex.InstrumentLink.Common.ModemHelp
{
    /// <summary>
    /// Registration status in the modem's "+CREG: n,stat" answer, by the stat digit. The names are
    /// the Global_ text keys the modem window shows.
    /// </summary>
    public enum CREGResult
    {
        SIM_Not_Registered,
        SIM_Registered,
        SIM_Not_Registered_Searching_Operator,
        SIM_Registration_Denied,
        SIM_Status_Unknow,
        SIM_Registered_Roaming
    }
}
