namespace Dorderex.InstrumentLink.UIComponents
{
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Input;
    using Dorderex.InstrumentLink.Common.Tasks;
    using InstrumentLink;
    using System.Windows.Documents;
    using Dorderex.InstrumentLink.HelpFile;
    using Dorderex.InstrumentLink.Base;
    using UIComponents.Connect.DeviceValueEnums;

    /// <summary>
    /// A window to display progress information for a running task, to give the user the option to cansel the task
    /// </summary>
    public partial class TaskProgressWindow : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Gets/Sets if the task is success or failed
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The m_TaskProgressManager of the execution of the Task - The manager is used to get progress information and cancel the task
        /// </summary>
        private ITaskProgressManager m_TaskProgressManager;

        /// <summary>
        /// The function of the progress bar
        /// </summary>
        private ProgressBarFunction m_Function;

        /// <summary>
        /// Button visibilities applied when a task with a ProgressBarFunction other than None
        /// succeeds.
        /// </summary>
        private System.Windows.Visibility m_OKVisibility = System.Windows.Visibility.Visible;
        private System.Windows.Visibility m_CancelVisibility = System.Windows.Visibility.Collapsed;

        /// <summary>
        /// Is restart needed
        /// </summary>
        private bool m_IsRestartNeeded = false;
        /// <summary>
        /// Is task ended
        /// </summary>
        private bool m_IstaskEndend = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskProgressWindow" /> class
        /// </summary>
        /// <param name="progressInfoPublisher">The progress info publisher</param>
        /// <param name="taskLabel">The task label</param>
        /// <param name="HeaderText">FormName text</param>
        /// <param name="function">function for progressbar</param>
        public TaskProgressWindow(ITaskProgressManager progressInfoPublisher, string taskLabel, string HeaderText, ProgressBarFunction function)
        {
            this.InitializeComponent();

            // This changes the culture of the whole calling thread, not just this window, and
            // happens before any language string is looked up below.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(global::InstrumentLink.App.UICulture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(global::InstrumentLink.App.UICulture);

            reach100pct = CompanyNameOEM.OEMLanguageString("Sync_Task_Successful");
            this.Title = string.IsNullOrEmpty(HeaderText) ? "..." : HeaderText;
            this.m_HeaderText.Content = string.IsNullOrEmpty(HeaderText) ? "" : HeaderText;
            // Starts true; only TaskFailed and TaskCanceled set it to false.
            Success = true;
            this.m_Function = function;

            // For Dorderex the captions from the XAML are kept.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            this.m_TaskProgressManager = progressInfoPublisher;
            this.m_TaskProgressManager.ProgressInfoAvailable += this.ProgressInfoAvailabbleHandler;
            this.m_TaskProgressManager.ProgressInfoText += this.ProgressInfoTextHandler;

            if (!string.IsNullOrEmpty(taskLabel))
            {
                this.m_MessageLabel.Content = taskLabel;

                // More than 30 characters or an inner line break gets a smaller font; TrimEnd
                // keeps a trailing newline from counting.
                if ((taskLabel.Length > 30) || taskLabel.TrimEnd().Contains(Environment.NewLine))
                {
                    this.m_MessageLabel.FontSize = 11;
                }
            }

            // Stays hidden unless SetRestartRequested is called.
            this.m_RestartNeeded.Visibility = Visibility.Collapsed;
        }

        private string reach100pct;


