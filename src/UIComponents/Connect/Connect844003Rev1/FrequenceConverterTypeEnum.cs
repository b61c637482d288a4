namespace Dorderex.InstrumentLink
{
    /// <summary>
    /// Frequency converter code as the 844003 Rev 1 control signal page compares it. Codes 0 and
    /// 1 are DeviceValueEnums.FrequencyConverterType's Vlt_FC202 and Others; None, no converter,
    /// is 2, as NotInUse is in VolumeFlowInputConverterType.
    /// </summary>
    public enum FrequenceConverterTypeEnum
    {
        None = 2
    }
}
