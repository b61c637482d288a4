/*
 * Lists an enum's members with their integer constants and parses enum names. The reflected member
 * list is cached per enum type behind one lock, so each type is reflected at most once per
 * process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dorderex.InstrumentLink.Common.Reflection
{
    public static class EnumHelper
    {

        private static Dictionary<Type, EnumValueWithRawValue[]> s_CachedAllRawValuesResult = new Dictionary<Type, EnumValueWithRawValue[]>();

        private static object s_LockObj = new object();



        /// <summary>
        /// Every call for the same type returns the same cached array, so all callers share it. A
        /// null type throws at the IsEnum check. An enum whose underlying type is not int fails the
        /// int unboxing with InvalidCastException.
        /// </summary>
        public static EnumValueWithRawValue[] GetAllValues(Type enumType)
        {
            if (!enumType.IsEnum)
            {
                throw new InvalidOperationException("Generic Type Parameter '" + enumType.Name + "' is not an enum type.");
            }
            lock (s_LockObj)
            {
                // FIXED : 이미 조회했던 Enum Type이라면 Reflection으로 다시 조회하지 않고
                // 바로 이전 조회결과 Dictionary에서 얻어 반환하여 개선하였음

                // Dictionary Search Key = enumType(Type type)
                if (s_CachedAllRawValuesResult.ContainsKey(enumType))
                    return s_CachedAllRawValuesResult[enumType];

                // Enum에 대한 값/값원형 데이터들을 조회
                var fieldInfos = enumType.GetFields(BindingFlags.Public | BindingFlags.Static);

                s_CachedAllRawValuesResult.Add(enumType, fieldInfos.Select(x => new EnumValueWithRawValue { EnumValue = x.GetValue(null), RawValue = (int)x.GetRawConstantValue() }).ToArray());

                return s_CachedAllRawValuesResult[enumType];
            }
        }

        public static T Parse<T>(string value)
        {
            Type type = typeof(T);
            if (!type.IsEnum)
            {
                throw new InvalidOperationException("Generic Type Parameter '" + type.Name + "' is not an enum type.");
            }
            // Enum.Parse here is case-sensitive: a name that is not in the enum throws
            // ArgumentException, and null throws ArgumentNullException.
            return (T)Enum.Parse(type, value);
        }
    }
    public class EnumValueWithRawValue
    {
        public object EnumValue { get; set; }
        public int RawValue { get; set; }
    }
}
