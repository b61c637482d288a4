/*
 * Looks up the high or low limit of the analog input that a pump-control flow calculator reads
 * from, so a client can bound a setpoint. Both methods read the configured analog-input count and
 * pick the input number of pump control 1 or 2 by the requested sequence type. When that number is
 * between 1 and the count, they build the device value id name for that input's limit and read it.
 * Otherwise they return the widest float bound, boxed as object.
 */
using System;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.UIComponents.Connect;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.Common.GetLimitsOperations
{
    public class SetPumpLimits
    {
        //Check to see which Pump Control flow calculator 1 or 2 is used and the corresponding analog inpu to see my "SetPoint" limits and return for client
        public static object getMaxValuefromSetpoint(IDeviceValueSupplier deviceValueSupplier, DeviceValueEnums.SeqType typeOfData)
        {
            ushort analogIputUsed = 0;
            ushort analogConfigurationInputAmount = 0;
            // Fallback when no valid input is found: callers get float.MaxValue, meaning no upper
            // bound, for an unmatched sequence type, for input number 0, or for a number above the
            // configured count.
            object highLimitused = float.MaxValue;
            analogConfigurationInputAmount = (ushort)deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.IOBoardConfigurationAmountAI); 
            switch (typeOfData)
            {
                case DeviceValueEnums.SeqType.FlowCalcPC1:
                    analogIputUsed= (ushort)deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.PumpControl1AnalogInputNumber); 
                    // Input numbers are 1-based, so 0 means no input is assigned; e.g. with 4
                    // inputs configured and input 3 chosen, the id read is AnalogInput3HighLimit,
                    // while input 5 keeps the fallback.
                    if (analogIputUsed > 0 && analogIputUsed <= analogConfigurationInputAmount)
                    {
                        // The enum member is found by its name, so an AnalogInput{n}HighLimit
                        // member has to exist for every n up to the configured count for this
                        // lookup to resolve.
                        highLimitused =
                            (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(String.Format("AnalogInput{0}HighLimit", analogIputUsed)));
                    }

                    break;
                case DeviceValueEnums.SeqType.FlowCalcPC2:
                    analogIputUsed = (ushort)deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.PumpControl2AnalogInputNumber);
                    if (analogIputUsed > 0 && analogIputUsed <= analogConfigurationInputAmount)
                    {
                        highLimitused =
                            (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(String.Format("AnalogInput{0}HighLimit", analogIputUsed)));
                    }

                    break;
            }

            return highLimitused;
        }

        //Check to see which Pump Control flow calculator 1 or 2 is used and the corresponding analog inpu to see my "SetPoint" limits and return for client
        public static object getMinValuefromSetpoint(IDeviceValueSupplier deviceValueSupplier, DeviceValueEnums.SeqType typeOfData)
        {
            ushort analogIputUsed = 0;
            ushort analogConfigurationInputAmount = 0;
            // float.MinValue is the most negative float, not the smallest positive one, so an
            // unresolved input leaves the lower bound open.
            object lowLimitused= float.MinValue;
            analogConfigurationInputAmount =
                (ushort)deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.IOBoardConfigurationAmountAI); 
            switch (typeOfData)
            {
                case DeviceValueEnums.SeqType.FlowCalcPC1:
                    analogIputUsed = (ushort)deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.PumpControl1AnalogInputNumber); 
                    // Same 1-based range check as the max method; only the LowLimit suffix and the
                    // fallback value differ.
                    if (analogIputUsed > 0 && analogIputUsed <= analogConfigurationInputAmount)
                    {
                        lowLimitused =
                            (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(String.Format("AnalogInput{0}LowLimit", analogIputUsed)));
                    }

                    break;
                case DeviceValueEnums.SeqType.FlowCalcPC2:
                    analogIputUsed = (ushort)deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.PumpControl2AnalogInputNumber); 
                    if (analogIputUsed > 0 && analogIputUsed <= analogConfigurationInputAmount)
                    {
                        lowLimitused =
                            (float)deviceValueSupplier.GetCurrentValue(EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(String.Format("AnalogInput{0}LowLimit", analogIputUsed)));
                    }

                    break;
            }

            return lowLimitused;
        }
    }
}