        /// <summary>
        /// progress info available handler. This is attached for the ProgressInfo Available event in the constructor 
        /// </summary>
        /// <param name="sender">The task progress publisher</param>
        /// <param name="ea">The ProgressInfo</param>
        private void ProgressInfoAvailabbleHandler(object sender, ProgressInfoAvailableEventArgs ea)
        {
            if (this.Dispatcher.Thread != Thread.CurrentThread)
            {
                // Invoke is synchronous, so the publishing thread waits here until the UI thread
                // has handled the event, including while the failure dialog below is open.
                this.Dispatcher.Invoke(new Action<object, ProgressInfoAvailableEventArgs>(this.ProgressInfoAvailabbleHandler), new object[] { sender, ea });
            }
            else
            {
                switch (ea.ProgressInfo.StepResult)
                {
                    case ProgressInfoStepResult.TaskFailed:
                        this.Success = false;

                        MessageBoxSimpleNoEventWindow error = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Sync_Task_Failed"), CompanyNameOEM.OEMProductName, ErrorType.Warning);
                        
                        error.Focus();
                        error.Topmost = true;
                        error.BringIntoView();
                        error.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        error.ShowDialog();
                        // Detach before closing so later events do not reach a closed window; this
                        // runs only after the user dismisses the modal dialog.
                        this.m_TaskProgressManager.ProgressInfoAvailable -= this.ProgressInfoAvailabbleHandler;
                        this.m_TaskProgressManager.ProgressInfoText -= this.ProgressInfoTextHandler;
                        Close();

                        break;
                    case ProgressInfoStepResult.TaskStepSuccessful:
                    case ProgressInfoStepResult.TaskStepFailed:
                        this.ReportTaskProgress(ea.ProgressInfo.TaskStepsExecutedSuccessfullyCount, ea.ProgressInfo.TaskTotalStepCount);
                        break;
                    case ProgressInfoStepResult.TaskSuccessful:
                        // Copied here for the auto-close path; the OK path copies it again on
                        // click, because the checkbox can still change after the task ends.
                        ConfigVersion.IsRestartRequested = m_IsRestartNeeded;
                        this.ReportTaskProgress(ea.ProgressInfo.TaskStepsExecutedSuccessfullyCount, ea.ProgressInfo.TaskTotalStepCount);
                        if (m_Function == ProgressBarFunction.None)
                        {  
                            m_MessageLabel.Content = reach100pct;
                            this.m_TaskProgressManager.ProgressInfoAvailable -= this.ProgressInfoAvailabbleHandler;
                            this.m_TaskProgressManager.ProgressInfoText -= this.ProgressInfoTextHandler;
                            Close();
                        }
                        else
                        {                            
                            // Only the progress event is detached; text events can still relabel
                            // the header and buttons while OK is awaited, and the text handler is
                            // detached in m_OKButton_Clicked.
                            this.m_TaskProgressManager.ProgressInfoAvailable -= this.ProgressInfoAvailabbleHandler;
                            // With the default field values this hides Cancel and shows OK, so the
                            // user must confirm before the window closes.
                            m_CancelButton.Visibility = m_CancelVisibility;
                            m_OkButton.Visibility = m_OKVisibility;
                        }
                        break;
                    case ProgressInfoStepResult.TaskCanceled:
                        this.Success = false;
                        this.m_TaskProgressManager.ProgressInfoAvailable -= this.ProgressInfoAvailabbleHandler;
                        this.m_TaskProgressManager.ProgressInfoText -= this.ProgressInfoTextHandler;
                        this.Close();
                        break;
                    default:
                        // Any new ProgressInfoStepResult value needs a case here, or this throws
                        // on the UI thread.
                        throw new NotImplementedException("missing case: " + ea.ProgressInfo.StepResult);
                }
            }
        }

