/*
 * Shows a vertical stack of register rows, one CustomizedRegLine per entry in the
 * ConnectUsrControlList's ValuesList, and keeps that stack in step with the list as rows are
 * inserted, deleted or replaced. Each row reports an operation through NotifyGralLineChanged. The
 * handler changes the list through the device value supplier and then rebuilds only the rows after
 * the affected position. Device value changes from the rows and from this control's own helper are
 * re-raised with this control as sender, and incoming values are pushed down to every row.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.Connect.ConnectHelp;
using Dorderex.InstrumentLink.Base;


namespace Dorderex.InstrumentLink.UIComponents.Connect.ComliModbus
{
    /// <summary>
    /// Interaction logic for CustomizedAllLines.xaml
    /// </summary>
    public partial class CustomizedAllLines : UserControl, IUIDeviceValuesContainer, System.Windows.Markup.IComponentConnector
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// Its ValuesList length sets how many rows are built, so it must be filled before the
        /// constructor runs ReadAllValues.
        /// </summary>
        private ConnectUsrControlList m_ListOperations;

        /// <summary>
        /// "F3" region implements the event used to capure the DeviceValuesChanged event of the child components.
        /// </summary>
        #region DeviceValuesChanged Event.

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        #endregion




        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="deviceValueSupplier">Implements DeviceValueSupplier.</param>
        /// <param name="companySettings">Customization by company name class.</param>
        public CustomizedAllLines(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings, ConnectUsrControlList listOperations)
        {
            this.InitializeComponent();

            m_DeviceValueSupplier = deviceValueSupplier;
            m_CompanySettings = companySettings;
            m_ListOperations = listOperations;


            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raising with this as sender lets a parent treat the whole stack as one value
            // container.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
            ReadAllValues();
        }

        public void ReadAllValues()
        {
            try
            {
                m_ComliHidMbAllLines.Children.Clear();
                int i = 0;

                foreach (ListData Val in m_ListOperations.ValuesList)
                {
                    // Sequence numbers are 1-based: the first list entry becomes row 1, and each
                    // row is built from its number, so the number must match the row's place in
                    // the stack.
                    CustomizedRegLine newline = new CustomizedRegLine(m_DeviceValueSupplier, (i + 1), m_CompanySettings);
                    newline.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                    newline.NotifyGralLineChanged += newline_NotifyGralLineChanged;
                    this.m_ComliHidMbAllLines.Children.Add(newline);
                    i++;
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so any rows added before the failure stay
                // in the panel.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedAllLines and func. ReadAllValues()", ex.Message);
            }
        }

        /// <summary>
        /// line is the 1-based sequence number of the row that raised the operation; that row and
        /// all rows before it are kept.
        /// </summary>
        public void ReadMoreThanOneValue(int line)
        {
            try
            {
                int ControlCount = m_ComliHidMbAllLines.Children.Count;
                int ListCount = m_ListOperations.ValuesList.Count;

                //Last, last
                if ((ControlCount - line) == 0 && ListCount < ControlCount)
                {
                    m_ComliHidMbAllLines.Children.RemoveRange(line - 1, 1);
                }
                else
                {
                    // Child index line holds row line+1, so this removes every row after the
                    // clicked one; for example 5 rows, insert after row 2, list now 6: indexes 2
                    // to 4 go and the loop adds i=2..5 as rows 3 to 6.
                    m_ComliHidMbAllLines.Children.RemoveRange(line, ControlCount - line);

                    for (int i = line; i < ListCount; i++)
                    {
                        CustomizedRegLine newline = new CustomizedRegLine(m_DeviceValueSupplier, (i + 1), m_CompanySettings);
                        newline.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);
                        this.m_ComliHidMbAllLines.Children.Add(newline);
                        newline.NotifyGralLineChanged += newline_NotifyGralLineChanged;
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedAllLines and func. ReadMoreThanOneValue()", ex.Message);
            }
        }

        private void newline_NotifyGralLineChanged(object sender, CommonUI.LineEventActionsArgs e)
        {
            try
            {
                ListData TempData = new ListData();

                // Insert and Delete first refresh the list from the supplier so the edit applies
                // to current device state; TempData is a new, blank entry.
                if (e.OperationRequired == CommonUI.OperationTypeGral.Insert)
                {
                    m_ListOperations.Refresh(m_DeviceValueSupplier);
                    m_ListOperations.InsertState(e.LineNumber, m_DeviceValueSupplier, TempData);
                    ReadMoreThanOneValue(e.LineNumber);
                }
                else if (e.OperationRequired == CommonUI.OperationTypeGral.Delete)
                {
                    m_ListOperations.Refresh(m_DeviceValueSupplier);
                    m_ListOperations.RemoveState(e.LineNumber, m_DeviceValueSupplier, TempData);
                    ReadMoreThanOneValue(e.LineNumber);
                }
                else if (e.OperationRequired == CommonUI.OperationTypeGral.Replace)
                {
                    // Replace leaves the list unchanged and only recreates the rows after the
                    // given line; any other operation value does nothing.
                    ReadMoreThanOneValue(e.LineNumber);
                }

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CustomizedAllLines and func. newline_NotifyGralLineChanged()", ex.Message);
            }
        }





        /// <summary>
        /// "F4" region processes the updated values. Distributes the updated values to its child user wind controls.
        /// </summary>
        #region Processing Updated Values.

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // The helper runs first, then every row; each child must implement
            // IUIDeviceValuesContainer or the foreach cast throws.
            m_ContainerHelper.ProcessUpdatedValues(values);
            foreach (IUIDeviceValuesContainer child in m_ComliHidMbAllLines.Children)
            {
                child.ProcessUpdatedValues(values);
            }


        }
        #endregion







    }
}
