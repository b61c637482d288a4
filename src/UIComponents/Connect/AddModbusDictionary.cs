/*
 * Builds a lookup table that maps six ushort keys to ModbusRegister entries, each with a
 * description and FloatFormat as its RegType. The constructor fills the private dictionary and
 * then exposes that same dictionary through ModBusDictionary.
 */
using System.Collections.Generic;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public class AddModbusDictionary
    {
        /// <summary>
        /// Filled in the constructor and then handed to ModBusDictionary as the same instance, so
        /// entries changed through the property also show up here.
        /// </summary>
        Dictionary<ushort, ModbusRegister> testDic = new Dictionary<ushort, ModbusRegister>();
        ModbusRegister d1 = new ModbusRegister();
        ModbusRegister d2 = new ModbusRegister();
        ModbusRegister d3 = new ModbusRegister();
        ModbusRegister d4 = new ModbusRegister();
        ModbusRegister d5 = new ModbusRegister();
        ModbusRegister d6 = new ModbusRegister();

        public AddModbusDictionary()
        {
            d1.RegDesription = "AI Scaled value AI1";
            d1.RegType = typeof(FloatFormat);

            d2.RegDesription = "AI Scaled value AI 2";
            d2.RegType = typeof(FloatFormat);

            d3.RegDesription = "AI Scaled value AI3";
            d3.RegType = typeof(FloatFormat);

            d4.RegDesription = "AI Scaled value AI4";
            d4.RegType = typeof(FloatFormat);

            d5.RegDesription = "AI Scaled value AI5";
            d5.RegType = typeof(FloatFormat);

            d6.RegDesription = "AI Scaled value AI6";
            d6.RegType = typeof(FloatFormat);



            // Keys run from 264 to 284 in steps of 4, one for each description above.
            // Dictionary.Add throws on a repeated key, so every key must stay unique.
            testDic.Add(264, d1);
            testDic.Add(268, d2);
            testDic.Add(272, d3);
            testDic.Add(276, d4);
            testDic.Add(280, d5);
            testDic.Add(284, d6);
            ModBusDictionary = testDic;


        }
        Dictionary<ushort, ModbusRegister> modBusDictionary;

        /// <summary>
        /// The setter stores whatever reference it is given, including null, and does not copy it.
        /// </summary>
        public Dictionary<ushort, ModbusRegister> ModBusDictionary
        {
            get { return modBusDictionary; }
            set { modBusDictionary = value; }
        }
        
    }
}
