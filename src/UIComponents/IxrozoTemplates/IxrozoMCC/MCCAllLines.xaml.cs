/*
 * Draws one MCCLine per entry of MCCList.MCC_ValuesList and keeps those rows in step with the
 * list. Value changes in each row are re-raised as this control's DeviceValuesChanged. Each row's
 * insert, delete or insert-group request comes back here: the shared MCCList is refreshed from the
 * device and changed, and the rows from the affected position onward are rebuilt. ReadAllValues
 * rebuilds every row, while ReadMoreThanOneValue rebuilds only the tail; row numbers given to
 * MCCLine are 1-based list positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.CommonUI;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoMCC
{
    /// <summary>
    /// Interaction logic for MCCAllLines.xaml
    /// </summary>
    public partial class MCCAllLines : UserControl, IUIDeviceValuesContainer
    {
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        #region private members

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        private const UInt16 m_numerGroupMax = 16;
        private MCCList m_MCClist;
        /// <summary>
        /// Register-name column state, remembered so that partial rebuilds create rows that match
        /// those already shown.
        /// </summary>
        bool m_AddRegisterName;
        #endregion

        #region constructors
        public MCCAllLines(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings, MCCList list)
        {
            InitializeComponent();
            m_MCClist = list;
            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
            m_AddRegisterName = false;
            ReadAllValues(m_AddRegisterName);
        }
        #endregion

        #region public methods

        /// <summary>
        /// Clears and recreates every row, so an empty list leaves the panel empty. Each row gets
        /// its 1-based position and its entry's group number.
        /// </summary>
        public void ReadAllValues(bool setRegisterName)
        {
            try
            {
                m_MCCAllLines.Children.Clear();
                m_AddRegisterName = setRegisterName;
                int line = 0;
                foreach (MCCDataAqvValues value in MCCList.MCC_ValuesList)
                {
                    var newMCCline = new MCCLine(m_DeviceValueSupplier, line + 1, m_CompanySettings, m_MCClist, value.GroupNumber, m_AddRegisterName);
                    newMCCline.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                    newMCCline.NotifyMCCLineChanged += newMCCline_NotifyMCCLineChanged;
                    m_MCCAllLines.Children.Add(newMCCline);
                    line++;
                }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCAllLines and func. ReadAllValues()", error.Message);
            }
        }

        public void ReadMoreThanOneValue(int line)
        {
            try
            {
                int currentMCCLinesInList = m_MCCAllLines.Children.Count;
                int MCCLineInformation = MCCList.MCC_ValuesList.Count;
                // There are two cases. If the change was at the last row and the list now has
                // fewer entries than there are rows, only that row is removed, e.g. 5 rows, delete
                // at 5, list of 4: child index 4 goes. Otherwise rows from index line onward are
                // dropped and rebuilt from the list, e.g. 5 rows, insert at 2, list of 6: indexes
                // 2 to 4 are removed and entries 2 to 5 are added as rows 3 to 6. Rows before
                // index line are kept unchanged.
                if ((currentMCCLinesInList - line == 0) && (MCCLineInformation < currentMCCLinesInList))
                {
                    m_MCCAllLines.Children.RemoveRange(line - 1, 1);
                }
                else
                {
                    m_MCCAllLines.Children.RemoveRange(line, currentMCCLinesInList - line);

                    for (int index = line; index < MCCLineInformation; index++)
                    {
                        int groupIndex = MCCList.MCC_ValuesList.ElementAt(index).GroupNumber;

                        var newMCCline = new MCCLine(m_DeviceValueSupplier, index + 1, m_CompanySettings, m_MCClist, groupIndex, m_AddRegisterName);
                        newMCCline.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                        m_MCCAllLines.Children.Add(newMCCline);
                        newMCCline.NotifyMCCLineChanged += newMCCline_NotifyMCCLineChanged;
                    }
                }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCAllLines and func. ReadMoreThanOneValue()", error.Message);
            }
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
            // Each child is cast to IUIDeviceValuesContainer; the rows added by this control are
            // MCCLine instances.
            foreach (IUIDeviceValuesContainer ctrl in m_MCCAllLines.Children)
            {
                ctrl.ProcessUpdatedValues(values);
            }
        }

        #endregion
        /// <summary>
        /// Each handled operation first refreshes the list from the device so the list holds
        /// current values before it is changed, then changes it and rebuilds from the event's line
        /// number onward. Any other operation type is ignored.
        /// </summary>
        private void newMCCline_NotifyMCCLineChanged(object sender, LineMCCChangedArgs e)
        {
            try
            {
                if (e.OperationRequired == OperationType.Insert)
                {
                    m_MCClist.MCCListRefresh(m_DeviceValueSupplier);
                    m_MCClist.InsertState(e.LineNumber, m_DeviceValueSupplier);
                    ReadMoreThanOneValue(e.LineNumber);
                }
                else if (e.OperationRequired == OperationType.Delete)
                {
                    m_MCClist.MCCListRefresh(m_DeviceValueSupplier);
                    m_MCClist.RemoveState(e.LineNumber, m_DeviceValueSupplier);
                    ReadMoreThanOneValue(e.LineNumber);
                }
                else if (e.OperationRequired == OperationType.InsertGroup)
                {
                    m_MCClist.MCCListRefresh(m_DeviceValueSupplier);
                    m_MCClist.InsertGroup(e.LineNumber, m_DeviceValueSupplier);
                    ReadMoreThanOneValue(e.LineNumber);
                }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCAllLines and func. newMCCline_NotifyMCCLineChanged()", error.Message);
            }
        }
    }
}
