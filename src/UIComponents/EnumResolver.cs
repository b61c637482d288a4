/*
 * Turns enum values into UI text by looking up language resources, first by
 * "<EnumTypeName>_<value>" and then by "Global_<value>". A generic variant maps raw integers of
 * one enum type to the same text.
 */
using System;
using System.Linq;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Resources;

namespace Dorderex.InstrumentLink.UIComponents
{
     internal static class EnumResolver
    {

        public static string GetUIText(object enumValue)
        {
            // For example, value Auto of an enum named Mode looks up "Mode_Auto" first, then
            // "Global_Auto".
            var id = enumValue.GetType().Name + "_" + enumValue.ToString();
            String st = CompanyNameOEM.OEMLanguageString(id); // Find uitext in the current language
            // A lookup counts as failed when it returns null, an empty string, or the global
            // missing-resource text.
            if (st == null || st == Strings.Global_Missing_Resource || st=="") // Eftersom målar jag ut värde
            {
                id = "Global_" + enumValue.ToString();
                st = CompanyNameOEM.OEMLanguageString(id); // Find uitext in the current language
                if(st == null || st == Strings.Global_Missing_Resource || st=="")
                {
                    // When both lookups fail, the caller gets the fallback key itself, such as
                    // "Global_Auto", rather than an empty string.
                    return id;
                }
            }

            return st;
        }

    }

    /// <summary>
    /// Helper class for EnumDeviceValueComboBox.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal static class EnumResolver<T>
    {
        private static EnumValueWithRawValue[] s_Vals;

        /// <summary>
        /// The type check runs once for each T; for a non-enum T, the exception surfaces to callers
        /// wrapped in a TypeInitializationException on first use.
        /// </summary>
        static EnumResolver()
        {
            if (!typeof(T).IsEnum)
            {
                throw new InvalidOperationException(typeof(T).ToString() + " is not an enum!");
            }

            s_Vals = EnumHelper.GetAllValues(typeof(T));
        }

        /// <summary>
        /// Both public overloads widen to int, so UInt16 and Int16 raw values share one lookup.
        /// </summary>
        public static string GetUIText(UInt16 value)
        {
            return GetUIText((int)value);
        }

        public static string GetUIText(Int16 value)
        {
            return GetUIText((int)value);
        }

        private static string GetUIText(int value)
        {
            try
            {
                // Single throws when no value, or more than one value, has this raw number; the
                // catch then turns that into an empty string.
                return EnumResolver.GetUIText(s_Vals.Where(x => x.RawValue == value).Single().EnumValue); // The same string as in resourcefile is returned
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
