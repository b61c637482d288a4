/*
 * Shows one editable row of an MCC list. The constructor builds an MCCData selector that hides the
 * excluded data types. It registers that selector with a UIDeviceValuesContainerHelper under the
 * DeviceValueId named after the row's sequence number, and can also add a register-name label
 * bound to the same value. The insert, insert-group and delete buttons only raise
 * NotifyMCCLineChanged with an operation and this row's number, and the subscriber carries out the
 * change. Value edits from the helper and from the modal template dialog are both re-raised
 * through DeviceValuesChanged with the row as sender.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{
    /// <summary>
    /// Interaction logic for MCCLine.xaml
    /// </summary>
    public partial class MCCLine : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region private attributes
        /// <summary>
        /// Binds the registered MCCData selector, and the register-name label when added, to device
        /// values; ProcessUpdatedValues depends on it being created in the constructor.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// Used in three places: the setup label text, the DeviceValueId name "MCCData{n}" and the
        /// LineNumber of every NotifyMCCLineChanged event.
        /// </summary>
        private int m_SequenceNumber;
        private MCCList m_MCClist;
        /// <summary>
        /// Set once to White here; MouseLeave restores it after the gray highlight from MouseDown.
        /// </summary>
        private Brush m_currentBrush;
        private EnumValueWithRawValue m_MCCAnalogEnumNotAllowed;
        private EnumValueWithRawValue m_MCCGroupEnumNotAllowed;
        private EnumValueWithRawValue m_MCCfloat0EnumNotAllowed;
        /// <summary>
        /// Passed to MCCData as the data types to hide; it holds two entries, or three when the
        /// Float_numberDecimals_0 type is also excluded.
        /// </summary>
        private EnumValueWithRawValue[] m_notAllowedValues;
        #endregion

        // <summary>
        // Event raised when an operation on the line is requested.
        // <summary>
        public event EventHandler<LineMCCChangedArgs> NotifyMCCLineChanged = delegate { };

        #region constructor
        // Constructor for Control 
        public MCCLine(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, CompanyNameOEM companySettings, MCCList list, int groupNumber, bool addRegisterName)
        {
            InitializeComponent();
            m_SequenceNumber = sequenceNumber;
            // Label text is the translated "Global_Setup" string, a space and the sequence number,
            // so row 3 reads as that string followed by " 3".
            m_SetUpx.Content = CompanyNameOEM.OEMLanguageString("Global_Setup") + " " + m_SequenceNumber;
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_MCClist = list;
            m_currentBrush = Brushes.White;

            //first line of a group cannot be deleted
            if (groupNumber == 1)
            {
                // Rows built with groupNumber 1 have no delete button, so a Delete request can
                // never come from them.
                m_DeleteButton.Visibility = Visibility.Collapsed;
            }

            //data types not allowed in the selection
            List<EnumValueWithRawValue> notAllowedList = new List<EnumValueWithRawValue>();
            // Each excluded entry pairs an IxrozoMCCDataType member with a fixed raw value; both
            // go to MCCData together.
            m_MCCAnalogEnumNotAllowed = new EnumValueWithRawValue();
            m_MCCAnalogEnumNotAllowed.EnumValue = DeviceValueEnumsAqT.IxrozoMCCDataType.Analog;
            m_MCCAnalogEnumNotAllowed.RawValue = 65;
            notAllowedList.Add(m_MCCAnalogEnumNotAllowed);

            m_MCCGroupEnumNotAllowed = new EnumValueWithRawValue();
            m_MCCGroupEnumNotAllowed.EnumValue = DeviceValueEnumsAqT.IxrozoMCCDataType.Group;
            m_MCCGroupEnumNotAllowed.RawValue = 85;
            notAllowedList.Add(m_MCCGroupEnumNotAllowed);

            // Float_numberDecimals_0 is excluded only when Is844018EnableParams is false;
            // otherwise it stays selectable.
            if (!ConfigVersion.Is844018EnableParams)
            {
                m_MCCfloat0EnumNotAllowed = new EnumValueWithRawValue();
                m_MCCfloat0EnumNotAllowed.EnumValue = DeviceValueEnumsAqT.IxrozoMCCDataType.Float_numberDecimals_0;
                m_MCCfloat0EnumNotAllowed.RawValue = 47;
                notAllowedList.Add(m_MCCfloat0EnumNotAllowed);
            }
            m_notAllowedValues = notAllowedList.ToArray();

            // The selector receives the enum type to list, the exclusions and the group number.
            MCCData mccData = new MCCData(typeof(DeviceValueEnumsAqT.IxrozoMCCDataType), m_notAllowedValues, groupNumber);
            m_MCCDataHolder.Children.Add(mccData);

            //translate the labels unless the company is the default one
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                // Only sets button tooltips, so it can run before m_ContainerHelper exists.
                LocalLanguageResource_Initialized();
            }

            // Add the Device Value Container.
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this row as sender, so listeners see the row rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            // The DeviceValueId is parsed from "MCCData" plus the sequence number, so row 7 binds
            // to MCCData7; the enum needs a member of that name for each row number used.
            m_ContainerHelper.RegisterMCCDataComponent(mccData, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}", m_SequenceNumber)), companySettings.OEMUserRights);

            //register name only for lines outside a group
            if (groupNumber == 0 && addRegisterName)
            {
                // Only rows outside a group (groupNumber 0) with addRegisterName set get this
                // label; it shows the low word of the same MCCData value.
                DeviceValueLabelRegisterNameDataFormat registerName = new DeviceValueLabelRegisterNameDataFormat();
                m_RegisterDataFormat_NameHolder.Children.Add(registerName);
                m_ContainerHelper.RegisterLabelRegisterName(registerName, EnumHelper.Parse<DeviceValueId>(string.Format("MCCData{0}", m_SequenceNumber)), Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.WordUint32.LowWord);
            }
        } // end constructor
        #endregion

        // <summary>
        // Method for Control Insert Group.
        // <summary>
        private void m_InsertGroup_Click(object sender, RoutedEventArgs e)
        {
            // Focuses the row, then asks the subscriber to insert a group after this row; any
            // exception is logged, not rethrown.
            try
            {
                m_SelectedLine.Focus();
                LineMCCChangedArgs args = new LineMCCChangedArgs();
                args.OperationRequired = OperationType.InsertGroup;
                args.LineNumber = m_SequenceNumber;
                NotifyMCCLineChanged(this, args);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCLine and func. m_InsertGroup_Click()", ex.Message);
            }
        }

        // <summary>
        // Method for Control Insert line.
        // <summary>
        private void m_InsertButton_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as Insert Group, but requests a plain Insert after this row.
            try
            {
                m_SelectedLine.Focus();
                LineMCCChangedArgs args = new LineMCCChangedArgs();
                args.OperationRequired = OperationType.Insert;
                args.LineNumber = m_SequenceNumber;
                NotifyMCCLineChanged(this, args);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCLine and func. m_InsertButton_Click()", ex.Message);
            }
        }

        // <summary>
        // Method for Control Delete line.
        // <summary>
        private void m_DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern, requesting Delete of this row; the subscriber removes it.
            try
            {
                m_SelectedLine.Focus();
                LineMCCChangedArgs args = new LineMCCChangedArgs();
                args.OperationRequired = OperationType.Delete;
                args.LineNumber = m_SequenceNumber;
                NotifyMCCLineChanged(this, args);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCLine and func. m_DeleteButton_Click()", ex.Message);
            }
        }

        // <summary>
        // Method for Control Templates data window.
        // <summary>
        private void m_AqTempaleBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new dialog is built on each click for this row's sequence number; its value
                // changes are re-raised as this row's DeviceValuesChanged.
                IxrozoMCCData mccDataWindow = new IxrozoMCCData(m_DeviceValueSupplier, m_SequenceNumber, m_CompanySettings);
                mccDataWindow.DeviceValuesChanged += (s, ea) => this.DeviceValuesChanged(this, ea);
                mccDataWindow.Topmost = true;
                mccDataWindow.BringIntoView();
                mccDataWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // ShowDialog blocks until the dialog closes, so the click handler returns only
                // after editing ends.
                mccDataWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCLine and func. m_AqTempaleBtn_Click()", ex.Message);
            }
        }

        // <summary>
        // Method for Control line selected.
        // <summary>
        private void m_SelectedLine_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Highlight stays until MouseLeave puts back m_currentBrush; there is no reset on
                // button release.
                this.Background = Brushes.LightGray;
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCLine and func. m_SelectedLine_MouseDown()", ex.Message);
            }
        }

        private void m_SelectedLine_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Background = m_currentBrush;
        }

        // <summary>
        // Method for Control Modified Values.
        // <summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Hands incoming values to the helper, which updates the controls registered with it; this
        /// row has no child containers of its own.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #region Local Language Resources

        //<summary>
        // Method for Control Change Language.
        //<summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                // Only the four button tooltips are translated; the setup label keeps the text set
                // in the constructor.
                m_AqTempaleBtn.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data");
                m_InsertButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Insert_After");
                m_InsertGroup.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Insert_Group_After");
                m_DeleteButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Delete");
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCLine and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion
    } // end class
} // end namespace
