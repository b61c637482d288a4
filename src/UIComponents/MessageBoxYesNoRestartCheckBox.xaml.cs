/*
 * Shows a yes/no prompt with an optional restart check box. Clicking a button sets Result and
 * closes the window. Toggling the check box writes straight to the static
 * ConfigVersion.IsRestartRequested flag, so that flag changes even if the user then picks No.
 */
#region Using Section

using System.Windows;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System.Windows.Controls;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Windows.Markup;

#endregion

namespace Dorderex.InstrumentLink.UIComponents
{
    public partial class MessageBoxYesNoRestartCheckBox : Window, IComponentConnector
    {
        #region Members

        /// <summary>
        /// Only the two button handlers set this, so closing the window any other way leaves it
        /// unchanged.
        /// </summary>
        public YesNo Result { get; set; }
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageBoxYesNoRestartCheckBox"/> class.
        /// </summary>
        /// <param name="message">The message string.</param>
        /// <param name="showRestart">Whether the restart check box is shown.</param>
        // Create Windows (MessageBox)
        public MessageBoxYesNoRestartCheckBox(string message, bool showRestart)
        {
            InitializeComponent();
            m_Message.Content = message;
            if (!showRestart)
            {
                // Collapsed rather than Hidden, so the check box takes no layout space.
                m_RestartNeeded.Visibility = Visibility.Collapsed;
            }
        }

        #endregion


        #region RelayCommands
        private void m_YesButton_Click(object sender, RoutedEventArgs e)
        {
            this.Result = YesNo.Yes;
            this.Close();
        }
        private void m_NoButton_Click(object sender, RoutedEventArgs e)
        {
            this.Result = YesNo.No;
            this.Close();
        }
        #endregion

      
        private void m_RestartNeeded_Unchecked_1(object sender, RoutedEventArgs e)
        {
            // This is shared static state, so the choice outlives this window and is not reset
            // when the window closes.
            ConfigVersion.IsRestartRequested = false;
        }

        private void m_RestartNeeded_Checked_1(object sender, RoutedEventArgs e)
        {
            ConfigVersion.IsRestartRequested = true;
        }

    }
}
