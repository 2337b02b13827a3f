// Stand-in for the Actipro SyntaxEditor EditorView: the view of the editor's text (the stand-in has one view).
namespace ActiproSoftware.SyntaxEditor
{
    public class EditorView
    {
        private readonly SyntaxEditor FOwner;

        internal EditorView(SyntaxEditor aOwner)
        {
            FOwner = aOwner;
        }

        /// <summary>Pastes the clipboard text at the caret (raises PasteDragDrop first).</summary>
        public void PasteFromClipboard()
        {
            if (FOwner.ReadOnly)
            {
                return;
            }
            FOwner.RaisePasteDragDrop();
            FOwner.Paste();
        }
    }
}
