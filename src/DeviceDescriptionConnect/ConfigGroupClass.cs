/*
 * Defines five configuration groups in a fixed table, each tying a display text, a read/write mode
 * and a list of DataType values. Extension methods classify a DataType as read-only, write-only, a
 * setting or writable. GetConfigData finds a group by GroupType, and GetGroupInfo returns that
 * group's text.
 */
using System;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    static public class ConfigGroupFunctions
    {
        /// <summary>
        /// Only Function and ConfigUser report as editable; None, ViewType, FunctionWriteOnly and
        /// LogCountersRReset all return true.
        /// </summary>
        static public bool IsReadOnly(this ConfigGroupClass.DataType type)
        {
            switch (type)
            {
                case ConfigGroupClass.DataType.Function:
                case ConfigGroupClass.DataType.ConfigUser:
                    return false;
                default:
                    return true;
            }
        }
        static public bool IsWriteOnly(this ConfigGroupClass.DataType type)
        {
            switch (type)
            {
                case ConfigGroupClass.DataType.FunctionWriteOnly:
                    return true;
                default:
                    return false;
            }
        }

        static public bool IsSetting(this ConfigGroupClass.DataType type)
        {
            switch (type)
            {
                case ConfigGroupClass.DataType.ConfigUser:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Evaluates to true for exactly two values, ConfigUser and LogCountersRReset, and false
        /// for the other four.
        /// </summary>
        static public bool IsWrite(this ConfigGroupClass.DataType type)
        {
            return ((type != ConfigGroupClass.DataType.ViewType) && type.IsSetting()) || (type == ConfigGroupClass.DataType.LogCountersRReset);
        }
    }

    public struct ConfigGroupClass
    {
        public enum ReadWriteType : int { ReadOnly, ReadWrite };
        public enum SecurityType : int { None, DORDEREX };
        public enum DataType : int { None, ViewType, FunctionWriteOnly, Function, LogCountersRReset, ConfigUser };
        public enum GroupType : int { None, User, AllConfig, LogsReduced, ViewAll, ViewFunction };

        public class DataClass
        {
            public string InfoTxt;
            public GroupType Group;
            public ReadWriteType Function;
            public SecurityType Security;
            public DataType[] DataTypeArray;

            /// <summary>
            /// Placeholder group: text "None", read-only mode, no security and a single
            /// DataType.None entry.
            /// </summary>
            public DataClass()
            {
                InfoTxt = "None";
                Group = GroupType.None;
                Function = ReadWriteType.ReadOnly;
                Security = SecurityType.None;
                DataTypeArray = new DataType[] { DataType.None };
            }
            /// <summary>
            /// The groups array reference is stored as passed, so later changes the caller makes to
            /// that array show up in this group.
            /// </summary>
            public DataClass(GroupType setting, ReadWriteType function, String name, DataType[] groups)
            {
                Group = setting;
                // Every named group gets no security; only GroupType.None or an undefined value
                // gets the DORDEREX level.
                switch (Group)
                {
                    case GroupType.User:
                    case GroupType.AllConfig:
                    case GroupType.LogsReduced:
                    case GroupType.ViewAll:
                    case GroupType.ViewFunction:
                        Security = SecurityType.None;
                        break;
                    default:
                        Security = SecurityType.DORDEREX;
                        break;
                }
                Function = function;
                InfoTxt = name;
                DataTypeArray = groups;
            }

            public override String ToString()
            {
                return this.InfoTxt;
            }
        }

        /// <summary>
        /// Each GroupType other than None appears exactly once, so the first match in GetConfigData
        /// is the only one, and GroupType.None matches nothing.
        /// </summary>
        private static readonly DataClass[] _SettingsGroup =
        {
            new DataClass(GroupType.User, ReadWriteType.ReadWrite,  "User Settings(No Calibration)",                           new DataType[]{DataType.ConfigUser}),
            new DataClass(GroupType.AllConfig, ReadWriteType.ReadOnly,  "View All Settings(incl Cal)",                          new DataType[]{DataType.ConfigUser}),
            new DataClass(GroupType.LogsReduced, ReadWriteType.ReadOnly,"View logs (\"log Reduced\" = excl. logs with time interval and timestamp)",         new DataType[]{DataType.LogCountersRReset}),
            new DataClass(GroupType.ViewAll, ReadWriteType.ReadOnly,    "View All(incl Cal, excl. logs with time interval and timestamp)",new DataType[]{DataType.LogCountersRReset,DataType.ViewType,DataType.Function,DataType.ConfigUser }),
            new DataClass(GroupType.ViewFunction, ReadWriteType.ReadWrite,"View Function",                                      new DataType[]{DataType.Function})
        };

        /// <summary>
        /// Returns the shared instance from the table itself, so a caller that edits its fields
        /// changes it for every later lookup. An unmatched type gives null.
        /// </summary>
        public ConfigGroupClass.DataClass GetConfigData(GroupType type)
        {
            try
            {
                foreach (ConfigGroupClass.DataClass ggroup in _SettingsGroup)
                {
                    if (ggroup.Group == type)
                    {
                        return ggroup;
                    }
                }
                return null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Null for GroupType.None or any value missing from the table; otherwise the group's
        /// display text.
        /// </summary>
        public string GetGroupInfo(GroupType type)
        {
            ConfigGroupClass.DataClass data = this.GetConfigData(type);
            return data != null ? data.InfoTxt : null;
        }
    }
}
