/*
 * Builds the three choices for a service-mode TCP port combo box, each pairing a localized label
 * with the value range it accepts. Not in use is exactly 0, Auto is exactly 1, and Manual allows
 * any port from 1026 to 65535; the items are added in that order.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueStructures
{
    public static class ServiceModeTCPPortValues
    {
        public static List<DynamicComboBoxStrings> TCPPortValues()
        {
            List<DynamicComboBoxStrings> stringValues = new List<DynamicComboBoxStrings>();

            DynamicComboBoxStrings custom = new DynamicComboBoxStrings();
            custom.NameComboItem = CompanyNameOEM.OEMLanguageString("Global_NotInUse");
            custom.MinRangeItem = 0;
            custom.MaxRangeItem = 0;

            DynamicComboBoxStrings auto = new DynamicComboBoxStrings();
            auto.NameComboItem = CompanyNameOEM.OEMLanguageString("Global_Auto");
            auto.MinRangeItem = 1;
            auto.MaxRangeItem = 1;

            DynamicComboBoxStrings manual = new DynamicComboBoxStrings();
            manual.NameComboItem = CompanyNameOEM.OEMLanguageString("Global_Manual");
            manual.MinRangeItem = 1026;
            manual.MaxRangeItem = 65535;

            stringValues.Add(custom);
            stringValues.Add(auto);
            stringValues.Add(manual);

            return stringValues;
        }       
    }
}
