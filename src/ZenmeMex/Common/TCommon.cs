using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Shared colours of the program (original SQL, fastest/faster/slower alternatives, the two
    /// sides of a comparison) and small helpers for text, numbers and dates read from the engine's
    /// XML, which always writes them in the invariant culture. HasElement and RtfFormat can also
    /// be called as extension methods.
    /// </summary>
    public static class TCommon
    {
        #region Colours
        public static readonly Color Color_Original = Color.FromArgb(0, 112, 192);
        public static readonly Color Color_BestAlternative = Color.FromArgb(0, 153, 0);
        public static readonly Color Color_FasterAlternative = Color.FromArgb(102, 187, 106);
        public static readonly Color Color_SlowerAlternative = Color.FromArgb(204, 0, 0);
        public static readonly Color Color_ComparSource = Color.FromArgb(255, 236, 179);
        public static readonly Color Color_ComparWith = Color.FromArgb(200, 230, 255);
        #endregion

        #region Constants
        private const string C_DateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fff";
        #endregion

        #region Collections

        /// <summary>True when aList is not null and holds at least one element.</summary>
        public static bool HasElement(this IEnumerable aList)
        {
            if (aList == null)
            {
                return false;
            }
            ICollection vCollection = aList as ICollection;
            if (vCollection != null)
            {
                return vCollection.Count > 0;
            }
            IEnumerator vEnumerator = aList.GetEnumerator();
            return vEnumerator.MoveNext();
        }

        #endregion

        #region Text and files

        /// <summary>aFormat (an RTF template) with its {n} places filled, see DevExpressRichTextEdit.RtfFormat.</summary>
        public static string RtfFormat(this string aFormat, params object[] aArgs)
        {
            return DevExpressRichTextEdit.RtfFormat(aFormat, aArgs);
        }

        /// <summary>The whole text of a file, its encoding taken from its byte order mark (else UTF-8).</summary>
        public static string ReadAllText(string aFileName)
        {
            return File.ReadAllText(aFileName);
        }

        /// <summary>
        /// True when the text holds characters that are not text: control characters other than
        /// tab, line feed and carriage return, or the non-characters U+FFFE and U+FFFF.
        /// </summary>
        public static bool CheckStringHasInvalidCharacters(string aText)
        {
            if (string.IsNullOrEmpty(aText))
            {
                return false;
            }
            foreach (char vChar in aText)
            {
                if ((vChar < ' ' && vChar != '\t' && vChar != '\n' && vChar != '\r') || vChar == '\uFFFE' || vChar == '\uFFFF')
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The folder of the running program, ending with a path separator.</summary>
        public static string GetApplicationPathFromRegedit()
        {
            string vPath = AppDomain.CurrentDomain.BaseDirectory;
            if (!vPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                vPath = vPath + Path.DirectorySeparatorChar;
            }
            return vPath;
        }

        #endregion

        #region Numbers and dates

        /// <summary>The number in aValue (invariant culture first, then the user's); 0 when none.</summary>
        public static double TryParseDoubleWithConversion(string aValue)
        {
            double vResult;
            if (double.TryParse(aValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out vResult))
            {
                return vResult;
            }
            if (double.TryParse(aValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out vResult))
            {
                return vResult;
            }
            return 0;
        }

        /// <summary>The whole number in aValue (a decimal one is rounded); 0 when none.</summary>
        public static int TryParseIntWithConversion(string aValue)
        {
            int vResult;
            if (int.TryParse(aValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out vResult))
            {
                return vResult;
            }
            return (int)Math.Round(TryParseDoubleWithConversion(aValue));
        }

        /// <summary>The date and time in aValue (invariant culture first, then the user's); DateTime.MinValue when none.</summary>
        public static DateTime StrToDateTimeWithConversion(string aValue)
        {
            DateTime vResult;
            if (DateTime.TryParseExact(aValue, C_DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out vResult))
            {
                return vResult;
            }
            if (DateTime.TryParse(aValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out vResult))
            {
                return vResult;
            }
            if (DateTime.TryParse(aValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out vResult))
            {
                return vResult;
            }
            return DateTime.MinValue;
        }

        /// <summary>aValue written the way StrToDateTimeWithConversion reads it back.</summary>
        public static string DateTimeToStrWithConversion(DateTime aValue)
        {
            return aValue.ToString(C_DateTimeFormat, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
