/*
 * Looks up register names and data types in a static table of the Data_All descriptions, which are
 * fetched through GetDeviceDescrptionFWFunction. Names come from the AllRegisterName and
 * AqvTemplatesRegisterName maps, which callers must assign before any name search. The address and
 * id lookups return two-element arrays holding either a name or a start register, followed by a
 * data type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
    public static class GetRegInfo
    {

        /// <summary>
        /// Loaded once when the class is first used and holds all descriptions except the Ixrozo
        /// templates.
        /// </summary>
        public static DeviceValueDescription[] m_allData = GetDeviceDescrptionFWFunction.ReturnFunctionData(FWAndFunctionData.Data_All);

        public static Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, string> AllRegisterName {get; set;}
        public static Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, string> AqvTemplatesRegisterName { get; set; }

        public static string[] Search_RegNameFromRegAddress(ushort regAddress)
        {
            string[] search = {"", ""};

            // Every description whose StartRegister equals the address counts, so one address can
            // yield several names joined with "/", for example "A/B".
            if (m_allData.Where(x => x.StartRegister == regAddress).Any())
            {
                var temp = m_allData.Where(x => x.StartRegister == regAddress).ToArray();

                for(int p = 0; p < temp.Count(); p++)
                {
                    if (AllRegisterName.ContainsKey(temp[p].Id))
                    {
                        if (String.IsNullOrEmpty(search[0]))
                        {
                            search[0] = AllRegisterName[temp[p].Id];
                        }
                        else
                        {
                            search[0] = search[0] + "/" + AllRegisterName[temp[p].Id];
                        }    
                        // The data type reported is that of the last named match.
                        search[1] = temp[p].DataType.ToString();
                    }
                    else
                    {
                        // A match with no entry in AllRegisterName writes "Missing" into the name
                        // slot.
                        search[0] = "Missing";
                    }
                }

            }
            else
            {
                // When no description uses this address, the name slot says "Not Found" and the
                // type slot stays empty.
                search[0] = "Not Found";
            }

            return search;
        }

        public static string Search_RegNameIxrozoFromDeviceValueId(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId id)
        {
            string search = "";

            // An id absent from the template map gives an empty string.
            if (AqvTemplatesRegisterName.ContainsKey(id))
            {
                search = AqvTemplatesRegisterName[id];
            }

            return search;
        }









        public static string[] Search_RegInfoFromDeviceId(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId id)
        {
            string[] search = { "", "" };

            if (m_allData.Where(x => x.Id == id).Any())
            {
                var temp = m_allData.Where(x => x.Id == id).ToArray();
                // Only the first description with this id is used.
                search[0] = temp[0].StartRegister.ToString();
                search[1] = temp[0].DataType.ToString();
            }
            else
            {
                search[0] = "Not Found";
            }

            return search;
        }

     


    }
}
