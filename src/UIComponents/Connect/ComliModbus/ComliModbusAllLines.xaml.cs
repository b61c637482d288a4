/*
 * Builds one `ComliHiModbusLine` per entry of the shared list and handles their insert, delete and
 * replace events. After any event it rebuilds every row from the list. While building, a data
 * format that spans several registers disables the rows it covers. If the last row still needs
 * registers beyond the end of the list, that row gets a warning. Register names start hidden, and
 * the display setting is kept for each rebuild.
 */
using Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus.ComliModbusHelp;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus
{
    /// <summary>
    /// Interaction logic for ComliModbusAllLines.xaml
    /// </summary>
    public partial class ComliModbusAllLines : UserControl
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        
        private Devices.IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;

        private bool m_AddRegisterName;
        private Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp.ConnectUsrControlList m_ListOperations;

        public ComliModbusAllLines(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier,
            CompanyNameOEM companySettings,
            Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp.ConnectUsrControlList listOperations)
        {
            this.InitializeComponent();
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_ListOperations = listOperations;

            m_AddRegisterName = false;
            // Register names start hidden; later calls to `ReadAllValues` can turn them on.
            ReadAllValues(m_AddRegisterName);
        }

        public void ReadAllValues(bool setRegisterName)
        {
            try
            {
                // Rebuilding from scratch drops every old row and its event subscription.
                m_ComliHidMbAllLines.Children.Clear();
                m_AddRegisterName = setRegisterName;
                int seqNumber = 0;
                bool isWarning = false;
                // Number of rows still to be disabled because an earlier row's format covers them.
                int DisableRegNumber = 0;
                bool IsRegEnable = true;

                foreach (var valueList in this.m_ListOperations.ValuesList)
                {
                    // Only the last row can carry the warning.
                    if (seqNumber == (this.m_ListOperations.ValuesList.Count() - 1))
                    {
                        // The warning appears if the last entry's own format needs following rows,
                        // or if a count above 1 remains before this row's decrement. For example,
                        // a format needing 2 rows on the second-to-last entry leaves 2 here, so
                        // the span runs past the end.
                        if (ComliHiModbusOp.GetNumberOfDisableRegDataFormat(valueList.DataFormat) > 0 || DisableRegNumber > 1)
                        {
                            isWarning = true;
                        }
                    }

                    if (DisableRegNumber > 0) { DisableRegNumber--; }

                    ComliHiModbusLine newline = new ComliHiModbusLine(m_DeviceValueSupplier,
                        this.m_ListOperations,
                        seqNumber + 1,
                        m_CompanySettings,
                        m_AddRegisterName,
                        IsRegEnable,
                        isWarning);

                    newline.NotifyGralLineChanged += newline_NotifyGralLineChanged;
                    m_ComliHidMbAllLines.Children.Add(newline);

                    seqNumber++;

                    // Records on the shared entry whether its row was created as editable.
                    valueList.IsRegEnable = IsRegEnable;
                    if (IsRegEnable)
                    {
                        // An enabled row starts a new span. With a count of 2, the next row
                        // decrements to 1 and the one after decrements to 0, so both are disabled
                        // and then editing resumes.
                        DisableRegNumber = ComliHiModbusOp.GetNumberOfDisableRegDataFormat(valueList.DataFormat);
                        if (DisableRegNumber > 0) { IsRegEnable = false; }
                    }
                    else if (DisableRegNumber == 0) { IsRegEnable = true; }
                    
                }
            }
            catch (Exception err) { Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusAllLines and func. ReadAllValues()", err.Message); }

        }
        private void newline_NotifyGralLineChanged(object sender, Dorderex.InstrumentLink.UIComponents.CommonUI.LineEventActionsArgs e)
        {
            try
            {
                Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp.ListData newData = new Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp.ListData();
                // Insert and delete refresh the list from the supplier and then change it at the
                // 1-based line number using an empty `ListData`.
                if (e.OperationRequired == CommonUI.OperationTypeGral.Insert)
                {
                    m_ListOperations.Refresh(m_DeviceValueSupplier);
                    this.m_ListOperations.InsertState(e.LineNumber, m_DeviceValueSupplier, newData);
                }
                else if (e.OperationRequired == CommonUI.OperationTypeGral.Delete)
                {
                    m_ListOperations.Refresh(m_DeviceValueSupplier);
                    this.m_ListOperations.RemoveState(e.LineNumber, m_DeviceValueSupplier, newData);
                }
                // Every operation, `Replace` included, ends with a full rebuild that keeps the
                // current register-name setting.
                ReadAllValues(m_AddRegisterName);
            }
            catch (Exception err) { Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ComliHiModbusAllLines and func. newline_NotifyGralLineChanged()", err.Message); }

        }
    }
}
