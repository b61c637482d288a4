/*
 * Builds the parameter-setup view for an instrument. ParameterAll reads the parameter count from
 * the device value supplier, fills an AqUsrControlList with one ListDataAQV per parameter, and
 * hosts a ParameterAllLines control that draws one ParameterLine per list entry under a
 * ParameterLabel header. The list is shared by reference, so changes from resizing, Excel import
 * and line insert or delete reach both the outer and the lines control. Device value updates flow
 * down from ParameterAll through the helper, the lines control and each line. DeviceValuesChanged
 * events bubble back up with each container as sender, and each change mutates the list before the
 * lines are rebuilt from it.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoParameters
{
    public partial class ParameterAll : System.Windows.Controls.UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Upper bound for the parameter count combo box, also handed to the AqUsrControlList
        /// constructor.
        /// </summary>
        private const ushort m_maxAmountParameter = 110;
        /// <summary>
        /// Number of parameters loaded. It is set from ParameterNumberOf at start-up and from the
        /// row count after an Excel import.
        /// </summary>
        private ushort m_maxAmountCurrentParameter = 0;
        /// <summary>
        /// Gate for the combo box handler. It stays false until the constructor has registered the
        /// combo box, so selection changes raised before that point do nothing.
        /// </summary>
        private bool IsParametrAqvNumberofChanged = false;

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_companysettings;
        private uint m_ParameterAmountCurrentValue;
        private int m_LanguageSelectedRawValue;
        /// <summary>
        /// Shared with ParameterAllLines and ParameterExcel, holding one ListDataAQV per parameter
        /// row.
        /// </summary>
        private AqUsrControlList m_listParameter;//control wich contain all data
        private ParameterAllLines m_AqvParameter;//control wich contain all data from the AqUsrControl List.
        /// <summary>
        /// Only created when Excel is found; export and import refresh it after their work.
        /// </summary>
        private DirectoryLocations m_DirectoryObject;

        public ParameterAll(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            
            m_DeviceValueSupplier = deviceValueSupplier;
            m_companysettings = companySettings;
            // Labels get OEM language strings only for non-Dorderex builds; otherwise the markup
            // texts stay.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // The lines area gets 80% of the main window height when maximized and 70% otherwise,
            // e.g. a 1000-pixel window gives 800 or 700. The height is read once here.
            double WindowHeight = Application.Current.MainWindow.ActualHeight;
            WindowState state = Application.Current.MainWindow.WindowState;
            if (state == WindowState.Maximized)
            {
                m_CmdLinesRow.Height = WindowHeight * 0.80;
            }
            else
            {
                m_CmdLinesRow.Height = WindowHeight * 0.70;
            }
            //We take this for labeling things
            Object oLanguageSelectedcurrent = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.LanguageTemplateCurrent);
            // The language value must parse as an integer. The header is then the setup title, a
            // space, the enum's UI text, an underscore and the enum name; on null or non-numeric
            // input the header keeps its markup content.
            if (oLanguageSelectedcurrent != null && Int32.TryParse(oLanguageSelectedcurrent.ToString(), out m_LanguageSelectedRawValue))
            {
                Object LanguageSelectedRawValueOEM = Enum.Parse(typeof(DeviceValueEnumsAqT.LanguagesAQV), m_LanguageSelectedRawValue.ToString());

                m_ParameterSetUp.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Parameter") + " "

                + EnumResolver.GetUIText(LanguageSelectedRawValueOEM) + "_" + LanguageSelectedRawValueOEM.ToString();
            }
            //we register the container
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises helper events with this control as sender, so the host sees ParameterAll
            // as the source.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            //Amount of Registers to be processed (registers to be read or written)
            m_ContainerHelper.RegisterNumericSelectionComboBox(m_Register_Telegram_NumberOfComboBox, 0, m_maxAmountParameter, DeviceValueId.ParameterNumberOf, DeviceValueVirtualDataType.UInt16,
            companySettings.OEMUserRights, Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums.WordUint32.None);
            //Building the lines and Services
            m_Parameter_Lines.Children.Clear();
            // Adds the column header row above the lines.
            var LinesLabel = new ParameterLabel();
            m_Parameter_LinesLabel.Children.Add(LinesLabel);

            //wich value have the combobox telegramm if it is 0 it will be fill up with loaded values
            IsParametrAqvNumberofChanged = true;


            // The list is emptied before InitializeParameterList appends one entry per device
            // parameter, so no rows are carried over.
            m_listParameter = new AqUsrControlList(0, m_maxAmountParameter, 0, AqHelp.ControlTyeAQV.ParameterControl);

            m_listParameter.ValuesList.Clear();
            this.InitializeParameterList();//Initialize from the device and build the necessary objects and controls
            // Excel is detected through its COM ProgID. Without it both Excel buttons are disabled
            // and no directory view is created.
            Type type = Type.GetTypeFromProgID("Excel.Application");
            if (type == null)
            {
                m_Btn_Export.IsEnabled = m_Import.IsEnabled = false;
            }
            else
            {
                var DirectoryTitle = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_Parameter");
                // Directory view titled with the localized setup text, with "AQVSelectedDirectory"
                // as its second argument.
                m_DirectoryObject = new DirectoryLocations(DirectoryTitle, "AQVSelectedDirectory");
                this.m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }
        }
        /// <summary>
        /// Appends rows to m_listParameter from the device and then replaces the lines control with
        /// a new one built on that list.
        /// </summary>
        public void InitializeParameterList()
        {
            try
            {
                Object oparameterNumberOfCurrent = this.m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.ParameterNumberOf);
                // When the value is null the count keeps its previous value. When present,
                // TryParse writes the count, or 0 if the text isn't a valid ushort, leaving no
                // rows; e.g. "12" yields 12 rows.
                if (oparameterNumberOfCurrent != null && ushort.TryParse(oparameterNumberOfCurrent.ToString(), out m_maxAmountCurrentParameter)) ;

                // Rows are zero-based here: row N gets an empty ListDataAQV, then index N is
                // passed with the supplier to GetStateFromVirtualDeviceParameter.
                for (int rownumber = 0; rownumber < m_maxAmountCurrentParameter; rownumber++)
                {
                    ListDataAQV listvalues = new ListDataAQV();
                    this.m_listParameter.ValuesList.Add(listvalues);
                    m_listParameter.GetStateFromVirtualDeviceParameter(rownumber, m_DeviceValueSupplier);

                }
                this.m_Parameter_Lines.Children.Clear();
                // The lines control receives the same list object, so later list changes show when
                // it rebuilds.
                this.m_AqvParameter = new ParameterAllLines(m_DeviceValueSupplier, m_listParameter, m_companysettings);
                m_AqvParameter.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                this.m_Parameter_Lines.Children.Add(m_AqvParameter);

            }
            catch (System.Exception ex)
            {
                // Errors are only logged, not rethrown.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterAll and func. InitializeParameterList()", ex.Message);
            }
        }
        //this combo box handles the changes in th number of parameter to be displayed.
        private void m_Register_Telegram_NumberOfComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Items are expected to be ComboBoxItem controls whose Tag holds the count as
                // text, parsed as an integer.
                if (this.m_Register_Telegram_NumberOfComboBox.SelectedItem != null)
                {
                    int NewParametrAqvNumberOf;
                    Object value = ((ComboBoxItem)(this.m_Register_Telegram_NumberOfComboBox.SelectedItem)).Tag; ;
                    if (Int32.TryParse(value.ToString(), out NewParametrAqvNumberOf))
                    {
                        if (this.IsParametrAqvNumberofChanged)
                        {
                            // Resizes the shared list with the supplier, then rebuilds every line
                            // from it; choosing 20 after 12 gives 20 lines.
                            m_listParameter.ChangeNumberOfRegister(NewParametrAqvNumberOf, m_DeviceValueSupplier);
                            this.m_AqvParameter.ReadAllValues();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterAll and func. m_Register_Telegram_NumberOfComboBox_SelectionChanged()", ex.Message);
            }
        }

        #region User Control Interface
        /// <summary>
        /// Starts with an empty handler so raising it never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (Object param0, DeviceValuesChangedEventArgs param1) => { };

        /// <summary>
        /// The helper gets values first for the combo box, then the lines control, which passes
        /// them on to each line.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            if (m_AqvParameter != null)
            {
                m_AqvParameter.ProcessUpdatedValues(values);
            }
        }
        #endregion
        /// <summary>
        /// Called from the constructor only for non-Dorderex OEMs.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Register_Telegram_NumberOf_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Parameter_NumberOf");
            }
            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoParameter and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #region Help
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked Hyperlink's Tag is the help key passed to MyHelp.
            string Key = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(Key);
        }
        #endregion

        #region Procesos para Excel

        private void m_Btn_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is refreshed from the supplier before export, so the export works from
                // current device values.
                m_listParameter.Refresh(m_DeviceValueSupplier);
                ParameterExcel PElement = new ParameterExcel(m_listParameter);
                PElement.ParameterExcelExportData();
                // Refreshes the directory listing after the export.
                m_DirectoryObject.Refresh();
            }
            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterAll and func. m_Btn_Export_Click()", ex.Message);
            }
        }

        private void m_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Refreshes the list from the device before ParameterImportExcel works on it.
                m_listParameter.Refresh(m_DeviceValueSupplier);
                ParameterExcel PElement = new ParameterExcel(m_listParameter);
                PElement.ParameterImportExcel();
                // Nothing is written to the device when the list is empty after the import.
                if (this.m_listParameter.ValuesList.Count() > 0)
                {
                    WaitCursor Wait = new WaitCursor();
                    Wait.Start();
                    // Writes the list values to the device starting at index 0, under a wait
                    // cursor.
                    m_listParameter.ChangeDeviceIDValues(0, m_DeviceValueSupplier);

                    //see if we need to change the number
                    ushort i;
                    // The count is parsed from its text; a count above 65535 fails the parse and
                    // the previous value stays.
                    if (ushort.TryParse(this.m_listParameter.ValuesList.Count().ToString(), out i))
                    {
                        m_maxAmountCurrentParameter = i;
                    }
                    // Forces ParameterNumberOf to the imported count with the supplier, then
                    // rebuilds all lines from the list.
                    m_DeviceValueSupplier.IsDefaultForced(DeviceValueId.ParameterNumberOf, m_maxAmountCurrentParameter, true);
                    this.m_AqvParameter.ReadAllValues();//move it only when there is a load of data

                    m_DirectoryObject.Refresh();
                    Wait.Stop();
                }
            }
            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterAll and func. m_Import_Click()", ex.Message);
            }
        }
        #endregion
    }

    public partial class ParameterAllLines : System.Windows.Controls.UserControl, IUIDeviceValuesContainer
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// The same list object ParameterAll owns; lines are drawn from it and line events modify
        /// it.
        /// </summary>
        private AqUsrControlList m_ListOperations;

        public ParameterAllLines(IDeviceValueSupplier deviceValueSupplier, AqUsrControlList listOperations, CompanyNameOEM companySettings)
        {
            InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_ListOperations = listOperations;
            //container registration and raised signal
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // Draws the lines at once, so the control is filled when constructed.
            ReadAllValues();
        }
        #region Read Values

        public void ReadAllValues()
        {
            try
            {
                m_ParameterAllLines.Children.Clear();
                int rownumber = 1;
                foreach (ListDataAQV rw in m_ListOperations.ValuesList)
                {
                    ParameterLine newline = new ParameterLine(m_DeviceValueSupplier, rownumber, m_CompanySettings);
                    newline.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    newline.NotifyParameterLineChanged += newline_NotifyGralLineChanged;//event for communication between the lines
                    this.m_ParameterAllLines.Children.Add(newline);
                    rownumber++;
                }
            }
            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterAllLines and func. ReadAllValues()", ex.Message);
            }
        }
        /// <summary>
        /// To handle the changes from the given line to the end of the list
        /// </summary>
        /// <param name="line"></param>
        public void ReadMoreThanOneValue(int line)
        {
            try
            {
                // Visible count versus list count decides how much to rebuild; line is the number
                // of children to keep.
                int amountvisible = this.m_ParameterAllLines.Children.Count;//Number of controls in the user control
                int amounttoreload = m_ListOperations.ValuesList.Count;//Number of controls to building the user control
                if ((amountvisible - line == 0) && (amounttoreload < amountvisible))
                //this means that we want to delete the last
                {
                    this.m_ParameterAllLines.Children.RemoveRange(line - 1, 1);// this delete the the visual control
                }
                else
                {
                    this.m_ParameterAllLines.Children.RemoveRange(line, amountvisible - line);// this delete the the visual control to the end

                    //to add all the items again
                    for (int rownumber = line + 1; rownumber <= amounttoreload; rownumber++)
                    {
                        ParameterLine newline = new ParameterLine(m_DeviceValueSupplier, rownumber, m_CompanySettings);
                        newline.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        newline.NotifyParameterLineChanged += newline_NotifyGralLineChanged;//event for communication between the lines
                        this.m_ParameterAllLines.Children.Add(newline);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterAllLines and func. ReadMoreThanOneValue()", ex.Message);
            }
        }
        public void ReadOneOneValue(int line)
        {
            try
            {
                ParameterLine newline = new ParameterLine(m_DeviceValueSupplier, line, m_CompanySettings);
                newline.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                newline.NotifyParameterLineChanged += newline_NotifyGralLineChanged;//event for communication between the lines
                // Remove then insert at the same index keeps the other lines and their order.
                this.m_ParameterAllLines.Children.RemoveAt(line - 1);
                this.m_ParameterAllLines.Children.Insert(line - 1, newline);
            }
            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterAllLines and func. ReadOneOneValue()", ex.Message);
            }
        }
        #endregion
        #region handle the events
        //WE first need to find the method to refresh the list and to propagate the changes.
        //after that we need to refresh the visual list
        private void newline_NotifyGralLineChanged(object sender, LineEventActionsArgs e)
        {
            try
            {
                // Fresh empty entry passed to InsertState and RemoveState.
                ListDataAQV rowvalues = new ListDataAQV();
                #region NEW

                if (e.OperationRequired == OperationTypeGral.Insert)
                {
                    // The list is refreshed from the device before inserting at LineNumber. Lines
                    // up to LineNumber are kept and later ones recreated.
                    m_ListOperations.Refresh(m_DeviceValueSupplier);
                    m_ListOperations.InsertState(e.LineNumber, m_DeviceValueSupplier, rowvalues);
                    this.ReadMoreThanOneValue(e.LineNumber);
                }
                else if (e.OperationRequired == OperationTypeGral.Delete)
                {
                    m_ListOperations.Refresh(m_DeviceValueSupplier);
                    m_ListOperations.RemoveState(e.LineNumber, m_DeviceValueSupplier, rowvalues);
                    this.ReadMoreThanOneValue(e.LineNumber - 1);
                }
                else if (e.OperationRequired == OperationTypeGral.Replace)
                {
                    // Replace leaves the list untouched and recreates only that line.
                    this.ReadOneOneValue(e.LineNumber);
                }
                #endregion

            }
            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterAllLines and func. newline_NotifyGralLineChanged()", ex.Message);
            }
        }

        #endregion

        #region User Control Interface

        /// <summary>
        /// Starts with an empty handler so raising it never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (Object param0, DeviceValuesChangedEventArgs param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);

            // Each child is cast to IUIDeviceValuesContainer; the read methods add only
            // ParameterLine controls.
            foreach (IUIDeviceValuesContainer line in this.m_ParameterAllLines.Children)
            {
                line.ProcessUpdatedValues(values);
            }
        }
        #endregion


    }
    public partial class ParameterLabel : System.Windows.Controls.UserControl, IUICompanyLanguages
    {
        /// <summary>
        /// Header row naming the number and text columns above the parameter lines.
        /// </summary>
        public ParameterLabel()
        {
            InitializeComponent();
            // Labels get OEM language strings only for non-Dorderex builds.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }
        }
        #region LocalLanguageResource_Initialized
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                this.m_TextNumber_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Text_Number");
                this.m_Text_Label.Content = CompanyNameOEM.OEMLanguageString("Global_Text");
            }
            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ParameterLabel and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
        #endregion

    }
}
