/*
 * Edits the settings of one analog output, chosen by sequence number, by binding its controls to
 * device values through a UIDeviceValuesContainerHelper. The constructor sets the header, adds a
 * UnitTypeUnitPicker, and localizes labels for other OEMs. It then registers each control with the
 * helper under an id built from the sequence number, together with a virtual data type. The
 * helper's DeviceValuesChanged is re-raised with this control as sender, and ProcessUpdatedValues
 * hands incoming batches straight to the helper, so all value handling lives there. Two help
 * handlers open topics taken from the clicked hyperlink's Tag, one of them with an extra fixed
 * argument.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System.Windows.Media.Animation;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Base;



using Dorderex.InstrumentLink.HelpFile;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class AnalogOutput : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Holds every binding registered in the constructor; ProcessUpdatedValues depends on it,
        /// and the constructor always assigns it.
        /// </summary>
        UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Starts as a no-op handler, so the forwarding lambda in the constructor can invoke it
        /// without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        public AnalogOutput(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            // For sequence number 2, the header is the OEM text for Global_Analog_Output, then a
            // space, then "2".
            m_HeaderTitle.Content =  CompanyNameOEM.OEMLanguageString("Global_Analog_Output") + " " + sequenceNumber.ToString();

            // The picker is created in code and placed in the m_UnitTypeUnitPicker panel, so the
            // same instance can be registered with the helper further down.
            UnitTypeUnitPicker unitTypeUnitPicker = new UnitTypeUnitPicker();
            m_UnitTypeUnitPicker.Children.Add(unitTypeUnitPicker);
            
            //Enable language after updating Analog
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            { LocalLanguageResource_Initialized(); }

            //Analog Specific:----------------------------------------------------
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Forwards the helper's change notifications with this control as sender, so listeners
            // never see the helper itself.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Unit type and unit are registered as a pair on one picker, so both values are edited
            // together; for sequence 1 the ids are AnalogOutput1UnitType and AnalogOutput1Unit.
            m_ContainerHelper.RegisterUIUnitTypeUnitPicker(unitTypeUnitPicker, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}UnitType", sequenceNumber)),
                                                                               EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}Unit", sequenceNumber)));

            // Each registration passes a virtual data type along with the control and id: the
            // label is String20, the decimals combo box is SInt16 mapped through the Decimals
            // enum, and the scaling boxes are F32.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_NameTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}Label", sequenceNumber)), DeviceValueVirtualDataType.String20);

            m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_DecimalsComboBox, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}NumberFormat", sequenceNumber)),
                                                                                  DeviceValueVirtualDataType.SInt16, typeof(Decimals));

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_4mATextBox, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}Scaling4mA", sequenceNumber)), DeviceValueVirtualDataType.F32);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_20mATextBox, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}Scaling20mA", sequenceNumber)), DeviceValueVirtualDataType.F32);

            // m_Avarage is bound to the RampTime value, as UInt16.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Avarage, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}RampTime", sequenceNumber)), DeviceValueVirtualDataType.UInt16);


            // The low and high limits are registered as F32, like the scaling values.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_LowLimitTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}LowLimit", sequenceNumber)), DeviceValueVirtualDataType.F32);           
            
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_HighLimitTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}HighLimit", sequenceNumber)), DeviceValueVirtualDataType.F32);
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper receives the whole batch, not only the ids registered in the constructor.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Replaces the XAML default labels with OEM strings. The constructor calls it only for
        /// non-Dorderex OEMs. A failing lookup is logged, and the labels not yet set keep their
        /// XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Signal_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Name");
                m_Scaling_Label.Header = CompanyNameOEM.OEMLanguageString("Global_Scale");
                m_Decimal_Point.Content = CompanyNameOEM.OEMLanguageString("Global_Decimal_Point");
                m_Scaling4mALabel.Content = CompanyNameOEM.OEMLanguageString("Global_Scaling_4mA");
                m_Scaling20mALabel.Content = CompanyNameOEM.OEMLanguageString("Global_Scaling_20mA");
                m_Range_Limitation.Header = CompanyNameOEM.OEMLanguageString("Range_Limitation_Label");
                m_Low_Label.Content = CompanyNameOEM.OEMLanguageString("Low_Label");
                m_High_Label.Content = CompanyNameOEM.OEMLanguageString("High_Label");    

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AnalogOutput and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        //----------------Help-file------------------------------------
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helpTopic);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string helpTopic = ((Hyperlink)sender).Tag.ToString();
            // A fixed second argument is passed with the topic to the two-argument GetHelp,
            // whereas Help_Click passes the topic alone.
            string para1 = "1311210818";

            MyHelp.GetHelp(helpTopic, para1);
        }


    }
}
