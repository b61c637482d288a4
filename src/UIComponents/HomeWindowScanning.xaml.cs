/*
 * Shows a progress window for a device scan and finishes it either on a timer or by polling a
 * register. The constructor uses WaitTask to set the labels and the progress maximum for the task.
 * Unless the firmware is MyConnect and the task is an IO module scan, it subscribes to the virtual
 * device's ReadScanning event and issues one register read. Each reply then updates the progress
 * and chains the next read. A one-second timer advances m_TimeGone, which both paths read, and
 * both callbacks hop to the dispatcher thread before touching it. DoneWithWait ends the scan by
 * showing the OK button, which closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System.Threading;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.FirmwareFlash;
using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents
{
    public partial class WaitWindowScanning : Window
    {
        /// <summary>
        /// Divides the register value into the shown device count; WaitTask sets it to 2 for IO
        /// module scans and 1 for INET scans.
        /// </summary>
        int m_divFactor = 1; // Default for INET, MyConnect are for IO_Modules
        /// <summary>
        /// Seconds elapsed, raised once per timer tick; compared against m_WaitTime and
        /// m_maxTimeGone by both the tick and the read handler.
        /// </summary>
        int m_TimeGone = 0;
        int m_DevicesGone = 0;
        int m_maxTimeGone = 180; // 3 minuttes

        /// <summary>
        /// Seconds after which timer-driven scans finish, and after which a register value of 0
        /// counts as complete.
        /// </summary>
        private int m_WaitTime;
        private int m_maxDevices;//max devices on INET port.
        private int m_IOReadReg;

        /// <summary>
        /// Chooses between the timer-driven path and the register-polled path.
        /// </summary>
        FirmwareType m_deviceTypeCurrent;


        SettingsTasks m_CaseContent;
        /// <summary>
        /// Fires on a pool thread, hence the dispatcher check in ReportTaskProgress.
        /// </summary>
        Timer timer;

        /// <summary>
        /// Assigned only on the register-polled path; it stays null for MyConnect IO scans.
        /// </summary>
        VirtualDevice m_VirtualDevice;
        private object m_VMLockObj = new object();

        public WaitWindowScanning(int IOReadReg, int waitTime, SettingsTasks content, IDeviceValueSupplier deviceValueSupplier)
        {
            InitializeComponent();
           
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) //OEM or MyConnect
                LocalLanguageResource_Initialized(); //Initialize OEM companys local language.


            m_IOReadReg = IOReadReg;

            m_WaitTime = waitTime;
            m_CaseContent = content;
            m_ProgressBar.Minimum = 0;

            // Must run before the first read, because the read handler depends on the Maximum and
            // m_divFactor that it sets.
            WaitTask();
            m_deviceTypeCurrent = GetFirmwareType.IsConnect((int)Dorderex.InstrumentLink.ConfigVersion.ConfigFirmware);
            //MyConnect IO scanning: don't read from address this will crash it...It's all about delay...
            if (!(m_deviceTypeCurrent == FirmwareType.MyConnect && m_CaseContent == SettingsTasks.Scan_IOModules))
            {

                // The cast requires the supplier to be a VirtualDevice, otherwise it throws
                // InvalidCastException.
                m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
                m_VirtualDevice.ReadScanning += new EventHandler<ReadOneFunctioArgs>(
                m_VirtualDevice_ReadScanning);


                // Issues only the first read; every later read is issued from
                // m_VirtualDevice_ReadScanning after a reply.
                m_VirtualDevice.ReadOneRegister(m_IOReadReg, DeviceValueDataType.UInt16, SyncOneFunctionType.ReadScannig);
            }

            //Updates the Progressbar each second
            timer = new Timer(ReportTaskProgress);
            // A due time of 0 makes the first tick immediate, so m_TimeGone is already 1 after the
            // first callback.
            timer.Change(0, 1000);

        }


        void ReportTaskProgress(object state)
        {
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                // Invoke is synchronous, so the timer thread waits until this tick has run on the
                // UI thread.
                this.Dispatcher.Invoke(new Action<object>(ReportTaskProgress), state);
                return;
            }

            m_TimeGone++;

            if ((m_deviceTypeCurrent == FirmwareType.MyConnect) && (m_CaseContent == SettingsTasks.Scan_IOModules) && (m_TimeGone <= m_WaitTime))
            {
                m_numberofDevices.Content = m_TimeGone; //IO_Modules has no word it uses time instead.
                m_ProgressBar.Value = m_TimeGone;
            }

            // When the wait time runs out the timer stops for MyConnect IO scans, which finish here.
            // Register-polled scans keep counting to m_maxTimeGone and finish in the read handler.
            if (m_TimeGone > m_WaitTime)
            {
                // Example: with m_WaitTime 10, tick 11 disposes the timer and completes the scan.
                if ((m_deviceTypeCurrent == FirmwareType.MyConnect) && (m_CaseContent == SettingsTasks.Scan_IOModules))
                {
                    timer.Dispose();
                    DoneWithWait();//MyConnect only on this...
                }
                else if (m_TimeGone >= m_maxTimeGone)
                    timer.Dispose();

               
            }



        }
        private void m_OKButton_Clicked(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void WaitTask()
        {
            switch (m_CaseContent)
            {
                case SettingsTasks.Scan_IOModules:
                    m_typeofDevices.Content = CompanyNameOEM.OEMLanguageString("Global_IO_Modules_ID");
                    m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_IO_Modules_Scanning");

                    m_ProgressBar.Maximum = 8; //Max 8 IO's on Connect.
     
                    // Used by the read handler: a register value of 7 shows 3.
                    m_divFactor = 2;

                    break;
                case SettingsTasks.Scan_INETModules:

                    m_typeofDevices.Content = CompanyNameOEM.OEMLanguageString("Global_INET_ID");
                    m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_INET_Devices_Scanning");
             
                    m_ProgressBar.Maximum = 16;
                    m_divFactor = 1;
                    break;
                default:
                    m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Please_Wait");
                    break;
            }

        }

        /// <summary>
        /// Switches the window to its finished state; the OK button it reveals is the only path to
        /// Close in this class.
        /// </summary>
        private void DoneWithWait()
        {
            MainLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Done");

            switch (m_CaseContent)
            {
                case SettingsTasks.Scan_IOModules:
                case SettingsTasks.Scan_INETModules:
                    m_ProgressLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Scan_Completed");
                    break;

                default:
                    break;
            }
            m_OkButton.Visibility = Visibility.Visible;
        }


        /// <summary>
        /// Used for Scanning MyConnects
        /// </summary>
        public void MyConnectRescan()
        {
            // Runs nine one-second steps on the calling thread, ending at 8 to match the IO module
            // Maximum, so it takes about nine seconds before DoneWithWait.
            for (int index = 0; index < 9; index++)
            {
                System.Threading.Thread.Sleep(1000);
                m_ProgressBar.Value = index;
                m_numberofDevices.Content = index.ToString();
            }
            DoneWithWait();
        }


        // We will recieve the scanning read back func from deviceValueCollector
        public void m_VirtualDevice_ReadScanning(object sender, ReadOneFunctioArgs ea)
        {
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new Action<object, ReadOneFunctioArgs>(m_VirtualDevice_ReadScanning), sender, ea);
                return;
            }

            // Once the timer has counted to m_maxTimeGone, a reply ends the scan with the error
            // text instead of polling again.
            if (m_TimeGone < m_maxTimeGone)
            {
                // A reply with null FunctionData changes nothing and issues no further read.
                if (ea.FunctionData != null)
                {
                    // Completes on 16, or on 0 once the wait time has passed; a 0 at second 5 with
                    // a wait time of 10 goes to the else branch, shows 0 and polls again.
                    if ((ushort)ea.FunctionData[0].Value == 16 || (((ushort)ea.FunctionData[0].Value == 0) && (m_TimeGone >= m_WaitTime)))
                    {
                        m_ProgressBar.Value = m_ProgressBar.Maximum;
                        m_numberofDevices.Content = m_ProgressBar.Maximum.ToString();
                        m_numberofDevices.InvalidateArrange();
                        m_numberofDevices.UpdateLayout();
                        // Unsubscribing keeps late replies from reaching this handler after
                        // completion.
                        m_VirtualDevice.ReadScanning -= m_VirtualDevice_ReadScanning;
                        DoneWithWait();
                    }
                    else
                    {
                        // The division is integer division before the float conversion: 7 / 2
                        // gives 3, not 3.5.
                        float temp = (ushort)ea.FunctionData[0].Value / m_divFactor;
                        m_ProgressBar.Value = (ushort)Math.Truncate(temp);
                        m_numberofDevices.Content = Math.Truncate(temp).ToString();
                        // Also completes when the quotient reaches Maximum without being 16; for
                        // example, an IO value of 17 gives 8. WPF also coerces a larger Value down
                        // to Maximum.
                        if (m_ProgressBar.Value != m_ProgressBar.Maximum)
                        {
                            // Paces polling to roughly one read every 300 ms plus the reply time;
                            // the sleep runs on the dispatcher thread.
                            System.Threading.Thread.Sleep(300);
                            m_VirtualDevice.ReadOneRegister(m_IOReadReg, DeviceValueDataType.UInt16, SyncOneFunctionType.ReadScannig); //Rescan until we reach all or time out
                        }
                        else
                        {
                            m_VirtualDevice.ReadScanning -= m_VirtualDevice_ReadScanning;
                            DoneWithWait();
                        }
                    }
                }
            }
            else
            {
                // Reached only after the timeout; no further read is issued from here.
                m_numberofDevices.Content = CompanyNameOEM.OEMLanguageString("Global_Error_Scanning");
                DoneWithWait();
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag carries the help id; a missing Tag would throw here.
            string id = ((Hyperlink)sender).Tag.ToString();

            MyHelp.GetHelp(id);

        }

        #region IUICompanyLanguages Members

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                MainLabel.Content = CompanyNameOEM.OEMLanguageString("Global_Please_Wait");
                m_OkButton.Content = CompanyNameOEM.OEMLanguageString("Global_OK");
            }
            catch (Exception ex)
            {
                // A failure is logged and the default labels stay in place.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_Holder and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        #endregion
    }
}
