/*
 * Asks the user for a firmware HEX file as soon as it is constructed and keeps the chosen file's
 * full path in FileNamefirmware.
 */
namespace Dorderex.InstrumentLink.FirmwareFlash
{
    using Dorderex.InstrumentLink.Common.UserDirectories;
    using System.Windows;
    using Microsoft.Win32;

    public class FileHandlerHex
    {
        private string m_fileNamefirmware;

        public string FileNamefirmware
        {
            get { return m_fileNamefirmware; }
        }

        public FileHandlerHex()
        {
            var dialog = new OpenFileDialog();
            dialog.Title = CompanyNameOEM.OEMProductName;
            dialog.InitialDirectory = UserVariable.FirmwareDirectory;
            dialog.Filter = "HEX-fil (.hex)|*.hex|All Files (*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.Multiselect = true;

            bool? userClickedOK = dialog.ShowDialog();
            if (userClickedOK == true)
            {
                // The path is kept only if the dialog was confirmed and the name ends with
                // lower-case ".hex"; otherwise FileNamefirmware stays null. With several files
                // selected, only the first one is used.
                if (dialog.SafeFileName.EndsWith(".hex"))
                {
                    m_fileNamefirmware = dialog.FileName.ToString();
                }
            }
        }
    }
}