        /// <summary>
        /// progress info changeded handler. This is attached for the ProgressInfo Available event in the constructor 
        /// </summary>
        /// <param name="sender">The task progress publisher</param>
        /// <param name="ea">The ProgressInfo</param>
        private void ProgressInfoTextHandler(object sender, ProgressInfoTextArgs ea)
        {
            if (this.Dispatcher.Thread != Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new Action<object, ProgressInfoTextArgs>(this.ProgressInfoTextHandler), new object[] { sender, ea });
            }
            else
            {
                if (!string.IsNullOrEmpty(ea.TaskText))
                {
                    this.m_MessageLabel.Content = ea.TaskText;
                    // Restores the normal size in case the constructor shrank it to 11 for a long
                    // task label.
                    this.m_MessageLabel.FontSize = 14;
                    this.m_MessageLabel.HorizontalAlignment = HorizontalAlignment.Center;
                    this.m_MessageLabel.HorizontalContentAlignment = HorizontalAlignment.Center;
                }
                
                // Every text event overwrites the header and both button captions, and a null or
                // empty field blanks them, so a publisher must send all three each time.
                m_HeaderText.Content = string.IsNullOrEmpty(ea.Header) ? "" : ea.Header;
                m_OkButton.Content = string.IsNullOrEmpty(ea.OkButtonText) ? "" : ea.OkButtonText;
                m_CancelButton.Content = string.IsNullOrEmpty(ea.CancelButtonText) ? "" : ea.CancelButtonText;
                m_OkButton.Visibility = ea.BtnOKVisibility;
                m_CancelButton.Visibility = ea.BtnCancelVisibility;
                // The progress bar and its label follow the Cancel button's visibility, so hiding
                // Cancel also hides the progress display.
                m_ProgressBar.Visibility = m_ProgressLabel.Visibility = ea.BtnCancelVisibility;
            }
        }

        /// <summary>
        /// Report task progress, update the progress bar etc
        /// </summary>
        /// <param name="itemsSuccessful">Items handled successfully</param>
        /// <param name="totalItems">Total items in the task</param>
        private void ReportTaskProgress(int itemsSuccessful, int totalItems)
        {
            this.m_ProgressBar.Minimum = 0;
            // The bar runs in step units rather than 0..100, so Value can be the raw count.
            this.m_ProgressBar.Maximum = totalItems;
            this.m_ProgressBar.Value = itemsSuccessful;

            int progressPct = 100;
            if (totalItems != 0)
                progressPct = (100 * itemsSuccessful) / totalItems;
            
            this.m_ProgressLabel.Text = string.Format("{0}%", progressPct);

            // With no steps the label reads 100% and the bar is set to 1 of 1 so it shows full
            // rather than empty.
            if (totalItems == 0)
            {
                this.m_ProgressBar.Value = this.m_ProgressBar.Maximum = 1;
            }
        }

        /// <summary>
        /// Does not close the window; it closes when the manager reports TaskCanceled.
        /// </summary>
        private void m_CancelButton_Clicked(object sender, RoutedEventArgs e)
        {
            this.m_TaskProgressManager.CancelRunningTask();
        }

        private void m_OKButton_Clicked(object sender, RoutedEventArgs e)
        {
            this.m_TaskProgressManager.ProgressInfoText -= this.ProgressInfoTextHandler;
            ConfigVersion.IsRestartRequested = m_IsRestartNeeded;
            this.Close();
        }

        /// <summary>MouseDown, for dragging
        /// Does the dragging stuff so you can drag that can drag
        /// </summary>
        /// <param name="sender">sending object</param>
        /// <param name="e">Mouse Button Events Args</param>
        private void DoDraggingStuff(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                // DragMove throws unless the left button is down, hence the check.
                this.DragMove();
            }
        }

        /// <summary>
        /// Help event, opens the corresponding HelpFile
        /// </summary>       
        /// <param name="sender">Sending object</param>
        /// <param name="e">Event Args</param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag is the help page key.
            string page = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(page);
        }

        /// <summary>
        /// Update all relevant text pice in the from Base on the Company OEM settings and chosen language
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_CancelButton.Content = CompanyNameOEM.OEMLanguageString("Global_Cancel");
                m_OkButton.Content = CompanyNameOEM.OEMLanguageString("Global_OK");                
            }
            catch (Exception error)
            {
                // On failure the buttons keep their XAML captions.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Holder and func. LocalLanguageResource_Initialized()", error.Message);
            }
        }

        private void m_RestartNeeded_Unchecked_1(object sender, RoutedEventArgs e)
        {
            m_IsRestartNeeded = false;
        }

        private void m_RestartNeeded_Checked_1(object sender, RoutedEventArgs e)
        {
            m_IsRestartNeeded = true;
        }

        /// <summary>
        /// Setup GSM restart needed true or false
        /// </summary>
        /// <param name="restart">GSM TRue or false </param>
        public void SetRestartRequested(bool restart)
        {
            m_RestartNeeded.Visibility = Visibility.Visible;
            m_IsRestartNeeded = restart;
            // The field is set directly as well, because Checked/Unchecked do not fire when
            // IsChecked already has this value.
            m_RestartNeeded.IsChecked = restart;
        }
    }
}
