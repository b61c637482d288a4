/*
 * Shows one line of the WGS list: a text/combo box for the device value WGSData{posDev} in
 * WGSDataFormat, and optionally a label showing its register name. The insert and delete buttons
 * raise NotifyWGSLineChanged with an operation and this line's number, and so does losing focus
 * while the register name is shown; the owning WGSAllLines acts on that event. The template button
 * opens an IxrozoWGSData dialog for the same data position. Value changes from the helper and the
 * dialog are re-raised through DeviceValuesChanged with this line as sender.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoWGS
{
    public partial class WGSLine : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        private IxrozoWGSPage m_WGSPage;
        /// <summary>
        /// Absolute data position, used for the WGSData id and passed to the template dialog;
        /// m_LineNumber is the position reported in events instead.
        /// </summary>
        private int m_PosData;

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) =>
        {

        };

        /// <summary>
        /// Raised with Insert, Delete or Replace; starts with an empty handler so raising it needs
        /// no null check.
        /// </summary>
        public event EventHandler<LineEventActionsArgs> NotifyWGSLineChanged = (param0, param1) =>
        {

        };

        private bool m_AddRegisterName = false;
        int m_LineNumber;
        Brush m_currentBrush;


        public WGSLine(IDeviceValueSupplier deviceValueSupplier, DeviceValueId DeviceValueIdAq, string pos, IxrozoWGSPage WGSpage, int posDev, CompanyNameOEM companySettings, bool addRegisterName)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_WGSPage = WGSpage;
            m_PosData = posDev;
            m_Posx.Content = pos;
            m_CompanySettings = companySettings;
            m_AddRegisterName = addRegisterName;
            if (m_WGSPage == IxrozoWGSPage.WGSPage2)
            {
                m_LineNumber = posDev - 110;
            }
            else
            {
                m_LineNumber = posDev;
            }
            // Tooltips are set only for non-Dorderex OEM builds.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                this.LocalLanguageResource_Initialized();
            }
            // The box is added to its holder before the helper binds it to the same WGSData id
            // used for the optional register-name label.
            var countTxBox = new DeviceValueTxtBoxCmbox(typeof(WGSDataFormat));
            m_WGSDataHolder.Children.Add(countTxBox);
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // With addRegisterName false the name holder stays empty, so ProcessUpdatedValues has
            // nothing there to forward to.
            if (addRegisterName)
            {
                DeviceValueLabelRegisterNameDataFormat dataRegisterName = new DeviceValueLabelRegisterNameDataFormat();
                m_RegisterDataFormat_NameHolder.Children.Add(dataRegisterName);
                m_ContainerHelper.RegisterLabelRegisterName(dataRegisterName, EnumHelper.Parse<DeviceValueId>(string.Format("WGSData{0}", posDev)), WordUint32.LowWord);
            }

            m_ContainerHelper.RegisterTxBoxEnumComponent(countTxBox, EnumHelper.Parse<DeviceValueId>(string.Format("WGSData{0}", posDev)), typeof(WGSDataFormat), m_CompanySettings.OEMUserRights);
        }

        /// <summary>
        /// Requests an insert at this line's position; the owner keeps this control and rebuilds
        /// only the lines after it.
        /// </summary>
        private void m_InsertButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                m_SelectedLine.Focus();
                LineEventActionsArgs data = new LineEventActionsArgs();
                data.OperationRequired = OperationTypeGral.Insert;
                data.LineNumber = m_LineNumber;
                NotifyWGSLineChanged(this, data);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSLine and func. m_InsertButton_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Requests deletion of this line; the owner rebuilds from m_LineNumber - 1, so this
        /// control is removed from the panel along with everything after it, and the remaining
        /// entries are recreated.
        /// </summary>
        private void m_DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                m_SelectedLine.Focus();
                LineEventActionsArgs data = new LineEventActionsArgs();
                data.OperationRequired = OperationTypeGral.Delete;
                data.LineNumber = m_LineNumber;
                NotifyWGSLineChanged(this, data);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSLine and func. m_DeleteButton_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Opens the data dialog modally for this line's data position. ShowDialog blocks until the
        /// dialog closes, so Topmost and the startup location are set before it. Value changes made
        /// in the dialog are re-raised as this line's DeviceValuesChanged.
        /// </summary>
        private void m_AqTempaleBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IxrozoWGSData Ixrozo = new IxrozoWGSData(m_DeviceValueSupplier, m_PosData, m_WGSPage, m_CompanySettings);
                Ixrozo.DeviceValuesChanged += (s, ea) => DeviceValuesChanged(this, ea);
                Ixrozo.Focus();
                Ixrozo.Topmost = true;
                Ixrozo.BringIntoView();
                Ixrozo.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                Ixrozo.ShowDialog();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSLine and func. m_AqTempaleBtn_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Highlights the line while the mouse button is pressed on it; MouseLeave sets the
        /// background back.
        /// </summary>
        private void m_SelectedLine_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.Background = Brushes.LightGray;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSLine and func. m_SelectedLine_MouseDown()", ex.Message);
            }
        }


        /// <summary>
        /// Undoes the mouse-down highlight by restoring whatever m_currentBrush holds.
        /// </summary>
        private void m_SelectedLine_MouseLeave(object sender, MouseEventArgs e)
        {

            this.Background = this.m_currentBrush;

        }

        /// <summary>
        /// Updates the registered box and label through the helper, then passes the values to each
        /// control in the register-name holder.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            foreach (IUIDeviceValuesContainer childControl in m_RegisterDataFormat_NameHolder.Children)
            {
                childControl.ProcessUpdatedValues(values);
            }

        }

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_AqTempaleBtn.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data");
                m_InsertButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Insert_After");
                m_DeleteButton.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Delete");
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSLine and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

        /// <summary>
        /// Raises Replace only when the register name is shown. The owner answers by removing this
        /// control and inserting a new WGSLine in its slot, so this instance is no longer in the
        /// panel after the event.
        /// </summary>
        private void m_SelectedLine_LostFocus(object sender, RoutedEventArgs e)
        {

            if (m_AddRegisterName)
            {
                LineEventActionsArgs data = new LineEventActionsArgs();
                data.OperationRequired = OperationTypeGral.Replace;
                data.LineNumber = m_LineNumber;
                NotifyWGSLineChanged(this, data);

            }

        }


    }
}
