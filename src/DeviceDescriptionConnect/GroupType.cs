/*
 * String-level helpers behind group expansion. A DeviceValueId is classified by the tag its enum
 * name contains, then renamed by replacing that tag with a number and parsed back into a
 * DeviceValueId. Register addresses are computed from a start, offsets and 1-based indices. Each
 * helper wraps any exception in a new System.Exception carrying the input and the inner message,
 * which DVDGroup catches and logs.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    public static class GroupType
    {
        /// <summary>
        /// This tests the enum member name, so a value with no named member becomes a number string
        /// that holds no tag.
        /// </summary>
        public static bool IsGroupID(this DeviceValueId ID)
        {
            try
            {
                return ID.ToString().Contains("__NUMBER_TAG__");
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. IsGroupID for ID = " + ID + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// The two tags do not contain each other, so this result says nothing about the plain tag.
        /// </summary>
        public static bool IsDoubleGroupID(this DeviceValueId ID)
        {
            try
            {
                return ID.ToString().Contains("__NUMBER_TAG1__");
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. IsGroupID for ID = " + ID + Environment.NewLine + e.Message);
            }
        }

        public static bool IsGroupDUMMY(this DeviceValueId ID)
        {
            try
            {
                return ID.ToString().Contains("__DUMMY_TAG__");
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. IsGroupDUMMY for ID = " + ID + Environment.NewLine + e.Message);
            }
        }

        public static DeviceValueId ToSingle(this DeviceValueId groupID, int start, int number)
        {
            try
            {
                // Every occurrence of the plain tag becomes start + number: start 0 and number 3
                // write 3.
                var outID = groupID.ToString().Replace("__NUMBER_TAG__", (start + number).ToString());
                // The renamed string must be an existing member name; otherwise Enum.Parse throws
                // and the wrapper rethrows.
                return (DeviceValueId)Enum.Parse(typeof(DeviceValueId), outID);
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. ToSingle for ID = " + groupID + Environment.NewLine + e.Message);
            }
        }

        public static string ToSingleString(this DeviceValueId groupID, int start, int number)
        {
            try
            {
                var outID = groupID.ToString().Replace("__NUMBER_TAG__", (start + number).ToString());
                return outID;
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. ToSingle for ID = " + groupID + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// Not an extension method: it takes the string from ToSingleString, fills the second-level
        /// tag with start + number and parses the result.
        /// </summary>
        public static DeviceValueId ToDoubleSingle(string groupID, int start, int number)
        {
            try
            {
                var outID = groupID.ToString().Replace("__NUMBER_TAG1__", (start + number).ToString());
                return (DeviceValueId)Enum.Parse(typeof(DeviceValueId), outID);
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. ToDoubleSingle for ID = " + groupID + Environment.NewLine + e.Message);
            }
        }

        public static string ToSingleName(this string groupIDName, int start, int number)
        {
            try
            {
                // The tag becomes number alone and start is unused, so object start 4 with index 1
                // still writes 1.
                var outID = groupIDName.ToString().Replace("__NUMBER_TAG__", number.ToString());
                return outID;
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. ToSingleName for ID = " + groupIDName + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// Second-level counterpart of ToSingleName, again writing number alone.
        /// </summary>
        public static string ToDoubleName(this string groupIDName, int start, int number)
        {
            try
            {
                var outID = groupIDName.ToString().Replace("__NUMBER_TAG1__", number.ToString());
                return outID;
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. ToDoubleName for ID = " + groupIDName + Environment.NewLine + e.Message);
            }
        }

        public static int ToRegister(int startregister, int objetoffset, int number)
        {
            try
            {
                // Indices are 1-based: start 100, offset 4 and number 3 give 100 + 4 × 2 = 108.
                int outVal = startregister + (objetoffset * (number - 1));
                return outVal;
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. ToSingle for ID = " + startregister + Environment.NewLine + e.Message);
            }
        }

        public static int ToDoubleRegister(int startregister, int objetoffset, int number, int objet2offset, int number2)
        {
            try
            {
                // Both indices are 1-based and each adds its own offset per step: start 0, offset
                // 8, number 3, offset2 1 and number2 2 give 16 + 1 = 17.
                int outVal = startregister + (objetoffset * (number - 1)) + (objet2offset * (number2 - 1));
                return outVal;
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error in AppIDFunction and func. ToSingle for ID = " + startregister + Environment.NewLine + e.Message);
            }
        }
    }
}
