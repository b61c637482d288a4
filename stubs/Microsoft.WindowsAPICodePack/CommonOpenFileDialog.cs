// Stand-in for Microsoft.WindowsAPICodePack.Dialogs (the Windows API Code Pack isn't served here):
// only the members InstrumentLink calls. It is used as a folder picker, and hands on to WinForms'
// FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        Ok = 1,
        Cancel = 2,
    }

    public class CommonOpenFileDialog
    {
        public string InitialDirectory { get; set; }

        public bool IsFolderPicker { get; set; }

        // The chosen folder after ShowDialog returned Ok.
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            if (!IsFolderPicker)
                throw new NotSupportedException("This stand-in only picks folders: set IsFolderPicker.");
            using FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.InitialDirectory = InitialDirectory ?? "";
            if (dialog.ShowDialog() != DialogResult.OK)
                return CommonFileDialogResult.Cancel;
            FileName = dialog.SelectedPath;
            return CommonFileDialogResult.Ok;
        }
    }
}
