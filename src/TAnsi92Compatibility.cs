/*
 * Holds an ANSI-92 checking level and a yes/no compatibility result, set either directly or from
 * the attributes of an ANSI92Compatibility XML element, and renders them as two lines of text
 * built from resource strings.
 */
using System;
using System.Xml;
using System.IO;

using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class TAnsi92Compatibility
    {
        private string FCheckingLevel;
        private bool FCompatible;

        public TAnsi92Compatibility(string aLevel, bool aCompatible)
        {
            FCheckingLevel = aLevel;
            FCompatible = aCompatible;
        }

        /// <summary>
        /// Starts from an empty level and false; these stay in place when the element or either
        /// attribute is missing.
        /// </summary>
        public TAnsi92Compatibility(string aXML)
            : this("", false)
        {
            XmlReader reader = XmlReader.Create(new StringReader(aXML));

            if (TXMLOperator.gotoNode(reader, "ANSI92Compatibility"))
            {
                while (reader.MoveToNextAttribute())
                {
                    if (reader.Name.Equals("Level"))
                    {
                        this.FCheckingLevel = reader.Value;
                    }
                    else if (reader.Name.Equals("Compatible"))
                    {
                        // The parsed value goes straight into FCompatible through out, with false
                        // passed as the third argument.
                        LabXML.VagueParseBool(reader.Value, out this.FCompatible, false);
                    }
                }
            }
        }

        /// <summary>
        /// The level line and the Yes/No line, both from rcString format strings, are joined with
        /// "\r\n".
        /// </summary>
        public override string ToString()
        {
            return string.Format(string.Format(rcString.C_SQL92CompatibilityLevel, FCheckingLevel) +
                "\r\n" +
                string.Format(rcString.C_SQL92CompatibilityCompatible, (FCompatible ? rcString.C_SQL92Yes : rcString.C_SQL92No)));
        }
    }
}
