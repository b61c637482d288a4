/*
 * Builds and maintains the list of WGSLine controls, one for each entry in the AqUsrControlList's
 * ValuesList, and keeps that list in step when a line asks for an insert, delete or replace.
 * ReadAllValues builds the whole list. A line's NotifyWGSLineChanged event reaches
 * newline_NotifyGralLineChanged, which updates the list state through AqUsrControlList and then
 * rebuilds either the tail of the panel or a single line. Device value changes from every line are
 * re-raised as this control's own DeviceValuesChanged, and ProcessUpdatedValues pushes incoming
 * values down to every line. The rebuild methods and the handler log exceptions instead of
 * throwing them.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.UIComponents;
using System.Windows;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using Dorderex.InstrumentLink.UIComponents.CommonUI;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoWGS
{
    public partial class WGSAllLines : UserControl, IUIDeviceValuesContainer
    {

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// Kept so that lines rebuilt later by ReadMoreThanOneValue and ReadOneOneValue use the
        /// setting from the last ReadAllValues call.
        /// </summary>
        private bool m_AddRegisterName;
        /// <summary>
        /// Source of the line count: ReadAllValues makes one line per ValuesList entry, and
        /// ReadMoreThanOneValue builds lines up to its Count.
        /// </summary>
        private AqUsrControlList m_ListOperations;
        /// <summary>
        /// Offset added to each 1-based line position to form posDev and the WGSData id; for
        /// example, start page 0 and the third entry give WGSData3.
        /// </summary>
        private int m_StartPage;
        private IxrozoWGSPage m_WGSPage;
        private string m_Pos;

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check even when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) =>
        {

        };

        public WGSAllLines(IDeviceValueSupplier deviceValueSupplier, int startpage, IxrozoWGSPage WGSpage, AqUsrControlList listOperations, CompanyNameOEM companySettings)
        {

            InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_ListOperations = listOperations;
            m_AddRegisterName = false;
            m_StartPage = startpage;
            m_WGSPage = WGSpage;
            m_Pos = CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation");
            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the event with this control as sender, so subscribers see the container
            // rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            // Runs at construction, so the panel already holds one line per ValuesList entry when
            // the control is first shown.
            ReadAllValues(m_AddRegisterName);

        }

        /// <summary>
        /// Discards all existing lines and creates one WGSLine per ValuesList entry, numbered from
        /// 1; the label is m_Pos plus the position, so the second entry reads m_Pos + " 2". If any
        /// step throws, the exception is logged and the panel keeps only the lines added before it.
        /// </summary>
        public void ReadAllValues(bool setRegisterName)
        {
            try
            {
                m_AddRegisterName = setRegisterName;
                m_WGSAllLines.Children.Clear();
                int count = 1;
                foreach (ListDataAQV item in m_ListOperations.ValuesList)
                {
                    var newline = new WGSLine(m_DeviceValueSupplier,
                                              EnumHelper.Parse<DeviceValueId>(string.Format("WGSData{0}", m_StartPage + count)),
                                              m_Pos + " " + count,
                                              m_WGSPage, m_StartPage + count,
                                              m_CompanySettings, m_AddRegisterName);
                    // Each line's events are wired here, so insert, delete and replace requests
                    // from any line come back to newline_NotifyGralLineChanged.
                    newline.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    newline.NotifyWGSLineChanged += newline_NotifyGralLineChanged;
                    m_WGSAllLines.Children.Add(newline);
                    count++;
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSAllLines and func. ReadAllValues()", ex.Message);
            }
        }

        public void ReadMoreThanOneValue(int line)
        {
            try
            {
                var quantWGSCurrently = m_WGSAllLines.Children.Count;
                var quantWGSDataBase = m_ListOperations.ValuesList.Count;
                // When line equals the current child count and ValuesList is shorter than the
                // panel, only the last child is dropped.
                if (((quantWGSCurrently - line) == 0) && (quantWGSDataBase < quantWGSCurrently)) //Cuando se eliminan
                {
                    m_WGSAllLines.Children.RemoveRange(line - 1, 1);
                }
                else
                {
                    m_WGSAllLines.Children.RemoveRange(line, quantWGSCurrently - line);
                    for (int i = line + 1; i <= quantWGSDataBase; i++)
                    {
                        var newline = new WGSLine(m_DeviceValueSupplier,
                                              EnumHelper.Parse<DeviceValueId>(string.Format("WGSData{0}", m_StartPage + i)),
                                              m_Pos + " " + i,
                                              m_WGSPage, m_StartPage + i,
                                              m_CompanySettings, m_AddRegisterName);
                        newline.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        newline.NotifyWGSLineChanged += newline_NotifyGralLineChanged;
                        m_WGSAllLines.Children.Add(newline);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSAllLines and func. ReadMoreThanOneValue()", ex.Message);
            }
        }

        public void ReadOneOneValue(int line)
        {
            try
            {
                var newline = new WGSLine(m_DeviceValueSupplier,
                                              EnumHelper.Parse<DeviceValueId>(string.Format("WGSData{0}", m_StartPage + line)),
                                              m_Pos + " " + line,
                                              m_WGSPage, m_StartPage + line,
                                              m_CompanySettings, m_AddRegisterName);
                newline.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                newline.NotifyWGSLineChanged += newline_NotifyGralLineChanged;
                m_WGSAllLines.Children.RemoveAt(line - 1);
                m_WGSAllLines.Children.Insert(line - 1, newline);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSAllLines and func. ReadOneOneValue()", ex.Message);
            }
        }

        /// <summary>
        /// Handles requests raised by any WGSLine. Insert and Delete first refresh and change the
        /// list state through m_ListOperations, then rebuild from the affected position. Delete
        /// passes LineNumber - 1, so everything from the removed line onward is rebuilt. Replace
        /// rebuilds only the one line and leaves the list state alone.
        /// </summary>
        private void newline_NotifyGralLineChanged(object sender, LineEventActionsArgs e)
        {
            try
            {

                // Empty entry handed to InsertState and RemoveState.
                ListDataAQV temp = new ListDataAQV();
                if (e.OperationRequired == OperationTypeGral.Insert)
                {
                    m_ListOperations.Refresh(m_DeviceValueSupplier);
                    m_ListOperations.InsertState(e.LineNumber, m_DeviceValueSupplier, temp);
                    ReadMoreThanOneValue(e.LineNumber);
                }
                else if (e.OperationRequired == OperationTypeGral.Delete)
                {
                    m_ListOperations.Refresh(m_DeviceValueSupplier);
                    m_ListOperations.RemoveState(e.LineNumber, m_DeviceValueSupplier, temp);
                    ReadMoreThanOneValue(e.LineNumber - 1);
                }
                else if (e.OperationRequired == OperationTypeGral.Replace)
                {
                    ReadOneOneValue(e.LineNumber);
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in WGSAllLines and func. newline_NotifyGralLineChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Forwards updates first to this control's own helper, then to each line; every child
        /// added here is a WGSLine, which implements IUIDeviceValuesContainer, so the cast in the
        /// loop holds.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {

            m_ContainerHelper.ProcessUpdatedValues(values);

            foreach (IUIDeviceValuesContainer childControl in m_WGSAllLines.Children)
            {
                childControl.ProcessUpdatedValues(values);
            }

        }
    }
}
