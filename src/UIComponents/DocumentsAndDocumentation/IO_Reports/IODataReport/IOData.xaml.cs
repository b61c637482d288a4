/*
 * Shows the configured signals of one IO type as a table and can export those rows to an Excel
 * workbook. The constructor reads how many channels of each type the device has, binds the filter
 * check boxes to device values through a container helper, and then calls ShowWindow. ShowWindow
 * empties both panels and picks the list builder for the type. That builder adds a header label,
 * sets the column widths and returns row objects, each of which becomes an IODataLine. The rows
 * are kept in m_List, which the export button and IOList read, and the check box handler rebuilds
 * everything by calling ShowWindow again.
 */
namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport
{
    using Common.ExcelOperations;
    using System;
    using System.Windows.Controls;
    using System.Collections.Generic;
    using System.Windows;
    using Devices;
    using CommonReports;
    using IOLabels;
    using IODataHelpFiles;
    using UIComponents.Connect;
    using UIComponents.Connect.DeviceValueEnums;
    using InstrumentLink.DeviceInfo;
    using InstrumentLink.Common.Reflection;
    using Base;
    using InstrumentLink.Base;
    using CommonUI;
    using InstrumentLink.Common;
    using InstrumentLink.HelpFile;
    using UserDirectories = Dorderex.InstrumentLink.Common.UserDirectories;

    public partial class IOData :
         UserControl,
         IUIDeviceValuesContainer
    {
        #region PrivateFields

        /// <summary>
        /// Built from the same supplier as the control. Its DeviceValuesChanged events are
        /// re-raised through this control's event, and ProcessUpdatedValues passes updates to it.
        /// </summary>
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Row data objects from the last list builder run. ShowWindow displays them and the export
        /// writes them. The field stays null for IO_All, because that case builds no list.
        /// </summary>
        private List<Object> m_List = null;
        private IOtypes m_IOType;
        /// <summary>
        /// Created only when Excel is registered on the machine. Otherwise it stays null and the
        /// export button is disabled, so the export handler is not reached.
        /// </summary>
        private DirectoryLocations m_DirectoryObject;
        /// <summary>
        /// Channel counts. Each builder loops from 1 to its count, so a count of 0 gives an empty
        /// list. DO, DI and AI start at 0 and are read from the device. VAI and IF start at 16 and
        /// drop to 8 on nConnect. AO is only read on other devices, so it stays 0 on nConnect.
        /// </summary>
        int m_amountDO = 0;
        int m_amountVAI = 16;
        int m_amountIF = 16;
        int m_amountAI = 0;
        int m_amountAO = 0;
        int m_amountDI = 0;

        /// <summary>
        /// Replaced by a new exporter on every export click.
        /// </summary>
        ExportToExcel newExcelFile = null;
        /// <summary>
        /// Help keyword passed to MyHelp.GetHelp. ShowWindow overwrites it for each IO type, so
        /// this starting value remains only if the type matches no switch case.
        /// </summary>
        string m_Keyword = "1311220723";
        /// <summary>
        /// Column widths for the current type. Whichever list builder ran last sets them, and
        /// ShowWindow reads them when it creates each IODataLine. The array length equals the
        /// number of columns that builder fills.
        /// </summary>
        int[] m_columnWidth = null;

        #endregion

        #region Constructor

        /// <summary>
        /// The channel counts must be read before ShowWindow runs at the end, because every builder
        /// loops on them.
        /// </summary>
        public IOData(IDeviceValueSupplier deviceValueSupplier, IOtypes IOtype)
        {
            this.InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;
            m_IOType = IOtype;
            // The header is the UI text of the type followed by a localized word. The same text is
            // later used as the starting path text of the directory view.
            m_Header.Content = EnumResolver.GetUIText(m_IOType) + " " + CompanyNameOEM.OEMLanguageString("Global_Data");

            // On nConnect devices VAI and IF get 8 channels, and the AO count is never read, so no
            // AO rows are built.
            if (ConfigVersion.DeviceTypeConfiguration == DeviceType.nConnect)
            { 
                m_amountVAI = 8;
                m_amountIF = 8;              
            }
            else
            {
                Object currentAmountAO = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAO);
                if (currentAmountAO != null)
                {
                    // A null value keeps the default of 0. TryParse sets m_amountAO to 0 when the
                    // text is not an integer. Example: "4" gives four AO channels, and "x" gives
                    // none.
                    if (Int32.TryParse(currentAmountAO.ToString(), out m_amountAO)) { }
                }
            }

            // The DO, DI and AI counts follow the same rules: a null value keeps 0, and text that
            // does not parse also sets 0.
            Object currentAmountDO = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDO);
            if (currentAmountDO != null)
            {
                if (Int32.TryParse(currentAmountDO.ToString(), out m_amountDO)) { }
            }

            Object currentAmountDI = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountDI);
            if (currentAmountDI != null)
            {
                if (Int32.TryParse(currentAmountDI.ToString(), out m_amountDI)) { }
            }

            Object currentAmountAI = m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOBoardConfigurationAmountAI);
            if (currentAmountAI != null)
            {
                if (Int32.TryParse(currentAmountAI.ToString(), out m_amountAI)) { }
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Helper events are re-raised with this control as the sender, so listeners see the
            // IOData instance and not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            // IO_All has no per-type device values, so no check box is bound. ShowWindow also
            // hides both boxes for that case.
            if (IOtype != IOtypes.IO_All)
            {
                string IOType =  EnumResolver.GetUIText(IOtype);
                // The id name is built from the UI text of the type, as "IO_Default" plus that
                // text. Changing the UI text of a type therefore changes which DeviceValueId is
                // parsed here.
                m_ContainerHelper.RegisterUICheckBoxComponent(this.m_DefaultName,
                      EnumHelper.Parse<DeviceValueId>(String.Format("IO_Default{0}", IOType)));

                // Only VAI and IF have a not-in-use filter. ShowWindow makes that box visible only
                // for these two types.
                if (IOtype == IOtypes.Virtual_Analog_Input_Acronym || IOtype == IOtypes.Internal_Flag_Acronym)
                {
                    m_ContainerHelper.RegisterUICheckBoxComponent(this.m_NotInUse,
                        EnumHelper.Parse<DeviceValueId>(String.Format("IO_NotInUse{0}", IOType)));
                }
            }

            // The call returns null when no Excel ProgID is registered. In that case export is
            // impossible, so the button is disabled and no directory view is added.
            Type exType = Type.GetTypeFromProgID("Excel.Application");
            if (exType == null)
            {
                m_Btn_Export.IsEnabled = false;
            }
            else
            {
                String filePathStart = m_Header.Content.ToString();

                // Directory view of the IO reports folder, added to its holder panel. The export
                // refreshes it after saving so the new file appears.
                m_DirectoryObject = new DirectoryLocations(filePathStart, "IOReportsDirectory");
                m_DirectoryHolder.Children.Add(m_DirectoryObject);
            }

            // Builds the first view from the counts and check box states set above.
            this.ShowWindow();
        }
        #endregion


        
        /// <summary>
        /// Rebuilds the whole view from current device values. It runs at construction and again
        /// from the default-name check box handler. Each call reads every channel anew from the
        /// supplier.
        /// </summary>
        void ShowWindow()
        {
            // Both panels are emptied first. Each builder appends its own header label, so a
            // rebuild without this step would show a second header and the old rows as well.
            this.m_IO_LinesLabel.Children.RemoveRange(0, m_IO_LinesLabel.Children.Count);
            this.m_IOReportLines.Children.RemoveRange(0, m_IOReportLines.Children.Count);

            try
            {

                // Besides returning rows, each builder sets m_columnWidth and adds the header
                // label. It must therefore run before the row loop below, which uses those widths.
                switch (m_IOType)
                {
                    
                    case IOtypes.Digital_Input_Acronym:
                        m_List = DIList();
                        m_Keyword = "1902120746";
                        break;
                    case IOtypes.Digital_Output_Acronym:
                        m_List = DOList();
                        m_Keyword = "1902120747";
                        break;
                    case IOtypes.Analog_Input_Acronym:
                        m_List = AIList();
                        m_Keyword = "1902120748";
                        break;
                    case IOtypes.Analog_Output_Acronym:
                        m_List = AOList();
                        m_Keyword = "1902120749";
                        break;
                    case IOtypes.Virtual_Analog_Input_Acronym:
                        m_NotInUse.Visibility = Visibility.Visible;
                        m_List = VAIList();
                        m_Keyword = "1902120750";
                        break;
                    case IOtypes.Internal_Flag_Acronym:
                        m_NotInUse.Visibility = Visibility.Visible;
                        m_List = IFList();
                        m_Keyword = "1902120751";
                        break;
                    // IO_All builds no list and hides both filter boxes. m_List keeps its earlier
                    // value, null on the first run, and the row loop below is skipped.
                    case IOtypes.IO_All:
                        
                        m_Keyword = "1902120745";
                        m_NotInUse.Visibility = Visibility.Hidden;
                        m_DefaultName.Visibility = Visibility.Hidden;
                        break;
                }

                if (m_IOType != IOtypes.IO_All)
                {
                    // Each row object gets its own IODataLine, laid out with the widths the
                    // builder has just set.
                    foreach (Object IODataHolder in m_List)
                    {
                        IODataLine data = new IODataLine(IODataHolder, m_columnWidth);
                        this.m_IOReportLines.Children.Add(data);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is logged and the view may be left partly filled. The control itself
                // stays usable.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOData and func. ShowWindow()", ex.Message);
            }
        }
        /// <summary>
        /// Builds DI rows for channels 1 to m_amountDI. If anything throws, it logs and returns the
        /// rows gathered so far. Examples are a null logic or delay value, where ToString is called
        /// on null, or NO/NC text that UInt16.Parse cannot read.
        /// </summary>
        private List<Object> DIList()
        {
            List<Object> List = new List<object>();
            try
            {
                // Four widths, one for each of the four DIDataValues fields filled below.
                m_columnWidth = new int[] { 100, 170, 100, 100 };
                DILabel dataLabel = new DILabel();
                m_IO_LinesLabel.Children.Add(dataLabel);

                // Channel numbers are 1-based and form the DeviceValueId names. Example: num 3
                // reads DigitalInput3Label, DigitalInput3_NO_NC and DigitalInput3Delay.
                for (int num = 1; num <= m_amountDI; num++)
                {
                    Object currentDISignalType =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("DigitalInput{0}Label", num)));
                    // These values are read and converted before the label null check, so a
                    // missing value throws even on a channel that would be skipped.
                    String currentDILogic =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("DigitalInput{0}_NO_NC", num))).ToString();
                    String currentDIDelay =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("DigitalInput{0}Delay", num))).ToString();

                    String numType = EnumResolver.GetUIText(IOtypes.Digital_Input_Acronym);

                    // A null label skips the channel without adding a row.
                    if (currentDISignalType != null)
                    {
                        //Get the default values
                        String numTypeData = numType + " " + num;

                        // The test reduces to "box checked, or label differs from the default".
                        // Example with num 3: a label equal to the DI UI text plus " 3", after
                        // trailing spaces are trimmed, is hidden while the box is unchecked. A
                        // renamed label such as "Pump" is always shown. With the box checked,
                        // every channel with a label is shown.
                        if (numTypeData != currentDISignalType.ToString().TrimEnd() && !m_DefaultName.IsChecked.Value || m_DefaultName.IsChecked.Value)
                        {
                            DIDataValues DIData = new DIDataValues();
                                DIData.SignalType = numTypeData;
                                DIData.SignalName = currentDISignalType.ToString();
                                // The stored NO/NC number is cast to NoNc and shown as its UI
                                // text.
                                DIData.Normally = EnumResolver.GetUIText((NoNc)UInt16.Parse(currentDILogic.ToString()));
                                DIData.Delay = currentDIDelay.ToString();

                          List.Add(DIData);
                        }
                    }
                }
                return List;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOData and func. DIList()", ex.Message);
                return List;
            }
        }

        /// <summary>
        /// Same pattern as DIList for DO channels. It has six columns and also reads the function
        /// and close time values, all converted before the label null check.
        /// </summary>
        private List<Object> DOList()
        {
            List<Object> List = new List<object>();
            try
            {
                m_columnWidth = new int[] { 100, 170, 100, 100, 100, 100 };
                DOLabel dataLabel = new DOLabel();
                m_IO_LinesLabel.Children.Add(dataLabel);

                for (int num = 1; num <= m_amountDO; num++)
                {
                    Object currentDOSignalType =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("DigitalOutput{0}Label", num)));
                    String currentDOLogic =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("DigitalOutput{0}_NO_NC", num))).ToString();
                    String currentDOFunction =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("DigitalOutput{0}Function", num))).ToString();
                    String currentDOCloseTime =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("DigitalOutput{0}CloseTime", num))).ToString();
                    String currentDODelay =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("DigitalOutput{0}Delay", num))).ToString();

                    String numType = EnumResolver.GetUIText(IOtypes.Digital_Output_Acronym);

                    if (currentDOSignalType != null)
                    {
                        //Get the default values
                        String numTypeData = numType + " " + num;

                        // Same filter as DIList: a row is shown when the default-name box is
                        // checked or the label has been renamed.
                        if (numTypeData != currentDOSignalType.ToString().TrimEnd() && !m_DefaultName.IsChecked.Value || m_DefaultName.IsChecked.Value)
                        {
                            DODataValues DOData = new DODataValues();
                            DOData.SignalType = numTypeData;
                            DOData.SignalName = currentDOSignalType.ToString();
                            DOData.Normally = EnumResolver.GetUIText((NoNc)UInt16.Parse(currentDOLogic.ToString()));
                            // The stored function number is cast to ConstantTimed and shown as its
                            // UI text.
                            DOData.Function = EnumResolver.GetUIText((ConstantTimed)UInt16.Parse(currentDOFunction.ToString()));
                            DOData.CloseTime = currentDOCloseTime.ToString();
                            DOData.Delay = currentDODelay.ToString();

                            List.Add(DOData);
                        }
                    }
                }
                return List;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOData and func. DOList()", ex.Message);
                return List;
            }
        }

        /// <summary>
        /// AI rows have five columns. The 4 mA and 20 mA scaling values are shown as their stored
        /// text, and the unit number is cast to AllUnitType for its UI text.
        /// </summary>
        private List<Object> AIList()
        {
            List<Object> List = new List<object>();
            try
            {
                m_columnWidth = new int[] { 100, 170, 100, 100, 100};
                AILabel dataLabel = new AILabel();
                m_IO_LinesLabel.Children.Add(dataLabel);

                for (int num = 1; num <= m_amountAI; num++)
                {
                    Object currentAISignalType =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Label", num)));
                    String currentAI4mA =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Scaling4mA", num))).ToString();
                    String currentAI20mA =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Scaling20mA", num))).ToString();
                    String currentAIUnit =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogInput{0}Unit", num))).ToString();

                    String numType = EnumResolver.GetUIText(IOtypes.Analog_Input_Acronym);

                    // A channel with no label is skipped. Its scaling and unit values have already
                    // been read, and a null among them throws and ends the list.
                    if (currentAISignalType != null)
                    {
                        //Get the default values
                        String numTypeData = numType + " " + num;

                        if (numTypeData != currentAISignalType.ToString().TrimEnd() && !m_DefaultName.IsChecked.Value || m_DefaultName.IsChecked.Value)
                        {
                            AIDataValues AIData = new AIDataValues();
                            AIData.SignalType = numTypeData;
                            AIData.SignalName = currentAISignalType.ToString();
                            AIData.Scaling4mA = currentAI4mA.ToString();
                            AIData.Scaling20mA = currentAI20mA.ToString();
                            AIData.Unit = EnumResolver.GetUIText((AllUnitType)UInt16.Parse(currentAIUnit.ToString()));

                            List.Add(AIData);
                        }
                    }

                }
                return List;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOData and func. AIList()", ex.Message);
                return List;
            }
        }

        /// <summary>
        /// Mirror of AIList for AO channels. On nConnect m_amountAO is 0, so only the header label
        /// is added and the list is empty.
        /// </summary>
        private List<Object> AOList()
        {
        
            List<Object> List = new List<object>();
            try
            {
                m_columnWidth = new int[] { 100, 170, 100, 100, 100 };
                AOLabel dataLabel = new AOLabel();
                m_IO_LinesLabel.Children.Add(dataLabel);

                for (int num = 1; num <= m_amountAO; num++)
                {
                    Object currentAOSignalType =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}Label", num)));
                    String currentAO4mA =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}Scaling4mA", num))).ToString();
                    String currentAO20mA =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}Scaling20mA", num))).ToString();
                    String currentAOUnit =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("AnalogOutput{0}Unit", num))).ToString();

                    String numType = EnumResolver.GetUIText(IOtypes.Analog_Output_Acronym);

                    if (currentAOSignalType != null)
                    {
                        //Get the default values
                        String numTypeData = numType + " " + num;

                        if (numTypeData != currentAOSignalType.ToString().TrimEnd() && !m_DefaultName.IsChecked.Value || m_DefaultName.IsChecked.Value)
                        {
                            AODataValues AOData = new AODataValues();
                            AOData.SignalType = numTypeData;
                            AOData.SignalName = currentAOSignalType.ToString();
                            AOData.Scaling4mA = currentAO4mA.ToString();
                            AOData.Scaling20mA = currentAO20mA.ToString();
                            AOData.Unit = EnumResolver.GetUIText((AllUnitType)UInt16.Parse(currentAOUnit.ToString()));

                            List.Add(AOData);
                        }
                    }
                }
                return List;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOData and func. AOList()", ex.Message);
                return List;
            }
        }

        /// <summary>
        /// VAI rows read the label without a "Label" suffix, plus the function type and the unit.
        /// Their visibility depends on both check boxes.
        /// </summary>
        private List<Object> VAIList()
        {
            List<Object> List = new List<object>();
            try
            {
                m_columnWidth = new int[] { 100, 170, 100, 100, 100 };
                VAILabel dataLabel = new VAILabel();
                m_IO_LinesLabel.Children.Add(dataLabel);

                for (int num = 1; num <= m_amountVAI; num++)
                {
                    Object currentVAISignalType =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}", num)));
                    String currentVAI =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}FunctionType", num))).ToString();
                    String currentVAIUnit =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}Unit", num))).ToString();

                    // Parsed before the label null check, so function type text that is not a
                    // number ends the list at this channel and keeps the earlier rows.
                    FunctionType IOType = (FunctionType)UInt16.Parse(currentVAI.ToString());

                    String numType = EnumResolver.GetUIText(IOtypes.Virtual_Analog_Input_Acronym);

                    if (currentVAISignalType != null)
                    {
                        //Get the default values
                        String numTypeData = numType + " " + num;

                        // A row is left out only when the label still equals the default text, the
                        // function type is NotInUse, and both boxes are unchecked. Example: both
                        // boxes unchecked, the label is the default text for num 2, and the type
                        // is NotInUse; the row is hidden. Checking the default-name box or the
                        // not-in-use box, renaming the signal, or any other function type makes
                        // the row appear.
                        if (!(m_DefaultName.IsChecked.Value && m_NotInUse.IsChecked.Value) &&
                            (numTypeData == currentVAISignalType.ToString().TrimEnd() && IOType == FunctionType.NotInUse &&
                            !(IOType == FunctionType.NotInUse && m_NotInUse.IsChecked.Value)) &&
                            !(numTypeData == currentVAISignalType.ToString().TrimEnd() && m_DefaultName.IsChecked.Value))
                        { }
                        else
                        {
                            VAIDataValue VAIData = new VAIDataValue();
                            VAIData.SignalType = numTypeData;
                            VAIData.SignalName = currentVAISignalType.ToString();
                            // This parses the same text as IOType above, so the displayed function
                            // matches the one used by the filter.
                            VAIData.FunctionType = EnumResolver.GetUIText((FunctionType)UInt16.Parse(currentVAI.ToString()));
                            VAIData.Unit = EnumResolver.GetUIText((AllUnitType)UInt16.Parse(currentVAIUnit.ToString()));

                            List.Add(VAIData);
                        }
                    }
                }

                return List;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOData and func. VAIList()", ex.Message);
                return List;
            }
        }

        /// <summary>
        /// IF rows have three columns, built from each logical expression's label and output signal
        /// type.
        /// </summary>
        private List<Object> IFList()
        {
            List<Object> List = new List<object>();
            try
            {
                m_columnWidth = new int[] { 100, 170, 100 };
                IFLabel dataLabel = new IFLabel();
                m_IO_LinesLabel.Children.Add(dataLabel);

                for (int num = 1; num <= m_amountIF; num++)
                {
                    Object currentIFSignalType =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("LogicalExpression{0}Label", num)));
                    Object currentIFFormula =
                        m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("LogicalExpression{0}OutputSignalType", num)));

                    // Parsed before the label null check. A missing output signal type counts as
                    // NotInUse; a non-numeric one ends the list here, and earlier rows are kept.
                    DigitalOutputAndIntFlag IOType = DigitalOutputAndIntFlag.NotInUse;
                    if (currentIFFormula != null)
                    {
                        IOType = (DigitalOutputAndIntFlag)UInt16.Parse(currentIFFormula.ToString());
                    }

                    String numType = EnumResolver.GetUIText(IOtypes.Internal_Flag_Acronym);

                    if (currentIFSignalType != null)
                    {
                        //Get the default values
                        String numTypeData = numType + " " + num;

                        // Same rule as the virtual analog inputs. A row is skipped only when its
                        // label is the default text, its output signal type is NotInUse, and both
                        // boxes are unchecked. Every other combination adds the row.
                        if ( !(m_DefaultName.IsChecked.Value && m_NotInUse.IsChecked.Value) && 
                            (numTypeData == currentIFSignalType.ToString().TrimEnd() && IOType == DigitalOutputAndIntFlag.NotInUse && 
                            !(IOType == DigitalOutputAndIntFlag.NotInUse && m_NotInUse.IsChecked.Value)) && 
                            !(numTypeData == currentIFSignalType.ToString().TrimEnd() && m_DefaultName.IsChecked.Value))
                        {}
                        else
                        {
                            IFDataValue IFData = new IFDataValue();
                            IFData.SignalType = numTypeData;
                            IFData.SignalName = currentIFSignalType.ToString();
                            // Shows NotInUse when the device returned no output signal type for
                            // this channel.
                            IFData.Function = EnumResolver.GetUIText(IOType);
                            List.Add(IFData);
                        }
                    }
                }

                return List;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOData and func. IFList()", ex.Message);
                return List;
            }
        }
        /// <summary>
        /// Empties the children of each given panel in list order. An empty list does nothing. An
        /// exception is logged and stops the loop at that panel.
        /// </summary>
        private void CleanStackPanel(List<StackPanel> cleanHolders)
        {
            try
            {
                for (int num = 1; num <= cleanHolders.Count; num++)
                {
                    cleanHolders[num - 1].Children.RemoveRange(0, cleanHolders[num - 1].Children.Count);
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoAlarmCode and func. CleanStackPanel()", ex.Message);
            }
        }

        /// <summary>
        /// Exports m_List as it stands, so the written rows match the current check box filters.
        /// Every type follows the same steps: set the file and sheet name from one localized
        /// string, create the workbook, write the rows with that type's writer, then save.
        /// </summary>
        private void m_Btn_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                newExcelFile = new ExportToExcel();
                // The target directory and its type key are set before the workbook is created and
                // saved.
                newExcelFile.ExportDirectoryNameXLS = UserDirectories.UserVariable.IOReportsDirectory;
                newExcelFile.ExportDirectoryTypeXLS = "IOReportsDirectory";

                switch (m_IOType)
                {
                    case IOtypes.Digital_Output_Acronym:
                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym_Data");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym_Data");
                        // The workbook is created before the writer gets the exporter, so the rows
                        // have a sheet to go into.
                        newExcelFile.CreateWorkBookAllSheets(0);
                        DODataExcelData doData = new DODataExcelData(m_List, newExcelFile);
                        doData.ExcelExportData();
                        // Saving comes last, after all rows of the type have been written.
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                    case IOtypes.Digital_Input_Acronym:
                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Intput_Acronym_Data");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Digital_Intput_Acronym_Data");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        DIDataExcelData diData = new DIDataExcelData(m_List, newExcelFile);
                        diData.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                    case IOtypes.Analog_Input_Acronym:
                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Data");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym_Data");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        AIDataExcelData aiData = new AIDataExcelData(m_List, newExcelFile);
                        aiData.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                    case IOtypes.Analog_Output_Acronym:
                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym_Data");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym_Data");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        AODataExcelData aoData = new AODataExcelData(m_List, newExcelFile);
                        aoData.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                    case IOtypes.Virtual_Analog_Input_Acronym:
                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_Data");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Virtual_Analog_Input_Acronym_Data");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        VAIDataExcelData vaiData = new VAIDataExcelData(m_List, newExcelFile);
                        vaiData.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                    case IOtypes.Internal_Flag_Acronym:
                        newExcelFile.ExportFilenameXLS = CompanyNameOEM.OEMLanguageString("Global_Internal_Flag_Acronym_Data");
                        newExcelFile.ExportWorkSheetNamenameXLS = CompanyNameOEM.OEMLanguageString("Global_Internal_Flag_Acronym_Data");
                        newExcelFile.CreateWorkBookAllSheets(0);
                        IFDataExcelData ifData = new IFDataExcelData(m_List, newExcelFile);
                        ifData.ExcelExportData();
                        newExcelFile.SaveWokSheet(DocType.Excel);
                        break;
                }

                // Refreshes after the save so the new file is listed. For IO_All no case matches,
                // so no file is written and only this refresh runs.
                m_DirectoryObject.Refresh();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOData and func. m_Btn_Export_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Rows from the last build. Null before any per-type build and for IO_All.
        /// </summary>
        public List<Object> IOList
        {
            get { return m_List; }
        }

        #region IUIDeviceValuesContainer Members

        /// <summary>
        /// The empty default handler means raising the event never finds a null handler list.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged =
            delegate(Object sender, DeviceValuesChangedEventArgs e) { };

        public void ProcessUpdatedValues(
            Dictionary<DeviceValueId, object> values)
        {
            // Passes the values straight to the helper. This control keeps no copy of them.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        #endregion

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Opens help for the keyword chosen in ShowWindow's type switch.
            MyHelp.GetHelp(m_Keyword);
        }

        /// <summary>
        /// Rebuilds the view so the filters read the new box state. m_List is replaced, so a later
        /// export writes the newly filtered rows.
        /// </summary>
        private void m_DefaultName_Unchecked_Checked(object sender, RoutedEventArgs e)
        {
            this.ShowWindow();
        }
   }
}
