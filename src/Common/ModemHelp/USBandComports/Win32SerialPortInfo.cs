/*
 * Reads every Win32_SerialPort instance through WMI and copies DeviceID, Description and Name into
 * a ComportProperties list exposed as ComInfo. Any exception is swallowed, and ComInfo then stays
 * at its default null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace Dorderex.InstrumentLink.Common.ModemHelp.USBandComports
{
    public class Win32SerialPortInfo
    {
        private List<ComportProperties> comInfo;

        public List<ComportProperties> ComInfo
        {
            get { return comInfo; }
            set { comInfo = value; }

        }

        public Win32SerialPortInfo()
        {
            try
            {
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_SerialPort");
                ManagementObjectCollection objectCollection = managementObjectSearcher.Get();
                var comPorts = new List<ComportProperties>();
                foreach (ManagementBaseObject managementBaseObject in objectCollection)
                {
                    var comPort = new ComportProperties();

                    // DeviceID holds the port name, such as "COM3", which GetAllPortsInfo compares
                    // with the entries from SerialPort.GetPortNames.
                    comPort.PortName = (string)managementBaseObject.GetPropertyValue("DeviceID");
                    comPort.Description = (string)managementBaseObject.GetPropertyValue("Description");
                    comPort.FullName = (string)managementBaseObject.GetPropertyValue("Name");

                    comPorts.Add(comPort);
                }

                ComInfo = comPorts;

                objectCollection.Dispose();
            }
            catch (Exception)
            {
               
            }
        }
    }
}
