/*
 * Builds a list of serial port descriptions for each port name the system reports. Each name is
 * first looked up in the Win32_SerialPort list from Win32SerialPortInfo, and otherwise resolved
 * through the Plug and Play lookup in MSWin32SerialPort. The constructor does all the work, so the
 * list reflects the ports present when the object is created.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace Dorderex.InstrumentLink.Common.ModemHelp.USBandComports
{
    public class GetAllPortsInfo
    {
        private List<ComportProperties> allPortNames;

        public List<ComportProperties> AllPortNames
        {
            get { return allPortNames; }
            set { allPortNames = value; }
        }

        public GetAllPortsInfo()
        {
            var comPortXTInfo = new List<ComportProperties>();
            var win32SerialPortInfo = new Win32SerialPortInfo();
            var comPortInfo = win32SerialPortInfo.ComInfo;
            var array = System.IO.Ports.SerialPort.GetPortNames();

            for (int i = 0; i < array.Length; i++)
            {
                // SingleOrDefault throws if two entries share the same name.
                var comPort = comPortInfo.SingleOrDefault(x => x.PortName == array[i].ToString());
                if (comPort != null)
                {
                    comPortXTInfo.Add(comPort);
                }
                else
                {
                    // Each name not found above runs two WMI queries in MSWin32SerialPort, and an
                    // entry is added only when that lookup filled PortName.
                    MSWin32SerialPort msWin32SerialPort = new MSWin32SerialPort(array[i].ToString());
                    if (msWin32SerialPort.ComPortInfo.PortName != null)
                    {
                        comPortXTInfo.Add(msWin32SerialPort.ComPortInfo);
                    }
                }
            }

            AllPortNames = comPortXTInfo;
        }
    }
}
