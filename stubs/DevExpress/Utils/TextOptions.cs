// Stand-in for the DevExpress TextOptions: text alignment and wrapping of an appearance.
using System.Drawing;

namespace DevExpress.Utils
{
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        internal StringFormat ToStringFormat()
        {
            StringFormat vFormat = new StringFormat();
            vFormat.Alignment = ToAlignment(HAlignment);
            vFormat.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near
                : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap)
            {
                vFormat.FormatFlags |= StringFormatFlags.NoWrap;
            }
            // Trimming is always an ellipsis here, whereas the DevExpress TextOptions has its own
            // Trimming setting that chooses it.
            vFormat.Trimming = StringTrimming.EllipsisCharacter;
            return vFormat;
        }

        internal static StringAlignment ToAlignment(HorzAlignment aAlignment)
        {
            return aAlignment == HorzAlignment.Center ? StringAlignment.Center
                : aAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
        }
    }
}
