#region Using Section

using System.Windows;
using Dorderex.InstrumentLink.UIComponents.Connect;
using System.Windows.Markup;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

#endregion

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Internal MessageBox
    /// </summary>
    public partial class MessageBoxYesNoWindowNoEvent : Window, IComponentConnector
    {
        #region Members

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public DeviceValueEnums.YesNo Result { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageBoxYesNoWindowNoEvent"/> class.
        /// </summary>
        /// <param name="messageText">The message string.</param>
        /// <param name="headerText">The header text.</param>
        /// <param name="showImage">The error type that decides whether the warning image is shown.</param>
        // Create Windows (MessageBox)
        public MessageBoxYesNoWindowNoEvent(string messageText, string headerText, DeviceValueEnums.ErrorType showImage)
        {
            // Must run first: the named controls are created here and are null before it.
            InitializeComponent();
            // Only Warning shows the icon; every other error type keeps the Collapsed default from
            // the XAML.
            if (showImage == DeviceValueEnums.ErrorType.Warning)
            {
                m_warning.Visibility = Visibility.Visible;
            }
            m_HeaderTitle.Content = headerText;
            m_Message.Content = messageText;
        }

        #endregion

        #region RelayCommands
        /// <summary>
        /// Result is written before Close so the caller reads it once ShowDialog returns; a
        /// title-bar close leaves it at the enum default.
        /// </summary>
        private void m_YesButton_Click(object sender, RoutedEventArgs e)
        {
            this.Result = DeviceValueEnums.YesNo.Yes;
            this.Close();
        }
        private void m_NoButton_Click(object sender, RoutedEventArgs e)
        {
            this.Result = DeviceValueEnums.YesNo.No;
            this.Close();
        }
        #endregion
    }
}
