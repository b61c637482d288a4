/*
 * Shows a live log of the frames a device transport sends and receives, and lets the user pause,
 * clear, export and close it. The constructor maps the communication scheme to one of four
 * transports, subscribes Transport_Listener to that transport's static Listener event and turns
 * CommunicationIPAddressPort.TraceON on. Each event appends a Tx/Rx pair to a shared StringBuilder
 * that backs the text box. Stop and Close unsubscribe from the same transport and turn tracing
 * off, and Start subscribes again; the scheme kept in m_CommunicationType is what lets every
 * button find the same transport.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.Common;
using System.Windows.Input;
using Microsoft.Win32;
using System.IO;
using Dorderex.InstrumentLink.DeviceCommunication.Modem;
using System.Threading;

namespace Dorderex.InstrumentLink.Common.ListenerHelp
{
    public partial class CommunicationMonitorGral : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Holds every Tx/Rx pair since the window opened or was last cleared; only m_Clear_Click
        /// empties it, and the text box is rewritten from it in full on each event.
        /// </summary>
        StringBuilder getRx = new StringBuilder();
        /// <summary>
        /// Set once in the constructor and read by Start, Stop, Close and Export, so all of them
        /// act on the transport picked at construction.
        /// </summary>
        DeviceInfo.CommunicationScheme m_CommunicationType;
        public CommunicationMonitorGral(DeviceInfo.CommunicationScheme communicationType)
        {
            InitializeComponent();

           m_CommunicationType = communicationType;
           try
           {
               // Schemes with no case here get no subscription, but tracing is still switched on
               // below.
               switch (communicationType)
               {
                   case DeviceInfo.CommunicationScheme.ModbusOverModem:
                       CommunicationGralSettings.CommunicationType = CommunicationTypes.Modem;
                       DeviceCommunication.Modem.ModemTransport.Listener +=new EventHandler<ModemRxTxArgs>(Transport_Listener);
                       break;
                   case DeviceInfo.CommunicationScheme.DorderexUsb:
                       CommunicationGralSettings.CommunicationType = CommunicationTypes.USB;
                       DeviceCommunication.Usb.DorderexUsbTransport.Listener += new EventHandler<ModemRxTxArgs>(Transport_Listener);
                       break;
                   case DeviceInfo.CommunicationScheme.ModbusTcpWifi:
                   case DeviceInfo.CommunicationScheme.ModbusTcp:
                       CommunicationGralSettings.CommunicationType = CommunicationTypes.TCPIP;
                       DeviceCommunication.ModbusTCP.TCPTransport.Listener += new EventHandler<ModemRxTxArgs>(Transport_Listener);
                       break;
                   case DeviceInfo.CommunicationScheme.DorderexModbusOverRS232:
                       CommunicationGralSettings.CommunicationType = CommunicationTypes.Serial;
                       DeviceCommunication.RS232.RS232Transport.Listener += new EventHandler<ModemRxTxArgs>(Transport_Listener);
                       break;
               }
               CommunicationIPAddressPort.TraceON = true;
           }
           catch (Exception ex)
           { 
               // Any failure while subscribing is logged, and the window still opens.
               ProgramLogCSVFileClass.AddToProgramLogFile(true,"Error in CommunicationMonitorGral and func. CommunicationMonitorGral",ex.Message); 
           }
        }

        void Transport_Listener(object sender, ModemRxTxArgs e)
        {
            // Transport events can arrive on a worker thread, and WPF controls may only be touched
            // from their dispatcher thread, so the call re-enters itself there.
            if (Dispatcher.Thread != Thread.CurrentThread)
            {
                // Invoke is synchronous, so the raising thread waits until the UI has appended the
                // frame; the early return stops the worker thread from running the body as well.
                Dispatcher.Invoke(new Action<object, ModemRxTxArgs>(Transport_Listener), sender, e);
                return;
            }

            try
            {
                // Example: Tx "01 03" and Rx "01 03 02" add two lines, Tx: 01 03 and Rx: 01 03 02,
                // followed by AppendLine's newline.
                getRx.AppendLine("Tx: " + e.Tx + "\nRx: " + e.Rx);
                m_ListnPort.Text = getRx.ToString();
                m_ListnPort.ScrollToEnd();
            }
            catch (Exception ex)
            { 
               ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationMonitorGral and func. Transport_Listener()", ex.Message);
            }
        }

        private void m_Stop_Ok_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                switch (m_CommunicationType)
                {
                    case DeviceInfo.CommunicationScheme.ModbusOverModem:
                        // Removing a freshly built delegate works because delegates compare equal
                        // by target and method, so this detaches the handler added in the
                        // constructor or by Start.
                        DeviceCommunication.Modem.ModemTransport.Listener -= new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                    case DeviceInfo.CommunicationScheme.DorderexUsb:
                        DeviceCommunication.Usb.DorderexUsbTransport.Listener -= new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                    case DeviceInfo.CommunicationScheme.ModbusTcpWifi:
                    case DeviceInfo.CommunicationScheme.ModbusTcp:
                        DeviceCommunication.ModbusTCP.TCPTransport.Listener -= new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                    case DeviceInfo.CommunicationScheme.DorderexModbusOverRS232:
                        DeviceCommunication.RS232.RS232Transport.Listener -= new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                }
                // While stopped, Start and Export are shown and Stop is hidden; m_Start_Ok_Click
                // sets the reverse, so Start and Stop alternate.
                m_Start_Ok.Visibility = m_Export.Visibility= System.Windows.Visibility.Visible;
                m_Stop_Ok.Visibility = System.Windows.Visibility.Hidden;
                CommunicationIPAddressPort.TraceON = false;
            }
            catch (Exception ex)
            {       
                // The window is closed before logging, so a failed unsubscribe ends the monitor
                // rather than leaving it half running.
                Close();
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationMonitorGral and func. m_Stop_Ok_Click()", ex.Message);
            }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so other buttons are ignored.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        private void m_Clear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the buffer as well as the text box, so later frames start from empty
                // instead of bringing the old text back.
                getRx.Clear();
                m_ListnPort.Text = getRx.ToString();
            }
            catch(Exception ex)
            {
                Close();
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationMonitorGral and func. m_Clear_Click()", ex.Message);
            }
        }

        private void m_Close_Ok_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unsubscribing before closing matters because the transport events are static;
                // otherwise they would keep this window alive and keep updating it after it
                // closes.
                switch (m_CommunicationType)
                {
                    case DeviceInfo.CommunicationScheme.ModbusOverModem:
                        DeviceCommunication.Modem.ModemTransport.Listener -= new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                    case DeviceInfo.CommunicationScheme.DorderexUsb:
                        DeviceCommunication.Usb.DorderexUsbTransport.Listener -= new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                    case DeviceInfo.CommunicationScheme.ModbusTcpWifi:
                    case DeviceInfo.CommunicationScheme.ModbusTcp:
                        DeviceCommunication.ModbusTCP.TCPTransport.Listener -= new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                    case DeviceInfo.CommunicationScheme.DorderexModbusOverRS232:
                        DeviceCommunication.RS232.RS232Transport.Listener -= new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                }
                CommunicationIPAddressPort.TraceON = false;
                Close();
            }
            catch (Exception ex)
            {
                Close();
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationMonitorGral and func. m_Close_Ok_Click()", ex.Message);
            } 
        }

        private void m_Start_Ok_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                switch (m_CommunicationType)
                {
                    case DeviceInfo.CommunicationScheme.ModbusOverModem:
                        DeviceCommunication.Modem.ModemTransport.Listener += new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                    case DeviceInfo.CommunicationScheme.DorderexUsb:
                        DeviceCommunication.Usb.DorderexUsbTransport.Listener += new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                    case DeviceInfo.CommunicationScheme.ModbusTcpWifi:
                    case DeviceInfo.CommunicationScheme.ModbusTcp:
                        DeviceCommunication.ModbusTCP.TCPTransport.Listener += new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                    case DeviceInfo.CommunicationScheme.DorderexModbusOverRS232:
                        DeviceCommunication.RS232.RS232Transport.Listener  += new EventHandler<ModemRxTxArgs>(Transport_Listener);
                        break;
                }
                // Export is hidden while frames are still arriving and is only offered once
                // monitoring stops.
                m_Start_Ok.Visibility = m_Export.Visibility= System.Windows.Visibility.Hidden;
                m_Stop_Ok.Visibility = System.Windows.Visibility.Visible;
                CommunicationIPAddressPort.TraceON = true;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationMonitorGral and func. m_Start_Ok_Click()", ex.Message);
            }
        }

        private void m_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.DefaultExt = "";
                saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
                // The suggested name embeds the scheme, e.g. MonitorModbusTcpTxRx for Modbus TCP.
                saveFileDialog1.FileName = "Monitor" + m_CommunicationType.ToString() + "TxRx";
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialog1.OverwritePrompt = true;

                // ShowDialog returns a nullable bool, so comparing with true treats a dismissed
                // dialog (null) as a cancel.
                if (saveFileDialog1.ShowDialog() == true)
                {
                    //Get the path of specified file
                    string filePath = saveFileDialog1.FileName;

                    //Get the name of the file
                    string fileName = System.IO.Path.GetFileName(filePath);

                    StreamWriter file = File.CreateText(filePath);

                    // The using block disposes the writer, which flushes it to disk, even if a
                    // write throws.
                    using (file)
                    {
                        // The text is split on line feeds and each piece is written with
                        // WriteLine, so the file gets one line per Tx or Rx entry.
                        string[] lines = m_ListnPort.Text.Split('\n');
                        foreach (string line in lines)
                        {
                            file.WriteLine(line);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationMonitorGral and func. m_Export_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Sets each button and header caption from the OEM language table by key; if a lookup
        /// fails, it is logged and the captions after it keep their previous content.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Monitor");
                m_Clear.Content = CompanyNameOEM.OEMLanguageString("Global_Clear");
                m_Export.Content = CompanyNameOEM.OEMLanguageString("Global_Export");
                m_Stop_Ok.Content = CompanyNameOEM.OEMLanguageString("Global_Stop");
                m_Start_Ok.Content = CompanyNameOEM.OEMLanguageString("Global_Start"); ;
                m_Close_Ok.Content = CompanyNameOEM.OEMLanguageString("Global_Close");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CommunicationMonitorGral and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
