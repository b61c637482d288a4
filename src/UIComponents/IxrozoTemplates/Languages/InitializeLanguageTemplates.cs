/*
 * On construction, checks whether the device's selected-language mask is zero and, if so, forces a
 * default selection of language number 8. The selected list, the current template and the template
 * value must all be present and parse as numbers, or nothing is changed. Any exception is written
 * to the program log instead of being thrown.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using System;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages {
    public class InitializeLanguageTemplates {
        private Devices.IDeviceValueSupplier m_DeviceValueSupplier;

        public InitializeLanguageTemplates(Devices.IDeviceValueSupplier deviceValueSupplier) {
            try {
                this.m_DeviceValueSupplier = deviceValueSupplier;

                object langListSelected = this.m_DeviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.LanguagesListSelected);
                object langTemplateCurrent = this.m_DeviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.LanguageTemplateCurrent);
                object langTemplates = this.m_DeviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.LanguageTemplate);

                ulong loList;
                ushort loCurrentTemplate;
                ushort templates;

                if (langListSelected != null && ulong.TryParse(langListSelected.ToString(), out loList) && langTemplateCurrent != null && ushort.TryParse(langTemplateCurrent.ToString(), out loCurrentTemplate) && langTemplates != null && ushort.TryParse(langTemplates.ToString(), out templates)) {
                    // Only an empty mask triggers the defaults; a nonzero mask leaves every value
                    // untouched.
                    if (loList == 0) {
                        loCurrentTemplate = (ushort)8;
                        // 2 to the power 8 is 256, a mask with only bit 8 set; that mask goes to
                        // the three list values, while LanguageTemplateCurrent gets the index 8
                        // itself.
                        double twoPotens = Math.Pow(2, loCurrentTemplate);
                        this.m_DeviceValueSupplier.IsDefaultForced(DeviceInfo.DeviceValueId.LanguagesListSelected, twoPotens, true);
                        this.m_DeviceValueSupplier.IsDefaultForced(DeviceInfo.DeviceValueId.LanguageExcel, twoPotens, true);
                        this.m_DeviceValueSupplier.IsDefaultForced(DeviceInfo.DeviceValueId.LanguageTemplatesSelected, twoPotens, true);
                        this.m_DeviceValueSupplier.IsDefaultForced(DeviceInfo.DeviceValueId.LanguageTemplateCurrent, loCurrentTemplate, true);
                    }

                }
            } catch (Exception ex) {
                // The constructor still completes after a logged error, so the object exists even
                // if some defaults were not forced.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in InitializeLanguageTemplates and func. InitializeLanguageTemplates()", ex.Message);
            }
        }
    }
}
