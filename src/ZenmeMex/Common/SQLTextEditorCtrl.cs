/*
 * A SQL text editor control that wraps a syntax editor, forwards its text-change event with itself
 * as sender, and builds its right-click menu from caller-added items on top and a chosen set of
 * editing commands below. Each menu command goes through RunCommand, which asks
 * BeforePopupButtonClick first and checks the clipboard before a paste. Keyboard pastes are
 * checked in the inner editor before they reach the base class. Highlights are kept as replayable
 * actions in FHighlights, so they can be applied again when the editor gets a window or becomes
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.ComponentModel;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The SQL text editor of the program: the Actipro SyntaxEditor (stand-in, syeSQLText) with a
    /// small tool bar (word wrap), the common right-click menu (AttachCommonPopup; each command
    /// asks BeforePopupButtonClick first), items the caller puts on top of that menu, highlighted
    /// ranges (AddHighlightIndicator) and a paste guard against clipboard text that is not text.
    /// </summary>
    public class SQLTextEditorCtrl : XtraUserControl
    {
        #region TSQLSyntaxEditor

        /// <summary>The editor inside: a SyntaxEditor whose paste first asks CheckTextFromClipboardHasInvalidCharacters.</summary>
        public class TSQLSyntaxEditor : SyntaxEditor
        {
            /// <summary>Answers true when the clipboard holds characters that are not text; the paste is dropped then.</summary>
            public event delegeate_bool CheckTextFromClipboardHasInvalidCharacters;

            /// <summary>
            /// True when either the subscriber of CheckTextFromClipboardHasInvalidCharacters or
            /// TCommonPopupActions.Editor.ClipboardIsInvalid objects; the event is read into a
            /// local first so an unsubscribe between the null test and the call cannot leave a null
            /// delegate.
            /// </summary>
            private bool PasteRefused()
            {
                delegeate_bool vCheck = CheckTextFromClipboardHasInvalidCharacters;
                return (vCheck != null && vCheck()) || TCommonPopupActions.Editor.ClipboardIsInvalid();
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                // Both paste shortcuts, Ctrl+V and Shift+Insert, are caught; a read-only editor
                // skips the check because it would not paste anyway, and returning true marks the
                // key as handled so the base paste never runs.
                if ((keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert)) && !ReadOnly && PasteRefused())
                {
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                // Covers the same two shortcuts when they arrive as a key-down; setting both
                // Handled and SuppressKeyPress and returning early keeps the base editor from
                // seeing the key.
                if (((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert)) && !ReadOnly && PasteRefused())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
                base.OnKeyDown(e);
            }
        }

        #endregion

        #region Fields
        /// <summary>
        /// Public so callers can reach the inner editor directly; every property of this control
        /// below reads or writes it.
        /// </summary>
        public TSQLSyntaxEditor syeSQLText;
        private readonly ToolStrip FToolBar = new ToolStrip();
        private readonly ToolStripButton FBtnWordWrap = new ToolStripButton("Word Wrap");
        private readonly ContextMenuStrip FMenu = new ContextMenuStrip();
        /// <summary>
        /// Items the caller puts above the standard commands, in their display order; BuildMenu
        /// adds them to the menu again on each rebuild, so the list, not the menu, is where they
        /// are kept.
        /// </summary>
        private readonly List<ToolStripItem> FTopItems = new List<ToolStripItem>();
        /// <summary>
        /// The command set the menu was last built with; BuildMenu treats null as a default
        /// MenuPopup.
        /// </summary>
        private MenuPopup FMenuPopup;
        /// <summary>
        /// One action per highlight, each holding its own position, length and style, so
        /// ReapplyHighlights can replay all of them in the order they were added.
        /// </summary>
        private readonly List<Action> FHighlights = new List<Action>();
        private bool FShowToolBar = true;
        private BarItemVisibility FWordWapVisibility = BarItemVisibility.Always;
        #endregion

        #region Construct

        public SQLTextEditorCtrl()
        {
            syeSQLText = new TSQLSyntaxEditor();
            syeSQLText.Dock = DockStyle.Fill;
            syeSQLText.Name = "syeSQLText";
            // Forwards the inner editor's event under this control's own DocumentTextChanged,
            // passing this control, not the inner editor, as sender.
            syeSQLText.DocumentTextChanged += delegate(object sender, DocumentModificationEventArgs e)
            {
                DocumentModificationEventHandler vHandler = DocumentTextChanged;
                if (vHandler != null)
                {
                    vHandler(this, e);
                }
            };
            syeSQLText.ContextMenuStrip = FMenu;
            // formatting given before the editor had a window is given again once it has one
            syeSQLText.HandleCreated += delegate { ReapplyHighlights(); };
            // Only the change to visible replays highlights; hiding the editor does nothing.
            syeSQLText.VisibleChanged += delegate
            {
                if (syeSQLText.Visible)
                {
                    ReapplyHighlights();
                }
            };

            FToolBar.Dock = DockStyle.Top;
            FToolBar.GripStyle = ToolStripGripStyle.Hidden;
            FBtnWordWrap.CheckOnClick = true;
            // The button keeps its own checked state (CheckOnClick), and the editor's WordWrap
            // follows it on every change.
            FBtnWordWrap.CheckedChanged += delegate { syeSQLText.WordWrap = FBtnWordWrap.Checked; };
            FToolBar.Items.Add(FBtnWordWrap);

            // The editor is added before the tool bar, so the tool bar takes its strip at the top
            // and the editor fills what is left.
            Controls.Add(syeSQLText);
            Controls.Add(FToolBar);
            // Builds the default, editable menu at once, so the editor has a right-click menu even
            // if the caller never attaches one.
            AttachCommonPopup(false);
        }

        #endregion

        #region Events

        public event DocumentModificationEventHandler DocumentTextChanged;

        public event BeforePopupButtonClickEventHandler BeforePopupButtonClick;

        #endregion

        #region Properties

        public string SQLText
        {
            get { return syeSQLText.Text; }
            // A null value is stored as an empty string, so the text is never set to null.
            set { syeSQLText.Text = value ?? string.Empty; }
        }

        public bool ReadOnly
        {
            get { return syeSQLText.ReadOnly; }
            set
            {
                syeSQLText.ReadOnly = value;
                // Read-only text gets the grey control background, editable text the window
                // background.
                syeSQLText.BackColor = value ? SystemColors.Control : SystemColors.Window;
            }
        }

        public bool Modified
        {
            get { return syeSQLText.Modified; }
            set { syeSQLText.Modified = value; }
        }

        public bool ShowToolBar
        {
            get { return FShowToolBar; }
            set
            {
                FShowToolBar = value;
                // Both this setter and WordWapVisibility's go through UpdateToolBar, which
                // combines the two settings.
                UpdateToolBar();
            }
        }

        /// <summary>Whether the Word Wrap button of the tool bar shows.</summary>
        public BarItemVisibility WordWapVisibility
        {
            get { return FWordWapVisibility; }
            set
            {
                FWordWapVisibility = value;
                UpdateToolBar();
            }
        }

        // The menu bar and the buttons of the full product's SQL editor (repository, optimizer
        // queue, SQL inspector); this program has none of those tools, so they stay hidden
        // whatever is set. The right-click menu is AttachCommonPopup's.
        public bool ShowMenuBar { get; set; }
        public bool ShowSavetoRepositoryBtn { get; set; }
        public bool ShowOptimizeInSQLabBtn { get; set; }
        public bool ShowOptimizeInQueueBtn { get; set; }
        public bool ShowOptimizeGroupMenuItem { get; set; }
        public bool ShowOptimizeBatchMenuItem { get; set; }
        public bool ShowOpenInSQLInspectorMenuItem { get; set; }

        #endregion

        #region Right-click menu

        /// <summary>The standard menu: editing commands, plus Open for an editable text.</summary>
        public void AttachCommonPopup(bool aReadOnly)
        {
            MenuPopup vMenu = new MenuPopup();
            // A read-only menu keeps Copy, Select All, Save As and Print and drops every command
            // that changes the text.
            vMenu.ShowOpenButton = !aReadOnly;
            vMenu.ShowUndoRedoButton = !aReadOnly;
            vMenu.ShowCutButton = !aReadOnly;
            vMenu.ShowCopyButton = true;
            vMenu.ShowPasteButton = !aReadOnly;
            vMenu.ShowDeleteButton = !aReadOnly;
            vMenu.ShowSelectAllButton = true;
            vMenu.ShowSaveButton = true;
            vMenu.ShowPrintButton = true;
            AttachCommonPopup(vMenu);
        }

        /// <summary>The menu with the commands aMenu asks for.</summary>
        public void AttachCommonPopup(MenuPopup aMenu)
        {
            // A null menu falls back to a default MenuPopup, so the menu is always rebuilt from
            // some command set.
            FMenuPopup = aMenu ?? new MenuPopup();
            BuildMenu();
        }

        /// <summary>Puts a menu item for aBtn first on the menu (a line under it when aShowBreakline).</summary>
        public void AddRightClickMenuItemOnTop(BarItem aBtn, bool aShowBreakline)
        {
            AddRightClickMenuItemOnTop(aBtn, aShowBreakline, 0);
        }

        /// <summary>
        /// Puts a menu item for aBtn at aIndex among the items added on top of the menu (a line
        /// under them when aShowBreakline); choosing it clicks aBtn.
        /// </summary>
        public void AddRightClickMenuItemOnTop(BarItem aBtn, bool aShowBreakline, int aIndex)
        {
            // The BarItem is kept in Tag so Menu_Opening can copy its caption, visibility and
            // enabled state each time the menu opens.
            ToolStripMenuItem vItem = new ToolStripMenuItem(aBtn.Caption, aBtn.Glyph);
            vItem.Tag = aBtn;
            BarSubItem vSubItem = aBtn as BarSubItem;
            if (vSubItem != null)
            {
                // a sub item opens its own links
                foreach (BarItemLink vLink in vSubItem.ItemLinks)
                {
                    BarItem vChild = vLink.Item;
                    ToolStripMenuItem vChildItem = new ToolStripMenuItem(vChild.Caption, vChild.Glyph);
                    vChildItem.Tag = vChild;
                    vChildItem.Click += delegate { vChild.PerformClick(); };
                    vItem.DropDownItems.Add(vChildItem);
                }
            }
            else
            {
                vItem.Click += delegate { aBtn.PerformClick(); };
            }
            // The index is clamped to the list: with two items already on top, an index of 5
            // inserts at 2 and an index of -3 inserts at 0.
            FTopItems.Insert(Math.Max(0, Math.Min(aIndex, FTopItems.Count)), vItem);
            if (aShowBreakline)
            {
                ToolStripSeparator vLine = new ToolStripSeparator();
                // The separator goes directly after the new item, even when that item was inserted
                // in the middle of the top items.
                FTopItems.Insert(FTopItems.IndexOf(vItem) + 1, vLine);
            }
            BuildMenu();
        }

        private void BuildMenu()
        {
            // Clears the menu and adds everything again, so the menu always matches FTopItems and
            // FMenuPopup after any change.
            FMenu.Items.Clear();
            foreach (ToolStripItem vTop in FTopItems)
            {
                FMenu.Items.Add(vTop);
            }
            // A separator divides the caller's items from the standard commands unless the last
            // top item already is one.
            if (FTopItems.Count > 0 && !(FTopItems[FTopItems.Count - 1] is ToolStripSeparator))
            {
                FMenu.Items.Add(new ToolStripSeparator());
            }
            MenuPopup vMenu = FMenuPopup ?? new MenuPopup();
            AddCommand(vMenu.ShowOpenButton, "Open...", TCommonPopupActions.Editor.EditorActions.Open);
            AddCommand(vMenu.ShowSaveButton, "Save As...", TCommonPopupActions.Editor.EditorActions.Save);
            AddCommand(vMenu.ShowPrintButton, "Print...", TCommonPopupActions.Editor.EditorActions.Print);
            AddSeparator();
            AddCommand(vMenu.ShowUndoRedoButton, "Undo", TCommonPopupActions.Editor.EditorActions.Undo);
            AddCommand(vMenu.ShowUndoRedoButton, "Redo", TCommonPopupActions.Editor.EditorActions.Redo);
            AddSeparator();
            AddCommand(vMenu.ShowCutButton, "Cut", TCommonPopupActions.Editor.EditorActions.Cut);
            AddCommand(vMenu.ShowCopyButton, "Copy", TCommonPopupActions.Editor.EditorActions.Copy);
            AddCommand(vMenu.ShowPasteButton, "Paste", TCommonPopupActions.Editor.EditorActions.Paste);
            AddCommand(vMenu.ShowDeleteButton, "Delete", TCommonPopupActions.Editor.EditorActions.Delete);
            AddSeparator();
            AddCommand(vMenu.ShowSelectAllButton, "Select All", TCommonPopupActions.Editor.EditorActions.SelectAll);
            // Drops separators left at the end, as when every command after the last separator is
            // hidden.
            while (FMenu.Items.Count > 0 && FMenu.Items[FMenu.Items.Count - 1] is ToolStripSeparator)
            {
                FMenu.Items.RemoveAt(FMenu.Items.Count - 1);
            }
            // Removing before adding keeps exactly one Opening handler however many times the menu
            // is rebuilt.
            FMenu.Opening -= Menu_Opening;
            FMenu.Opening += Menu_Opening;
        }

        /// <summary>
        /// A hidden command gets no menu item at all; the action goes in Tag so Menu_Opening can
        /// set its enabled state.
        /// </summary>
        private void AddCommand(bool aShow, string aText, TCommonPopupActions.Editor.EditorActions aAction)
        {
            if (!aShow)
            {
                return;
            }
            ToolStripMenuItem vItem = new ToolStripMenuItem(aText);
            vItem.Tag = aAction;
            vItem.Click += delegate { RunCommand(aAction); };
            FMenu.Items.Add(vItem);
        }

        private void AddSeparator()
        {
            // No separator at the very start and never two in a row: for a read-only menu, the
            // separator after Print is kept, but the one after Undo/Redo is skipped because Undo
            // and Redo are hidden.
            if (FMenu.Items.Count > 0 && !(FMenu.Items[FMenu.Items.Count - 1] is ToolStripSeparator))
            {
                FMenu.Items.Add(new ToolStripSeparator());
            }
        }

        /// <summary>
        /// Runs each time the menu opens, so enabled states follow the current selection, undo
        /// history and read-only state rather than those at build time.
        /// </summary>
        private void Menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (ToolStripItem vItem in FMenu.Items)
            {
                // Items for caller BarItems are refreshed from the BarItem: hidden only when its
                // Visibility is Never, and they take its current caption.
                BarItem vBarItem = vItem.Tag as BarItem;
                if (vBarItem != null)
                {
                    vItem.Visible = vBarItem.Visibility != BarItemVisibility.Never;
                    vItem.Enabled = vBarItem.Enabled;
                    vItem.Text = vBarItem.Caption;
                    continue;
                }
                // Separators and items without a BarItem or an editor action in Tag are left
                // alone.
                if (!(vItem.Tag is TCommonPopupActions.Editor.EditorActions))
                {
                    continue;
                }
                switch ((TCommonPopupActions.Editor.EditorActions)vItem.Tag)
                {
                    case TCommonPopupActions.Editor.EditorActions.Cut:
                    case TCommonPopupActions.Editor.EditorActions.Delete:
                        // Cut and Delete need both an editable text and a selection; Copy needs
                        // only a selection.
                        vItem.Enabled = !syeSQLText.ReadOnly && syeSQLText.SelectionLength > 0;
                        break;
                    case TCommonPopupActions.Editor.EditorActions.Copy:
                        vItem.Enabled = syeSQLText.SelectionLength > 0;
                        break;
                    case TCommonPopupActions.Editor.EditorActions.Paste:
                    case TCommonPopupActions.Editor.EditorActions.Open:
                        vItem.Enabled = !syeSQLText.ReadOnly;
                        break;
                    case TCommonPopupActions.Editor.EditorActions.Undo:
                        vItem.Enabled = !syeSQLText.ReadOnly && syeSQLText.CanUndo;
                        break;
                    case TCommonPopupActions.Editor.EditorActions.Redo:
                        vItem.Enabled = !syeSQLText.ReadOnly && syeSQLText.CanRedo;
                        break;
                }
            }
        }

        /// <summary>
        /// The BeforePopupButtonClick subscriber is asked first and can cancel the command; only a
        /// paste that gets past it is checked against the clipboard before TakeAction runs it on
        /// the inner editor.
        /// </summary>
        private void RunCommand(TCommonPopupActions.Editor.EditorActions aAction)
        {
            BeforePopupButtonClickEventHandler vHandler = BeforePopupButtonClick;
            if (vHandler != null)
            {
                PopupButtonClickEventArgs vArgs = new PopupButtonClickEventArgs(aAction);
                vHandler(this, vArgs);
                if (vArgs.Cancel)
                {
                    return;
                }
            }
            if (aAction == TCommonPopupActions.Editor.EditorActions.Paste && CheckClipBoardHasInvalidCharacters())
            {
                return;
            }
            TCommonPopupActions.Editor.TakeAction(syeSQLText, aAction);
        }

        #endregion

        #region Clipboard and highlight

        /// <summary>
        /// True (after telling the user) when the clipboard's text holds characters that are not
        /// text; false when it may be pasted.
        /// </summary>
        public bool CheckClipBoardHasInvalidCharacters()
        {
            string vText = null;
            try
            {
                // Reading the clipboard can fail when another program holds it; that case returns
                // false, letting the paste go on.
                if (Clipboard.ContainsText())
                {
                    vText = Clipboard.GetText();
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return false;
            }
            if (TCommon.CheckStringHasInvalidCharacters(vText))
            {
                ZenmeMex.MessageBox.ShowMessage.Error("The clipboard holds characters that are not text; they cannot be pasted into the SQL text.", MessageBoxButtons.OK);
                return true;
            }
            return false;
        }

        /// <summary>The offset of the first occurrence of aText in the SQL text; -1 when it is not there.</summary>
        public int GetFirstStringStartOffset(string aText)
        {
            if (string.IsNullOrEmpty(aText))
            {
                return -1;
            }
            // Ordinal and so case-sensitive: searching for "select" does not find "SELECT".
            return SQLText.IndexOf(aText, StringComparison.Ordinal);
        }

        /// <summary>Paints the background of aLength characters from aPosition in aBackColor (and shows them in bold).</summary>
        public void AddHighlightIndicator(int aPosition, int aLength, Color aBackColor)
        {
            AddHighlightIndicator(null, aPosition, aLength, syeSQLText.ForeColor, aBackColor, DefaultableBoolean.False, DefaultableBoolean.False, HighlightingStyleLineStyle.None);
        }

        /// <summary>
        /// Shows aLength characters from aPosition in aForeColor on aBackColor, bold and/or
        /// underlined as asked. aID names the highlight (kept for the caller's own bookkeeping).
        /// </summary>
        public void AddHighlightIndicator(string aID, int aPosition, int aLength, Color aForeColor, Color aBackColor, DefaultableBoolean aBold, DefaultableBoolean aUnderline, HighlightingStyleLineStyle aLineStyle)
        {
            // The action captures its arguments, so each replay paints the same position and
            // length against whatever text is there then.
            Action vApply = delegate { ApplyHighlight(aPosition, aLength, aForeColor, aBackColor, aBold, aUnderline); };
            FHighlights.Add(vApply);
            vApply();
        }

        private void ApplyHighlight(int aPosition, int aLength, Color aForeColor, Color aBackColor, DefaultableBoolean aBold, DefaultableBoolean aUnderline)
        {
            int vLength = syeSQLText.TextLength;
            // Out-of-range input paints nothing: a negative position, a zero or negative length,
            // or a position at or past the end of the text.
            if (aPosition < 0 || aLength <= 0 || aPosition >= vLength)
            {
                return;
            }
            // The user's selection and the Modified flag are saved here and restored at the end,
            // so painting a highlight moves no caret and does not mark the text as changed.
            int vSelStart = syeSQLText.SelectionStart;
            int vSelLength = syeSQLText.SelectionLength;
            bool vModified = syeSQLText.Modified;
            // The length is cut at the end of the text: with 10 characters, position 8 and length
            // 5 select only 2.
            syeSQLText.Select(aPosition, Math.Min(aLength, vLength - aPosition));
            FontStyle vStyle = FontStyle.Regular;
            // a background-only highlight is also shown in bold: some runtimes draw no
            // background colour in a rich text box
            if (aBold == DefaultableBoolean.True || (aBold == DefaultableBoolean.False && aForeColor == syeSQLText.ForeColor && !aBackColor.IsEmpty))
            {
                vStyle |= FontStyle.Bold;
            }
            if (aUnderline == DefaultableBoolean.True)
            {
                vStyle |= FontStyle.Underline;
            }
            syeSQLText.SelectionFont = new Font(syeSQLText.Font, vStyle);
            // An empty colour leaves that colour of the text as it was.
            if (!aForeColor.IsEmpty)
            {
                syeSQLText.SelectionColor = aForeColor;
            }
            if (!aBackColor.IsEmpty)
            {
                syeSQLText.SelectionBackColor = aBackColor;
            }
            syeSQLText.Select(vSelStart, vSelLength);
            syeSQLText.Modified = vModified;
        }

        private void ReapplyHighlights()
        {
            // Loops over a copy of the list, not over FHighlights itself.
            foreach (Action vHighlight in FHighlights.ToArray())
            {
                vHighlight();
            }
        }

        /// <summary>Takes every highlight away: the whole text is shown plain again.</summary>
        public void ClearHighlightIndicator()
        {
            // Emptying FHighlights first means a later handle creation or visibility change brings
            // none of the old highlights back.
            FHighlights.Clear();
            syeSQLText.Document.SpanIndicatorLayers.Clear();
            int vSelStart = syeSQLText.SelectionStart;
            int vSelLength = syeSQLText.SelectionLength;
            bool vModified = syeSQLText.Modified;
            // Resets the whole text to the editor's font and colours, then restores the user's
            // selection and Modified flag as ApplyHighlight does.
            syeSQLText.SelectAll();
            syeSQLText.SelectionFont = syeSQLText.Font;
            syeSQLText.SelectionColor = syeSQLText.ForeColor;
            syeSQLText.SelectionBackColor = syeSQLText.BackColor;
            syeSQLText.Select(vSelStart, vSelLength);
            syeSQLText.Modified = vModified;
        }

        #endregion

        #region Tool bar

        private void UpdateToolBar()
        {
            FBtnWordWrap.Visible = FWordWapVisibility != BarItemVisibility.Never;
            // The Word Wrap button is the only item on the tool bar, so hiding it hides the bar as
            // well, whatever ShowToolBar says.
            FToolBar.Visible = FShowToolBar && FBtnWordWrap.Visible;
        }

        #endregion
    }
}
