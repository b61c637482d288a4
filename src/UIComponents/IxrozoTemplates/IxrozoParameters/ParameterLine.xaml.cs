using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;

using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.Base;


namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoParameters
{
    /// <summary>
    /// Interaction logic for ParameterLine.xaml
    /// </summary>
    public partial class ParameterLine
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        private CompanyNameOEM m_CompanySettings = null;

        private int m_PosData;
        private Brush m_currentBrush;

        public event System.EventHandler<LineEventActionsArgs> NotifyParameterLineChanged = delegate { };

        /// <summary>
        /// Event informing of device values being changed
        /// </summary>
        public event System.EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        /// <summary>
        /// Each row is bound to the device values whose names end in its position, so pos must name
        /// an existing ParameterTextNumber/ParameterText member or registration fails when the enum
        /// is parsed.
        /// </summary>
        public ParameterLine(IDeviceValueSupplier deviceValueSupplier, int pos, CompanyNameOEM companySettings)
        {
            // Required to initialize variables
            InitializeComponent();


            //pos number display at the begginign of every line. Starts from 1 for this function
            m_Posx.Content = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + " " + pos;
            // Kept so the insert and delete requests can tell the parent which row they came from.
            m_PosData = pos;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raised with this row as sender, so listeners see the row rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            
            //Register controls to helper

            //ParameterTextNumbers
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_ParameterTextNumberBox, EnumHelper.Parse<DeviceValueId>(string.Format("ParameterTextNumber{0}", pos)), DeviceValueVirtualDataType.UInt16, companySettings.OEMUserRights);

            //ParameterTexts
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_ParameterTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("ParameterText{0}", pos)), DeviceValueVirtualDataType.String25, companySettings.OEMUserRights);

        }
        public void ProcessUpdatedValues(System.Collections.Generic.Dictionary<DeviceValueId, object> values)
        {
            // Forwards a batch of device values to the helper, which updates the two registered
            // text boxes.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// This method is responsible for informing the required action after receiving a click over new parameter button (insert).
        /// To be processed by an upper layer. In the current example we need to pass the param to windows that contains this user's control.
        /// Inserts from the pos line value-->1 in a Sequence type order of parameters
        /// </summary>
        private void m_InsertButton_Click(object sender, RoutedEventArgs e) 
        {
            // Failures here are only logged, so a faulty parent handler cannot bring down the UI
            // thread from a click.
            try
            { 
                // Focus is moved off the text boxes first, so any pending edit there is finished
                // before the parent rebuilds the rows.
                m_SelectedLine.Focus();
                
                //Notifies the type of action to do and on the line selected
                LineEventActionsArgs eventAction = new LineEventActionsArgs();
                eventAction.OperationRequired = OperationTypeGral.Insert;
                // The parent gets the position number, which starts at 1, and does the insertion
                // itself; this row only asks for it.
                eventAction.LineNumber = m_PosData;
                NotifyParameterLineChanged(this, eventAction);
               
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterLine and func. m_InsertButton_Click()", ex.Message);
            }
        }

        /// <summary>
        /// This method is responsible for informing the required action after receiving a click over new parameter button (Delete/Clear).
        /// To be processed by an upper layer. In the current example we need to pass the param to windows that contains this user's control.
        /// Populates the next param to the pos selected.
        /// </summary>
        private void m_DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                m_SelectedLine.Focus();
                //Notifies the type of action to do and on the line selected
                LineEventActionsArgs eventAction = new LineEventActionsArgs();
                eventAction.OperationRequired = OperationTypeGral.Delete;
                // As with insert, the delete itself is left to the parent; this row only reports
                // its position.
                eventAction.LineNumber = m_PosData;
                NotifyParameterLineChanged(this, eventAction);

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterLine and func. m_DeleteButton_Click()", ex.Message);

            }

        }

        /// <summary>
        /// On leftclick the selected line backgrund color will change to light gray.
        /// </summary>
        private void m_SelectedLine_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Sets the background of the whole control, not just the grid, so the highlighted
                // row stays visible until the mouse leaves it.
                Background = Brushes.LightGray;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterLine and func. m_SelectedLine_MouseDown()", ex.Message);
            }
        }

        /// <summary>
        /// On leaving the selected line backgrund color will change returnning to the corresponding parameter color list. 
        /// </summary>
        private void m_SelectedLine_MouseLeave(object sender, MouseEventArgs e)
        {
            // m_currentBrush is never assigned in this class, so leaving the row resets the
            // background to null unless it is set elsewhere.
            Background = m_currentBrush;
        }

    }
}
