/*
 * Searches the root of every drive the system reports, in the order DriveInfo.GetDrives returns
 * them, for a file named protocol.dat. Each read of UsbConnected reruns the scan and refreshes the
 * shared connectProtocolFile to the first match, or to null when none is found.
 */
using System.Windows;

using System.IO;
using System.Management;
using System.Security.Cryptography;


namespace Dorderex.InstrumentLink.DeviceCommunication.Usb.DorderexUsbHelpFile
{
    //This class locates a drive that holds the device's protocol file
    static public class CheckUsbDrive
    {
        static public System.IO.FileInfo connectProtocolFile = null;

        static public bool UsbConnected
        {
            get { return TryFindConnectUsbDrive(); }
        }

        private static bool TryFindConnectUsbDrive()
        {

            // Clearing first keeps a result from an earlier call from surviving this scan. The
            // first drive holding the file wins, and the loop stops there.
            connectProtocolFile = null;
            
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                string vaIconConn = "protocol.dat";
                if (File.Exists(Path.Combine(drive.Name, vaIconConn)))
                {
                    connectProtocolFile = new System.IO.FileInfo(Path.Combine(drive.Name, vaIconConn));
                    return true;
                }

            }

            connectProtocolFile = null;
            return false;
        }
    }
}
