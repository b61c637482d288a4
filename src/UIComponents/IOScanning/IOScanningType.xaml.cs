/*
 * Hosts the I/O scanning view that matches the connected firmware. The constructor asks for the
 * firmware type and adds either an IOScanningMyConnect or an IOScanningConnect built from the same
 * module data, adding nothing for any other type. The back button hides this control and raises
 * BackMainW so the caller can return to its main window.
 */
using Dorderex.InstrumentLink.FirmwareFlash;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceCommunication;

namespace Dorderex.InstrumentLink.UIComponents.IOScanning
{
    /// <summary>
    /// Interaction logic for IOScanningType.xaml
    /// </summary>
    public partial class IOScanningType : UserControl
    {
        #region Event 
        /// <summary>
        /// Event go back to main window
        /// </summary>
        public event EventHandler<EventArgs> BackMainW = delegate { };
        #endregion

        /// <summary>
        /// IOScanning constructor and initialization
        /// </summary>
        public IOScanningType(DeviceValueDataItem[] ioModulesData)
        {
            InitializeComponent();

            FirmwareType connectType = GetFirmwareType.IsConnect((int)ConfigVersion.ConfigFirmwareConn);

            if (connectType == FirmwareType.MyConnect)
            {
                IOScanningMyConnect IOScanningMyConnect = new IOScanningMyConnect(ioModulesData);
                IOScanningType_Stack.Children.Add(IOScanningMyConnect);
            }
            else if(connectType == FirmwareType.Connect)
            {
                IOScanningConnect IOScanningMyConnect = new IOScanningConnect(ioModulesData);
                IOScanningType_Stack.Children.Add(IOScanningMyConnect);
            }
        }

        /// <summary>
        /// Back to main window
        /// </summary>
        private void m_Btn_Back_Click(object sender, RoutedEventArgs e)
        {
            // Hiding happens before the event is raised; the event carries a null sender and null
            // arguments, and its empty default handler lets it be raised with no subscribers.
            this.Visibility = Visibility.Hidden;

            BackMainW(null, null);
        }

        // Help from stack panel hyperlink
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string hyperlinktag = (((Hyperlink)sender).Tag).ToString();
            HelpFile.MyHelp.GetHelp(hyperlinktag);
        }
    }
}
