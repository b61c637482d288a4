/*
 * Builds one read-only summary item for a digital output port, showing its label, NO/NC setting,
 * function and delay as read from the device value supplier. Sequence number 0 produces a "none
 * selected" entry with empty detail lines. Any other number is formatted into DigitalOutput{n}…
 * ids; for example, 3 reads DigitalOutput3Label and DigitalOutput3Delay.
 */
using System.Windows.Controls;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;

using Dorderex.InstrumentLink.UIComponents.Connect;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for DigitalOutputPickerItem.xaml
    /// </summary>
    public partial class DigitalOutputPickerItem : UserControl
    {
        public DigitalOutputPickerItem(IDeviceValueSupplier valueSupplier, int sequenceNumber)
        {
            InitializeComponent();

            // Sequence 0 is the placeholder choice. It reads nothing from the device, and the
            // NO/NC and delay runs stay empty.
            if (0 == sequenceNumber)
            {
                m_HeaderTextBlock.Text = CompanyNameOEM.OEMLanguageString("Global_Selected_None");
                m_NoNcRun.Text = "";
                m_FunctionRun.Text = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym_Select");
                m_DelayRun.Text = "";
            }
            else
            {
                string portLabel =
                   GetString(valueSupplier, "DigitalOutput{0}Label", sequenceNumber);

                ushort NoNc =
                   GetUInt16(valueSupplier, "DigitalOutput{0}_NO_NC", sequenceNumber);
                string NO_NC_Text = EnumResolver<DeviceValueEnums.NoNc>.GetUIText(NoNc);

                #region function
                ushort functionCode =
                   GetUInt16(valueSupplier, "DigitalOutput{0}Function", sequenceNumber);
                string function_Text = EnumResolver<DeviceValueEnums.ConstantTimed>.GetUIText(functionCode);
                #endregion

                #region closerTime
                string closeTimeText = null;
                // The close time is read only for timed outputs. A null closeTimeText later tells
                // the code not to add the time suffix.
                if (functionCode == (ushort)DeviceValueEnums.ConstantTimed.Timed)
                {
                    ushort closeTime =
                       GetUInt16(valueSupplier, "DigitalOutput{0}CloseTime", sequenceNumber);
                    closeTimeText = closeTime.ToString();
                }
                #endregion

                #region delay
                string delayText;
                ushort delay =
                   GetUInt16(valueSupplier, "DigitalOutput{0}Delay", sequenceNumber);
                delayText = delay.ToString();
                #endregion

                // For port 3 labelled Pump, this reads as the OEM acronym followed by 3 "Pump".
                m_HeaderTextBlock.Text =
                   CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym") + sequenceNumber + " \"" + portLabel + "\"";
                m_NoNcRun.Text =
                   CompanyNameOEM.OEMLanguageString("NoNc_Working_Label") + ": " + NO_NC_Text;
                m_FunctionRun.Text =
                   CompanyNameOEM.OEMLanguageString("Global_Function") + ": " + function_Text;

                if (closeTimeText != null)
                {
                    // A timed output with close time 5 ends its function line with " (5s)".
                    m_FunctionRun.Text += " (" + closeTimeText + "s)";
                }

                m_DelayRun.Text =
                   CompanyNameOEM.OEMLanguageString("Global_Delay_WithSeconds") + ": " + delayText;
            }
        }

        /// <summary>
        /// The direct cast needs the supplier to return a string, or null, for this id. Any other
        /// type throws InvalidCastException.
        /// </summary>
        private string GetString(IDeviceValueSupplier valueSupplier, string formatString, params object[] args)
        {
            return (string)valueSupplier.GetCurrentValue(
               EnumHelper.Parse<DeviceValueId>(string.Format(formatString, args)));
        }

        /// <summary>
        /// Unboxing to ushort works only when the supplier returns a boxed ushort. Another numeric
        /// type, or null, throws.
        /// </summary>
        private ushort GetUInt16(IDeviceValueSupplier valueSupplier, string formatString, params object[] args)
        {
            return (ushort)valueSupplier.GetCurrentValue(
               EnumHelper.Parse<DeviceValueId>(string.Format(formatString, args)));
        }
    }
}
