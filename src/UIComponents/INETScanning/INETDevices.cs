/*
 * Sparse device codes: 1, 12–20, 22–29 and 31–56 have no member, so casting one of those numbers
 * gives an undefined value.
 */
namespace Dorderex.InstrumentLink.UIComponents.INETScanning
{
    public enum INETDevices
    {
        NotInUse = 0,
        Magflux = 2,
        Connect_IO_exp = 3,
        HartSensor = 4,
        CanSensor = 5,
        RadioMeter = 6,
        Hart4_20mA = 7,
        Hydrostatic_Level_Transmitter = 8,
        SuSix = 9,
        Field_Log = 10,
        Oxix = 11,
        Shuttle_HW2 = 21,
        nConnect = 30,
        Sensor3400D = 57
    }
}
