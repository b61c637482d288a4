/*
 * Builds a list of LanguageLine rows, one per language shown. The constructor picks the mode:
 * every member of LanguagesAQV bound to LanguagesListSelected, or only the languages whose bit is
 * set in the current LanguagesListSelected mask, bound to LanguageExcel or
 * LanguageTemplatesSelected. Change events from the helper and from each row are re-raised with
 * this control as sender. Updates go to the helper and then to each row that implements
 * IUIDeviceValuesContainer.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages {
    public partial class LanguageAllLines : UserControl, IUIDeviceValuesContainer {
        UIDeviceValuesContainerHelper m_ContainerHelper;
        private Devices.IDeviceValueSupplier m_DeviceValueSupplier;
        private CompanyNameOEM m_CompanySettings;

        public LanguageAllLines(Devices.IDeviceValueSupplier deviceValueSupplier, CompanyNameOEM companySettings, IxrozoTemplates.DeviceValueEnumsAqT.AllLanguageList langListType) {
            InitializeComponent();
            this.m_DeviceValueSupplier = deviceValueSupplier;
            this.m_CompanySettings = companySettings;
           

            this.m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            this.m_ContainerHelper.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
      
            // Any other AllLanguageList value leaves the list empty.
            switch (langListType) {
               case AllLanguageList.LanguageListAll  : 
                    ReadAllValues();
                   break;
                case AllLanguageList.LanguageListExcel:
                   ReadAllExportValues(DeviceInfo.DeviceValueId.LanguageExcel);
                    break;
               case AllLanguageList.LanguageListTemplates:
                   
                   ReadAllExportValues(DeviceInfo.DeviceValueId.LanguageTemplatesSelected);
                    break;
            }
        }

        public void ReadAllValues() {
            try {
                       
                // Clearing first makes a repeated call rebuild the rows instead of appending
                // duplicates.
                m_AllLines.Children.Clear();
                var allValues = Common.Reflection.EnumHelper.GetAllValues(typeof(UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV));
                foreach (Common.Reflection.EnumValueWithRawValue item in allValues) {
                    LanguageLine line = new LanguageLine(this.m_DeviceValueSupplier, DeviceInfo.DeviceValueId.LanguagesListSelected, item.RawValue, EnumResolver.GetUIText(item.EnumValue));
                    line.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                    this.m_AllLines.Children.Add(line);
                }
            } catch(Exception ex) {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageAllLines and func. ReadAllValues()", ex.Message);
            }
           
        }
        public void ReadAllExportValues(DeviceInfo.DeviceValueId id) {
            try {
                // Read once before the loop; rows are filtered by the LanguagesListSelected mask
                // whatever id is passed, and id only decides which value the shown rows are bound
                // to.
                object currentList = this.m_DeviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.LanguagesListSelected);

                m_AllLines.Children.Clear();
                var allValues = Common.Reflection.EnumHelper.GetAllValues(typeof(UIComponents.IxrozoTemplates.DeviceValueEnumsAqT.LanguagesAQV));
                foreach (Common.Reflection.EnumValueWithRawValue item in allValues) {

                    // The language's bit as a number, e.g. RawValue 3 gives 8, turned back into a
                    // ulong through its text form.
                    double twoPotens = Math.Pow(2, item.RawValue);
                    ulong currentValue;
                    ulong currentListValue;
                    // A null or unparsable list adds no rows.
                    if (currentList != null && ulong.TryParse(currentList.ToString(), out currentValue) && ulong.TryParse(twoPotens.ToString(), out currentListValue)) {
                        // For example, mask 10 (bits 1 and 3) with RawValue 1 gives 2 & 10 = 2, so
                        // the row is shown; RawValue 2 gives 4 & 10 = 0, so it is skipped.
                        ulong result = currentListValue & currentValue;

                        if (result != 0) {
                            LanguageLine line = new LanguageLine(this.m_DeviceValueSupplier, id, item.RawValue, EnumResolver.GetUIText(item.EnumValue));
                            line.DeviceValuesChanged += (sender, ea) => this.DeviceValuesChanged(this, ea);
                            this.m_AllLines.Children.Add(line);
                        }
                    }
                }
            } catch(Exception ex) {
                // An exception ends the loop, and rows added before it stay in the list.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageAllLines and func. ReadAllValues()", ex.Message);
            }
        }
        /// <summary>
        /// The empty default handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<Devices.DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        public void ProcessUpdatedValues(Dictionary<DeviceInfo.DeviceValueId, Object> values) {
            this.m_ContainerHelper.ProcessUpdatedValues(values);
            // Children that do not implement IUIDeviceValuesContainer are skipped and get no
            // updates.
            foreach (UserControl childUc in this.m_AllLines.Children) {
                IUIDeviceValuesContainer child = childUc as IUIDeviceValuesContainer;
                if (child != null) {
                    child.ProcessUpdatedValues(values);
                }
            }
        }

    }
}
