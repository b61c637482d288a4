/*
 * A WPF window that lets the user pick which IO signals go into the logs without time stamps, then
 * either request those logs or close. The constructor builds a name-to-bit map for the analog
 * inputs, adds their bits to the select-all mask, and reads the current IOLogsWithoutTimeStamp
 * value either to tick the select-all box or to push the full mask. ShowLines then builds one
 * IOSignalLogsAllLines child from the map. Value updates pass down through ProcessUpdatedValues,
 * and change events come back up re-raised with this window as sender.
 */
namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.DeviceInfo;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.HelpFile;
    using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

    using DataloggerCurrentValue = UIComponents.Connect.DeviceValueEnums.DataloggerCurrentValue;

    /// <summary>
    /// Interaction logic for IOSignalLogs.xaml
    /// </summary>
    public partial class IOSignalLogs : Window, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Starts with an empty handler so the forwarding lambdas can raise the event without a
        /// null check, even when nobody has subscribed.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (param0, param1) =>
            {
            };

        /// <summary>
        /// number of IO board VAI signals
        /// </summary>
        private const ushort m_numberOfVAI = 6;

        private UIDeviceValuesContainerHelper m_ContainerHelper;
        private IDeviceValueSupplier m_DeviceValueSupplier;

        private CompanyNameOEM m_CompanySettings;
        /// <summary>
        /// Maps a label "A1".."An" to bit i-1 of the IOLogsWithoutTimeStamp value. It holds analog
        /// inputs only, so the bits that are already in the initial mask get no line of their own.
        /// </summary>
        private Dictionary<string, int> m_AllIOs;

        /// <summary>
        /// The select-all mask. The constructor ORs one bit per analog input into it, and the
        /// select-all handler writes the whole mask back to the device value.
        /// </summary>
        private ulong m_allSelected = 4128768; // 2^21 + 2^20 + 2^19 + 2^18 + 2^17 + 2^16
        private ulong m_NoneSelected = 0;

        /// <summary>
        /// Set only when the window closes: true from Get Logs when any signal bit is set, false
        /// otherwise.
        /// </summary>
        private bool m_AreReqLogs = false;

        public bool AreReqLogs
        {
            get { return this.m_AreReqLogs; }
            set { this.m_AreReqLogs = value; }
        }

        public IOSignalLogs(
            IDeviceValueSupplier deviceValueSupplier,
            CompanyNameOEM companySettings,
            int numberOfAI,
            ushort interval,
            ushort valueType)
        {
            this.InitializeComponent();
            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_CompanySettings = companySettings;
            // The header text is only replaced by a language string when the OEM company is not
            // Dorderex; otherwise the XAML default stays.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                this.LocalLanguageResource_Initialized();
            }

            // Starts false, so a window closed any other way than through the buttons reports that
            // no logs were requested.
            this.AreReqLogs = false;

            // Builds the interval line as "<Interval> : <interval> <Seconds> , <value type text>",
            // with valueType cast to the DataloggerCurrentValue enum to look up its UI text.
            this.m_LogInterval.Content = CompanyNameOEM.OEMLanguageString("Global_Interval") + " : " + interval + " " +
                                         CompanyNameOEM.OEMLanguageString("Global_Seconds") + " , "
                                         + EnumResolver.GetUIText((DataloggerCurrentValue)valueType);

            this.m_AllIOs = new Dictionary<string, int>();
            if (numberOfAI > 0)
            {
                // all selections = numberOfAI + numberOfVAI
                this.m_AllIOs = new Dictionary<string, int>();
                // Each analog input i gets bit i-1. For example, numberOfAI = 3 adds bits 0, 1 and
                // 2 (value 7), so the mask becomes 4128768 | 7 = 4128775.
                for (int i = 1; i <= numberOfAI; i++)
                {
                    this.m_AllIOs.Add("A" + i, i - 1);
                    // The power is computed as a double and turned into a ulong through its string
                    // form, and the bit is added only when that parse succeeds.
                    var vai = Math.Pow(2, (i - 1));
                    if (UInt64.TryParse(vai.ToString(), out var test))
                    {
                        this.m_allSelected |= test;
                    }
                }
            }

            // The stored selection may be missing or not a number. Either case is handled below by
            // pushing the full mask.
            var currentValue =
                this.m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOLogsWithoutTimeStamp);

            try
            {
                if (currentValue != null && UInt64.TryParse(currentValue.ToString(), out var value))
                {
                    // The select-all box is ticked only when every bit of the mask is set in the
                    // stored value. Extra bits outside the mask do not matter, and a value missing
                    // any mask bit leaves the box unticked.
                    var shared = this.m_allSelected & value;
                    if (shared == this.m_allSelected)
                    {
                        this.m_selectedAlllb.IsChecked = true;
                    }
                }
                else
                {
                    // With no usable stored value, the full mask is passed with isForced set, so
                    // the selection starts with every signal included.
                    this.m_DeviceValueSupplier.IsDefaultForced(
                        DeviceValueId.IOLogsWithoutTimeStamp,
                        this.m_allSelected,
                        isForced: true);
                }
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                    true,
                    @"Error in IOSignalLogs and func. IOSignalLogs()",
                    e.Message);
            }

            // The helper is created after the initial value has been read and its changes are
            // re-raised with this window as sender.
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(
                deviceValueSupplier);
            this.m_ContainerHelper.DeviceValuesChanged +=
                (sender, ea) => this.DeviceValuesChanged(this, ea);

            // Runs last, so the lines are built from the completed map and the helper is already
            // wired.
            this.ShowLines();
        }

        /// <summary>
        /// Replaces the single child with a fresh IOSignalLogsAllLines, so every signal line and
        /// its check box is rebuilt. The select-all handlers call this after writing the whole
        /// value.
        /// </summary>
        public void ShowLines()
        {
            this.m_Lines.Children.Clear();
            var newLine = new IOSignalLogsAllLines(
                this.m_DeviceValueSupplier,
                this.m_CompanySettings,
                this.m_AllIOs);
            newLine.DeviceValuesChanged +=
                (sender, ea) => this.DeviceValuesChanged(this, ea);
            this.m_Lines.Children.Add(newLine);
        }

        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            this.m_ContainerHelper.ProcessUpdatedValues(values);

            // The cast holds because ShowLines is the only place that adds children here, and
            // IOSignalLogsAllLines implements the interface.
            foreach (IUIDeviceValuesContainer child in this.m_Lines.Children)
            {
                child.ProcessUpdatedValues(values);
            }
        }

        /// <summary>
        /// Get company or oem languages
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            // A failure while loading the language string is logged and the XAML header stays in
            // place.
            try
            {
                this.m_Header.Content = CompanyNameOEM.OEMLanguageString("Global_Logs_IOSignals_NO_Timestamp");
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                    true,
                    @"Error in IOSignalLogs and func. LocalLanguageResource_Initialized()",
                    e.Message);
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Requires the clicked hyperlink to carry its help key in Tag. A missing Tag would
            // throw here.
            var helpkey = ((System.Windows.Documents.Hyperlink) sender).Tag.ToString();
            MyHelp.GetHelp(helpkey);
        }

        private void m_selectedAlllb_Checked(
            object sender,
            RoutedEventArgs e)
        {
            try
            {
                // Writes the whole select-all mask as the selection and then rebuilds the lines.
                // Errors are logged instead of being passed on to WPF.
                this.m_DeviceValueSupplier.IsDefaultForced(
                    DeviceValueId.IOLogsWithoutTimeStamp,
                    this.m_allSelected,
                    isForced: true);
                this.ShowLines();
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                    true,
                    @"Error in IOSignalLogs and func. m_selectedAlllb_Checked()",
                    exception.Message);
            }
        }

        private void m_selectedAlllb_Unchecked(
            object sender,
            RoutedEventArgs e)
        {
            try
            {
                // Clears every bit by writing zero, then rebuilds the lines so each check box is
                // recreated.
                this.m_DeviceValueSupplier.IsDefaultForced(
                    DeviceValueId.IOLogsWithoutTimeStamp,
                    this.m_NoneSelected,
                    isForced: true);
                this.ShowLines();
            }
            catch (Exception exception)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(
                    true,
                    @"Error in IOSignalLogs and func. m_selectedAlllb_Unchecked()",
                    exception.Message);
            }
        }

        private void m_Btn_Close_Click(
            object sender,
            RoutedEventArgs e)
        {
            this.AreReqLogs = false;
            this.Close();
        }

        private void m_Btn_Get_Logs_Click(
            object sender,
            RoutedEventArgs e)
        {
            // valueIo stays 0 when the value is null. TryParse also sets it to 0 when parsing
            // fails, so both cases count as no selection.
            var valueIo = (ulong)0;
            var currentValue = this.m_DeviceValueSupplier.GetCurrentValue(DeviceValueId.IOLogsWithoutTimeStamp);

            if (currentValue != null && UInt64.TryParse(currentValue.ToString(), out valueIo))
            {
            }

            // Logs are requested only when at least one signal bit is set. An empty selection
            // closes the window with AreReqLogs false.
            if (valueIo != 0)
            {
                this.AreReqLogs = true;
            }
            else
            {
                this.AreReqLogs = false;
            }

            this.Close();
        }

        private void Window_MouseDown(
            object sender,
            System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove may only be called while the left button is down, so other buttons are
            // ignored.
            if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
                this.DragMove();
        }
    }
}
