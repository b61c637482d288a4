/*
 * Displays and edits one numbered entry of the shared list. The row number is 1-based and selects
 * item `m_SequenceNumber - 1` of `m_ListOperations.ValuesList`. The text box holds that entry's
 * `ComliHiMBUnit`. `TextChanged` checks each edit as a `ushort` and colours the row, and
 * `LostFocus` either reverts the edit or commits it. A commit writes the new data format and unit
 * into the shared entry, forces the matching device value, and raises `NotifyGralLineChanged` with
 * `Replace`. The insert and delete buttons raise the same event, and the parent container handles
 * the list change and the redraw.
 */
using Dorderex.InstrumentLink.Common.RegisterHandling;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Resources;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus
{ 
    /// <summary>
    /// Interaction logic for ComliHiModbusLine.xaml
    /// </summary>
    public partial class ComliHiModbusLine : UserControl, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        private Devices.IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// 1-based row position; every list access subtracts one, so row 3 reads and writes
        /// `ValuesList[2]`.
        /// </summary>
        private int m_SequenceNumber;
        /// <summary>
        /// Background restored when the mouse leaves the row; in this class it is assigned only in
        /// the constructor.
        /// </summary>
        private Brush m_currentBrush;
        private object m_NewValue;

        /// <summary>
        /// True while the text box holds a non-empty value that fails to parse as `ushort`;
        /// `LostFocus` uses it to decide between revert and commit.
        /// </summary>
        private bool m_ErrorFound = false;
        private Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp.ConnectUsrControlList m_ListOperations;
        /// <summary>
        /// Whether the register number may be edited; it is forced to false under read-only user
        /// rights, whatever the caller passed.
        /// </summary>
        private bool m_EnabledReg;
        
        /// <summary>
        /// Starting with an empty delegate lets the handlers raise the event without a null check
        /// when no parent has subscribed.
        /// </summary>
        public event EventHandler<Dorderex.InstrumentLink.UIComponents.CommonUI.LineEventActionsArgs> NotifyGralLineChanged = delegate { };

        public ComliHiModbusLine(
                Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier,
                Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp.ConnectUsrControlList listOperations,
                int sequenceNumber,
                CompanyNameOEM companySettings,
                bool addRegisterName,
                bool enabledReg,
                bool IsWarning)
        {

            this.InitializeComponent();
          
            m_SequenceNumber = sequenceNumber;
            // Position label text, for example the abbreviation followed by " 3" for the third
            // row.
            m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + sequenceNumber;
            m_CompanySettings = companySettings ;

            m_currentBrush = Brushes.White;
            m_ListOperations = listOperations;

            m_DeviceValueSupplier = deviceValueSupplier;

            // For any OEM company other than the one tested here, the tooltips are replaced with
            // OEM strings; otherwise the XAML text stays.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) { LocalLanguageResource_Initialized(); }

            // Setting Text here goes through `m_RegisterTextBox_TextChanged`, so the stored value
            // is validated and the background is set by `CheckError`.
            m_RegisterTextBox.Text = this.m_ListOperations.ValuesList[this.m_SequenceNumber - 1].ComliHiMBUnit.ToString();

            if (addRegisterName)
            {
                // The lookup result is used with the register name at index 0 and the data format
                // name at index 1.
                string[] RegisterName = GetRegInfo.Search_RegNameFromRegAddress(this.m_ListOperations.ValuesList[this.m_SequenceNumber - 1].ComliHiMBUnit);

                m_DataFormatlb.Content = RegisterName[1];
                m_Registerlb.Content = RegisterName[0];
            }
            else { this.m_RegisterDataFormat_NameHolder.Visibility = System.Windows.Visibility.Collapsed; }

            if (IsWarning) { this.m_Warning_Button.Visibility = System.Windows.Visibility.Visible; }

            // Read-only rights take precedence over the `enabledReg` flag from the container.
            if (companySettings.OEMUserRights == Common.Permission.UserRights.Read_Only) { m_EnabledReg = false; }
            else { m_EnabledReg = enabledReg; }
            m_RegisterTextBox.IsEnabled = m_EnabledReg;
        }

        private void m_InsertButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Moving focus to the row first takes it off the register text box, so a pending
                // edit is committed or reverted by `LostFocus` before the list is changed.
                this.m_SelectedLine.Focus();

                CommonUI.LineEventActionsArgs gralEvent = new CommonUI.LineEventActionsArgs();
                gralEvent.OperationRequired = CommonUI.OperationTypeGral.Insert;
                gralEvent.LineNumber = this.m_SequenceNumber;
                // The parent receives the 1-based row number and inserts after this row.
                this.NotifyGralLineChanged(this, gralEvent);
            }
            catch (Exception err) { Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusLine and func. m_InsertButton_Click()", err.Message); }
        }

        private void m_DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.m_SelectedLine.Focus();

                CommonUI.LineEventActionsArgs gralEvent = new CommonUI.LineEventActionsArgs();
                gralEvent.OperationRequired = CommonUI.OperationTypeGral.Delete;
                gralEvent.LineNumber = this.m_SequenceNumber;
                this.NotifyGralLineChanged(this, gralEvent);
            }
            catch (Exception err) { Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusLine and func. m_DeleteButton_Click()", err.Message); }
        }

        #region MouseClick

        private void m_SelectedLine_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Highlights the row on press; `m_SelectedLine_MouseLeave` puts back `m_currentBrush`.
            try { this.Background = Brushes.LightGray; }
            catch (Exception err) { Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusLine and func. m_SelectedLine_MouseDown()", err.Message); }
        }

        private void m_SelectedLine_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Background = m_currentBrush;
        }

        #endregion MouseClick


        #region Language_Initialized
        /// <summary>
        /// Change the text to be shown in the screen with the language requested by the user
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_InsertButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Insert_After");
                m_DeleteButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Delete");
                m_Warning_Button.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Warning_ComliHi_RegNumber");
            }
            catch (Exception err)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusLine and func. LocalLanguageResource_Initialized()", err.Message);
            }
        }
        #endregion Language_Initialized

        #region RegisterNameWritingOperations
        private void m_RegisterTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty text leaves the error flag and colour as they were; `LostFocus` later restores
            // the stored value.
            if (String.IsNullOrEmpty(m_RegisterTextBox.Text)) { return; }
         
            ushort returnValue;
            ushort lowestRegNumber = 0;
            ushort highestRegNumber = 65535;
            // TryParse accepts only 0–65535 digits, so "70000", "-1" or "abc" all set the error
            // flag and a tooltip reading the range text plus " [0-65535]".
            if (UInt16.TryParse(m_RegisterTextBox.Text, out returnValue))
            {
                m_NewValue = returnValue;
                this.m_ErrorFound = false;
                m_RegisterTextBox.ToolTip = null;
            }
            else
            {
                this.m_ErrorFound = true;
                m_RegisterTextBox.ToolTip = Strings.Global_Range + " [" + lowestRegNumber + "-" + highestRegNumber + "]";
            }

            CheckError(this.m_ErrorFound);
        }

        private void m_RegisterTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // A disabled row never commits; any typed text stays only on screen.
            if (m_EnabledReg)
            {
                m_RegisterTextBox.IsEnabled = m_EnabledReg;
                // Invalid or empty input is discarded by reloading the stored unit, which also
                // clears the error through TextChanged.
                if (this.m_ErrorFound || String.IsNullOrEmpty(m_RegisterTextBox.Text))
                {
                    m_RegisterTextBox.Text = this.m_ListOperations.ValuesList[this.m_SequenceNumber - 1].ComliHiMBUnit.ToString();
                }
                else
                {
                    // With the flag clear and the text non-empty, the last TextChanged parsed this
                    // same text successfully.
                    ushort dataValue = UInt16.Parse(m_RegisterTextBox.Text.ToString());
                    // Re-entering the stored number changes nothing and raises no event.
                    if (this.m_ListOperations.ValuesList[this.m_SequenceNumber - 1].ComliHiMBUnit != dataValue)
                    {
                        string[] RegisterName = GetRegInfo.Search_RegNameFromRegAddress(dataValue);

                        m_DataFormatlb.Content = RegisterName[1];
                        m_Registerlb.Content = RegisterName[0];
                        // An empty data format name falls back to `UInt16`; any other name must be
                        // a `DeviceValueDataType` member name for Enum.Parse.
                        if (RegisterName[1] == "") { this.m_ListOperations.ValuesList[this.m_SequenceNumber - 1].DataFormat = DeviceValueDataType.UInt16; }
                        else
                        {
                            DeviceValueDataType ddt = (DeviceValueDataType)Enum.Parse(typeof(DeviceValueDataType), RegisterName[1]);
                            this.m_ListOperations.ValuesList[this.m_SequenceNumber - 1].DataFormat = ddt;
                        }

                        this.m_ListOperations.ValuesList[this.m_SequenceNumber - 1].ComliHiMBUnit = dataValue;
                        // The device value id is built from the row number, so row 4 targets
                        // `ComliHiModbusRegister4`.
                        this.m_DeviceValueSupplier.IsDefaultForced(Common.Reflection.EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(String.Format("ComliHiModbusRegister{0}", this.m_SequenceNumber)), dataValue, true);

                        CommonUI.LineEventActionsArgs gralEvent = new CommonUI.LineEventActionsArgs();
                        gralEvent.OperationRequired = CommonUI.OperationTypeGral.Replace;
                        gralEvent.LineNumber = this.m_SequenceNumber;
                        // The container treats `Replace` as neither insert nor delete and only
                        // rebuilds all rows, so a changed data format re-evaluates which following
                        // rows are disabled.
                        this.NotifyGralLineChanged(this, gralEvent);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the validation state: `IndianRed` for an error and white otherwise.
        /// </summary>
        public void CheckError(bool IsError)
        {
            if (IsError)
            {
                this.Background = Brushes.IndianRed;
            }
            else
            {
                this.Background = Brushes.White;
            }
        }

        #endregion
    }
}
