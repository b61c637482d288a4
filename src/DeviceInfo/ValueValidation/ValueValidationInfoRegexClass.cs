/*
 * Checks a value against a regular expression and supplies the text to show when it fails. The
 * two-argument constructor sets both the regex and the text, while the parameterless one sets only
 * an empty text.
 */
namespace Dorderex.InstrumentLink.DeviceInfo.ValueValidation
{
    using System;
    using System.Text.RegularExpressions;

    internal class ValueValidationInfoRegexClass : IValueValidationInfoClass
    {
        public string ErrorText
        {
            get { return Txt; }
        }

        /// <summary>
        /// A null or non-string value is rejected and an empty string passes without matching. Any
        /// other string passes only if the regex finds a match somewhere in it.
        /// </summary>
        public bool IsOkay(Object valueToValidate)
        {
            if (valueToValidate is string)
            {
                string str = valueToValidate.ToString();
                if (string.IsNullOrEmpty(str))
                    return true;
                return regexFunc.IsMatch(str);
            }
            return false;
        }

        public string Txt { get; private set; }

        private Regex regexFunc = null;

        public ValueValidationInfoRegexClass() { Txt = ""; }

        public ValueValidationInfoRegexClass(Regex regex, string deviceDescriptionTxt)
        {
            regexFunc = regex;
            Txt = deviceDescriptionTxt;
        }
    }
}
