/*
 * A WPF control that shows one I/O module: a caption with its ID and I/O text, and labels listing
 * the channel numbers on its rear and front sides. The numbers are offsets from a per-kind counter
 * dictionary that the caller passes in. IOTopBottonLocal refers to that same dictionary object, so
 * when SetReaR advances a counter, the caller's dictionary changes too. SetReaR runs first, so
 * SetFront numbers its side from the already advanced counter, but it does not advance the counter
 * itself. Any number above the kind's maximum is shown as "-".
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.IOScanning
{
    public partial class IOModuleItem : UserControl
    {
        /// <summary>
        /// Highest channel number shown for each kind; numbers beyond these are replaced by "-".
        /// </summary>
        private const UInt16 AImax = 16;
        private const UInt16 AOmax = 16;
        private const UInt16 DImax = 32;
        private const UInt16 DOmax = 32;
        /// <summary>
        /// Channels numbered for each side: 3 for analog kinds, and 6 for digital kinds, split 3
        /// and 3 over two labels.
        /// </summary>
        private const UInt16 AIBoard = 3;
        private const UInt16 AOBoard = 3;
        private const UInt16 DIBoard = 6;
        private const UInt16 DOBoard = 6;

        /// <summary>
        /// Same dictionary object as the constructor's TopBotton argument. Writes through it update
        /// the caller's counters.
        /// </summary>
        Dictionary<string, int> IOTopBottonLocal;
        public IOModuleItem(string ID, string ioTxt, IOsignals IORear, IOsignals IOFront, Dictionary<string, int> TopBotton)
        {
            InitializeComponent();
            IOTopBottonLocal = TopBotton;
            // The caption puts the ID on the first line and the I/O text on the second.
            m_MainMyConnect.Content = ID + "\n" + ioTxt;
            // Order matters: the rear side advances the shared counters, and the front side then
            // reads the advanced values.
            SetReaR(IORear, TopBotton);
            SetFront(IOFront, IOTopBottonLocal);
        }

        /// <summary>
        /// Fills the rear labels with channel numbers counted up from the current counter for the
        /// kind, then advances that counter past them.
        /// </summary>
        private void SetReaR(IOsignals IORear, Dictionary<string, int> TopBotton)
        {
            string TopSignalString = "";
            string BottomSignalString = "";
            string SignalID = "";
            switch (IORear)
            {
                case IOsignals.AI:
                    for (int i = 1; i <= AIBoard; i++)
                    {
                        // The counter holds the last channel number already used. For example,
                        // with an AI counter of 15, this produces "16 - - ".
                        if (TopBotton["AI"] + i > AImax)
                            SignalID = "-";
                        else
                            SignalID = (TopBotton["AI"] + i).ToString();
                        TopSignalString += SignalID + " ";
                    }
                    // Analog kinds fill only the bottom rear label; the top rear label keeps
                    // whatever content it already has.
                    m_BottomRear_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym") + "\n" + TopSignalString;
                    // Advances by the three numbers just shown, including any shown as "-". For
                    // example, 6 becomes 9.
                    IOTopBottonLocal["AI"] = TopBotton["AI"] + 3;
                    break;
                case IOsignals.AO:
                    for (int i = 1; i <= AOBoard; i++)
                    {
                        if (TopBotton["AO"] + i > AOmax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["AO"] + i);
                        TopSignalString += SignalID + " ";
                    }
                    m_BottomRear_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym") + "\n" + TopSignalString;
                    IOTopBottonLocal["AO"] = TopBotton["AO"] + 3;
                    break;
                case IOsignals.DI:
                    // Digital kinds split six numbers: offsets 1 to 3 go to the bottom label and
                    // offsets 4 to 6 to the top label. For example, a DI counter of 16 gives "17
                    // 18 19 " at the bottom and "20 21 22 " at the top.
                    for (int i = 1; i <= DIBoard / 2; i++)
                    {
                        if (TopBotton["DI"] + i > DImax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["DI"] + i);
                        TopSignalString += SignalID + " ";
                    }
                   m_BottomRear_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym") + "\n" + TopSignalString;
                    SignalID = "";
                    for (int i = 4; i <= DIBoard; i++)
                    {
                        if (TopBotton["DI"] + i > DImax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["DI"] + i);
                        BottomSignalString += SignalID + " ";
                    }
                    m_TopRear_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym") + "\n" + BottomSignalString;
                    // Advances by the six digital numbers, so the counter in the example becomes
                    // 22.
                    IOTopBottonLocal["DI"] = TopBotton["DI"] + 6;
                    break;
                case IOsignals.DO:
                    for (int i = 1; i <= DOBoard / 2; i++)
                    {
                        if (TopBotton["DO"] + i > DOmax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["DO"] + i);
                        TopSignalString += SignalID + " ";
                    }
                    m_BottomRear_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym") + "\n" + TopSignalString;
                    SignalID = "";
                    for (int i = 4; i <= DOBoard; i++)
                    {
                        if (TopBotton["DO"] + i > DOmax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["DO"] + i);
                        BottomSignalString += SignalID + " ";
                    }
                    m_TopRear_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym") + "\n" + BottomSignalString;
                    IOTopBottonLocal["DO"] = TopBotton["DO"] + 6;
                    break;
                // None and any other kind clear both rear labels and leave every counter
                // unchanged.
                default:
                    m_BottomRear_lb.Content = "";
                    m_TopRear_lb.Content = "";
                    break;
            }
        }

        /// <summary>
        /// Same numbering and label layout as SetReaR, but for the front labels, and without
        /// writing any counter back. With an AI counter of 6 before the rear side, AI on both sides
        /// shows "7 8 9 " at the rear and "10 11 12 " at the front.
        /// </summary>
        private void SetFront(IOsignals IOFront, Dictionary<string, int> TopBotton)
        {
            String TopSignalString = "";
            String BottomSignalString = "";
            String SignalID = "";
            switch (IOFront)
            {
                case IOsignals.AI:
                    for (int i = 1; i <= AIBoard; i++)
                    {
                        if (TopBotton["AI"] + i > AImax)
                            SignalID = "-";
                        else
                            SignalID = (TopBotton["AI"] + i).ToString();
                        TopSignalString += SignalID + " ";
                    }
                    // As on the rear side, analog kinds set only the bottom label and leave the
                    // top front label as it was.
                    m_BottomFront_lb.Content = 
                        CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym") + "\n" + TopSignalString;
                    break;
                case IOsignals.AO:
                    for (int i = 1; i <= AOBoard; i++)
                    {
                        if (TopBotton["AO"] + i > AOmax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["AO"] + i);
                        TopSignalString += SignalID + " ";
                    }
                    m_BottomFront_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym") + "\n" + TopSignalString;
                    break;
                case IOsignals.DI:
                    for (int i = 1; i <= DIBoard / 2; i++)
                    {
                        if (TopBotton["DI"] + i > DImax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["DI"] + i);
                        TopSignalString += SignalID + " ";
                    }
                    m_BottomFront_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym") + "\n" + TopSignalString;
                    SignalID = "";
                    for (int i = 4; i <= DIBoard; i++)
                    {
                        if (TopBotton["DI"] + i > DImax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["DI"] + i);
                        BottomSignalString += SignalID + " ";
                    }
                    m_TopFront_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym") + "\n" + BottomSignalString;
                    break;
                case IOsignals.DO:
                    for (int i = 1; i <= DOBoard / 2; i++)
                    {
                        if (TopBotton["DO"] + i > DOmax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["DO"] + i);
                        TopSignalString += SignalID + " ";
                    }
                    m_BottomFront_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym") + "\n" + TopSignalString;
                    SignalID = "";
                    for (int i = 4; i <= DOBoard; i++)
                    {
                        if (TopBotton["DO"] + i > DOmax)
                            SignalID = "-";
                        else
                            SignalID = "" + (TopBotton["DO"] + i);
                        BottomSignalString += SignalID + " ";
                    }
                    m_TopFront_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym") + "\n" + BottomSignalString;
                    break;
                // An unhandled kind clears both front labels.
                default:
                    m_BottomFront_lb.Content = "";
                    m_TopFront_lb.Content = "";
                    break;
            }
        }
    }
}
