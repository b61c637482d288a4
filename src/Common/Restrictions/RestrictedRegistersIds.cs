/*
 * Defines which device values are restricted: each entry pairs a value id and register with a
 * disallowed value, a replacement default and a localized message. ListRestrictedRegisters gives
 * the register numbers on their own and has to match the entries by hand. RestrictionIDStatus
 * checks a device against one entry.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Connect844003Rev3 = Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3;

namespace Dorderex.InstrumentLink.Common.Restrictions {
	public static class RestrictedRegistersIds {

        public static List<RestrictedValues> ListRestrictedValues() {

            // The message is rebuilt on each call from OEM language strings, joined by " : " and a
            // newline, and ends with the UI text of the "Others" converter type.
            string restrictedMsg = CompanyNameOEM.OEMLanguageString("Global_Energy_Optimizing_Pump_Control_Abrev") + " : " + CompanyNameOEM.OEMLanguageString("Frequency_Converter_Label") + " : " +
                                                CompanyNameOEM.OEMLanguageString("Type_Label") + " " + CompanyNameOEM.OEMLanguageString("Global_Message_Restrictions_1") +
                                                "\n" + CompanyNameOEM.OEMLanguageString("Global_Message_Restrictions_2") + " " +
                                                EnumResolver.GetUIText(Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType.Others);

            List<RestrictedValues> allRestrictedValues = new List<RestrictedValues>();
            
			// On register 50006, value 7 is restricted and replaced by 5; the ushort casts box the
			// values as ushort to match the UInt16 type.
			RestrictedValues frequencyConverterType1 = new RestrictedValues();
            frequencyConverterType1.Id=DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType;
            frequencyConverterType1.Dtype=DeviceValueDataType.UInt16;
            frequencyConverterType1.Registers.Add(50006);
            frequencyConverterType1.RestrictedValue.Add((ushort)7);
            frequencyConverterType1.DefaultValue.Add((ushort)5);
            frequencyConverterType1.Rmessage = restrictedMsg;

            allRestrictedValues.Add(frequencyConverterType1);

            // Has the same id, register, values and message as the first entry, so the returned
            // list holds two equal rules.
            RestrictedValues frequencyConverterType2 = new RestrictedValues();
            frequencyConverterType2.Id = DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType;
            frequencyConverterType2.Dtype = DeviceValueDataType.UInt16;
            frequencyConverterType2.Registers.Add(50006);
            frequencyConverterType2.RestrictedValue.Add((ushort)7);
            frequencyConverterType2.DefaultValue.Add((ushort)5);
            frequencyConverterType2.Rmessage = restrictedMsg;

            allRestrictedValues.Add(frequencyConverterType2);

            return allRestrictedValues;
        }

        /// <summary>
        /// Returns only 50006, the register that both entries above use.
        /// </summary>
        public static List<ushort> ListRestrictedRegisters() {
            return new List<ushort> {
                50006,//EnergyOptimizingPumpControl1FrequencyConverterType
            };
        }

    }
}
