// Stand-in for the Actipro SyntaxEditor Caret: the insertion point of the editor's text box.
using System;

namespace ActiproSoftware.SyntaxEditor
{
    public class Caret
    {
        private readonly SyntaxEditor FOwner;

        internal Caret(SyntaxEditor aOwner)
        {
            FOwner = aOwner;
        }

        /// <summary>The text offset of the caret; setting it moves the caret there and scrolls it into view.</summary>
        public int Offset
        {
            get { return FOwner.SelectionStart; }
            set
            {
                FOwner.Select(Math.Max(0, Math.Min(value, FOwner.TextLength)), 0);
                FOwner.ScrollToCaret();
            }
        }
    }
}
