/*
 * Resolves one port name to a description by pairing two WMI entries: a Win32_PnPEntity whose
 * Caption contains the name, and the MSSerial_PortName entry whose InstanceName contains that
 * entity's DeviceID. The result always lands in ComPortInfo. When either query finds nothing,
 * ComPortInfo holds an unfilled ComportProperties, which GetAllPortsInfo skips by checking
 * PortName for null. EscapeWqlLike keeps the name literal inside the LIKE pattern, and IsWholeName
 * then drops partial matches.
 */
using System;
using System.Linq;
using System.Management;

namespace Dorderex.InstrumentLink.Common.ModemHelp.USBandComports
{
    public class MSWin32SerialPort
    {
        private ComportProperties comPortInfo;

        public ComportProperties ComPortInfo
        {
            get { return comPortInfo; }
            set { comPortInfo = value; }
        }

        public MSWin32SerialPort(string comport)
        {
            var comInfo = new ComportProperties();
            // The name is matched anywhere in the Caption; entities where the name is followed by
            // a further digit (e.g. "COM10" for "COM1") are skipped. The first remaining entity is kept.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE Caption LIKE '%" + EscapeWqlLike(comport) + "%'"))
            using (ManagementObjectSearcher searcher2 = new ManagementObjectSearcher("root\\WMI", "SELECT * FROM MSSerial_PortName"))
            {
                var searcher2Collection = searcher2.Get().Cast<ManagementBaseObject>().ToList();
                ManagementBaseObject managementBaseObject = searcher.Get().Cast<ManagementBaseObject>().FirstOrDefault(o => IsWholeName(o["Caption"]?.ToString(), comport));
     
                if (searcher2Collection.Count != 0 && managementBaseObject != null)
                {
                    string text;
                    // The loop has no break, so if several InstanceNames contain the DeviceID, the
                    // values of the last one are kept.
                    foreach (ManagementBaseObject current in searcher2Collection)
                    {
                        if (current["InstanceName"].ToString().Contains(managementBaseObject["DeviceID"].ToString()))
                        {
                            text = current["InstanceName"].ToString();
                            comInfo.PortName = current["PortName"].ToString();
                            comInfo.Description = managementBaseObject["Description"].ToString();
                            comInfo.FullName = managementBaseObject["Name"].ToString();
                        }
                    }
                }

                ComPortInfo = comInfo;
            }
           
        }

        //----------
        // True when the name occurs in the caption and is not directly followed by another digit.
        //----------
        private static bool IsWholeName(string caption, string name)
        {
            // An empty name accepts every caption, just as the '%%' pattern built from it matches
            // every entity.
            if (string.IsNullOrEmpty(name))
            {
                return true;
            }
            if (caption == null)
            {
                return false;
            }

            // Example with "COM1": in "USB Serial (COM10)" the match is followed by '0', so the
            // search resumes one character later and finds nothing. In "Port (COM1)" the match is
            // followed by ')' and is accepted. The comparison ignores case.
            int i = caption.IndexOf(name, StringComparison.OrdinalIgnoreCase);
            while (i >= 0)
            {
                int end = i + name.Length;
                if (end >= caption.Length || !char.IsDigit(caption[end]))
                {
                    return true;
                }
                i = caption.IndexOf(name, i + 1, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }

        //----------
        // Escape a value so it can be used as literal text inside a WQL LIKE pattern.
        //----------
        private static string EscapeWqlLike(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // "[" is replaced first so that the brackets added for "%" and "_" are not escaped a
            // second time; for example, "A_1" becomes "A[_]1". Backslash and quote are then
            // escaped for the quoted WQL string.
            return value.Replace("[", "[[]")
                        .Replace("%", "[%]")
                        .Replace("_", "[_]")
                        .Replace("\\", "\\\\")
                        .Replace("'", "\\'");
        }
    }
}
