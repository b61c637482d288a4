using Dorderex.InstrumentLink.DeviceInfo;
using System.Collections.Generic;
using System.Linq;

namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
   /// <summary>
   /// The name tables, filled once from the register plans: all firmware values, the online values
   /// and the Ixrozo template values. A value's name is its description's DataName, or the id
   /// itself where the plan gives none. The plans are read expanded, so the range tables stay
   /// empty.
   /// </summary>
   public partial class RegisterName
   {
      static RegisterName()
      {
         AllSingleREgisterNames = NamesOf(FWAndFunctionData.Data_All);
         AllOnlineSingleRegisterNames = NamesOf(FWAndFunctionData.Data_AllOnline);
         AllAQVTempSingleRegisterNames = NamesOf(FWAndFunctionData.Data_IxrozoTemplates);
         AllNotDefinedSingleRegisterNames = new Dictionary<DeviceValueId, string>();

         RangeREgisterNames = new Dictionary<RegisterRangeNumber, string>();
         RangeOnlineREgisterNames = new Dictionary<RegisterRangeNumber, string>();
         AllNotDefinedRangeRegisterNames = new Dictionary<RegisterRangeNumber, string>();
         AllAQVTempRangeRegisterNames = new Dictionary<RegisterRangeNumber, string>();
         AllNotDefinedDoubleRangeRegisterNames = new Dictionary<RegisterDoubleRangeNumber, string>();
         AllAQVTempDoubleRangeRegisterNames = new Dictionary<RegisterDoubleRangeNumber, string>();
      }

      private static Dictionary<DeviceValueId, string> NamesOf(FWAndFunctionData plan)
      {
         return GetDeviceDescrptionFWFunction.ReturnFunctionData(plan)
                .GroupBy(d => d.Id)
                .ToDictionary(g => g.Key, g => string.IsNullOrEmpty(g.First().DataName) ? g.Key.ToString() : g.First().DataName);
      }
   }
}
