/*
 * Event data for a progress display: a header and task text, labels and WPF visibility for the OK
 * and Cancel buttons, and a flag marking the task's end.
 */
using System;
using System.Windows;

namespace Dorderex.InstrumentLink.Common.Tasks {
    public class ProgressInfoTextArgs : EventArgs {

        private string header;
        private string taskText;
        private string okButtonText;
        private string cancelButtonText;
        private Visibility btnOKVisibility;
        private Visibility btnCancelVisibility;
        private bool isTaskEnd;

        public string Header { get => header; set => header = value; }
        public string TaskText { get => taskText; set => taskText = value; }
        public string OkButtonText { get => okButtonText; set => okButtonText = value; }
        public string CancelButtonText { get => cancelButtonText; set => cancelButtonText = value; }
        public Visibility BtnOKVisibility { get => btnOKVisibility; set => btnOKVisibility = value; }
        public Visibility BtnCancelVisibility { get => btnCancelVisibility; set => btnCancelVisibility = value; }

        /// <summary>
        /// Unset, the visibilities default to Visible (enum value 0) and the end flag to false.
        /// </summary>
        public bool IstaskEnd { get => isTaskEnd; set => isTaskEnd = value; }
    }
}
