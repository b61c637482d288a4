/*
 * Converts a register data type among four forms: the virtual type held by FreeRegType, the online
 * network type, DeviceValueDataType, and the upper-case type words read from imported lists. Each
 * converter is a switch that falls back to UInt16, or its equivalent, for any value it does not
 * list. The text converter is the exception: it returns null for words it does not know. The
 * virtual-to-online and virtual-to-DeviceValueDataType mappings send DateTime to the 32-bit
 * unsigned type, while the reverse mappings bring that back as UInt32, so DateTime does not
 * survive a round trip.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using System;

namespace Dorderex.InstrumentLink.Common.OnlineHandling
{
    //----------
    // Convert the Data Type between its different formats.
    //----------
    public static class OnlineDataFormatHandling
    {
        //----------
        // The Prefrence Data type gets transformed to the Virtualtype.
        //----------
        public static DeviceValueVirtualDataType GetVirtualFromOnlineDataType(NetDataTypeOnline dtOnline)
        {
            // Example: NetDataType_String_32 gives String32 and NetDataType_UInt_U64 gives UInt64.
            // Any online value without a case here becomes UInt16, so a result is always returned.
            switch (dtOnline)
            {
                case NetDataTypeOnline.NetDataType_Float_F32:
                    return DeviceValueVirtualDataType.F32;
                case NetDataTypeOnline.NetDataType_UInt_U16:
                    return DeviceValueVirtualDataType.UInt16;
                case NetDataTypeOnline.NetDataType_UInt_U32:
                    return DeviceValueVirtualDataType.UInt32;
                case NetDataTypeOnline.NetDataType_Int_S16:
                    return DeviceValueVirtualDataType.SInt16;
                case NetDataTypeOnline.NetDataType_String_18:
                    return DeviceValueVirtualDataType.String18;
                case NetDataTypeOnline.NetDataType_String_20:
                    return DeviceValueVirtualDataType.String20;
                case NetDataTypeOnline.NetDataType_String_32:
                    return DeviceValueVirtualDataType.String32;
                case NetDataTypeOnline.NetDataType_String_40:
                    return DeviceValueVirtualDataType.String40;
                case NetDataTypeOnline.NetDataType_UInt_U64:
                    return DeviceValueVirtualDataType.UInt64;
                default:
                    return DeviceValueVirtualDataType.UInt16;
            }
        }

        //----------
        // The Prefrence Virtual Type gets transformed to the Datatype.
        //----------
        public static NetDataTypeOnline GetOnlineFromVirtualDataType(DeviceValueVirtualDataType dtVirtual)
        {

            // ExportRegisterList passes this result to EnumResolver.GetUIText, so the type text
            // written in an export comes from this mapping. DateTime registers are therefore
            // exported with the same text as UInt32.
            switch (dtVirtual)
            {
                case DeviceValueVirtualDataType.F32:
                    return NetDataTypeOnline.NetDataType_Float_F32;
                case DeviceValueVirtualDataType.UInt16:
                    return NetDataTypeOnline.NetDataType_UInt_U16;
                case DeviceValueVirtualDataType.UInt32:
                case DeviceValueVirtualDataType.DateTime:
                    return NetDataTypeOnline.NetDataType_UInt_U32;
                case DeviceValueVirtualDataType.SInt16:
                    return NetDataTypeOnline.NetDataType_Int_S16;
                case DeviceValueVirtualDataType.String18:
                    return NetDataTypeOnline.NetDataType_String_18;
                case DeviceValueVirtualDataType.String20:
                    return NetDataTypeOnline.NetDataType_String_20;
                case DeviceValueVirtualDataType.String32:
                    return NetDataTypeOnline.NetDataType_String_32;
                case DeviceValueVirtualDataType.String40:
                    return NetDataTypeOnline.NetDataType_String_40;
                case DeviceValueVirtualDataType.UInt64:
                    return NetDataTypeOnline.NetDataType_UInt_U64;
                default:
                    return NetDataTypeOnline.NetDataType_UInt_U16;
            }
        }

        //----------
        // From a virtual to a reg Data Type.
        //----------
        public static DeviceValueDataType GetRegFromVirtualDataType(DeviceValueVirtualDataType dtVirtual)
        {

            // Mirrors GetOnlineFromVirtualDataType case for case, including DateTime to UInt32 and
            // UInt16 for unlisted values.
            switch (dtVirtual)
            {
                case DeviceValueVirtualDataType.F32:
                    return DeviceValueDataType.F32;
                case DeviceValueVirtualDataType.UInt16:
                    return DeviceValueDataType.UInt16;
                case DeviceValueVirtualDataType.UInt32:
                case DeviceValueVirtualDataType.DateTime:
                    return DeviceValueDataType.UInt32;
                case DeviceValueVirtualDataType.SInt16:
                    return DeviceValueDataType.SInt16;
                case DeviceValueVirtualDataType.String18:
                    return DeviceValueDataType.String18;
                case DeviceValueVirtualDataType.String20:
                    return DeviceValueDataType.String20;
                case DeviceValueVirtualDataType.String32:
                    return DeviceValueDataType.String32;
                case DeviceValueVirtualDataType.String40:
                    return DeviceValueDataType.String40;
                case DeviceValueVirtualDataType.UInt64:
                    return DeviceValueDataType.UInt64;
                default:
                    return DeviceValueDataType.UInt16;
            }

        }

        /// <summary>
        /// The inverse of GetRegFromVirtualDataType, except for DateTime:
        /// DeviceValueDataType.UInt32 always comes back as UInt32.
        /// </summary>
        public static DeviceValueVirtualDataType GetVirtualFromRegDataType(DeviceValueDataType dtReg)
        {
            switch (dtReg)
            {
                case DeviceValueDataType.F32:
                    return DeviceValueVirtualDataType.F32;
                case DeviceValueDataType.UInt16:
                    return DeviceValueVirtualDataType.UInt16;
                case DeviceValueDataType.UInt32:
                    return DeviceValueVirtualDataType.UInt32;
                case DeviceValueDataType.SInt16:
                    return DeviceValueVirtualDataType.SInt16;
                case DeviceValueDataType.String18:
                    return DeviceValueVirtualDataType.String18;
                case DeviceValueDataType.String20:
                    return DeviceValueVirtualDataType.String20;
                case DeviceValueDataType.String32:
                    return DeviceValueVirtualDataType.String32;
                case DeviceValueDataType.String40:
                    return DeviceValueVirtualDataType.String40;
                case DeviceValueDataType.UInt64:
                    return DeviceValueVirtualDataType.UInt64;
                default:
                    return DeviceValueVirtualDataType.UInt16;
            }
        }

        public static DeviceValueVirtualDataType? GetVirtualFromTxtFile(string dtReg)
        {
            // Matching is exact and case-sensitive, so callers must pass trimmed upper-case words,
            // which ImportRegisterList prepares before calling.
            switch (dtReg)
            {
                case "F32":
                // The "{LOW}" words for F32, U32 and U64 take the full type, while "F32{HIGH}" and
                // "U32{HIGH}" below map to UInt16. "U64{HIGH}" has no case and returns null.
                case "F32{LOW}":
                    return DeviceValueVirtualDataType.F32;
                case "U16":
                // A bare "STR" maps to UInt16. ImportRegisterList first tries to join it with the
                // following word, so "STR 18" becomes "STR18" and reaches the String18 case.
                case "STR":
                case "F32{HIGH}":
                case "U32{HIGH}":
                    return DeviceValueVirtualDataType.UInt16;
                case "U32":
                case "U32{LOW}":
                    return DeviceValueVirtualDataType.UInt32;
                case "U64":
                case "U64{LOW}":
                    return DeviceValueVirtualDataType.UInt64;
                case "S16":
                    return DeviceValueVirtualDataType.SInt16;
                // Only these four string lengths map to string types; any other length falls to
                // the default below.
                case "STR18":
                    return DeviceValueVirtualDataType.String18;
                case "STR20":
                    return DeviceValueVirtualDataType.String20;
                case "STR32":
                    return DeviceValueVirtualDataType.String32;
                case "STR40":
                    return DeviceValueVirtualDataType.String40;
                default:
                    // Any other word containing "STR", such as "STR16" or "STRING", falls back to
                    // UInt16, so the caller's type still changes. Every remaining word returns
                    // null and leaves the caller's type as it was.
                    if (dtReg.Contains("STR"))
                    {
                        return DeviceValueVirtualDataType.UInt16;
                    }
                    else
                    {
                        return null;
                    }
            }
        }

    }
}
