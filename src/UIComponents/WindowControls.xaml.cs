using System;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceCommunication;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaction logic for WindowControls.xaml: the minimise, maximise/restore and close buttons
    /// of a window drawn without system chrome, acting on the window this control sits in.
    /// </summary>
    public partial class WindowControls : UserControl
    {
        /// <summary>
        /// What the window is connected through, as last passed to SetConnectedObject.
        /// </summary>
        private INetworkConnectable m_ConnectedObject;

        public WindowControls()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the close button instead of closing, so the window can ask to save first and
        /// then call CloseThisMainWindow.
        /// </summary>
        public event EventHandler SaveAndCloseMainW = delegate { };

        /// <summary>
        /// Raised after the maximise/restore button has changed the window's state.
        /// </summary>
        public event EventHandler ResizeMainW = delegate { };

        public void SetConnectedObject(INetworkConnectable connectedObject)
        {
            m_ConnectedObject = connectedObject;
        }

        public void CloseThisMainWindow()
        {
            Window window = Window.GetWindow(this);
            if (window != null)
            {
                window.Close();
            }
        }

        private void m_MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            Window window = Window.GetWindow(this);
            if (window != null)
            {
                window.WindowState = WindowState.Minimized;
            }
        }

        private void m_MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            Window window = Window.GetWindow(this);
            if (window != null)
            {
                window.WindowState = window.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
                ResizeMainW(this, EventArgs.Empty);
            }
        }

        private void m_CloseButton_Click(object sender, RoutedEventArgs e)
        {
            SaveAndCloseMainW(this, EventArgs.Empty);
        }
    }
}
