namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// Kind of quantity a unit belongs to.
    /// </summary>
    public enum UnitGroupIDType
    {
        None,
        Miscellaneous,
        Temperature,
        Voltage,
        Resistance,
        Current,
        Length,
        MassFlow,
        RadialVelocity,
        Mass,
        Pressure,
        Time,
        Velocity,
        Volume,
        Volumetric,
        Density
    }
}
