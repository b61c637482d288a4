/*
 * Builds per-instance lookup tables that map device value ids to register names from static name
 * dictionaries, which must be filled before an instance is created. Range entries are expanded
 * into one entry per index, and two-level ranges into one entry per index pair, using GroupType to
 * form each id and name. The constructor merges plain, online, not-defined and expanded entries
 * into one combined table, and keeps online and acquisition-template names in their own tables. A
 * failed expansion yields a one-entry fallback table instead of throwing.
 */
using Dorderex.InstrumentLink.DeviceDescriptionConnect;
using Dorderex.InstrumentLink.DeviceInfo;
using System.Collections.Generic;
using System.Linq;

namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
   /// <summary>
   /// Registerzugriff
   /// </summary>
   public partial class RegisterName
   {

      /// <summary>
      /// Register-Namen 
      /// </summary>
      public static Dictionary<DeviceValueId, string>      AllSingleREgisterNames;
      /// <summary>
      /// Range-Register-Namen
      /// </summary>
      public static Dictionary<RegisterRangeNumber, string> RangeREgisterNames;

      /// <summary>
      /// Register-Namen _OnlyOnline und _ChangeOnline
      /// </summary>
      public static Dictionary<DeviceValueId, string>      AllOnlineSingleRegisterNames;
      /// <summary>
      /// Range-Register-Namen für _OnlyOnline und _ChangeOnline
      /// </summary>
      public static Dictionary<RegisterRangeNumber, string> RangeOnlineREgisterNames;

      /// <summary>
      /// Register-Namen NotDefined
      /// </summary>
      public static Dictionary<DeviceValueId, string>       AllNotDefinedSingleRegisterNames;
      /// <summary>
      /// Range-Register-Namen - NotDefined
      /// </summary>
      public static Dictionary<RegisterRangeNumber, string> AllNotDefinedRangeRegisterNames;
      /// <summary>
      /// Range-Register-Namen - NotDefined
      /// </summary>
      public static Dictionary<RegisterDoubleRangeNumber, string> AllNotDefinedDoubleRangeRegisterNames;

      /// <summary>
      /// Register-Namen _OnlyAqTemplate und _ChangeAqTemplate
      /// </summary>
      public static Dictionary<DeviceValueId, string> AllAQVTempSingleRegisterNames;
      /// <summary>
      /// Range-Register-Namen für _OnlyAqTemplate und _ChangeAqTemplate
      /// </summary>
      public static Dictionary<RegisterRangeNumber, string> AllAQVTempRangeRegisterNames;
      /// <summary>
      /// Range-Register-Namen für _OnlyAqTemplate und _ChangeAqTemplate
      /// </summary>
      public static Dictionary<RegisterDoubleRangeNumber, string> AllAQVTempDoubleRangeRegisterNames;

      /// <summary>
      /// Register-Namen         DeviceAllValue in Group-Value-Class
      /// </summary>
      public Dictionary<DeviceValueId, string> AllRegisterName { get; private set; }

      /// <summary>
      /// Register-Namen _OnlyOnline und _ChangeOnline DeviceAllValue in Group-Value-Class
      /// </summary>
      public Dictionary<DeviceValueId, string> AllOnlineRegisterName { get; private set; }

      /// <summary>
      /// Register-Namen nicht definiert
      /// </summary>
      public Dictionary<DeviceValueId, string> AllNotDefinedRegisterName { get; private set; }

      /// <summary>
      /// Register-Namen _OnlyAqTemplate und _ChangeAqTemplate
      /// </summary>
      public Dictionary<DeviceValueId, string> AllAqTemplateRegisterName { get; private set; }



      public RegisterName()
      {
         AllRegisterName = new Dictionary<DeviceValueId, string>();

         // Expanding before the merge lets range registers be looked up by their single ids like
         // any other register.
         var RangeName = AllRangeToSingleREgisterNames(RangeREgisterNames);


         // Online
         AllOnlineRegisterName = new Dictionary<DeviceValueId, string>();
         // The expanded online ranges are reused further down in the combined table, so they are
         // computed once here.
         var OnlineRegisterRangeName = AllRangeToSingleREgisterNames(RangeOnlineREgisterNames);
         // Union drops pairs equal in both key and value, but two pairs with the same key and
         // different names make ToDictionary throw and abort the constructor.
         AllOnlineRegisterName = AllOnlineSingleRegisterNames.Union(OnlineRegisterRangeName).ToDictionary(s => s.Key, s => s.Value);

         //Not Defined
         var NotDefinedRegisterRangeName = AllRangeToSingleREgisterNames(AllNotDefinedRangeRegisterNames)
                                           .Union(AllDoubleRangeToSingleREgisterNames(AllNotDefinedDoubleRangeRegisterNames));

         // Acquisition-template names are not part of this combined table; they live only in
         // AllAqTemplateRegisterName. If two expansions both failed, their identical fallback
         // pairs collapse into one through Union.
         AllRegisterName = AllSingleREgisterNames
                                            .Union(RangeName)
                                            .Union(OnlineRegisterRangeName)
                                            .Union(AllOnlineSingleRegisterNames)
                                            .Union(AllNotDefinedSingleRegisterNames)
                                            .Union(NotDefinedRegisterRangeName)
                                          .ToDictionary(s => s.Key, s => s.Value);

         //Aq-Tempates
         var AllAqTemplateRegisterNames = AllAQVTempSingleRegisterNames
                                          .Union(AllRangeToSingleREgisterNames(AllAQVTempRangeRegisterNames))
                                          .Union(AllDoubleRangeToSingleREgisterNames(AllAQVTempDoubleRangeRegisterNames));

         // Materialising the lazy Union chain here runs both expansion methods and checks for
         // duplicate keys.
         AllAqTemplateRegisterName = AllAqTemplateRegisterNames.ToDictionary(s => s.Key, s => s.Value);

      }



      /// <summary>
      /// Ermittelt aus einer Range
      /// alle einzelnen Register.Name
      /// </summary>
      /// <param name="rangeRegister"></param>
      /// <returns></returns>
      public Dictionary<DeviceValueId, string> AllRangeToSingleREgisterNames(Dictionary<RegisterRangeNumber, string> rangeRegister)
      {

         // Any exception, including a null argument hitting the foreach or a duplicate key in Add,
         // ends up in the catch below.
         try
         {
            var list = new Dictionary<DeviceValueId, string>();

            foreach (var valuePair in rangeRegister)
            {

               // The index is 1-based and inclusive, so a range with NumberDev 3 yields indices 1,
               // 2 and 3; NumberDev 0 or less adds nothing.
               for (int i = 1; i <= valuePair.Key.NumberDev; i++)
               {
                  // The id comes from the range's Dev and the name from its base name, each
                  // combined with 0 and the index, so both stay paired by index.
                  list.Add(GroupType.ToSingle(valuePair.Key.Dev, 0, i), GroupType.ToSingleName(valuePair.Value, 0, i));
               }

            }

            return list;
         }
         catch
         {
            // On failure every entry already collected is discarded and a single entry keyed by
            // DeviceValueId._Empty is returned instead.
            return new Dictionary<DeviceValueId, string>
            {
                {DeviceValueId._Empty, "" }
            };
         }



      }





      /// <summary>
      /// Ermittelt aus den 2 Ranges
      /// alle einzelnen Register.Name
      /// </summary>
      /// <param name="rangeRegister"></param>
      /// <returns></returns>
      public Dictionary<DeviceValueId, string> AllDoubleRangeToSingleREgisterNames(Dictionary<RegisterDoubleRangeNumber, string> rangeRegister)
      {

         // Failures are handled as in AllRangeToSingleREgisterNames: the partial result is
         // replaced by the one-entry fallback.
         try
         {
            var list = new Dictionary<DeviceValueId, string>();
            foreach (var valuePair in rangeRegister)
            {

               // The outer loop walks the first level and the inner loop the second, so NumberDev
               // 2 and Number2Dev 3 give 2 × 3 = 6 entries.
               for (int d = 1; d <= valuePair.Key.NumberDev; d++)
               {
                  var nameDev = GroupType.ToSingleString(valuePair.Key.Dev, 0, d);
                  // The first-level name is computed once per outer index and reused for every
                  // inner index.
                  var baseNameREg = GroupType.ToSingleName(valuePair.Value, 0, d);

                  for (int two = 1; two <= valuePair.Key.Number2Dev; two++)
                  {
                     // A repeated id from overlapping ranges makes Add throw, which leads to the
                     // fallback result.
                     list.Add(GroupType.ToDoubleSingle(nameDev, 0, two),
                              GroupType.ToDoubleName(baseNameREg, 0, two));
                  }
               }

            }

            return list;
         }
         catch
         {
            return new Dictionary<DeviceValueId, string>
            {
                {DeviceValueId._Empty, "" }
            };
         }



      }



   }

}
