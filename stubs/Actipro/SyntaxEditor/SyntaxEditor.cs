// Stand-in for the Actipro SyntaxEditor control: a multiline RichTextBox that holds the real text. Document is the
// text, SelectedView the view (paste), Caret the insertion point. Events fire when the text box acts: typing or
// setting the text raises DocumentTextChanged; Ctrl+Z / Ctrl+Y raise DocumentUndoRedoStateChanged; Ctrl+X / Ctrl+C
// (and Shift+Del / Ctrl+Ins) raise CutCopyDrag; Ctrl+V / Shift+Ins and PasteFromClipboard raise PasteDragDrop;
// mouse moves and presses over the text raise ViewMouseHover / ViewMouseDown with the offset and word under the mouse.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// Raises the editor events after the base RichTextBox handler runs. Key events fire only when
    /// no earlier handler marked the key handled, and undo/redo, cut and paste fire only when the
    /// box is not read-only, while copy fires even when it is read-only. Raising an event does not
    /// itself undo, cut or paste. The mouse events carry a hit test taken from the character index
    /// nearest the pointer. Its token is the run of letters, digits, _, @, # or $ around that
    /// index, a single character when that character is punctuation, and null over white space or
    /// past the end of the text.
    /// </summary>
    public class SyntaxEditor : RichTextBox
    {
        #region Fields
        private readonly Document FDocument;
        private readonly EditorView FSelectedView;
        private readonly Caret FCaret;
        #endregion

        #region Constructor
        public SyntaxEditor()
        {
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            DetectUrls = false;
            ScrollBars = RichTextBoxScrollBars.Both;
            HideSelection = false;
            Font = new Font(FontFamily.GenericMonospace, 9.75f);
            FDocument = new Document(this);
            FSelectedView = new EditorView(this);
            FCaret = new Caret(this);
        }
        #endregion

        #region Events
        /// <summary>Raised after the text changed (typed, pasted or set by code).</summary>
        public event DocumentModificationEventHandler DocumentTextChanged;

        /// <summary>Raised when the editor gets another document (the stand-in keeps one document).</summary>
        public event EventHandler DocumentChanged;

        public event UndoRedoStateChangedEventHandler DocumentUndoRedoStateChanged;

        public event CutCopyDragEventHandler CutCopyDrag;

        public event PasteDragDropEventHandler PasteDragDrop;

        public event EditorViewMouseEventHandler ViewMouseHover;

        public event EditorViewMouseEventHandler ViewMouseDown;
        #endregion

        #region Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Document Document
        {
            get { return FDocument; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EditorView SelectedView
        {
            get { return FSelectedView; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Caret Caret
        {
            get { return FCaret; }
        }
        #endregion

        #region Methods
        internal void RaisePasteDragDrop()
        {
            if (PasteDragDrop != null)
            {
                PasteDragDrop(this, new PasteDragDropEventArgs());
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DocumentTextChanged != null)
            {
                DocumentTextChanged(this, new DocumentModificationEventArgs());
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            Keys lKey = e.KeyCode;
            bool lCtrl = e.Control && !e.Alt;
            if (lCtrl && (lKey == Keys.Z || lKey == Keys.Y) && DocumentUndoRedoStateChanged != null && !ReadOnly)
            {
                DocumentUndoRedoStateChanged(this, new UndoRedoStateChangedEventArgs(
                    lKey == Keys.Z ? UndoRedoStateChangeType.Undo : UndoRedoStateChangeType.Redo));
            }
            else if (((lCtrl && lKey == Keys.X) || (e.Shift && lKey == Keys.Delete)) && SelectionLength > 0 && !ReadOnly)
            {
                if (CutCopyDrag != null)
                {
                    CutCopyDrag(this, new CutCopyDragEventArgs(CutCopyDragSource.Cut));
                }
            }
            else if (((lCtrl && lKey == Keys.C) || (lCtrl && lKey == Keys.Insert)) && SelectionLength > 0)
            {
                if (CutCopyDrag != null)
                {
                    CutCopyDrag(this, new CutCopyDragEventArgs(CutCopyDragSource.Copy));
                }
            }
            else if (((lCtrl && lKey == Keys.V) || (e.Shift && lKey == Keys.Insert)) && !ReadOnly)
            {
                RaisePasteDragDrop();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ViewMouseDown != null)
            {
                ViewMouseDown(this, new EditorViewMouseEventArgs(e, HitTest(e.Location)));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ViewMouseHover != null)
            {
                ViewMouseHover(this, new EditorViewMouseEventArgs(e, HitTest(e.Location)));
            }
        }

        /// <summary>The offset nearest to the point and the word (letters, digits, _ @ # $) that it falls on.</summary>
        private HitTestResult HitTest(Point aPoint)
        {
            string lText = Text;
            int lOffset = GetCharIndexFromPosition(aPoint);
            if (lOffset < 0 || lOffset >= lText.Length || char.IsWhiteSpace(lText[lOffset]))
            {
                return new HitTestResult(Math.Max(0, Math.Min(lOffset, lText.Length)), null);
            }
            int lStart = lOffset;
            int lEnd = lOffset + 1;
            if (IsWordChar(lText[lOffset]))
            {
                while (lStart > 0 && IsWordChar(lText[lStart - 1]))
                {
                    lStart--;
                }
                while (lEnd < lText.Length && IsWordChar(lText[lEnd]))
                {
                    lEnd++;
                }
            }
            return new HitTestResult(lOffset, lText.Substring(lStart, lEnd - lStart));
        }

        private static bool IsWordChar(char aChar)
        {
            return char.IsLetterOrDigit(aChar) || aChar == '_' || aChar == '@' || aChar == '#' || aChar == '$';
        }
        #endregion
    }
}
