namespace Dorderex.InstrumentLink.UIComponents
{
    using System.Windows;
    using Dorderex.InstrumentLink.Resources;
    using System;
    using Dorderex.InstrumentLink.Common;
    using System.Threading;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.DeviceCommunication;
    using Dorderex.InstrumentLink.HelpFile;
    using Dorderex.InstrumentLink.Base;

    /// <summary>
    /// Interaction logic for DisconnectWindowLiveView.xaml
    /// </summary>
    public partial class DisconnectWindowLiveView : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Kept only through INetworkConnectable, because disconnecting is the only operation this
        /// window uses.
        /// </summary>
        private INetworkConnectable m_NetworkConnectable;

        VirtualDevice m_VirtualDevice;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisconnectWindowLiveView"/> class.
        /// </summary>
        /// <param name="networkConnectable">The device connected to the network.</param>
        public DisconnectWindowLiveView(VirtualDevice networkConnectable)
        {
            InitializeComponent();
            m_NetworkConnectable = networkConnectable;
        }

        /// <summary>
        /// Handles the No button click. Closes the window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void m_NoButton_Click(object sender, RoutedEventArgs e)
        {
            // close window
            this.Close();
        }

        /// <summary>
        /// Handles the Yes button click. Disconnects from the network and closes the window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void m_YesButton_Click(object sender, RoutedEventArgs e)
        {
            // Disconnecting and closing touch the window, so they must run on its dispatcher
            // thread. A call from another thread is marshalled.
            if (!this.Dispatcher.Thread.Equals(Thread.CurrentThread))
            {
                // Invoke blocks the calling thread until the handler has run on the UI thread.
                this.Dispatcher.Invoke(new Action<object, RoutedEventArgs>(this.m_YesButton_Click), new object[] { sender, e });
            }
            else
            {
                // The window stays open if the disconnect throws, so the user can try again or
                // choose No.
                try
                {
                    //disconnect from network
                    m_NetworkConnectable.DisconnectFromNetwork();
                    this.Close();
                }
                catch (Exception ex)
                {
                    // The failure is logged rather than shown to the user.
                    ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DisconnectWindowLiveView and func. m_YesButton_Click()", ex.Message);
                }
            }
        }

        /// <summary>
        /// Buttons for help 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag holds the help key, which lets one handler serve any help link.
            String LinkKey = ((System.Windows.Documents.Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(LinkKey);
        }


        #region IUICompanyLanguages Members

        /// <summary>
        /// Set text from LocalLanguageResoure
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A missing resource is logged, and the labels keep their XAML defaults.
            try
            {
                MainLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Statemachine");
                //yes and no buttons
                m_NoButton.Content = CompanyNameOEM.OEMLanguageString("YesNo_No");
                m_YesButton.Content = CompanyNameOEM.OEMLanguageString("YesNo_Yes");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in UseStateMachine and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
    }
}
