/*
 * Builds one row of a label configuration list. It shows the label's UI name and the signal types
 * mapped to it, binds a text box to the device value named after the label number, and re-raises
 * device value changes as its own DeviceValuesChanged event. Both constructors store the supplier,
 * sequence number and company settings, then create a UIDeviceValuesContainerHelper that later
 * receives updates through ProcessUpdatedValues. The template button opens a modal dialog with the
 * same supplier and number, and its changes are forwarded the same way.
 */
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
namespace Dorderex.InstrumentLink.UIComponents.GeneralLabels
{
    using Dorderex.InstrumentLink.Base;
    using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;
    using Dorderex.InstrumentLink.UIComponents.Connect;
    using Dorderex.InstrumentLink.Common.Reflection;
    using Dorderex.InstrumentLink.Devices;
    using Dorderex.InstrumentLink.DeviceInfo;

    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Text;
    using System.Linq;

    public partial class LabelConfigurationItem : IUIDeviceValuesContainer, IUICompanyLanguages
    {
        #region Public Events

        // 장치 값 변경 이벤트
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = (s, ea) => { };

        #endregion

        #region Private Fields

        // UI에 대한 도우미 개체를 장치 값 컨테이너합니다.
        private readonly UIDeviceValuesContainerHelper m_ContainerHelper;

        // 장치를 읽고 장치에 값을 기록하는 통해 제대로 장치에 대한 값을 검색하는 참조합니다.
        private readonly IDeviceValueSupplier m_DeviceValueSupplier;

        /// <summary>
        /// Label number passed to the constructor; it is reused as the sequence number when the
        /// template dialog is opened.
        /// </summary>
        private int m_SequenceNumber;
        private CompanyNameOEM m_CompanySettings;
        #endregion

        #region Constructors and Destructors

        public LabelConfigurationItem(IDeviceValueSupplier deviceValueSupplier, int labelvalue, Dictionary<DeviceValueEnums.CustomDataSignalType, ushort> lbConfSignalType, CompanyNameOEM companySettings)
        {
            this.InitializeComponent();
            this.m_SequenceNumber = labelvalue;
            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_CompanySettings = companySettings;
            // The tooltip text from the OEM language strings is loaded only when the OEM company
            // differs from the compared value; the second constructor never loads it.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                this.LocalLanguageResource_Initialized();
            }

            if (!CompanyNameOEM.OEMIxrozoModeIsActive)
            {
                this.m_AqTempaleBtn.Visibility = Visibility.Hidden;
            }

            StringBuilder sb = new StringBuilder();
            // The label number doubles as a CustomDataLabels value, and that value's UI text
            // becomes the row caption.
            DeviceValueEnums.CustomDataLabels lb = (DeviceValueEnums.CustomDataLabels)(ushort)labelvalue;
            this.m_Labelx.Content = EnumResolver.GetUIText(lb);
            var loop = 1;
            ushort labelVal16;
            // If labelvalue does not fit in a ushort, TryParse fails and labelVal16 stays 0, so
            // only signal types mapped to 0 match below.
            if (ushort.TryParse(labelvalue.ToString(),out labelVal16)) { }
            // Matches are collected first so the loop below can tell which match is the last one.
            DeviceValueEnums.CustomDataSignalType[] matchingSignalTypes = lbConfSignalType.Where(x => x.Value == labelVal16).Select(x => x.Key).ToArray();
            foreach (KeyValuePair<DeviceValueEnums.CustomDataSignalType, ushort> kvp in lbConfSignalType)
            {
                if (kvp.Value == labelVal16)
                {
                    // Visible is set only when at least one signal type matches; with none,
                    // visibility keeps its XAML setting and the content becomes an empty string.
                    this.m_LabelSignalType.Visibility = Visibility.Visible;
                    string signalTypeText = EnumResolver.GetUIText(kvp.Key);
                    // Every match but the last ends with a line break, giving one signal type per
                    // line with no trailing break; for example, matches A and B give "A", a
                    // newline, then "B".
                    if (loop == matchingSignalTypes.Count())
                    {
                        sb.Append(signalTypeText.ToString()); 
                    }
                    else
                    {
                        sb.AppendLine(signalTypeText.ToString());
                    }
                    loop++;
                }
            }
            this.m_LabelSignalType.Content = sb.ToString();
            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Events from the helper are re-raised with this item as the sender, so listeners see
            // the row rather than the helper.
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

            // The device value id is looked up by name, so labelvalue 5 gives "Label5"; the text
            // box is handled as a 20-character string value.
            this.m_ContainerHelper.RegisterUITextBoxFormatComponent(
                this.m_LabelNameTxBox,
                EnumHelper.Parse<DeviceValueId>(String.Format("Label{0}", labelvalue)),
                DeviceValueVirtualDataType.String20);

        }

        /// <summary>
        /// Variant without a signal type map: it hides both the caption and the signal type text,
        /// so only the name text box and possibly the template button remain visible.
        /// </summary>
        public LabelConfigurationItem(IDeviceValueSupplier deviceValueSupplier, int labelvalue, CompanyNameOEM companySettings)
            {
                this.InitializeComponent();

                this.m_SequenceNumber = labelvalue;
                this.m_CompanySettings = companySettings;
                this.m_DeviceValueSupplier = deviceValueSupplier;
                if (!CompanyNameOEM.OEMIxrozoModeIsActive)
                {
                    this.m_AqTempaleBtn.Visibility = Visibility.Hidden;
                }
                this.m_Labelx.Visibility = this.m_LabelSignalType.Visibility = Visibility.Hidden;
                this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
                this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);

                this.m_ContainerHelper.RegisterUITextBoxFormatComponent(
                                    this.m_LabelNameTxBox,
                                    EnumHelper.Parse<DeviceValueId>(String.Format("Label{0}", labelvalue)),
                                    DeviceValueVirtualDataType.String20);
            }

        #endregion

        #region Public Methods and Operators

        // 뷰에서 대상으로 지정 업데이트 값. 도우미 개체를 수행을 유지하는 데, 도우미 개체를 직접 호출하는 값을 업데이트합니다.
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            // Passes updates straight to the helper, which owns the registered text box binding.
            this.m_ContainerHelper.ProcessUpdatedValues(values);

        }

        #endregion
        #region language initialization functions


        public void LocalLanguageResource_Initialized()
        {
            try
            {
                this.m_AqTempaleBtn.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Templates_Data");
            }
            catch (Exception err)
            {
                // Failures are logged and not rethrown, so the button is simply left without a
                // tooltip.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IxrozoParameterItem and func. LocalLanguageResource_Initialized()", err.Message);
            }
        }
        #endregion language initialization functions
        #region signalTemplate method
        /// <summary>
        /// Opens the template dialog modally; ShowDialog blocks until it closes, and value changes
        /// made in it are forwarded through this item's DeviceValuesChanged.
        /// </summary>
        private void m_AqTempaleBtn_Click(object sender, RoutedEventArgs e)
        {
            var deviceNotAccessibleWindow = new IxrozoAlarmCodeData(this.m_DeviceValueSupplier, this.m_SequenceNumber, DeviceValueEnums.SignalTypeOptionGral.LabelConfiguration, this.m_CompanySettings, false);
            deviceNotAccessibleWindow.DeviceValuesChanged += (s, ea) => this.DeviceValuesChanged(this, ea);
            deviceNotAccessibleWindow.Topmost = true;
            deviceNotAccessibleWindow.BringIntoView();
            deviceNotAccessibleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            deviceNotAccessibleWindow.ShowDialog();
        }
        #endregion signalTemplate method

    }

}
