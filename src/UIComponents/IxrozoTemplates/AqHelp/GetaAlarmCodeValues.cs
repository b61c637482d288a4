/*
 * Splits a signal string of the form text *code* rest into its alarm code and priority, then
 * checks each piece. GetAlarmCode returns the text between the first and second asterisk, and
 * GetPriority returns everything after the second asterisk. Both return an empty string when fewer
 * than two asterisks are present. CheckAlarmCode and CheckPriority return null for an acceptable
 * value and a localized warning string otherwise. Each method logs any exception caught inside its
 * try block and then returns its default, an empty string or null.
 */
using Dorderex.InstrumentLink.Base;
using System;
using System.Text.RegularExpressions;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    public static class GetaAlarmCodeValues
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the process.
        /// </summary>
        public static int AlarmCodeCount { get; set; }

        /// <summary>
        /// GetValue for the Alarm-Code String.
        /// The format must be "ItmNumberSensorName *AlarmCode* Priority"
        /// </summary>
        /// <param name="_signalname"></param>
        /// <returns></returns>
        public static string GetAlarmCode(string _signalname)
        {
            // The conversion runs before the try block, so a null argument throws to the caller
            // instead of being logged.
            string fullstring = _signalname.ToString();
            string getvalue = "";
            try
            {
                if (fullstring.Contains("*"))
                {
                    int firstindex = fullstring.IndexOf('*');
                    // Keeps the text after the first asterisk. For "TT101 *4711* A" the first
                    // asterisk is at index 6, leaving "4711* A"; an asterisk as the very last
                    // character leaves an empty string.
                    string alarmcodeonly = fullstring.Substring(firstindex + 1, fullstring.Length - (firstindex + 1));

                    if (alarmcodeonly.Contains("*"))
                    {
                        int secondindex = alarmcodeonly.IndexOf('*');
                        // Continuing the example, the second asterisk is at index 4 of "4711* A",
                        // so the code is "4711". A string with only one asterisk keeps the empty
                        // default.
                        getvalue = alarmcodeonly.Substring(0, secondindex);
                    }

                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in GetAlarmCode and func. GetAlarmCode()", exception.Message);
            }
            return getvalue;
        }

        /// <summary>
        /// GetValue for the Priority-Value Character.
        /// The format must be "ItmNumberSensorName *AlarmCode* Priority"
        /// </summary>
        /// <param name="_signalname"></param>
        /// <returns></returns>
        public static string GetPriority(string _signalname)
        {
            string fullstring = _signalname.ToString();
            string getvalue = "";
            try
            {
                if (fullstring.Contains("*"))
                {
                    int firstindex = fullstring.IndexOf('*');
                    string alarmcodeonly = fullstring.Substring(firstindex + 1, fullstring.Length - (firstindex + 1));

                    if (alarmcodeonly.Contains("*"))
                    {
                        int secondindex = alarmcodeonly.IndexOf('*');
                        // Takes everything after the second asterisk without trimming, so "TT101
                        // *4711* A" yields " A" with its leading space.
                        string prioritytag = alarmcodeonly.Substring(secondindex + 1, alarmcodeonly.Length - (secondindex + 1));
                        getvalue = prioritytag;
                    }

                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in GetAlarmCode and func. Main GetPriority()", exception.Message);
            }
            return getvalue;
        }

        /// <summary>
        /// check the value of the priority.
        /// </summary>
        /// <param name="priority"></param>
        /// <returns></returns>
        public static object CheckPriority(string priority)
        {
            object message = null;
            try
            {
                Regex regex = new Regex("^([a-zA-Z]+$)");
                Match matchletter = regex.Match(priority);

                // The regex accepts one or more ASCII letters and the length test narrows that to
                // exactly one, so "A" returns null while "AB", "1" or "" get the warning.
                if ((priority.Length != 1) || (!(matchletter.Success)))
                {
                    message = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Priority_warning");
                }

            }
            catch (Exception exception)
            {
                // A null priority makes Regex.Match throw inside the try. It is logged here and
                // leaves message null, the same result as a valid priority.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in GetAlarmCode and func. Main CheckPriority()", exception.Message);
            }
            return message;
        }

        /// <summary>
        /// Check the value of the alarm code.
        /// </summary>
        /// <param name="alarmcode"></param>
        /// <returns></returns>
        public static object CheckAlarmCode(string alarmcode)
        {
            object message = null;

            try
            {
                ushort num;
                Regex regexdigit = new Regex("^([0-9]+$)");
                Match matchdigit = regexdigit.Match(alarmcode);

                // The digit regex runs first because ushort.TryParse alone would accept a leading
                // sign or surrounding whitespace. TryParse then rejects anything above 65535, so
                // "70000" gets the general warning.
                if (matchdigit.Success && ushort.TryParse(alarmcode, out num))
                {
                    // A parsed value must still be at most 9999: "4711" returns null and "12000"
                    // returns the range message.
                    if (num > 9999)
                    {
                        message = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode") + " " + CompanyNameOEM.OEMLanguageString("Global_Range") + " " + "[0-9999]";
                    }
                }
                else
                {
                    message = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data_Alarmcode_warning");
                }
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in GetAlarmCode and func. Main AlarmCode and CheckAlarmCode()", exception.Message);
            }
            return message;
        }
    }
}
