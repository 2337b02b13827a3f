// Stand-in for the DevExpress FormatInfo: how a value is formatted for display.
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        internal string FormatString { get; set; }

        /// <summary>The value formatted by FormatString (as String.Format or ToString would).</summary>
        internal string Format(object aValue)
        {
            if (aValue == null || aValue is DBNull)
            {
                return string.Empty;
            }
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
            {
                return Convert.ToString(aValue);
            }
            try
            {
                if (FormatString.Contains("{"))
                {
                    return string.Format(FormatString, aValue);
                }
                IFormattable vFormattable = aValue as IFormattable;
                return vFormattable == null ? Convert.ToString(aValue) : vFormattable.ToString(FormatString, null);
            }
            catch (FormatException)
            {
                return Convert.ToString(aValue);
            }
        }
    }
}
