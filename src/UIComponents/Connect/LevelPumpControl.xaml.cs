/*
 * Builds the setup panel for one pump control: whether it is in use, how many pumps it has, how
 * many may run at once, and which analog input feeds it. The constructor registers three controls
 * with a container helper and reads the current pumps count. That count sets the range of the
 * simultaneous-pumps box and presets the in-use box. When the pumps count drops below the stored
 * simultaneous value, the panel forces that value down and then shrinks the simultaneous range.
 * Incoming updates to the pumps count mark the shared VirtualDevice's PumpControl2 tree node for
 * rebuilding.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    #region Enumerations

    #endregion Enumerations

    public partial class LevelPumpControl : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Private member variables

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        /// <summary>
        /// This is the same object as m_deviceValueSupplier, viewed as a VirtualDevice so that
        /// tree-rebuild flags can be set on it.
        /// </summary>
        private VirtualDevice m_VirtualDevice;
        /// <summary>
        /// Shown in the header and used to build value ids by name, so 2 yields
        /// PumpControl2SimultaneousWorkingPumpsCount.
        /// </summary>
        private int m_pumpControlNumber;
        private IDeviceValueSupplier m_deviceValueSupplier;

        #endregion Private member variables

        #region Public member variables

        #endregion Public member variables

        #region Construction and destruction

        public LevelPumpControl(IDeviceValueSupplier deviceValueSupplier, int pumpControlNumber, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_deviceValueSupplier = deviceValueSupplier;
            // The cast throws InvalidCastException if the supplier is not a VirtualDevice.
            m_VirtualDevice = (VirtualDevice)deviceValueSupplier;
            m_pumpControlNumber = pumpControlNumber;

            m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control") + " " + m_pumpControlNumber;

            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
                LocalLanguageResource_Initialized();

            //Register device values that the UI control will work with
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            //First register all value controls defined in XAML
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_NumberOfPumpsNumericSelectionComboBox, 0, 8, DeviceValueId.PumpControl2PumpsCount, DeviceValueVirtualDataType.UInt16);
            // The simultaneous box's upper bound is the current pumps count, so with 3 pumps it
            // offers 0 to 3; the cast expects the supplier to return a boxed UInt16.
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_NumberOfSimultanPumpsInPumpControl, 0, (UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount), DeviceValueId.PumpControl2SimultaneousWorkingPumpsCount, DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUIAnalogInputPicker(m_AnalogInputPicker, DeviceValueId.PumpControl2AnalogInputNumber);

            // A pumps count above zero counts as in use and selects index 1, which is the only
            // index that enables m_SetupArea in the selection handler below; a count of 0 selects
            // index 0.
            if (((UInt16)deviceValueSupplier.GetCurrentValue(DeviceValueId.PumpControl2PumpsCount)) > 0)
            {
                m_PumpControlInUseComboBox.SelectedIndex = 1;
            }
            else
            {
                m_PumpControlInUseComboBox.SelectedIndex = 0;
            }
        }

        #endregion Construction and destruction

        #region Public methods

        /// <summary>
        /// The empty delegate allows raising without a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        //Call this method to tell this UI control to process any updated device values (incoming changed values)
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            //This helper handles the scanning and setting of values for the contained controls.
            m_ContainerHelper.ProcessUpdatedValues(values);
            //NOTE: Any specific direct polling of selected values can be handled on the container
            //level as follows...

            //Check for specific device value ID that has changed
            if (values.ContainsKey(DeviceValueId.PumpControl2PumpsCount))
            {
                // Any incoming change to the pumps count sets both flags, whatever the new value
                // is.
                m_VirtualDevice.RebuildTree = true;
                m_VirtualDevice.SelectedNodetoRebuild = TreeNodeIdentifier.PumpControl2Root;
            }
        }

        #endregion Public methods

        #region Event Handlers

        private void m_NumberOfPumpsNumericSelectionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Skips the update while no pumps count is selected or while the simultaneous box
                // has no items yet.
                if (m_NumberOfPumpsNumericSelectionComboBox.SelectedItem != null && m_NumberOfSimultanPumpsInPumpControl.Items.Count > 0)
                {
                    // Reads the value the device currently holds rather than the combo box item,
                    // so the comparison below uses the stored setting.
                    UInt16 oldItemInComboBox = (UInt16)m_deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}SimultaneousWorkingPumpsCount", m_pumpControlNumber)));  // First read actually chosen value in the comboBox II
                    var selectedItem = (ComboBoxItem)m_NumberOfPumpsNumericSelectionComboBox.SelectedItem;
                    int curSelectedValue = (UInt16)selectedItem.Tag;

                    // For example, with 4 stored and a new count of 2, 4 > 2 forces the
                    // simultaneous value to 2 before the range shrinks. With a new count of 5,
                    // nothing is forced.
                    if (oldItemInComboBox > curSelectedValue)
                    {
                        m_deviceValueSupplier.IsDefaultForced(EnumHelper.Parse<DeviceValueId>(string.Format("PumpControl{0}SimultaneousWorkingPumpsCount", m_pumpControlNumber)), (UInt16)curSelectedValue, true);
                    }

                    // Rebuilds the simultaneous box to run from 0 up to the newly selected pumps
                    // count.
                    m_NumberOfSimultanPumpsInPumpControl.ResetRange(0, curSelectedValue, 0);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed parse or cast leaves both boxes as
                // they were.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LevelPumpControl and func. m_NumberOfPumpsNumericSelectionComboBox_SelectionChanged()", ex.Message);
            }
        }

        private void m_PumpControlInUseComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_PumpControlInUseComboBox.SelectedItem != null)
            {
                // Only index 1 enables the setup area; any other selection disables it.
                m_SetupArea.IsEnabled = (m_PumpControlInUseComboBox.SelectedIndex == 1);
            }

            if (m_PumpControlInUseComboBox.SelectedIndex == 0)
            {
                // Switching to index 0 also moves the pumps count to its first entry, which in
                // turn triggers the pumps-count handler above.
                m_NumberOfPumpsNumericSelectionComboBox.SelectedIndex = 0;
            }
        }

        #endregion Event Handlers

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            string strTag = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(strTag);
        }

        private void Help_Click1(object sender, RoutedEventArgs e)
        {
            string strTag = ((Hyperlink)sender).Tag.ToString();
            // Passes a fixed page tag to the help lookup together with the hyperlink's own tag.
            string meassPagetag = "1311220721";
            MyHelp.GetHelp(strTag, meassPagetag);
        }

        /// <summary>
        /// Called from the constructor only for OEM companies other than Dorderex; each assignment
        /// overwrites one label or header with its localized string.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                cbxitemNo.Content = CompanyNameOEM.OEMLanguageString("YesNo_No");
                cbxitemYes.Content = CompanyNameOEM.OEMLanguageString("YesNo_Yes");
                m_InUseQuestion.Content = CompanyNameOEM.OEMLanguageString("Global_InUse_Question");
                m_General.Header = CompanyNameOEM.OEMLanguageString("Global_General");
                m_PumpControl_AnalogInput.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Control_Analog_Input");
                m_NumberOfPumps.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_NumberOf");
                m_NumberOfSimultaneousPumps.Content = CompanyNameOEM.OEMLanguageString("Global_Pump_Simultaneous_NumberOf");
            }
            catch (Exception ex)
            {
                // Logging here keeps a failed lookup from aborting construction; labels set before
                // the failure keep their new text.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in PumpControl and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
