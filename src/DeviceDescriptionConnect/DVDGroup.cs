/*
 * Expands compact device value descriptions, where one entry stands for a numbered run or a
 * two-level grid of values, into one entry per value. ToDeviceValueIdGroup yields just the ids,
 * while ToDeviceValueDescripton yields full descriptions, each with its own register. Both walk
 * the input in order and emit the same count per entry, so without errors their outputs line up
 * index by index. Tag detection, renaming and register arithmetic come from GroupType, and entry
 * construction comes from DVDInit.ToSingle.
 */
using System.Collections.Generic;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using static Dorderex.InstrumentLink.DeviceDescriptionConnect.DVDInit;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    public static class DVDGroup
    {
        /// <summary>
        /// A group yields ObjectTotal ids, or ObjectTotal × Object2Total for a double group, with
        /// the inner index varying fastest. A dummy yields ObjectTotal empty ids, and other entries
        /// are copied. A null groupList throws inside the try and ends in an empty array.
        /// </summary>
        public static DeviceValueId[] ToDeviceValueIdGroup(DeviceValueDescription[] groupList)
        {
            List<DeviceValueId> list = new List<DeviceValueId>();

            try
            {
                foreach (var item in groupList)
                {
                    // A double-group id is only checked inside this branch, so its name must hold
                    // both the plain tag and the second-level tag; an id with only the
                    // second-level tag falls to the last branch and is kept unchanged.
                    if (item.Id.IsGroupID())
                    {
                        for (int j = 1; j <= item.ObjectTotal; j++)
                        {
                            if (item.Id.IsDoubleGroupID())
                            {
                                var id = item.Id.ToSingleString(item.ObjectStart, j);

                                for (int i = 1; i <= item.Object2Total; i++)
                                {
                                    // The inner index i is offset by the same ObjectStart as j, so
                                    // ObjectStart 0, j 2 and i 3 write 2 and 3 into the two tags.
                                    list.Add(GroupType.ToDoubleSingle(id, item.ObjectStart, i));
                                }
                            }
                            else
                            {
                                list.Add(item.Id.ToSingle(item.ObjectStart, j));
                            }
                        }
                    }
                    else if (item.Id.IsGroupDUMMY())
                    {
                        for (int j = 1; j <= item.ObjectTotal; j++)
                        {
                            // The _Empty placeholders keep this list the same length as the one
                            // ToDeviceValueDescripton builds for the same input.
                            list.Add(DeviceValueId._Empty);
                        }
                    }
                    else
                    {
                        list.Add(item.Id);
                    }
                }
                return list.ToArray();
            }
            catch (System.Exception e)
            {
                // On any failure the log gets an entry and, as in ToDeviceValueDescripton, the ids
                // expanded so far are returned, so the result can be shorter than expected.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceDescription and func. DeviceDescription(DeviceValueDescription[] deviceConfiguration)", e.Message);
                return list.ToArray();
            }
        }

        /// <summary>
        /// Each expanded entry copies data type, access direction, virtualizer, enum type and
        /// default value from its group entry, and gets its own register and a name with the
        /// first-level tag filled. Non-group entries pass through as the same object.
        /// </summary>
        public static DeviceValueDescription[] ToDeviceValueDescripton(this DeviceValueDescription[] groupList)
        {
            List<DeviceValueDescription> listOut = new List<DeviceValueDescription>();

            try
            {
                foreach (var item in groupList)
                {
                    if (item.Id.IsGroupID())
                    {
                        for (int j = 1; j <= item.ObjectTotal; j++)
                        {
                            var dfValue = item.DefaultValue;

                            if (item.Id.IsDoubleGroupID())
                            {
                                var id = item.Id.ToSingleString(item.ObjectStart, j);

                                for (int i = 1; i <= item.Object2Total; i++)
                                {
                                    // Register example: StartRegister 100, ObjectOffset 10,
                                    // Object2Offset 2, j 2 and i 3 give 100 + 10 + 4 = 114. Only
                                    // the first-level tag of the name is filled, so all i entries
                                    // of one j share a name.
                                    listOut.Add(ToSingle(GroupType.ToDoubleRegister(item.StartRegister, item.ObjectOffset, j, item.Object2Offset, i),
                                                GroupType.ToDoubleSingle(id, item.ObjectStart, i),
                                                item.DataType,
                                                item.AllowedAccessDirection,
                                                item.ValueVirtualizer,
                                                item.DataName.ToSingleName(item.ObjectStart, j),
                                                item.EnumType,
                                                dfValue));
                                }
                            }
                            else
                            {
                                // The register is StartRegister + ObjectOffset × (j − 1), so j = 1
                                // lands on StartRegister itself.
                                listOut.Add(ToSingle(GroupType.ToRegister(item.StartRegister, item.ObjectOffset, j),
                                                item.Id.ToSingle(item.ObjectStart, j),
                                                item.DataType,
                                                item.AllowedAccessDirection,
                                                item.ValueVirtualizer,
                                                item.DataName.ToSingleName(item.ObjectStart, j),
                                                item.EnumType,
                                                dfValue));
                            }
                        }
                    }
                    else if (item.Id.IsGroupDUMMY())
                    {
                        // Dummies get registers and names just like a plain group; only the id is
                        // _Empty.
                        for (int j = 1; j <= item.ObjectTotal; j++)
                        {
                            var dfValue = item.DefaultValue;

                            listOut.Add(ToSingle(GroupType.ToRegister(item.StartRegister, item.ObjectOffset, j),
                                            DeviceValueId._Empty,
                                            item.DataType,
                                            item.AllowedAccessDirection,
                                            item.ValueVirtualizer,
                                            item.DataName.ToSingleName(item.ObjectStart, j),
                                            item.EnumType,
                                            dfValue));
                        }
                    }
                    else
                    {
                        listOut.Add(item);
                    }
                }

                return listOut.ToArray();
            }
            catch (System.Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in DeviceDescription and func.ToDeviceValueDescripton", e.Message);

                return listOut.ToArray();
            }
        }
    }
}
