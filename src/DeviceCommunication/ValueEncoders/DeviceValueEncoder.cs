/*
 * Converts between application values and the device's fixed-size byte fields, choosing the
 * conversion by DeviceValueDataType. Encode and Decode dispatch on the same cases: Windows-1252
 * text for the plain String types, big-endian UTF-16 for String64S, ISO-8859-1 for String128E, and
 * BitConverter for numbers. GetDataTypeLenght supplies the byte size that the string encoders pad
 * to or require. GetDataTypeRegisterLenght turns that size into a count of two-byte registers.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Text;

namespace Dorderex.InstrumentLink.DeviceCommunication.ValueEncoders
{
    public static class DeviceValueEncoder
    {
        /// <summary>
        /// Strings are zero-padded to the type's byte length; numbers go through BitConverter,
        /// which writes in the machine's byte order.
        /// </summary>
        public static byte[] Encode(object value, DeviceValueDataType dataType)
        {
            switch (dataType)
            {
                case DeviceValueDataType.String255:
                case DeviceValueDataType.String128:
                case DeviceValueDataType.String64:
                case DeviceValueDataType.String40:
                case DeviceValueDataType.String32:
                case DeviceValueDataType.String25:
                case DeviceValueDataType.String20:
                case DeviceValueDataType.String18:
                case DeviceValueDataType.String16:
                case DeviceValueDataType.String10:
                case DeviceValueDataType.String8:
                    // value.ToString() lets any object be stored as text; a null value throws
                    // NullReferenceException.
                    return StringEncoder.Encode(value.ToString(), GetDataTypeLenght(dataType));
                case DeviceValueDataType.String64S:
                    return StringEncoderUnicode.Encode(value.ToString(), GetDataTypeLenght(dataType));
                case DeviceValueDataType.String128E:
                    return StringEncoderEmail.Encode(value.ToString(), GetDataTypeLenght(dataType));
                case DeviceValueDataType.UInt16:
                    // Unboxing needs the exact boxed type: a boxed int passed for UInt16 throws
                    // InvalidCastException rather than converting.
                    return BitConverter.GetBytes((UInt16)value);
                case DeviceValueDataType.UInt32:
                    return BitConverter.GetBytes((UInt32)value);
                case DeviceValueDataType.UInt64:
                    return BitConverter.GetBytes((UInt64)value);
                case DeviceValueDataType.SInt16:
                    return BitConverter.GetBytes((Int16)value);
                case DeviceValueDataType.SInt32:
                    return BitConverter.GetBytes((Int32)value);
                case DeviceValueDataType.F32:
                    return BitConverter.GetBytes((Single)value);
                default:
                    throw new NotImplementedException("DataType '" + dataType.ToString() + "' not recognized.");

            }
        }

        /// <summary>
        /// Strings must arrive as exactly the type's byte length. For numbers, only the first 2, 4
        /// or 8 bytes from offset 0 are read and any extra bytes are ignored, while a shorter array
        /// throws ArgumentException.
        /// </summary>
        public static object Decode(byte[] value, DeviceValueDataType dataType)
        {
            switch (dataType)
            {
                case DeviceValueDataType.String255:
                case DeviceValueDataType.String128:
                case DeviceValueDataType.String64:
                case DeviceValueDataType.String40:
                case DeviceValueDataType.String32:
                case DeviceValueDataType.String25:
                case DeviceValueDataType.String20:
                case DeviceValueDataType.String18:
                case DeviceValueDataType.String16:
                case DeviceValueDataType.String10:
                case DeviceValueDataType.String8:
                    // Text ends at the first zero byte, so the padding added by Encode is dropped.
                    return StringEncoder.Decode(value, GetDataTypeLenght(dataType));
                case DeviceValueDataType.String64S:
                    return StringEncoderUnicode.Decode(value, GetDataTypeLenght(dataType));
                case DeviceValueDataType.String128E:
                    return StringEncoderEmail.Decode(value, GetDataTypeLenght(dataType));
                case DeviceValueDataType.UInt16:
                    return BitConverter.ToUInt16(value, 0);
                case DeviceValueDataType.UInt32:
                    return BitConverter.ToUInt32(value, 0);
                case DeviceValueDataType.UInt64:
                    return BitConverter.ToUInt64(value, 0);
                case DeviceValueDataType.SInt16:
                    return BitConverter.ToInt16(value, 0);
                case DeviceValueDataType.SInt32:
                    return BitConverter.ToInt32(value, 0);
                case DeviceValueDataType.F32:
                    return BitConverter.ToSingle(value, 0);
                default:
                    throw new NotImplementedException("DataType '" + dataType.ToString() + "' not recognized.");
            }
        }

        /// <summary>
        /// Gives a field's size in bytes; types with no case here yield 0.
        /// </summary>
        public static int GetDataTypeLenght(DeviceValueDataType dataType)
        {
            switch (dataType)
            {
                case DeviceValueDataType.String255:
                    return 255;

                case DeviceValueDataType.String128:
                // String128E and String64S share the byte sizes of their plain counterparts.
                case DeviceValueDataType.String128E:
                    return 128;

                case DeviceValueDataType.String64S:
                case DeviceValueDataType.String64:
                    return 64;

                case DeviceValueDataType.String40:
                    return 40;

                case DeviceValueDataType.String32:
                    return 32;

                case DeviceValueDataType.String25:
                    return 25;

                case DeviceValueDataType.String20:
                    return 20;

                case DeviceValueDataType.String18:
                    return 18;

                case DeviceValueDataType.String16:
                    return 16;

                case DeviceValueDataType.String10:
                    return 10;

                case DeviceValueDataType.String8:
                    return 8;

                case DeviceValueDataType.UInt16:
                case DeviceValueDataType.SInt16:
                    return 2;


                case DeviceValueDataType.UInt32:
                case DeviceValueDataType.SInt32:
                case DeviceValueDataType.F32:
                    return 4;


                case DeviceValueDataType.UInt64:
                    return 8;

                default:
                    // An unlisted type yields 0 here instead of throwing, unlike Encode and
                    // Decode.
                    return 0;
            }
        }

        public static int GetDataTypeRegisterLenght(DeviceValueDataType dataType)
        {
            // Registers are two bytes wide, so integer division gives, for example, UInt32 as 2,
            // UInt64 as 4 and String40 as 20.
            return DeviceValueEncoder.GetDataTypeLenght(dataType) / 2;
        }
    }
}
