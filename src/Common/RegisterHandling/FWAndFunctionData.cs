/*
 * Selects which register description set GetDeviceDescrptionFWFunction.ReturnFunctionData returns.
 * RegisterName fills its name tables from Data_All, Data_AllOnline and Data_IxrozoTemplates.
 */
namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
    /// <summary>
    /// Which register description set a firmware or a function uses.
    /// </summary>
    public enum FWAndFunctionData
    {
        /// <summary>
        /// None is 0, the default of an unset field. The later numbers follow declaration order, so
        /// inserting a value renumbers all that follow it.
        /// </summary>
        None,
        Data_844003Rev1,
        Data_844003Rev2,
        Data_844003Rev3,
        Data_844006,
        Data_844007,
        Data_844007Rev4,
        Data_844008,
        Data_844011,
        Data_844011Rev6,
        Data_844012,
        Data_844013,
        Data_844014,
        Data_844014Rev3,
        Data_844015,
        Data_844017,
        Data_844018,
        Data_844052,
        Data_844114,
        Data_844114Rev3,
        Data_844115,
        Data_844117,
        Data_844118,
        Data_844200,
        Data_844214,
        Data_844215,
        Data_844217,
        Data_844218,
        Data_All,
        Data_AllOnline,
        Data_Ixrozo1,
        Data_Ixrozo2,
        Data_IxrozoTemplates,
        Data_Online,
        Data_Online844011,
        Data_Online844014Rev3,
        Data_Online844015,
        Data_OnlinenC,
        Data_OnlinenC844214,
        Data_OnlinenC844215
    }
}
