/*
 * Event data with a flag for reloading the current language from imported data and the language
 * itself, both plain settable properties.
 */
using System;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages {
    public class ReloadCurrentLanguageArgs : EventArgs {

        /// <summary>
        /// Unless set, the flag is false and LanguageCurrent holds the zero value of LanguagesAQV.
        /// </summary>
        private bool reloadCurrentLanguageFromImported;
        public bool ReloadCurrentLanguageFromImported {
            set { this.reloadCurrentLanguageFromImported = value; }
            get { return this.reloadCurrentLanguageFromImported; }
        }
        private LanguagesAQV languageCurrent;
        public LanguagesAQV LanguageCurrent {
            set { this.languageCurrent = value; }
            get { return this.languageCurrent; }
        }
    }
}
