// Stand-in for the Actipro SyntaxEditor SpanIndicatorLayerCollection: the highlights over the text. Highlights are
// colours set on the editor's text; Clear puts the whole text back to the editor's own colours.
using System.Drawing;

namespace ActiproSoftware.SyntaxEditor
{
    public class SpanIndicatorLayerCollection
    {
        private readonly SyntaxEditor FOwner;

        internal SpanIndicatorLayerCollection(SyntaxEditor aOwner)
        {
            FOwner = aOwner;
        }

        public void Clear()
        {
            int lStart = FOwner.SelectionStart;
            int lLength = FOwner.SelectionLength;
            FOwner.SelectAll();
            FOwner.SelectionColor = FOwner.ForeColor;
            FOwner.SelectionBackColor = FOwner.BackColor;
            FOwner.SelectionFont = FOwner.Font;
            FOwner.Select(lStart, lLength);
        }
    }
}
