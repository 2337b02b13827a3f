// Stand-in for the DevExpress XRRichText: a formatted text of a report; it prints the plain text of its RTF.
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRRichText : XRControl
    {
        #region Fields
        private string FRtf = string.Empty;
        #endregion

        #region Properties
        public string Rtf
        {
            get { return FRtf; }
            set
            {
                FRtf = value ?? string.Empty;
                base.Text = ToPlainText(FRtf);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// This stub prints only the plain text of the RTF, in the control's one font and colour,
        /// unlike the DevExpress XRRichText, which keeps the RTF's own fonts, colours and layout.
        /// </summary>
        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            PrintBrick vBrick = TextBrick(Text, new RectangleF(aX + Location.X, aY + Location.Y, Width, Height));
            aBricks.Add(vBrick);
            return vBrick.Bounds.Height;
        }

        /// <summary>The text of an RTF document, read by a Windows Forms RichTextBox (or, failing that, stripped of RTF words).</summary>
        private static string ToPlainText(string aRtf)
        {
            if (!aRtf.TrimStart().StartsWith("{\\rtf"))
            {
                return aRtf;
            }
            try
            {
                using (System.Windows.Forms.RichTextBox vBox = new System.Windows.Forms.RichTextBox())
                {
                    vBox.Rtf = aRtf;
                    return vBox.Text;
                }
            }
            catch (System.Exception)
            {
                string vText = Regex.Replace(aRtf, @"\{\\\*[^{}]*\}|\{\\fonttbl[^}]*\}+|\{\\colortbl[^}]*\}", string.Empty);
                vText = Regex.Replace(vText, @"\\par[d]?\b ?", "\n");
                vText = Regex.Replace(vText, @"\\'([0-9a-fA-F]{2})", m => ((char)System.Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                vText = Regex.Replace(vText, @"\\[a-zA-Z]+-?\d* ?|[{}]", string.Empty);
                return vText.Trim();
            }
        }
        #endregion
    }
}
