/*
 * Holds one analog input row for the IO register report. It covers identity, alarm and setpoint
 * state, pulse counters, run-hour counters, and scaled readings for today and yesterday. Every
 * value is kept as a string that starts empty. The ranges noted on the fields are therefore not
 * enforced here, and any text, including out-of-range numbers, is stored as given.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IORegReport.IORegHelpList
{
    public class AIRegValues
    {
        private string m_SignalType = "";   // Signal Type = AI  

        public string SignalType
        {
            get { return m_SignalType; }
            set { m_SignalType = value; }
        }

        private string m_SignalName = "";

        public string SignalName
        {
            get { return m_SignalName; }
            set { m_SignalName = value; }
        }

        private string m_Status = "";       // - 10000.00 .. Alarm Status 10000.00
     
        public string Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        private string m_Alarm = "";       // Setpoint Status OFF - ON

        public string Alarm
        {
            get { return m_Alarm; }
            set { m_Alarm = value; }
        }


        private string m_Setpoint = "";     // - 10000.00 .. Setpoint 10000.00
        
        public string Setpoint
        {
            get { return m_Setpoint; }
            set { m_Setpoint = value; }
        }


        /// <summary>
        /// Total pulses go up to 65535, while the today and yesterday counts below stop at 255, and
        /// neither setter checks its range.
        /// </summary>
        private string m_PulsesTotal = "";      // 0 .. 65535 ( Pulses - Total Count : Range = 0 .. 65535 )
        
        public string PulsesTotal
        {
            get { return m_PulsesTotal; }
            set { m_PulsesTotal = value; }
        }


        private string m_PulsesToday = "";      // 0 .. 255 ( Pulses - Today Count : Range = 0 .. 255 )
        
        public string PulsesToday
        {
            get { return m_PulsesToday; }
            set { m_PulsesToday = value; }
        }


        private string m_PulsesYesterday = "";  // 0 .. 255 ( Pulses - Yesterday Count : Range = 0 .. 255 )

        public string PulsesYesterday
        {
            get { return m_PulsesYesterday; }
            set { m_PulsesYesterday = value; }
        }


        /// <summary>
        /// The total run count reaches 16777215, far above the daily limit of 1440 used by the two
        /// fields below.
        /// </summary>
        private string m_RunTotal = "";         // Run Hours - Total Count : Range = 0 .. 16777215 (Hrs:Mins)

        public string RunTotal
        {
            get { return m_RunTotal; }
            set { m_RunTotal = value; }
        }

        
        /// <summary>
        /// The limit 1440 equals 24 × 60, the number of minutes in one day.
        /// </summary>
        private string m_RunToday = "";         // Run Hours - Today Count : Range = 0 .. 1440 (Hrs:Mins)

        public string RunToday
        {
            get { return m_RunToday; }
            set { m_RunToday = value; }
        }


        private string m_RunYesterday = "";     // Run Hours - Yesterday Count : Range = 0 .. 1440 (Hrs:Mins)

        public string RunYesterday
        {
            get { return m_RunYesterday; }
            set { m_RunYesterday = value; }
        }


        private string m_ScaledValue = "";      // - 10000.00 .. Scaled Value 10000.00

        public string ScaledValue
        {
            get { return m_ScaledValue; }
            set { m_ScaledValue = value; }
        }


        /// <summary>
        /// Nothing here compares this value with ScaledValue, so whatever string is assigned is
        /// stored as the maximum.
        /// </summary>
        private string m_MaxScaledValueToday = "";      // - 10000.00 .. Scaled Value 10000.00

        public string MaxScaledValueToday
        {
            get { return m_MaxScaledValueToday; }
            set { m_MaxScaledValueToday = value; }
        }


        private string m_MaxScaledValueYesterday = "";  // - 10000.00 .. Scaled Value 10000.00

        public string MaxScaledValueYesterday
        {
            get { return m_MaxScaledValueYesterday; }
            set { m_MaxScaledValueYesterday = value; }
        }
    }
}
