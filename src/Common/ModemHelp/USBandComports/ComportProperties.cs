namespace Dorderex.InstrumentLink.Common.ModemHelp.USBandComports
{
    /// <summary>
    /// One serial port as Windows describes it.
    /// </summary>
    public class ComportProperties
    {
        public string PortName { get; set; }
        public string Description { get; set; }
        public string FullName { get; set; }
    }
}
