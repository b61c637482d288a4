/*
 * Derives bounds from a device's current settings by scanning numbered device values: the smallest
 * storm-flow point below a given sequence number or the smallest pump start level, and the largest
 * pump stop level. Both methods read each value through IDeviceValueSupplier.GetCurrentValue,
 * build the enum ids of the numbered values from formatted names with EnumHelper.Parse, and return
 * a boxed float. When no case applies they return the widest float bound: float.MaxValue for the
 * minimum search and float.MinValue for the maximum search.
 */
using System;
using System.Linq;
using Dorderex.InstrumentLink.UIComponents.Connect;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.Devices;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.Common.GetLimitsOperations
{
    public static class SeqTypeAllowed
    {
        /// <summary>
        /// Returns the minimum over a set of values chosen by typeOfData, as a boxed float. The
        /// casts to float and UInt16 are unboxing casts, so the supplier must return values boxed
        /// as exactly those types. If seq's text is not a UInt16, or typeOfData has no case here,
        /// the result is float.MaxValue.
        /// </summary>
        public static object getMaxValuefromMinSeqType(Devices.IDeviceValueSupplier deviceValueSupplier, DeviceValueEnums.SeqType typeOfData, object seq)
        {
            UInt16 pointSeqNum;
            Object ret = float.MaxValue;
            if (UInt16.TryParse(seq.ToString(), out pointSeqNum))
            {
                switch (typeOfData)
                {
                    case DeviceValueEnums.SeqType.Qpoints:
                        ret = (float)deviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.StormFlowFlow1);
                       // For seq 0, 1 or 2 the result stays StormFlowFlow1. For seq 4 the loop
                       // reads StormFlowFlow3, StormFlowFlow2 and StormFlowFlow1 and keeps the
                       // smallest, so only points below seq are considered, never seq itself.
                       if (pointSeqNum > 2)
                       {
                           while (pointSeqNum > 1)
                           {
                               float secondField = (float)deviceValueSupplier.GetCurrentValue(Reflection.EnumHelper.Parse<DeviceValueId>(String.Format("StormFlowFlow{0}", pointSeqNum - 1)));
                               ret = Math.Min((float)ret, secondField);
                               pointSeqNum--;
                           }
                       }
                        break;
                    case DeviceValueEnums.SeqType.FlowCalcPC1:
                        // Here seq only gates the case: the loop counter is replaced by the pump
                        // count, and the result is the minimum start level over pumps 1..count of
                        // pump control 1. With a count of 3 it reads Pump3, Pump2 and Pump1; with
                        // 0 it stays Pump1StartLevel.
                        pointSeqNum = (UInt16)deviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.PumpControl1PumpsCount);
                        ret = (float)deviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.PumpControl1Pump1StartLevel);
                        while (pointSeqNum > 0)
                        {
                            float secondField = (float)deviceValueSupplier.GetCurrentValue(Reflection.EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StartLevel", 1, pointSeqNum)));
                            ret = Math.Min((float)ret, secondField);
                            pointSeqNum--;
                        }
                        break;
                    // Same scan as FlowCalcPC1, using pump control 2's pump count and start
                    // levels.
                    case DeviceValueEnums.SeqType.FlowCalcPC2:
                        pointSeqNum = (UInt16)deviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.PumpControl2PumpsCount);
                        ret = (float)deviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.PumpControl2Pump1StartLevel);
                        while (pointSeqNum > 0)
                        {
                            float secondField = (float)deviceValueSupplier.GetCurrentValue(Reflection.EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StartLevel", 2, pointSeqNum)));
                            ret = Math.Min((float)ret, secondField);
                            pointSeqNum--;
                        }
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Mirror of getMaxValuefromMinSeqType for stop levels: returns the largest StopLevel of
        /// pumps 1..count for the chosen pump control, as a boxed float. No sequence number gates
        /// it, and any other typeOfData, Qpoints included, yields float.MinValue.
        /// </summary>
        public static object getMinValuefromMaxSeqType(Devices.IDeviceValueSupplier deviceValueSupplier, DeviceValueEnums.SeqType typeOfData)
        {
            UInt16 pointSeqNum;
            Object ret = float.MinValue;
            switch (typeOfData)
            {
                case DeviceValueEnums.SeqType.FlowCalcPC1:
                    pointSeqNum = (UInt16)deviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.PumpControl1PumpsCount);
                    ret = (float)deviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.PumpControl1Pump1StopLevel);
                    // Pump1StopLevel seeds the result, so a pump count of 0 returns it unchanged;
                    // otherwise pumps count down to 1 are read, e.g. count 2 reads Pump2 then
                    // Pump1.
                    while (pointSeqNum > 0)
                    {
                        float secondField = (float)deviceValueSupplier.GetCurrentValue(Reflection.EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StopLevel", 1, pointSeqNum)));
                        ret = Math.Max((float)ret, secondField);
                        pointSeqNum--;
                    }
                    break;
                case DeviceValueEnums.SeqType.FlowCalcPC2:
                    pointSeqNum = (UInt16)deviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.PumpControl2PumpsCount);
                    ret = (float)deviceValueSupplier.GetCurrentValue(DeviceInfo.DeviceValueId.PumpControl2Pump1StopLevel);
                    while (pointSeqNum > 0)
                    {
                        float secondField = (float)deviceValueSupplier.GetCurrentValue(Reflection.EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}Pump{1}StopLevel", 2, pointSeqNum)));
                        ret = Math.Max((float)ret, secondField);
                        pointSeqNum--;
                    }
                    break;
            }
            return ret;
        }
    }
}
