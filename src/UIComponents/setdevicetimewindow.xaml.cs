/*
 * A dialog for choosing how the device clock should be set: copy the PC's current time, enter a
 * time through six combo boxes, or cancel. The constructor fills the boxes from one DateTime.Now
 * snapshot and preselects its values. It also registers the device time/date value with a
 * UIDeviceValuesContainerHelper, so values passed to ProcessUpdatedValues appear in a text box.
 * Changing the year or month rebuilds the day list. The buttons send nothing to the device; they
 * store the choice in SetTime and NewDate and close, and the opener reads those properties.
 */
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.HelpFile;
using Dorderex.InstrumentLink.Base;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace Dorderex.InstrumentLink.UIComponents
{
    public partial class SetDeviceTimeWindow : Window, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Inclusive upper bounds for mComboBoxesArrays: months run 1..12, hours 0..23, and minutes
        /// and seconds 0..59.
        /// </summary>
        const ushort m_numberOfMonths = 12; 
        const ushort m_numberOfHours = 23;  
        const ushort m_numberOfMinuts = 59; 
        const ushort m_numberOfSeconds = 59;

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private CompanyNameOEM m_companySettings;


        /// <summary>
        /// Snapshot of the PC clock, taken once in the constructor and never refreshed. It drives
        /// the initial selections and the PC time text.
        /// </summary>
        private DateTime m_currentTimeDate;

        private DispatcherTimer Timer = new DispatcherTimer();

        /// <summary>
        /// Starts at None and only the button handlers change it, so closing through the title bar
        /// leaves None, just like Cancel.
        /// </summary>
        private UIComponents.Connect.DeviceValueEnums.SetDateAndTime _isSetTime = UIComponents.Connect.DeviceValueEnums.SetDateAndTime.None;
        public UIComponents.Connect.DeviceValueEnums.SetDateAndTime SetTime
        {
            get { return _isSetTime; }

            set { _isSetTime = value; }
        }

        /// <summary>
        /// Written only by the two sync buttons. After Cancel or a title-bar close it keeps its
        /// previous value, which is default(DateTime) unless the setter was used.
        /// </summary>
        private DateTime _newDate;
        public DateTime NewDate
        {
            get { return _newDate; }

            set { _newDate = value; }
        }

        public SetDeviceTimeWindow(IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings)
        {
            InitializeComponent();

            // One instant is used for both the combo box selections and the PC time text, so the
            // two always agree.
            m_currentTimeDate = DateTime.Now;

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            try
            {
                int Year = int.Parse(m_currentTimeDate.Year.ToString());
                int Month = int.Parse(m_currentTimeDate.Month.ToString());
                // This is the length of the current month, not today's day; for February 2024 it
                // is 29, which sizes the day list.
                int Day = DateTime.DaysInMonth(Year, Month);

                // The lists must exist before mComboBoxesInitialValue runs, because it selects
                // among their items.
                mComboBoxesArrays(Day, m_numberOfMonths, Year, m_numberOfHours, m_numberOfMinuts, m_numberOfSeconds);
                mComboBoxesInitialValue();
            }
            catch (Exception error)
            {
                // Any failure is logged and construction continues, so the window can open with
                // partly filled or unselected boxes.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "SetDeviceTimeWindow! ", error.Message);
            }


            m_companySettings = companySettings;

            // Localized texts are loaded only for OEM names other than Dorderex. Otherwise the
            // texts set by InitializeComponent stay.
            if (companySettings.OEMCompanyName != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Binds m_DeviceTimeAndDate to the device's time/date value, formatted as a DateTime,
            // so it fills once ProcessUpdatedValues delivers that id.
            m_ContainerHelper.RegisterUITextBoxFormatComponent(m_DeviceTimeAndDate, DeviceValueId.FirmwareDetailsDeviceTimeandDate, DeviceValueVirtualDataType.DateTime);
            // Shown in the current culture's default format, and it does not tick.
            m_PCTimeAndDate.Text = m_currentTimeDate.ToString();
        }


        /// <summary>
        /// The empty default handler lets the event be raised without a null check. The helper's
        /// event is forwarded here with this window as sender.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) => { };

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, Object> values)
        {
            // The helper updates the text box registered in the constructor.
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        public DeviceValueId[] GetElementsOnce()
        {
            List<DeviceValueId> elements = new List<DeviceValueId>();

            try
            {
                // The returned array always holds exactly this one id.
                elements.Add(DeviceValueId.FirmwareDetailsDeviceTimeandDate);

            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "SetDeviceTimeWindow in GetElementsOnce()! ", error.Message);
            }

            return elements.ToArray();
        }

        #region Form Buttons

        private void m_Btn_Cancel_Click_1(object sender, RoutedEventArgs e)
        {
            // Marks that no change is wanted. NewDate is left untouched.
            _isSetTime = (UIComponents.Connect.DeviceValueEnums.SetDateAndTime.None);
            Close();
        }

        #endregion

        #region Internal Methods

        private void m_Year_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // The number of days depends on both year and month (February in leap years), so a
            // change to either rebuilds the day list.
            if (m_Year.SelectedItem != null)
            {
                mComboBoxesDays();
            }
        }

        private void m_Month_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (m_Month.SelectedItem != null)
            {
                mComboBoxesDays();
            }
        }

        private void m_Date_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Creations of all indexes in the combo boxes
        /// </summary>
        private void mComboBoxesArrays(int DD, ushort MM, int Year, ushort HH, ushort min, ushort ss)

        {

            // Each item shows two-digit text in Content and keeps its number as a ushort in Tag.
            // Later code reads values back from Tag with ToString and int.Parse, so day 7 shows
            // "07" but is read as 7.
            try
            {
                m_Day.Items.Clear();

                for (int d = 1; d <= DD; d++)
                {
                    ComboBoxItem x = new ComboBoxItem();
                    x.Content = string.Format("{0:00}", d);
                    x.Tag = (ushort)d;

                    m_Day.Items.Add(x);
                }

                m_Month.Items.Clear();

                for (int m = 1; m <= MM; m++)
                {
                    ComboBoxItem x = new ComboBoxItem();
                    x.Content = string.Format("{0:00}", m);
                    x.Tag = (ushort)m;

                    m_Month.Items.Add(x);
                }

                m_Year.Items.Clear();

                // Offers the given year and one on each side: for 2024 the list is 2023, 2024,
                // 2025.
                for (int y = (Year - 1); y <= (Year + 1); y++)
                {
                    ComboBoxItem x = new ComboBoxItem();
                    x.Content = y.ToString();
                    x.Tag = (ushort)y;

                    m_Year.Items.Add(x);
                }

                m_Hours.Items.Clear();

                for (int h = 0; h <= HH; h++)
                {
                    ComboBoxItem x = new ComboBoxItem();
                    x.Content = string.Format("{0:00}", h);
                    x.Tag = (ushort)h;

                    m_Hours.Items.Add(x);
                }

                m_Minutes.Items.Clear();

                for (int m = 0; m <= (int)min; m++)
                {
                    ComboBoxItem x = new ComboBoxItem();
                    x.Content = string.Format("{0:00}", m);
                    x.Tag = (ushort)m;

                    m_Minutes.Items.Add(x);
                }

                m_Seconds.Items.Clear();

                for (int s = 0; s <= (int) min; s++)
                {
                    ComboBoxItem x = new ComboBoxItem();
                    x.Content = string.Format("{0:00}", s);
                    x.Tag = (ushort)s;

                    m_Seconds.Items.Add(x);
                }

            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "SetDeviceTimeWindow in mComboBoxesArrays()! ", error.Message);
            }
        }

        /// <summary>
        /// Matches on Tag text against the unpadded number text; for 9 o'clock, "9" equals the text
        /// of Tag (ushort)9, and the "09" Content is not used. When nothing matches, SelectedItem
        /// becomes null.
        /// </summary>
        private void mComboBoxesInitialValue()
        {
            try
            {
                ComboBoxItem z = null;

                foreach (ComboBoxItem r in m_Day.Items)
                {
                    if (m_currentTimeDate.Day.ToString() == r.Tag.ToString())
                    {
                        z = r;
                    }
                }
                m_Day.SelectedItem = z;
                // Reset between boxes so that a miss does not assign the previous box's item to
                // this box.
                z = null;

                foreach (ComboBoxItem r in m_Month.Items)
                {
                    if (m_currentTimeDate.Month.ToString() == r.Tag.ToString())
                    {
                        z = r;
                    }
                }

                // Selecting the month runs the day rebuild, which does nothing yet because no year
                // is selected. Selecting the year below then rebuilds the same-length day list and
                // keeps the chosen day.
                m_Month.SelectedItem = z;
                z = null;

                foreach (ComboBoxItem r in m_Year.Items)
                {
                    if (m_currentTimeDate.Year.ToString() == r.Tag.ToString())
                    {
                        z = r;
                    }
                }

                m_Year.SelectedItem = z;
                z = null;

                foreach (ComboBoxItem r in m_Hours.Items)
                {
                    if (m_currentTimeDate.Hour.ToString() == r.Tag.ToString())
                    {
                        z = r;
                    }
                }

                m_Hours.SelectedItem = z;
                z = null;

                foreach (ComboBoxItem r in m_Minutes.Items)
                {
                    if (m_currentTimeDate.Minute.ToString() == r.Tag.ToString())
                    {
                        z = r;
                    }
                }
                m_Minutes.SelectedItem = z;
                z = null;

                foreach (ComboBoxItem r in m_Seconds.Items)
                {
                    if (m_currentTimeDate.Second.ToString() == r.Tag.ToString())
                    {
                        z = r;
                    }
                }
                m_Seconds.SelectedItem = z;
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "SetDeviceTimeWindow in mComboBoxesInitialValue()! ", error.Message);
            }
        }

        private void mComboBoxesDays()
        {
            try
            {
                // Without both a month and a year selected, the day list is left as it is.
                if (m_Month.SelectedItem != null && m_Year.SelectedItem != null)
                {
                    // The chosen day is read before the list is cleared. With no day selected,
                    // the list is still rebuilt and no day is selected afterwards.
                    object dayItem = m_Day.SelectedItem != null ? ((ComboBoxItem)m_Day.SelectedItem).Tag : null;
                    // Year and month are read from the selected items' Tags, not from their
                    // displayed text.
                    int Year = int.Parse(((ComboBoxItem)m_Year.SelectedItem).Tag.ToString());
                    int Month = int.Parse(((ComboBoxItem)m_Month.SelectedItem).Tag.ToString());
                    // For example, changing the month from 01 to 04 with day 31 chosen rebuilds
                    // the list as 1..30. No item then matches "31", so no day is selected.
                    int Day = DateTime.DaysInMonth(Year, Month);

                    m_Day.Items.Clear();

                    for (int d = 1; d <= Day; d++)
                    {
                        ComboBoxItem x = new ComboBoxItem();
                        x.Content = string.Format("{0:00}", d);
                        x.Tag = (ushort)d;

                        m_Day.Items.Add(x);
                    }

                    ComboBoxItem z = null;

                    foreach (ComboBoxItem r in m_Day.Items)
                    {
                        if (dayItem != null && dayItem.ToString() == r.Tag.ToString())
                        {
                            z = r;
                        }
                    }

                    // Null when the earlier day is not in the new list or none was chosen.
                    m_Day.SelectedItem = z;

                }
            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "SetDeviceTimeWindow in mComboBoxesDays()! ", error.Message);
            }
        }

        #endregion

        private void m_Btn_SyncWithPC_Click_1(object sender, RoutedEventArgs e)
        {
            // Uses the clock at the moment of the click, not the constructor snapshot shown in the
            // PC time text.
            _newDate = DateTime.Now;
            _isSetTime = (UIComponents.Connect.DeviceValueEnums.SetDateAndTime.PCTime);
            Close();
        }

        private static readonly DateTime RefDateTime = new DateTime(1970, 1, 1);

        private void m_Btn_SyncWithYouTime_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // If any box has no selection, casting and reading Tag throws; the error is
                // logged, the window stays open and SetTime is unchanged.
                int Year = int.Parse(((ComboBoxItem)m_Year.SelectedItem).Tag.ToString());
                int Month = int.Parse(((ComboBoxItem)m_Month.SelectedItem).Tag.ToString());
                int Day = int.Parse(((ComboBoxItem)m_Day.SelectedItem).Tag.ToString());
                int Hour = int.Parse(((ComboBoxItem)m_Hours.SelectedItem).Tag.ToString());
                int Minute = int.Parse(((ComboBoxItem)m_Minutes.SelectedItem).Tag.ToString());
                int Second = int.Parse(((ComboBoxItem)m_Seconds.SelectedItem).Tag.ToString());

                // Built as local time with zero milliseconds. The day list is sized to the
                // selected month, so the date is normally valid.
                _newDate = new DateTime(Year, Month, Day, Hour, Minute, Second, 0, DateTimeKind.Local);
                _isSetTime = (UIComponents.Connect.DeviceValueEnums.SetDateAndTime.ManualInputTime);
                Close();

            }
            catch (Exception error)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "SetDeviceTimeWindow in m_Btn_SyncWithYouTime_Click_1()! ", error.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Hyperlink whose Tag names the help topic passed to
            // MyHelp.GetHelp.
            string helpName = ((Hyperlink)sender).Tag.ToString();

            MyHelp.GetHelp(helpName);
        }

        #region IUICompanyLanguages Members

        public void LocalLanguageResource_Initialized()
        {

            try
            {
                // Texts are looked up by key in order. A failure stops at that key and is logged,
                // and the texts set before it stay.
                m_HeaderTitle.Content = CompanyNameOEM.OEMLanguageString("Global_Time_And_Date_Device_Settings");
                m_DeviceTimeAndDate_label.Content = CompanyNameOEM.OEMLanguageString("Global_Time_And_Date_Device");
                m_PCTimeAndDate_label.Content = CompanyNameOEM.OEMLanguageString("Global_Time_And_Date_PC");
                m_ManualInput.Content = CompanyNameOEM.OEMLanguageString("Global_Time_And_Date_Manual_Input");
                m_Btn_SyncWithPC.Content = CompanyNameOEM.OEMLanguageString("Global_Time_And_Date_PC_Synchronize");
                m_Btn_SyncWithYouTime.Content = CompanyNameOEM.OEMLanguageString("Global_Time_And_Date_YourTime_Synchronize");
                m_Btn_Cancel.Content = CompanyNameOEM.OEMLanguageString("Global_Cancel");

            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in SetDeviceTimeWindow and func. LocalLanguageResource_Initialized()", e.Message);
            }
        }
        #endregion
    }
}
