/*
 * The constructor checks whether the device's current value equals the rule's restricted value
 * and, on a match, forces the rule's default through the supplier. Both values are compared after
 * parsing their text to the rule's data type. IsRestricted reports the result.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.Common.Restrictions {
    public class RestrictionIDStatus {
        bool m_isRestricted=false;
        
		public RestrictionIDStatus(IDeviceValueSupplier deviceValueSupplier, RestrictedValues item) {

            DeviceValueId deviceValueId = item.Id;
            DeviceValueDataType deviceValueDtype = item.Dtype;
            
            // Only the first value is used; an empty list throws here.
            Object restricteddvalue = item.RestrictedValue[0];
            Object currentvalue = deviceValueSupplier.GetCurrentValue(deviceValueId);
			// Data types other than these three fall through, leaving the value unrestricted.
			switch (deviceValueDtype) {
                	case DeviceValueDataType.UInt16:
                		ushort cd,rt;
                		// Comparing through ToString and TryParse lets a boxed int 7 match a
                		// ushort 7; a null or unparsable current value is treated as not
                		// restricted.
                		if(currentvalue!=null && ushort.TryParse(currentvalue.ToString(), out cd) && ushort.TryParse(restricteddvalue.ToString(), out rt)){
							if(cd==rt){
								m_isRestricted=true;
							}
						}
                		break;
              		case DeviceValueDataType.UInt32:
						uint cd1,rt1;
                		if(currentvalue!=null && uint.TryParse(currentvalue.ToString(), out cd1) && uint.TryParse(restricteddvalue.ToString(), out rt1)){
							if(cd1==rt1){
								m_isRestricted=true;
							}
						} 
						break;            
			        case DeviceValueDataType.F32:
						float cd2,rt2;
                		if(currentvalue!=null && float.TryParse(currentvalue.ToString(), out cd2) && float.TryParse(restricteddvalue.ToString(), out rt2)){
							if(cd2==rt2){
								m_isRestricted=true;
							}
						} 
                		break;
				}
			if(m_isRestricted){
				// Called only on a match, with the first default value.
				deviceValueSupplier.IsDefaultForced(deviceValueId, item.DefaultValue[0], true);
			}
        }
        public bool IsRestricted => m_isRestricted;
    }
}
