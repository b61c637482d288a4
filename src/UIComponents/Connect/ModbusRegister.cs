/*
 * A plain data holder pairing a register description string with a System.Type, each exposed
 * through a get/set property over a private field.
 */
using System;


namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public class ModbusRegister
    {
        private string _RegDesription;

        public string RegDesription
        {
            get { return _RegDesription; }
            set { _RegDesription = value; }
        }
        private Type _RegType;

        public Type RegType
        {
            get { return _RegType; }
            set { _RegType = value; }
        }
    }
}
