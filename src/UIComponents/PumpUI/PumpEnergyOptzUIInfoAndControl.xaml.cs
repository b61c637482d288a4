/*
 * Shows the live readings, counters, setpoints and start, stop and block buttons of one pump of an
 * energy-optimizing pump controller. The constructor builds each device value id by joining a
 * fixed prefix, the pump number and a suffix, for example "OnlinePEO" + 3 + "Current". It
 * registers each WPF control with a UIDeviceValuesContainerHelper, which from then on holds the
 * binding between ids and controls. ProcessUpdatedValues passes incoming values to that helper,
 * and the helper's change events are raised again from this control. The converter type read at
 * construction picks one of two layouts and sets m_IsConcertor, which GetLiveElements reads later,
 * so the constructor must run before that list is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.ArithmeticOperation;
using Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.Common.Reflection;
using FrequencyConverterType = Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3.DeviceValueEnumsRev3.FrequencyConverterType;


namespace Dorderex.InstrumentLink.UIComponents.PumpUI {
    /// <summary>
    /// Interaction logic for PumpEnergyOptzUIInfoAndControl.xaml
    /// </summary>
    public partial class PumpEnergyOptzUIInfoAndControl : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages {

        /// <summary>
        /// Holds every registration made in the constructor; both ProcessUpdatedValues and the
        /// re-raised DeviceValuesChanged event go through this one instance.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        /// <summary>
        /// Used for the header text and for the bit-image ids built in the constructor;
        /// GetLiveElements and GetElementsOnce take their own pump number argument and do not read
        /// this field.
        /// </summary>
        private int m_pumpNumber;
        private int m_AiNumber;
        /// <summary>
        /// Set only in the constructor, when the converter type and the OEM or rights test pass;
        /// GetLiveElements adds the cleaning, temperature and status-bit ids only while it is true.
        /// </summary>
        private bool m_IsConcertor = false;

        private List<DeviceValueId[]> ElementsOnce = new List<DeviceValueId[]>();

        /// <summary>
        /// The setpoint text boxes are registered with this range, so the three frequency setpoints
        /// are limited to 0..100.
        /// </summary>
        private const ushort minFreqHz = 0;
        private const ushort maxFreqHz = 100;

        private const uint minSec = 0;
        private const uint maxSec = 999999;

        /// <summary>
        /// Values registered with the three buttons on the pump control word: 1 for start, 0 for
        /// stop and 0x2000 (8192, bit 13 alone) for block.
        /// </summary>
        private const UInt16 startPump = 1;
        private const UInt16 stopPump = 0;
        private const UInt16 blockPump = 0x2000;

        private CompanyNameOEM m_companySettings;
        /// <summary>
        /// Replaces the XAML texts of headers, labels and buttons with strings from
        /// CompanyNameOEM.OEMLanguageString. If any lookup throws, the assignments after it are
        /// skipped and those controls keep their XAML text, and the error is only logged, so the
        /// control is still usable.
        /// </summary>
        public void LocalLanguageResource_Initialized() {
            try {
                m_cw.Header = CompanyNameOEM.OEMLanguageString("Global_Control_Word");
                m_aw.Header = CompanyNameOEM.OEMLanguageString("Global_Alarn_Word");
                m_sw.Header = CompanyNameOEM.OEMLanguageString("Global_Status_Word");
                
                m_OperatingTimeHeader.Header = CompanyNameOEM.OEMLanguageString("Global_Time_Running_HH");
                m_OperationTimeTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Total");

                m_NumberOfStarts.Header = CompanyNameOEM.OEMLanguageString("Global_Starts_NumberOf");
                m_NumberOfStartsTotallb.Content = CompanyNameOEM.OEMLanguageString("Global_Total");
                m_Status.Header = CompanyNameOEM.OEMLanguageString("Global_Status");
                m_Referencelb.Content = CompanyNameOEM.OEMLanguageString("Global_Reference");
                m_ReferenceUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Percent_Symbol");
                m_PoweConsuptionlb.Content = CompanyNameOEM.OEMLanguageString("Global_Power_Consumption");
                m_PowerConsumptionUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Kilowatt_Abbreviation");

                m_Currentlb.Content = CompanyNameOEM.OEMLanguageString("Global_Current");
                m_CurrentUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Ampere_Abbreviation");

                m_KWhCounterlb.Content = CompanyNameOEM.OEMLanguageString("Global_kWh_Counter");
                m_KWhCounterUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Kilowatt_Hour_Abbreviation");

                m_PumpSetPoints.Header = CompanyNameOEM.OEMLanguageString("Global_Pump_Setpoints");
                m_MaxFrequencylb.Content = CompanyNameOEM.OEMLanguageString("Global_Reference_Max");
                m_OptimizedFrequencylb.Content = CompanyNameOEM.OEMLanguageString("Global_Reference_Preferred");
                m_MinFrequencylb.Content = CompanyNameOEM.OEMLanguageString("Global_Reference_Min");

                m_ButtonStartPump.Content = CompanyNameOEM.OEMLanguageString("Global_Start");
                m_ButtonStopPump.Content = CompanyNameOEM.OEMLanguageString("Global_Stop");
                m_ButtonBlockPump.Content = CompanyNameOEM.OEMLanguageString("Global_Block");

            }catch(Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpEnergyOptzUIInfoAndControl and func. LocalLanguageResource_Initialized()", ex.Message); 
            }
        }

        /// <summary>
        /// Creates PumpEnergyOptzUIInfoAndControl
        /// </summary>
        /// <param name="deviceValueSupplier">the device value supplier</param>
        /// <param name="pumpNumber">pump to display</param>
		public PumpEnergyOptzUIInfoAndControl(IDeviceValueSupplier deviceValueSupplier, int pumpNumber, int pumpControl1AnalogInputNumber, CompanyNameOEM companySettings) {

            // InitializeComponent must run first, because every later step reads or changes the
            // named XAML controls.
            InitializeComponent();
            m_pumpNumber = pumpNumber;
            m_AiNumber = pumpControl1AnalogInputNumber;
            m_companySettings = companySettings;
            // For pump 2 the header is the localized pump-number text followed by " 2".
            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Number") + " " + m_pumpNumber;
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so subscribers see this
            // control rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender,ea) => DeviceValuesChanged(this,ea);

            // For the Dorderex OEM the XAML text is kept as it is, and localization runs only for
            // other OEMs.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) { LocalLanguageResource_Initialized(); }

            ////control eneable if permission is  AllPermissions & ReadAndWrite

            if (m_companySettings.OEMUserRights == UserRights.ReadAndWrite || m_companySettings.OEMUserRights == UserRights.AllPermissions) {
                // The control-word group is shown only for ReadAndWrite or AllPermissions rights;
                // every other rights value collapses it.
                m_cw.Visibility = Visibility.Visible;
            } else {
                m_cw.Visibility = Visibility.Collapsed;
            }

            // select business logic level Veldelor Concertor
            ushort tmpConcertor1FrequencyConverterType = 0;
            // The converter type is read once here, so a later change on the device does not
            // switch the layout of a control that has already been built.
            object i_Pump1FrequencyConverter = deviceValueSupplier.GetCurrentValue(DeviceValueId.EnergyOptimizingPumpControl1FrequencyConverterType);
            if (UInt16.TryParse(i_Pump1FrequencyConverter.ToString(), out tmpConcertor1FrequencyConverterType)) ;
           
            // When the text does not parse as a UInt16, TryParse leaves 0, so the cast gives the
            // enum member for 0 and the standard layout is chosen unless 0 is one of the two
            // tested types.
            FrequencyConverterType frequencyConvertertype = (FrequencyConverterType)tmpConcertor1FrequencyConverterType;

            // The Concertor layout needs both a Concertor FPG412 or FPG414 converter and either
            // the Veldelor OEM or AllPermissions rights. A Concertor drive under any other OEM
            // with lesser rights gets the standard voltage, frequency and alarm-value layout.
            if ((frequencyConvertertype == FrequencyConverterType.CONCERTOR_FPG412
                || frequencyConvertertype == FrequencyConverterType.CONCERTOR_FPG414)
                && (CompanyNameOEM.OEMCompany == OEMCiaName.Veldelor ||
                companySettings.OEMUserRights == UserRights.AllPermissions)) {
                // Recorded so that GetLiveElements requests the three extra ids that only this
                // layout registers.
                m_IsConcertor = true;
                m_Cleaninglb.Visibility = m_Cleaning.Visibility = m_Temperaturelb.Visibility = m_Temperature.Visibility = m_sw.Visibility = Visibility.Visible;
                // The status-word tooltip lists bits 0 to 15, one localized line each, in bit
                // order.
                m_sw.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit0") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit1") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit2") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit3") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit4") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit5") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit6") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit7") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit8") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit9") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit10") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit11") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit12") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit13") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit14") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Status_Word_Bit15") + "\n";

                DeviceValueBitsImages statusWordBitsImages = new DeviceValueBitsImages();
                // The bit image strip is added to the XAML panel before it is registered, so the
                // helper updates a control that is already on screen.
                m_StatusWordBitStatus.Children.Add(statusWordBitsImages);
                DeviceValueId deviceValueId = new DeviceValueId();
                // For pump 1 the name parsed is "OnlinePEO1VFDStatusBits"; the pump number must
                // have a matching enum member for this parse to succeed.
                deviceValueId = EnumHelper.Parse<DeviceValueId>("OnlinePEO" + m_pumpNumber.ToString() + "VFDStatusBits");
                m_ContainerHelper.RegisterUIBitStatusImages(statusWordBitsImages, deviceValueId);

                // In this layout the alarm word is shown only as bit images, so the decimal alarm
                // value is hidden and m_AlarmWordValue is not registered.
                m_AlarmWordDecimal.Visibility = Visibility.Collapsed;
                // The alarm-word tooltip lists bits 0 to 12 only, one localized line each.
                m_aw.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit0") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit1") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit2") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit3") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit4") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit5") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit6") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit7") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit8") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit9") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit10") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit11") + "\n"
                    + CompanyNameOEM.OEMLanguageString("Global_Alarm_Word_Bit12") + "\n";

                DeviceValueBitsImages alarmWordBitsImages = new DeviceValueBitsImages();
                m_AlarmWordBitStatus.Children.Add(alarmWordBitsImages);
                deviceValueId = EnumHelper.Parse<DeviceValueId>("OnlinePEO" + m_pumpNumber.ToString() + "VFDAlarmBits");
                m_ContainerHelper.RegisterUIBitStatusImages(alarmWordBitsImages, deviceValueId);

                // In this layout the voltage row is relabelled as an alarm code with no unit; the
                // same Voltage id is bound below with no operand, so its raw UInt16 is shown.
                m_Voltagelb.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm_Code");
                m_VoltageUnitlb.Content = "";

                // The frequency row is relabelled as speed in RPM; the Frequency id bound to it
                // later is the same in both layouts.
                m_Frequencylb.Content = CompanyNameOEM.OEMLanguageString("Global_Speed");
                m_FrequencyUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_RPM");

                // Cleaning and temperature labels are bound only here, which matches the
                // visibility set for them earlier in this branch.
                m_ContainerHelper.RegisterUILiveDataLabel(m_Voltage, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Voltage"), DeviceValueVirtualDataType.UInt16);

                m_ContainerHelper.RegisterUILiveDataLabel(m_Cleaning, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Cleanings"), DeviceValueVirtualDataType.UInt16);

                m_ContainerHelper.RegisterUILiveDataLabel(m_Temperature, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Temperature"), DeviceValueVirtualDataType.UInt16);
            } else {
                // Standard layout: the Voltage id is bound with a '/' operator and operand 10, so
                // a raw 2304 would read 230.4 V if the helper divides by the operand.
                m_Voltagelb.Content = CompanyNameOEM.OEMLanguageString("Global_Voltage");
                m_VoltageUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Volt_Abbreviation");

                m_Frequencylb.Content = CompanyNameOEM.OEMLanguageString("Global_Frequency");
                m_FrequencyUnitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Hertz_Abbreviation");

                m_ContainerHelper.RegisterUILiveDataLabel(m_Voltage, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Voltage"), DeviceValueVirtualDataType.UInt16, 0, new DefineOperatorOperand('/', 10));

                //AlarmWordValuelabel
                m_ContainerHelper.RegisterUILiveDataLabel(m_AlarmWordValue, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "VFDAlarmBits"), DeviceValueVirtualDataType.UInt16);
            }// Veldelor Concertor if end

            ////controlBit Strip images
            m_cw.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit0") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit1") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit2") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit3") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit4") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit5") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit6") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit7") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit8") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit9") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit10") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit11") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit12") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit13") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit14") + "\n"
            + CompanyNameOEM.OEMLanguageString("Global_Control_Word_PC3_Bit15") + "\n";

            DeviceValueBitsImages controlWordBitsImages = new DeviceValueBitsImages();
            m_controlwordBitStatus.Children.Add(controlWordBitsImages);
            DeviceValueId deviceValue = new DeviceValueId();
            // The pump control word is bound both to this bit strip and to the three buttons
            // below.
            deviceValue = EnumHelper.Parse<DeviceValueId>("OnlinePEO" + m_pumpNumber.ToString() + "PumpControlWord");
            m_ContainerHelper.RegisterUIBitStatusImages(controlWordBitsImages, deviceValue);

            ////operational Time
            m_ContainerHelper.RegisterUILiveDataLabel(m_OperationTimeTotal, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "RunningTimeTotal"), DeviceValueVirtualDataType.UInt32);

            //StartsTotal
            m_ContainerHelper.RegisterUILiveDataLabel(m_StartsTotal, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "NumberStartTotal"), DeviceValueVirtualDataType.UInt32);

            //Reference
            m_ContainerHelper.RegisterUILiveDataLabel(m_Reference, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Reference"), DeviceValueVirtualDataType.UInt16, 0, new DefineOperatorOperand('/', 100));

            //Power
            m_ContainerHelper.RegisterUILiveDataLabel(m_PowerConsumption, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Power"), DeviceValueVirtualDataType.UInt32, 0, new DefineOperatorOperand('/', 100));

            //Frequency
            m_ContainerHelper.RegisterUILiveDataLabel(m_Frequency, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Frequency"), DeviceValueVirtualDataType.UInt16);

            //Current
            m_ContainerHelper.RegisterUILiveDataLabel(m_Current, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Current"), DeviceValueVirtualDataType.UInt32, 0, new DefineOperatorOperand('/', 100));

            //kWhCounter
            m_ContainerHelper.RegisterUILiveDataLabel(m_KWhCounter, EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "kWhCounter"), DeviceValueVirtualDataType.UInt32);

            ////pumpSetValue
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
            m_MaxFrequency,
            EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + 1 + "Pump" + pumpNumber + "MaximumFrequency"),
            DeviceValueVirtualDataType.UInt16,
            minFreqHz, maxFreqHz);

            // The preferred setpoint shares the 0..100 range with the maximum and minimum boxes;
            // nothing here checks that it lies between them.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(
            m_OptimizedFrequency,
            EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + 1 + "Pump" + pumpNumber + "PreferredFrequency"),
            DeviceValueVirtualDataType.UInt16,
            minFreqHz, maxFreqHz);

            m_ContainerHelper.RegisterUITextBoxFormatComponent(
            m_MinFrequency,
            EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + 1 + "Pump" + pumpNumber + "MinimumFrequency"),
            DeviceValueVirtualDataType.UInt16,
            minFreqHz, maxFreqHz);
            
            //Start, Stop, Block buttons Command
            m_ContainerHelper.RegisterUILiveButton(
            m_ButtonStartPump,
            EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "PumpControlWord"),
            DeviceValueVirtualDataType.UInt16, startPump);

            m_ContainerHelper.RegisterUILiveButton(
            m_ButtonStopPump,
            EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "PumpControlWord"),
            DeviceValueVirtualDataType.UInt16, stopPump);

            m_ContainerHelper.RegisterUILiveButton(
            m_ButtonBlockPump,
            EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "PumpControlWord"),
            DeviceValueVirtualDataType.UInt16, blockPump);

        }// end of Method 

        /// <summary>
        /// Starts with an empty handler, so the forwarding lambda in the constructor can raise the
        /// event even when nobody has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (sender, ea) => { };

        /// <summary>
        /// Hands the values to the helper, which updates only the controls registered for ids in
        /// the dictionary.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values) {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Builds the ids for the labels and setpoint boxes the constructor registers, leaving out
        /// the control word. If one parse throws, the error is logged and the ids added before it
        /// are still returned, so the array can be partial or empty.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int pumpNumber) {
            List<DeviceValueId> deviceElements = new List<DeviceValueId>();
            try {
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "RunningTimeTotal"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "NumberStartTotal"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Reference"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Power"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Voltage"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Frequency"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Current"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "kWhCounter"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "VFDAlarmBits"));

                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + 1 + "Pump" + pumpNumber + "MaximumFrequency"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + 1 + "Pump" + pumpNumber + "PreferredFrequency"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("EnergyOptimizingPumpControl" + 1 + "Pump" + pumpNumber + "MinimumFrequency"));

                // m_IsConcertor is read from this instance, so the extra ids follow the layout
                // built by the constructor, whatever pump number is passed here.
                if (m_IsConcertor) {
                    deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Cleanings"));
                    deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "Temperature"));
                    deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "VFDStatusBits"));
                }
            } catch (Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpEnergyOptzUIInfoAndControl in GetLiveElements()! ", ex.Message);
            }
			return deviceElements.ToArray();
		}

        /// <summary>
        /// Builds a second id list by the same naming scheme: the pump control word and the two
        /// ramp values. As in GetLiveElements, a failed parse is logged and the ids added so far
        /// are returned.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int pumpNumber, int pumpControl1AnalogInputNumber) {
            List<DeviceValueId> deviceElements = new List<DeviceValueId>();
            try {
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "PumpControlWord"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "PumpControlWord"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "PumpControlWord"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "RampeOp"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "RampeDown"));
                deviceElements.Add(EnumHelper.Parse<DeviceValueId>("OnlinePEO" + pumpNumber + "PumpControlWord"));

            } catch (Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "PumpEnergyOptzUIInfoAndControl in GetElementsOnce()! ", ex.Message);
            }

			return deviceElements.ToArray();
		}

        private void Help_Click(object sender, RoutedEventArgs e) {
            // The sender must be a Hyperlink. All the Hyperlinks in the XAML have no Tag set, so
            // the help opens at its start page.
            string tag = ((Hyperlink)sender).Tag?.ToString();
            HelpFile.MyHelp.GetHelp(tag);
        }
        /// <summary>
        /// Passes the Hyperlink's Tag text, or null when no Tag is set, along with a fixed default
        /// topic id, whereas Help_Click passes only the Tag.
        /// </summary>
        private void Help_Click1(object sender, RoutedEventArgs e) {
            string tag = ((Hyperlink)sender).Tag?.ToString();
            string defaultTopicId = "1311250744";
            HelpFile.MyHelp.GetHelp(tag, defaultTopicId);
        }

    }
}
