/*
 * Builds a save dialog without showing it, preset with a .txt filter, the given file name and the
 * Desktop folder; choosing an existing file brings no overwrite confirmation.
 */
using Microsoft.Win32;
using System;

namespace Dorderex.InstrumentLink.Common {
    public static class SaveTxtFile {
        public static SaveFileDialog NewTxtFile(string m_exportFilename) {

            return new SaveFileDialog {
                DefaultExt = "",
                Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*",
                FileName = m_exportFilename,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                OverwritePrompt=false
            };
        }
    }
}
