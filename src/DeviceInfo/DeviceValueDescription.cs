/*
 * Holds one device value's register position, type, access direction, virtualizer, name, enum type
 * and default. The ObjectStart/Total/Offset and Object2 fields describe how DeviceDescription
 * expands a group entry into many single entries.
 */
using Dorderex.InstrumentLink.Devices.ValueVirtualizers;
using System;

namespace Dorderex.InstrumentLink.DeviceInfo
{
    public class DeviceValueDescription
    {
        public int StartRegister { get; set; }
        public int ObjectStart { get; set; }
        /// <summary>
        /// Used as the outer expansion count for a group; Object2Total is the inner count, used
        /// only for double groups.
        /// </summary>
        public int ObjectTotal { get; set; }
        public int ObjectOffset { get; set; }
        public int Object2Total { get; set; }
        public int Object2Offset { get; set; }

        /// <summary>
        /// DeviceValueID
        /// </summary>
        public DeviceValueId Id { get; set; }
        public DeviceValueDataType DataType { get; set; }

        public DeviceValueAllowedAccessDirection AllowedAccessDirection { get; set; }

        public IValueVirtualizer ValueVirtualizer { get; set; }

        public string DataName { get; set; }

        public Type EnumType { get; set; }

        public object DefaultValue { get; set; }

        /// <summary>
        /// The XML loader uses this constructor and sets only Id, DataType, StartRegister,
        /// AllowedAccessDirection and ValueVirtualizer, leaving the counts at 0 and the rest null.
        /// </summary>
        public DeviceValueDescription()
        {

        }

        public DeviceValueDescription(int startRegister, int objectStart, int objectTotal, int objectOffset, int object2Total, int object2Offset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection
            settingsType, IValueVirtualizer valueVirtualizer, string dataName, Type enumType, object defaultValue)
        {
            StartRegister = startRegister;
            ObjectStart = objectStart;
            ObjectTotal = objectTotal;
            ObjectOffset = objectOffset;
            Object2Total = object2Total;
            Object2Offset = object2Offset;

            Id = id;
            DataType = dataType;
            // The settingsType parameter is what fills AllowedAccessDirection.
            AllowedAccessDirection = settingsType;
            ValueVirtualizer = valueVirtualizer;
            DataName = dataName;
            EnumType = enumType;

            DefaultValue = defaultValue;
        }
    }
}
