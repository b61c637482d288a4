using System;
using System.IO.Ports;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Carries the serial port of a modem connection to the main window.
    /// </summary>
    public class ModemStatusArgs : EventArgs
    {
        public SerialPort ModemPort { get; set; }
    }
}
