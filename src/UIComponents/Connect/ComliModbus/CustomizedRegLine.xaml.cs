using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp;
using Dorderex.InstrumentLink.Base;


namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus
{
    /// <summary>
    /// Interaction logic for CustomizedRegLine.xaml
    /// </summary>
    public partial class CustomizedRegLine : UserControl, IUIDeviceValuesContainer, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Each line has its own helper, bound to the single device value that matches its sequence
        /// number.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// This is the 1-based position. It is shown in the label, it picks the device value, and
        /// it is sent to the parent as LineNumber.
        /// </summary>
        private int m_SequenceNumber;
        /// <summary>
        /// The colour restored when the mouse leaves. It is always white, whatever the background
        /// was before the click.
        /// </summary>
        private Brush m_currentBrush;

        /// <summary>
        /// "F3" region implements the event used to capure the DeviceValuesChanged event of the child components.
        /// </summary>
        #region DeviceValuesChanged Event.

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        #endregion


        /// <summary>
        /// Event to notify the parent the connect-slave line being selected for an operation.
        /// </summary>
        #region Comp notification when insert,delete and replace.
        public event EventHandler<LineEventActionsArgs> NotifyGralLineChanged = delegate { };
        #endregion


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="deviceValueSupplier">Implements DeviceValueSupplier.</param>
        /// <param name="sequenceNumber">counter of the number of lines contained in the user control</param>
        /// <param name="companySettings">Customization by company name class.</param>
        public CustomizedRegLine(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier, int sequenceNumber, CompanyNameOEM companySettings)
        {

            this.InitializeComponent();

            m_SequenceNumber = sequenceNumber;
            //Update line number
            m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + sequenceNumber;
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_currentBrush = Brushes.White;

            //Update Local Language.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                this.LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            //Register Textbox custom format.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_RegisterTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("nConnectSlaves{0}", sequenceNumber)), DeviceValueVirtualDataType.UInt32, DeviceValueEnums.WordUint32.None, companySettings.OEMUserRights);
        }



        /// <summary>
        /// Event to notify the parent the connect-slave line being selected for an operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_InsertButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focus moves to the line before the parent is notified, and the parent may then
                // remove this control.
                m_SelectedLine.Focus();
                LineEventActionsArgs TempLine = new LineEventActionsArgs();
                TempLine.OperationRequired = OperationTypeGral.Insert;
                // The sequence number given at construction is sent. After an insert or delete,
                // the parent rebuilds only the lines that follow this one, so these numbers stay
                // in order.
                TempLine.LineNumber = m_SequenceNumber;
                NotifyGralLineChanged(this, TempLine);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedRegLine and func. m_InsertButton_Click()", ex.Message);
            }

        }

        private void m_DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                m_SelectedLine.Focus();
                LineEventActionsArgs TempLine = new LineEventActionsArgs();
                TempLine.OperationRequired = OperationTypeGral.Delete;
                TempLine.LineNumber = m_SequenceNumber;
                NotifyGralLineChanged(this, TempLine);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedRegLine and func. m_DeleteButton_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Change color when selecting a line to replace it.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void m_SelectedLine_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {                
                // The whole control is highlighted, not just the grid. The highlight stays until
                // the mouse leaves.
                this.Background = Brushes.LightGray;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedRegLine and func. m_SelectedLine_MouseDown()", ex.Message);
            }
        }

        /// <summary>
        /// Change color when leaving a line for a replacement.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void m_SelectedLine_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Background = m_currentBrush;
        }



        /// <summary>
        /// "F4" region processes the updated values. Distributes the updated values to its child user wind controls.
        /// </summary>
        #region Processing Updated Values.

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }
        #endregion




        #region Local Language Text update.

        /// <summary>
        /// Tooltips only. The position label is already localized in the constructor.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_InsertButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Insert_After");
                m_DeleteButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Delete");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedRegLine and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion

    }
}
