/*
 * Keeps user preferences in the per-user settings store through ApplicationSettingsBase's
 * string-keyed indexer. Each property's getter casts the indexer's object back to the declared
 * type, and its setter stores the value under the same key. A value read before anything is saved
 * comes from the property's DefaultSettingValue text, converted to the property type.
 */
namespace Dorderex.InstrumentLink.Properties {

    /// <summary>
    ///   The user settings that App (InstrumentLink/App.xaml.cs) reads and writes. Each use
    ///   creates a new instance, changes a value and calls Save(); the values go to the user's
    ///   user.config file.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// UserScopedSetting makes this property per user and writable. Because of the
        /// DefaultSettingValue, it reads as en until a value is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en")]
        public string PreferedLanguage {
            get {
                // The indexer key must match the property name exactly, because
                // ApplicationSettingsBase looks settings up by name. Renaming the property without
                // its key, or the reverse, fails at run time.
                return ((string)(this["PreferedLanguage"]));
            }
            set {
                this["PreferedLanguage"] = value;
            }
        }

        /// <summary>
        /// The default text 0 is converted to ushort, so an unsaved value reads as 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public ushort AppModeCheckBox {
            get {
                // The indexer returns object, and the cast unboxes it. This works because the
                // setter only ever stores a ushort.
                return ((ushort)(this["AppModeCheckBox"]));
            }
            set {
                this["AppModeCheckBox"] = value;
            }
        }

        /// <summary>
        /// The bool defaults are parsed from the text False, so these flags read false until they
        /// are saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AppModeStatus {
            get {
                return ((bool)(this["AppModeStatus"]));
            }
            set {
                this["AppModeStatus"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AppModePwd {
            get {
                return ((string)(this["AppModePwd"]));
            }
            set {
                this["AppModePwd"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AppModeQuestion {
            get {
                return ((string)(this["AppModeQuestion"]));
            }
            set {
                this["AppModeQuestion"] = value;
            }
        }

        /// <summary>
        /// Unlike AppModeCheckBox, which is a ushort, this is a bool, so a caller that reads one
        /// with the other's type fails the cast.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AdminModeCheckBox {
            get {
                return ((bool)(this["AdminModeCheckBox"]));
            }
            set {
                this["AdminModeCheckBox"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AdminModePwd {
            get {
                return ((string)(this["AdminModePwd"]));
            }
            set {
                this["AdminModePwd"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AqTemplateModeCheckBox {
            get {
                return ((bool)(this["AqTemplateModeCheckBox"]));
            }
            set {
                this["AqTemplateModeCheckBox"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastRegListOpen {
            get {
                return ((string)(this["LastRegListOpen"]));
            }
            set {
                this["LastRegListOpen"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastRegListSaved {
            get {
                return ((string)(this["LastRegListSaved"]));
            }
            set {
                this["LastRegListSaved"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RunModeCheckBox {
            get {
                return ((bool)(this["RunModeCheckBox"]));
            }
            set {
                this["RunModeCheckBox"] = value;
            }
        }
    }
}
