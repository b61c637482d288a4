/*
 * A WPF control that shows the total count of each I/O kind for a connection. It starts from base
 * totals and adds one fixed block for each entry of the 16 device values that reads as IOConnect.
 * It then caps each total at its maximum and writes a summary label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceCommunication;

namespace Dorderex.InstrumentLink.UIComponents.IOScanning
{
    public partial class IOScanningConnect : UserControl
    {
        private const UInt16 AImax = 16;
        private const UInt16 AOmax = 16;
        private const UInt16 DImax = 32;
        private const UInt16 DOmax = 32;
        private const UInt16 IOBoardsmax = 16;
        private const UInt16 IOModulesmax = 16;
        private const UInt16 AIBoard = 6;
        private const UInt16 AOBoard = 1;
        private const UInt16 DIBoard = 16;
        private const UInt16 DOBoard = 8;

        private IOModuleID[] IOModuleIDs = new IOModuleID[8];
        private List<IOModuleItem> IOModulesPresent = new List<IOModuleItem>();

        private Dictionary<string, int> IOTopBottonLb = new Dictionary<string, int>()
        {
            { "DI", 16 },
            { "DO", 8 },
            { "AI", 6 },
            { "AO", 1 },
        };
        /// <summary>
        /// Base totals before any IOConnect entries are counted.
        /// </summary>
        private int m_DITotal = 16;
        private int m_DOTotal = 8;
        private int m_AITotal = 6;
        private int m_AOTotal = 1;

        public IOScanningConnect(DeviceValueDataItem[] ioModulesData)
        {
            InitializeComponent();
            // The entries are read only when exactly 16 are given. Null or any other length keeps
            // the base totals and leaves the slave indicator as it was. Each value is converted to
            // UInt16 and then to IOsignals.
            if (ioModulesData != null && ioModulesData.Count() == 16)
            {
                for (int i = 0; i < ioModulesData.Count(); i++)
                {
                    IOsignals signalItem = (IOsignals)(UInt16)ioModulesData[i].Value;
                    if (signalItem == IOsignals.IOConnect)
                    {
                        m_Connect_IO_Slave.Visibility = System.Windows.Visibility.Visible;
                        // Each IOConnect entry adds a whole block. For example, one entry gives DI
                        // 32, DO 16, AI 12 and AO 2.
                        m_DITotal += 16;
                        m_DOTotal += 8;
                        m_AITotal += 6;
                        m_AOTotal += 1;
                    }
                }
            }
            // Capping must happen before the label is built. For example, two entries give DI 48
            // and AI 18, which are shown as 32 and 16.
            AdjustkMaxIOSignals(m_DITotal, m_DOTotal, m_AITotal, m_AOTotal);
            m_IOSignalsTotalRst.Content =
                " " + CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym") + ": " + m_DITotal +
                " " + CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym") + ": " + m_DOTotal +
                " " + CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym") + ": " + m_AITotal +
                " " + CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym") + ": " + m_AOTotal;
        }

        /// <summary>
        /// Lowers any total above its maximum by writing the field directly and returns nothing.
        /// Totals at or below their maximum are unchanged.
        /// </summary>
        private void AdjustkMaxIOSignals(int diAmount, int doAmount, int aiAmount, int aoAmount)
        {
            try
            {
                if (diAmount > DImax) m_DITotal = DImax;
                if (doAmount > DOmax) m_DOTotal = DOmax;
                if (aiAmount > AImax) m_AITotal = AImax;
                if (aoAmount > AOmax) m_AOTotal = AOmax;
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOScanningMyConnect and func. AdjustkMaxIOSignals()", e.Message);
                return;
            }
        }
    }
}
