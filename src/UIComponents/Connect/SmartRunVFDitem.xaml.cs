/*
 * Edits the alarm settings of one numbered SmartRun VFD unit. Six alarm kinds each pair an in-use
 * combo box with a label text box. The constructor builds each device value ID by appending the
 * sequence number to a name prefix and registers every control with a
 * UIDeviceValuesContainerHelper. Incoming values reach that helper through ProcessUpdatedValues,
 * and its change events are re-raised as this control's DeviceValuesChanged. The selection
 * handlers enable a label box only while its combo reads InUse, and six buttons open modal
 * IxrozoAlarmCodeData windows whose changes are re-raised the same way.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
	/// <summary>
	/// Interaction logic for SmartRunVFDitem.xaml
	/// </summary>
	public partial class SmartRunVFDitem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
	{
		#region -- Class Properties & Variables --

		#region -- Data Properties --

		#region -- Protected --
		/// <summary>
		/// Holds the control-to-device-value bindings. It carries incoming values
		/// (ProcessUpdatedValues) and outgoing edits (its DeviceValuesChanged event), so it must be
		/// built before any Register call.
		/// </summary>
		private UIDeviceValuesContainerHelper m_ContainerHelper;
		/// <summary>
		/// Kept after construction so each alarm-code button can hand the same supplier to the
		/// window it opens.
		/// </summary>
		private IDeviceValueSupplier m_DeviceValueSupplier;
		/// <summary>
		/// Passed unchanged to every IxrozoAlarmCodeData window; this class reads it nowhere else.
		/// </summary>
		private CompanyNameOEM m_CompanySettings;
		#endregion -- Protected --

		#region -- Private --
		/// <summary>
		/// Suffix appended to every device value name and to the alarm header; with 2 the first
		/// combo binds to SmartRunCallOnPumpFail2 and the header ends in "2".
		/// </summary>
		private int m_sequenceNumber;
		#endregion -- Private --

		#endregion -- Data Properties --

		#endregion -- Class Properties & Variables --

		#region -- Constructors--
		//************************************************************************
		/// <summary> 
		/// Constructor. </summary>
		/// <param name="deviceValueSupplier">IDeviceValueSupplier of this UserControl.</param>
		/// <param name="sequenceNumber">Sequence number of the VFD item.</param>
		/// <param name="companySettings">OEM company settings.</param>
		//************************************************************************
		public SmartRunVFDitem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, CompanyNameOEM companySettings)
		{
			// Must run first: every m_ control used below is created by the XAML load and is null
			// until then.
			InitializeComponent();


			m_sequenceNumber = sequenceNumber;		
			
			m_DeviceValueSupplier = deviceValueSupplier;
			// The header gets a sequence-numbered caption for every company;
			// LocalLanguageResource_Initialized writes the same text again when it runs.
			m_AlarmSmartRun.Header = CompanyNameOEM.OEMLanguageString("Global_Smartrun_VFD_Alarm") + m_sequenceNumber;
			m_CompanySettings = companySettings;
			// Only for a company other than Dorderex are all captions replaced with OEM strings;
			// for Dorderex the XAML captions stay apart from the header set above.
			if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) this.LocalLanguageResource_Initialized();
			// The alarm-code buttons stay visible only when Ixrozo mode is active and the
			// connected device type is Connect. Hidden, unlike Collapsed, keeps their layout
			// space, so the grid does not shift.
			if(!CompanyNameOEM.OEMIxrozoModeIsActive || ConfigVersion.DeviceTypeConnected != DeviceType.Connect)
			{
				m_AqTempaleFailBtn.Visibility = m_AqTempaleLeakBtn.Visibility = m_AqTempaleHighTemporaryBtn.Visibility
				= m_AqTempaleLevelHighBtn.Visibility = m_AqTempaleSensorErrorBtn.Visibility = m_AqTempaleCommErrorBtn.Visibility=  Visibility.Hidden;
			}
			
			

			// The lambda re-raises with this as sender, so listeners see this control rather than
			// the internal helper.
			m_ContainerHelper = new UIDeviceValuesContainerHelper(m_DeviceValueSupplier);
			m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
			
			// Each pair registers the combo as a UInt16 mapped to InUseNotInUse and the label as a
			// String20 text box. Every built name must be a DeviceValueId member for the given
			// number; with 3 this line parses SmartRunCallOnPumpFail3.
			m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_Pump_FailCallOnInUse, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunCallOnPumpFail{0}", m_sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Pump_Fail_Label, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunPumpFailLabel{0}", m_sequenceNumber)), DeviceValueVirtualDataType.String20);
			m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_Pump_Leak_CallOnInUse, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunCallOnLeak{0}", m_sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Pump_Leak_Label, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunPumpLeakLabel{0}", m_sequenceNumber)), DeviceValueVirtualDataType.String20);			
			// The high-temperature and high-level IDs use the prefixes SmartRunCallOnHighTemp and
			// SmartRunCallOnHighLevel, whose word order differs from the control names.
			m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_Pump_High_Temporary_CallOnInUse, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunCallOnHighTemp{0}", m_sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Pump_High_Temporary_Label, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunPumpHighTempLabel{0}", m_sequenceNumber)), DeviceValueVirtualDataType.String20);
			m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_Level_High_CallOnInUse, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunCallOnHighLevel{0}", m_sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Level_High_Label, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunHighLevelLabel{0}", m_sequenceNumber)), DeviceValueVirtualDataType.String20);
			m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_Sensor_Error_CallOnInUse, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunCallOnSensorError{0}",m_sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Sensor_Error_Label, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunSensorErrorLabel{0}", m_sequenceNumber)), DeviceValueVirtualDataType.String20);
			m_ContainerHelper.RegisterUIEnumComboBoxComponent(m_Communication_Error_CallOnInUse, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunCallOnCommError{0}",m_sequenceNumber)), DeviceValueVirtualDataType.UInt16, typeof(DeviceValueEnums.InUseNotInUse));
			m_ContainerHelper.RegisterUITextBoxFormatComponent(m_Communication_Error_Label, EnumHelper.Parse<DeviceValueId>(string.Format("SmartRunCommErrorLabel{0}",m_sequenceNumber)), DeviceValueVirtualDataType.String20);
		}
		#endregion -- Constructors and Destructor--


		#region -- Event Handlers --
		//04.07.17 UIEnable Fail label if try call on deviceValue equal InUSe 1, 
		private void m_Pump_FailCallOnInUse_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Unboxing Tag to ushort only succeeds if the item's Tag holds exactly a ushort.
				// With no selection SelectedItem is null. Both failures throw, are logged, and
				// leave IsEnabled as it was. Example: Tag holding InUse gives true and enables the
				// label box; any other value disables it.
				this.m_Pump_Fail_Label.IsEnabled = (ushort)((ComboBoxItem)m_Pump_FailCallOnInUse.SelectedItem).Tag == (ushort)DeviceValueEnums.InUseNotInUse.InUse;
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. " + "m_Pump_FailCallOnInUse_SelectionChanged()", ex.Message);
			}
		}
		//04.07.17 UIEnable Leak label if try call on deviceValue equal InUSe 1, 
		private void m_Pump_Leak_CallOnInUse_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Same rule as the pump-fail handler, applied to the leak pair.
				this.m_Pump_Leak_Label.IsEnabled = (ushort)((ComboBoxItem)m_Pump_Leak_CallOnInUse.SelectedItem).Tag == (ushort)DeviceValueEnums.InUseNotInUse.InUse;
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. " + "m_Pump_Leak_CallOnInUse_SelectionChanged()", ex.Message);
			}
		}
		//04.07.17 UIEnable High Temporary label if try call on deviceValue equal InUSe 1, 
		private void m_Pump_High_Temporary_CallOnInUse_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Same rule as the pump-fail handler, applied to the high-temporary pair.
				this.m_Pump_High_Temporary_Label.IsEnabled = (ushort)((ComboBoxItem)m_Pump_High_Temporary_CallOnInUse.SelectedItem).Tag == (ushort)DeviceValueEnums.InUseNotInUse.InUse;
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. " + "m_Pump_High_Temporary_CallOnInUse_SelectionChanged()", ex.Message);
			}
		}
		//04.07.17 UIEnable Level High label if try call on deviceValue equal InUSe 1, 
		private void m_Level_High_CallOnInUse_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Same rule as the pump-fail handler, applied to the level-high pair.
				this.m_Level_High_Label.IsEnabled = (ushort)((ComboBoxItem)m_Level_High_CallOnInUse.SelectedItem).Tag == (ushort)DeviceValueEnums.InUseNotInUse.InUse;
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. " + "m_Level_High_CallOnInUse_SelectionChanged()", ex.Message);
			}
		}

		//04.07.17 UIEnable Sensor Error label if try call on deviceValue equal InUSe 1, 
		private void m_Sensor_Error_CallOnInUse_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Same rule as the pump-fail handler, applied to the sensor-error pair.
				this.m_Sensor_Error_Label.IsEnabled = (ushort)((ComboBoxItem)m_Sensor_Error_CallOnInUse.SelectedItem).Tag == (ushort)DeviceValueEnums.InUseNotInUse.InUse;
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. " + "m_Sensor_Error_CallOnInUse_SelectionChanged()", ex.Message);
			}
		}

		//04.07.17 UIEnable Communication Error label if try call on deviceValue equal InUSe 1, 
		private void m_Communication_Error_CallOnInUse_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Same rule as the pump-fail handler, applied to the communication-error pair.
				this.m_Communication_Error_Label.IsEnabled = (ushort)((ComboBoxItem)m_Communication_Error_CallOnInUse.SelectedItem).Tag == (ushort)DeviceValueEnums.InUseNotInUse.InUse;
			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. " + "m_Communication_Error_CallOnInUse_SelectionChanged()", ex.Message);
			}
		}
		#endregion -- Event Handlers --

		#region -- From IUIDeviceValuesContainer --

		/// <summary>
		/// Starting with an empty handler lets the lambdas in this class invoke the event without a
		/// null check, even when nothing has subscribed.
		/// </summary>
		public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

		//************************************************************************
		/// <summary> 
		/// Methods whit is called when arrive the new values of UserControl. </summary>
		/// <param name="values">New values.</param>
		/// <returns>No return value.</returns>
		//************************************************************************
		public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
		{
			// Passes the whole dictionary to the helper, which pushes each value to the control
			// registered under its ID.
			m_ContainerHelper.ProcessUpdatedValues(values);
		}
		#endregion -- From IUIDeviceValuesContainer --

		#region Methods

		#region -- From IUILocalLanguageResource --
		//************************************************************************
		/// <summary> 
		/// Methods whit is called when has been initialized the Local language 
		/// of the Global default resource. </summary>
		/// <returns>No return value.</returns>
		//************************************************************************
		public void LocalLanguageResource_Initialized()
		{
			// One try covers every caption, so a failure in any lookup skips the captions after it
			// and logs the error.
			try
			{
				// Rewrites the header with the sequence number so a later call after a language
				// change refreshes it along with the labels.
				m_AlarmSmartRun.Header = CompanyNameOEM.OEMLanguageString("Global_Smartrun_VFD_Alarm") + m_sequenceNumber;
				m_Pump_FailCallOnInUse_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Fail_CallOn");
				m_Pump_Fail_Label_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Fail_Label");
				m_Pump_Leak_CallOnInUse_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Leak_CallOn");
				m_Pump_Leak_Label_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Leak_Label");
				m_Pump_High_Temporary_CallOnInUse_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_High_Temporary_CallOn");
				m_Pump_High_Temporary_Label_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_High_Temporary_Label");
				m_Level_High_CallOnInUse_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Level_High_CallOn");
				m_Level_High_Label_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Level_High_Label");
				m_Sensor_Error_CallOnInUse_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Sensor_Error_CallOn");
				m_Sensor_Error_Label_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Sensor_Error_Label");
				// The communication-error pair alone uses the Abbreviation keys, in line with the
				// abbreviated signal type its button passes.
				m_Communication_Error_CallOnInUse_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Communication_Error_CallOn_Abbreviation");
				m_Communication_Error_Label_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Communication_Error_Label_Abbreviation");

			}
			catch (Exception ex)
			{
				ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SmartRunVFD and func. " + "LocalLanguageResource_Initialized()", ex.Message);
			}
		}
		#endregion -- From IUILocalLanguageResource --


		#region -- Event Handlers --
		//************************************************************************
		private void Help_Click(object sender, RoutedEventArgs e)
		{
			// The sender must be a Hyperlink with a Tag; the Tag text is the help key. Nothing
			// catches here, so another sender or a null Tag throws out of the handler.
			string tagHyp = ((Hyperlink)sender).Tag.ToString();
			MyHelp.GetHelp(tagHyp);

		} // END-Help_Click


        /// <summary>
        /// The six alarm-code handlers differ only in the SignalTypeOptionGral value passed; each
        /// click builds a new window for this unit's sequence number.
        /// </summary>
        private void m_AqTempaleFailBtn_Click(object sender, RoutedEventArgs e)
        {
			// Shares this control's supplier and company settings with the window, so the window
			// works on the same device values.
			IxrozoAlarmCodeData aqTempaleWindow = new IxrozoAlarmCodeData(m_DeviceValueSupplier, m_sequenceNumber,
				DeviceValueEnums.SignalTypeOptionGral.Fail, m_CompanySettings, false);
			// Without this subscription, edits made in the window would not reach the listeners of
			// this control.
			aqTempaleWindow.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
			// Topmost keeps the dialog above other windows, and CenterScreen places it
			// independently of this control's position.
			aqTempaleWindow.Topmost = true;
			aqTempaleWindow.BringIntoView();
			aqTempaleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			// ShowDialog blocks this handler until the window closes, so only one alarm-code
			// window from this control is open at a time.
			aqTempaleWindow.ShowDialog();


		}

		/// <summary>
		/// Same flow as the fail button, for the Leak signal type.
		/// </summary>
		private void m_AqTempaleLeakBtn_Click(object sender, RoutedEventArgs e)
        {
			IxrozoAlarmCodeData aqTempaleWindow = new IxrozoAlarmCodeData(m_DeviceValueSupplier, m_sequenceNumber,
				DeviceValueEnums.SignalTypeOptionGral.Leak, m_CompanySettings, false);
			aqTempaleWindow.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
			aqTempaleWindow.Topmost = true;
			aqTempaleWindow.BringIntoView();
			aqTempaleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			aqTempaleWindow.ShowDialog();
		}

        /// <summary>
        /// Same flow as the fail button, using the abbreviated high-temporary signal type.
        /// </summary>
        private void m_AqTempaleHighTemporaryBtn_Click(object sender, RoutedEventArgs e)
        {
			IxrozoAlarmCodeData aqTempaleWindow = new IxrozoAlarmCodeData(m_DeviceValueSupplier, m_sequenceNumber,
				DeviceValueEnums.SignalTypeOptionGral.High_Temporary_Abbreviation, m_CompanySettings, false);
			aqTempaleWindow.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
			aqTempaleWindow.Topmost = true;
			aqTempaleWindow.BringIntoView();
			aqTempaleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			aqTempaleWindow.ShowDialog();
		}

        /// <summary>
        /// Same flow as the fail button, for the Level_High signal type.
        /// </summary>
        private void m_AqTempaleLevelHighBtn_Click(object sender, RoutedEventArgs e)
        {
			IxrozoAlarmCodeData aqTempaleWindow = new IxrozoAlarmCodeData(m_DeviceValueSupplier, m_sequenceNumber,
				DeviceValueEnums.SignalTypeOptionGral.Level_High, m_CompanySettings, false);
			aqTempaleWindow.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
			aqTempaleWindow.Topmost = true;
			aqTempaleWindow.BringIntoView();
			aqTempaleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			aqTempaleWindow.ShowDialog();
		}

        /// <summary>
        /// Same flow as the fail button, for the Sensor_Error signal type.
        /// </summary>
        private void m_AqTempaleSensorErrorBtn_Click(object sender, RoutedEventArgs e)
        {
			IxrozoAlarmCodeData aqTempaleWindow = new IxrozoAlarmCodeData(m_DeviceValueSupplier, m_sequenceNumber,
				DeviceValueEnums.SignalTypeOptionGral.Sensor_Error, m_CompanySettings, false);
			aqTempaleWindow.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
			aqTempaleWindow.Topmost = true;
			aqTempaleWindow.BringIntoView();
			aqTempaleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			aqTempaleWindow.ShowDialog();
		}

        /// <summary>
        /// Same flow as the fail button, using the abbreviated communication-error signal type.
        /// </summary>
        private void m_AqTempaleCommErrorBtn_Click(object sender, RoutedEventArgs e)
        {
			IxrozoAlarmCodeData aqTempaleWindow = new IxrozoAlarmCodeData(m_DeviceValueSupplier, m_sequenceNumber, 
				DeviceValueEnums.SignalTypeOptionGral.Communication_Error_Abbreviation, m_CompanySettings, false);
			aqTempaleWindow.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
			aqTempaleWindow.Topmost = true;
			aqTempaleWindow.BringIntoView();
			aqTempaleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			aqTempaleWindow.ShowDialog();
		}
        #endregion -- Event Handlers --

		#endregion Methods
	}

	/// <summary>
	/// Event arguments that add no data to EventArgs; only the empty constructor is declared.
	/// </summary>
	public class LineAdddArgs : EventArgs
	{
		public LineAdddArgs()
		{

		}
	}
}
