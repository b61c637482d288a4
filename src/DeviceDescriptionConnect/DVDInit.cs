/*
 * Factory methods for DeviceValueDescription, each passing thirteen constructor arguments in a
 * fixed order: start register, object start, object count and offset, second-level count and
 * offset, id, data type, access direction, value virtualizer, name, enum type and default value.
 * The Single variants pass -1 for all four count and offset slots, the Range variants fill the
 * first pair and pass -1 for the second, and RangeDouble fills both. Arguments a variant does not
 * take become object start 0, a new DefaultValueVirtualizer, an empty name, no enum type and no
 * default value.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// DVDGroup imports this class with using static and calls ToSingle unqualified to build each
    /// expanded entry.
    /// </summary>
    public static class DVDInit
    {
        /// <summary>
        /// Add data without object
        /// </summary>
        public static DeviceValueDescription ToSingle(int startRegister, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, IValueVirtualizer valueVirtualizer, string dataName, Type enumType, object dfValue)
        {
            // The caller supplies the register, id and name already worked out for one index, so
            // nothing here depends on the group's fields.
            return new DeviceValueDescription(startRegister, 0, -1, -1, -1, -1, id, dataType, settingsType, valueVirtualizer, dataName, enumType, dfValue);
        }

        /// <summary>
        /// Add registerarray
        /// </summary>
        public static DeviceValueDescription Range(int startRegister, int objectTotal, int objectOffset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType = DeviceValueAllowedAccessDirection.ReadWrite)
        {
            // Describes objectTotal values spaced objectOffset registers apart, numbered from 1
            // because object start is 0; start 200, total 4 and offset 2 expand to registers 200,
            // 202, 204 and 206.
            return new DeviceValueDescription(startRegister, 0,
                                                     objectTotal, objectOffset, -1, -1,
                                                     id, dataType, settingsType, new DefaultValueVirtualizer(), "", null, null);
        }

        /// <summary>
        /// Add registerarray
        /// </summary>
        public static DeviceValueDescription RangeDefault(int startRegister, int objectTotal, int objectOffset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, object dfValue)
        {
            // Same as Range but with a default value, and here the access direction must be given.
            return new DeviceValueDescription(startRegister, 0,
                                             objectTotal, objectOffset, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), "", null, dfValue);
        }

        /// <summary>
        /// Add doublerange registerarray
        /// </summary>
        public static DeviceValueDescription RangeDouble(int startRegister, int objectTotal, int objectOffset, int object2Total, int object2Offset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType = DeviceValueAllowedAccessDirection.ReadWrite)
        {
            // At expansion, each step of the inner index adds object2Offset on top of objectOffset
            // per outer step; the id must carry both tags for this to happen.
            return new DeviceValueDescription(startRegister, 0,
                                                     objectTotal, objectOffset, object2Total, object2Offset,
                                                     id, dataType, settingsType, new DefaultValueVirtualizer(), "", null, null);
        }

        /// <summary>
        /// Range with a data name whose plain tag is replaced by the index at expansion.
        /// </summary>
        public static DeviceValueDescription RangeName(int startRegister, int objectTotal, int objectOffset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, string dataName)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             objectTotal, objectOffset, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), dataName, null, null);
        }

        /// <summary>
        /// Range with an enum type handed to every expanded entry.
        /// </summary>
        public static DeviceValueDescription RangeType(int startRegister, int objectTotal, int objectOffset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, Type enumType)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             objectTotal, objectOffset, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), "", enumType, null);
        }

        /// <summary>
        /// RangeType plus a default value.
        /// </summary>
        public static DeviceValueDescription RangeTypeDefault(int startRegister, int objectTotal, int objectOffset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, Type enumType, object dfValue)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             objectTotal, objectOffset, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), "", enumType, dfValue);
        }

        /// <summary>
        /// Only this factory and RangeStart set object start, which shifts the numbers written into
        /// expanded ids: object start 4 with index 1 gives 5. Expanded names still use the bare
        /// index.
        /// </summary>
        public static DeviceValueDescription RangeTypeStart(int startRegister, int objectStart, int objectTotal, int objectOffset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, string dataName, Type enumType)
        {
            return new DeviceValueDescription(startRegister, objectStart,
                                             objectTotal, objectOffset, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), dataName, enumType, null);
        }

        /// <summary>
        /// Both access direction and default value are optional, so six arguments give a ReadWrite
        /// range without a default value.
        /// </summary>
        public static DeviceValueDescription RangeStart(int startRegister, int objectStart, int objectTotal, int objectOffset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType = DeviceValueAllowedAccessDirection.ReadWrite, object dfValue = null)
        {
            return new DeviceValueDescription(startRegister, objectStart,
                                             objectTotal, objectOffset, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), "", null, dfValue);
        }

        /// <summary>
        /// Range with a caller-supplied virtualizer in place of a new DefaultValueVirtualizer.
        /// </summary>
        public static DeviceValueDescription Range_DateTime(int startRegister, int objectTotal, int objectOffset, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, IValueVirtualizer valueVirtualizer)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             objectTotal, objectOffset, -1, -1,
                                             id, dataType, settingsType, valueVirtualizer, "", null, null);
        }

        /// <summary>
        /// Single value with a caller-supplied virtualizer and name.
        /// </summary>
        public static DeviceValueDescription Single_DateTime(int startRegister, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, IValueVirtualizer valueVirtualizer, string dataName)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             -1, -1, -1, -1,
                                             id, dataType, settingsType, valueVirtualizer, dataName, null, null);
        }

        /// <summary>
        /// Plain single value, ReadWrite unless another access direction is given.
        /// </summary>
        public static DeviceValueDescription Single(int startRegister, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType = DeviceValueAllowedAccessDirection.ReadWrite)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             -1, -1, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), "", null, null);
        }

        /// <summary>
        /// Single value carrying a default value.
        /// </summary>
        public static DeviceValueDescription SingleDefault(int startRegister, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, object dfValue)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             -1, -1, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), "", null, dfValue);
        }

        /// <summary>
        /// When the id carries no tag, expansion passes the entry through, so the name is kept as
        /// given.
        /// </summary>
        public static DeviceValueDescription SingleName(int startRegister, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, string dataName)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             -1, -1, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), dataName, null, null);
        }

        /// <summary>
        /// Single value with an enum type.
        /// </summary>
        public static DeviceValueDescription SingleType(int startRegister, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, Type enumType)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             -1, -1, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), "", enumType, null);
        }

        /// <summary>
        /// Single value with an enum type and a default value.
        /// </summary>
        public static DeviceValueDescription SingleTypeDefault(int startRegister, DeviceValueId id, DeviceValueDataType dataType, DeviceValueAllowedAccessDirection settingsType, Type enumType, object dfValue)
        {
            return new DeviceValueDescription(startRegister, 0,
                                             -1, -1, -1, -1,
                                             id, dataType, settingsType, new DefaultValueVirtualizer(), "", enumType, dfValue);
        }
    }
}
