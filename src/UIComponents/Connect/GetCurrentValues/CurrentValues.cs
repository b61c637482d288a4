using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using System;

namespace Dorderex.InstrumentLink.UIComponents.Connect.GetCurrentValues {
    public static class CurrentValues {

        /// <summary>
        /// True only when the supplier's SmartRunVFDInUse value parses as the integer 6; a null or
        /// non-numeric value gives false.
        /// </summary>
        public static bool IsSmartRun(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier) {
            bool retVal = false;
            object currentRange = deviceValueSupplier.GetCurrentValue(Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.SmartRunVFDInUse);
            int tk;
            if (currentRange != null && int.TryParse(currentRange.ToString(), out tk)) {
                if (tk == 6) {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Enabled only when the pump count for this controller is above zero and its in-use flag
        /// is exactly 1. The value ids are built from the enum's numeric value, e.g. 2 gives
        /// "PumpControl2PumpsCount", so every controller number needs matching DeviceValueId names
        /// or Parse fails.
        /// </summary>
        public static bool IsPumpControlEnable(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier, PumpControlNumber pc) {
            bool retVal;
            bool pc_enable = false;
            bool pc_inUse = false;
            ushort selPump = 0;
            object EC1MeasStatus = deviceValueSupplier.GetCurrentValue(
                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}PumpsCount", (ushort)pc)));
            if (EC1MeasStatus != null && ushort.TryParse(EC1MeasStatus.ToString(), out selPump)) {
                if (selPump > 0) {
                    pc_enable = true;
                }
            }
            ushort inCalibration;
            object PCInCalibration = deviceValueSupplier.GetCurrentValue(
                EnumHelper.Parse<DeviceValueId>(String.Format("PumpControl{0}InUseYesNo", (ushort)pc)));
            if (PCInCalibration != null && ushort.TryParse(PCInCalibration.ToString(), out inCalibration)) {
                if (inCalibration == 1) {
                    pc_inUse = true;
                }
            }
            // Equivalent to pc_enable && pc_inUse.
            retVal = ((!(pc_enable)) ? false : pc_inUse);
            return retVal;
        }

        /// <summary>
        /// A missing or unparsable value counts as No; any other number is compared against
        /// YesNo.Yes after a direct cast.
        /// </summary>
        public static bool IsTransmitterInUse(Dorderex.InstrumentLink.Devices.IDeviceValueSupplier deviceValueSupplier) {
            bool retVal = false;
            
            object PCInCalibration = deviceValueSupplier.GetCurrentValue(DeviceValueId.InterLockTranmitterYesNo);
            ushort inCalibration = 0;
            DeviceValueEnums.YesNo yon = DeviceValueEnums.YesNo.No;
            if (PCInCalibration != null && ushort.TryParse(PCInCalibration.ToString(), out inCalibration)) {
                yon = (DeviceValueEnums.YesNo)inCalibration;
                if (yon == DeviceValueEnums.YesNo.Yes) { 
                    retVal = true;
                }
            }
            return retVal;
         }
    }

}
