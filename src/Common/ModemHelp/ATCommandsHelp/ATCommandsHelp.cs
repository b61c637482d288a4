/*
 * Defines a fixed table of modem AT commands keyed by a short name, each paired with a timeout and
 * the response prefix to look for. The table is static, so every caller shares one dictionary and
 * a change to an entry is seen everywhere.
 */
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.Common.ModemHelp.ATCommandsHelp
{
    public  class ATCommandList
    {
        /// <summary>
        /// Timeouts are stored as given; their unit is set by the code that sends the commands.
        /// </summary>
        public static Dictionary<string, ATCommandParameter> ATList = new Dictionary<string, ATCommandParameter>
        {
           {"SIMReady", new ATCommandParameter("at+creg?\r", 15, "+CREG")},
           {"SIMOperator", new ATCommandParameter("at+cops?\r", 125, "")},
           {"SignalStrength", new ATCommandParameter("at+csq\r", 15, "+CSQ")},
           {"TryToConnect", new ATCommandParameter("atd", 10, "")}
        };

        public ATCommandList(){}
    }

    public class ATCommandParameter
    {
        string atCommand = "";
        int atTimeout=0;
        string atRst;
        string atResult = "";

        public string AtCommand
        {
            get { return atCommand; }
            set { atCommand = value; }
        }

        public int ATcommandtimeout
        {
            get { return atTimeout; }
            set { atTimeout = value; }
        }

        public string ATexpectedResponse
        {
            get { return atRst; }
            set { atRst = value; }
        }

        public string ATexpectedCMDRst 
        {
            get { return atResult; }
            set { atResult = value; }
        }

        /// <summary>
        /// The third argument is stored through ATexpectedCMDRst; ATexpectedResponse is set only
        /// through its own setter.
        /// </summary>
        public ATCommandParameter(string command, int timeout, string exptResponse)
        {
            AtCommand = command;
            ATcommandtimeout = timeout;
            ATexpectedCMDRst = exptResponse;
        }
    }
}
