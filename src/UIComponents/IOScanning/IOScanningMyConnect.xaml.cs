/*
 * Builds the I/O scanning view for a MyConnect base unit and its attached I/O modules. The
 * constructor fills in the base unit's labels and decodes up to eight module IDs from sixteen
 * device values. Each module in use becomes an IOModuleItem placed in its own panel, and its
 * DI/DO/AI/AO counts and width are added to totals that start from the base unit's 6DI/2DO/3AI.
 * The totals are capped by AdjustkMaxIOSignals before the totals label is built, so the cap must
 * run before that text. Translated headings are applied only for OEM companies other than
 * Dorderex.
 */
using Dorderex.InstrumentLink.Base;
using System;
using System.Collections.Generic;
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
    /// Interaction logic for IOScanningMyConnect.xaml
    /// </summary>
    public partial class IOScanningMyConnect : UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// Upper limits for the summed signal counts in AdjustkMaxIOSignals; a total above its
        /// limit is replaced by the limit.
        /// </summary>
        private const ushort AImax = 16;
        private const ushort AOmax = 16;
        private const ushort DImax = 32;
        private const ushort DOmax = 32;
        private const ushort IOBoardsmax = 16;
        /// <summary>
        /// Number of module slots decoded from the device data; each slot uses two consecutive
        /// values, which is why the data must hold exactly 16 items.
        /// </summary>
        private const ushort IOModulesmax = 8;
        private const ushort AIBoard = 3;
        private const ushort AOBoard = 3;
        private const ushort DIBoard = 6;
        private const ushort DOBoard = 6;

        /// <summary>
        /// Decoded module IDs indexed by slot, filled only when the constructor receives 16 data
        /// values.
        /// </summary>
        private IOModuleID[] IOModuleIDs = new IOModuleID[8];
        /// <summary>
        /// Modules in use, in slot order; IOModulechildren places position n of this list in panel
        /// m_IOModules(n+1).
        /// </summary>
        private List<IOModuleItem> IOModulesPresent = new List<IOModuleItem>();
        /// <summary>
        /// Signal counts handed to each IOModuleItem; the constructor overwrites all four entries
        /// with the running totals before creating each item, so these starting values are replaced
        /// once any module is in use.
        /// </summary>
        private Dictionary<string, int> IOTopBottonLb = new Dictionary<string, int>()
        {
            { "DI", 6 }, { "DO", 6 }, { "AI", 3 }, { "AO", 3 }
        };

        /// <summary>
        /// Running signal totals, seeded with the base unit's own 6 DI, 2 DO, 3 AI and no AO, and
        /// increased by each module in use.
        /// </summary>
        private int m_DITotal = 6;
        private int m_DOTotal = 2;
        private int m_AITotal = 3;
        private int m_AOTotal = 0;

        /// <summary>
        /// Widths in millimetres: the base unit counts 110 and each module in use adds 55, e.g. two
        /// modules give 110 + 2 × 55 = 220 mm in the width label.
        /// </summary>
        private int m_widthMyConnect = 110;
        private int m_widthIOModule = 55;
        private int m_widthAllIOModule = 0;

        /// <summary>
        /// IOScanning constructor and initialization
        /// </summary>
        public IOScanningMyConnect(DeviceValueDataItem[] ioModulesData)
        {
            InitializeComponent();

            m_MainMyConnect.Content = CompanyNameOEM.OEMLanguageString("Global_MyConnect") + "\n6DI/2DO/3AI";

            m_BottomFrontRigth_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym") + "\n1 2 3";
            m_BottomFrontLeft_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym")
                                        + "          " + CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym")
                                        + "\n1 2 3       1";
            m_TopFrontLeft_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym")
                                        + "          " + CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym")
                                        + "\n4 5 6       2";

            // Only non-Dorderex OEM builds replace the XAML headings with localized text.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // A null array or any other length skips module decoding, leaving the base unit's
            // totals and a width of 110 mm.
            if ((ioModulesData != null) && (ioModulesData.Count() == 16))
            {
                int j = 0;

                // IOModuleIDs
                for (int i = 0; i < IOModulesmax; i++)
                {
                    // Slot i reads values 2i and 2i+1, e.g. slot index 3 (ID 4) uses items 6 and
                    // 7.
                    var lowerByte = (IOsignals)(ushort)ioModulesData[j].Value;
                    var higherByte = (IOsignals)(ushort)ioModulesData[j + 1].Value;

                    IOModuleID IOModuleID = new IOModuleID(lowerByte, higherByte, i + 1);
                    j += 2;

                    IOModuleIDs[i] = IOModuleID;
                }

                // IOModule with signals for control and for print
                foreach (var IOModuleID in IOModuleIDs)
                {
                    if (IOModuleID.IsModuleInUse == true)
                    {
                        // The entries hold the totals of the base unit and earlier modules only,
                        // because this module's amounts are added after its item is created.
                        IOTopBottonLb["DI"] = m_DITotal;
                        IOTopBottonLb["DO"] = m_DOTotal;
                        IOTopBottonLb["AI"] = m_AITotal;
                        IOTopBottonLb["AO"] = m_AOTotal;

                        IOModuleItem IOModuleItem = new IOModuleItem(IOModuleID.IDnr, IOModuleID.IOstr, IOModuleID.IORear,
                                            IOModuleID.IOFront, IOTopBottonLb);
                        IOModulesPresent.Add(IOModuleItem);
                        m_DITotal += IOModuleID.DIamount;
                        m_DOTotal += IOModuleID.DOamount;
                        m_AITotal += IOModuleID.AIamount;
                        m_AOTotal += IOModuleID.AOamount;
                        m_widthAllIOModule += m_widthIOModule;
                    }
                }

                // IOModules_Children
                IOModulechildren();
            }

            // Adjust IOSignal in total
            AdjustkMaxIOSignals(m_DITotal, m_DOTotal, m_AITotal, m_AOTotal);

            // Status I/O signals
            m_IOSignalsTotalRst.Content =
                " " + CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym") + ": " + m_DITotal +
                " " + CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym") + ": " + m_DOTotal +
                " " + CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym") + ": " + m_AITotal +
                " " + CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym") + ": " + m_AOTotal;

            m_WidthTotalRst.Content = " " + (m_widthMyConnect + m_widthAllIOModule).ToString() + " mm";
        }

        /// <summary>
        /// Attaches the present modules, up to eight, to the fixed panels m_IOModules1 to
        /// m_IOModules8 in list order; with fewer modules the remaining panels stay empty, and any
        /// exception is logged instead of thrown.
        /// </summary>
        private void IOModulechildren()
        {
            try
            {
                if (IOModulesPresent.Count > 0)
                {
                    m_IOModules1.Children.Add(IOModulesPresent[0]);
                }
                if (IOModulesPresent.Count > 1)
                {
                    m_IOModules2.Children.Add(IOModulesPresent[1]);
                }
                if (IOModulesPresent.Count > 2)
                {
                    m_IOModules3.Children.Add(IOModulesPresent[2]);
                }
                if (IOModulesPresent.Count > 3)
                {
                    m_IOModules4.Children.Add(IOModulesPresent[3]);
                }
                if (IOModulesPresent.Count > 4)
                {
                    m_IOModules5.Children.Add(IOModulesPresent[4]);
                }
                if (IOModulesPresent.Count > 5)
                {
                    m_IOModules6.Children.Add(IOModulesPresent[5]);
                }
                if (IOModulesPresent.Count > 6)
                {
                    m_IOModules7.Children.Add(IOModulesPresent[6]);
                }
                if (IOModulesPresent.Count > 7)
                {
                    m_IOModules8.Children.Add(IOModulesPresent[7]);
                }
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOScanningMyConnect and func. " + "IOModulechildren()", err.Message);
            }
        }

        /// <summary>
        /// Adjusting maxIOSignals
        /// </summary>
        private void AdjustkMaxIOSignals(int diAmount, int doAmount, int aiAmount, int aoAmount)
        {
            // Compares the passed amounts and writes any capped value into the fields, e.g. a DI
            // total of 38 becomes 32 while a total of 20 is left as is.
            try
            {
                if (diAmount > (int)DImax)
                {
                    m_DITotal = (int)DImax;
                }
                if (doAmount > (int)DOmax)
                {
                    m_DOTotal = (int)DOmax;
                }
                if (aiAmount > (int)AImax)
                {
                    m_AITotal = (int)AImax;
                }
                if (aoAmount > (int)AOmax)
                {
                    m_AOTotal = (int)AOmax;
                }
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOScanningMyConnect" +
                                                                 " and func. " + "AdjustkMaxIOSignals()", err.Message);
            }
        }

        // Translation in xaml file with local language
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Sets the position and totals headings; if a lookup fails, the error is logged
                // and the headings not yet set keep their XAML text.
                m_TopRear_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Top_Rear");
                m_TopFront_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Top_Front");

                m_BottomFront_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Bottom_Front");
                m_BottomRear_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Bottom_Rear");

                m_IOSignalsTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Total");
                m_WidthTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Width");
            }
            catch (Exception err)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOScanningWindow and func. " + "LocalLanguageResource_Initialized()", err.Message);
            }
        }

        // Help from stack panel hyperlink
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender is taken to be a Hyperlink whose Tag names the help topic to open.
            string hyperlinktag = (((Hyperlink)sender).Tag).ToString();
            HelpFile.MyHelp.GetHelp(hyperlinktag);
        }
    }
}
