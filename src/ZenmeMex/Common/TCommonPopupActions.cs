/*
 * Gives the program's windows one shared set of file, editor, grid, tree and tool-bar actions. The
 * file dialogs and the print dialog are owned by the message box's owner form when that form is
 * usable. Editor.TakeAction routes each editor command. Open reads a file through TCommon and
 * rejects text that holds non-text characters; Paste first asks the ClipboardHasInvalidCharacters
 * handlers. GridView, TreeList and ToolBar add items to menus built by the caller. The
 * show-captions switch rewrites the paint style of every other item's links, and first asks any
 * handler kept in an item's Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using ActiproSoftware.SyntaxEditor;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The common right-click and file actions of the program: file dialogs, the standard
    /// commands of a SQL editor (open, save, print, clipboard), the shared items of grid and tree
    /// menus, and the "show captions" switch of a tool bar.
    /// </summary>
    public static class TCommonPopupActions
    {
        #region Constants
        /// <summary>
        /// Pairs of description and pattern separated by '|'; the dialogs start on the first pair,
        /// so SQL files are listed first.
        /// </summary>
        public const string FilterDocuments = "SQL files (*.sql)|*.sql|Text files (*.txt)|*.txt|All files (*.*)|*.*";
        #endregion

        #region Delegates and event arguments

        /// <summary>
        /// ApplyShowCaption finds this delegate by casting a BarItem's Tag to it and calls it with
        /// the switch button as sender.
        /// </summary>
        public delegate void BeforeChangeShowCaptionEventHandler(object sender, BarItemShowCaptionChangedEventArgs e);

        /// <summary>
        /// The tool bar is about to show (IsShow) or hide the caption of BarItem; a handler kept
        /// in the item's Tag may do it itself and set Cancel.
        /// </summary>
        public class BarItemShowCaptionChangedEventArgs : CancelEventArgs
        {
            /// <summary>
            /// Cancel starts false from CancelEventArgs; a handler sets it true to keep
            /// ApplyShowCaption from restyling this item's links.
            /// </summary>
            public BarItemShowCaptionChangedEventArgs(BarItem aBarItem, bool aIsShow)
            {
                BarItem = aBarItem;
                IsShow = aIsShow;
            }

            public BarItem BarItem { get; private set; }

            public bool IsShow { get; private set; }
        }

        #endregion

        #region File dialogs

        /// <summary>The file the user picks to open; empty when cancelled.</summary>
        public static string ShowOpenFileDialog(string aTitle, string aFilter)
        {
            using (OpenFileDialog vDialog = new OpenFileDialog())
            {
                vDialog.Title = aTitle;
                vDialog.Filter = aFilter;
                // With CheckFileExists set, the dialog will not return a name that does not exist
                // on disk.
                vDialog.CheckFileExists = true;
                // DialogOwner may return null, in which case ShowDialog uses the currently active
                // window as owner.
                return vDialog.ShowDialog(DialogOwner()) == DialogResult.OK ? vDialog.FileName : string.Empty;
            }
        }

        /// <summary>
        /// The file the user picks to save to, starting at aFileName in aDirectory; empty when
        /// cancelled.
        /// </summary>
        public static string ShowSaveFileDialog(string aTitle, string aFilter, string aFileName, string aDirectory)
        {
            using (SaveFileDialog vDialog = new SaveFileDialog())
            {
                vDialog.Title = aTitle;
                vDialog.Filter = aFilter;
                // A null name becomes empty so that the name box starts blank.
                vDialog.FileName = aFileName ?? string.Empty;
                // A folder is used as the start only when it exists; otherwise the dialog keeps
                // its own default folder.
                if (!string.IsNullOrEmpty(aDirectory) && Directory.Exists(aDirectory))
                {
                    vDialog.InitialDirectory = aDirectory;
                }
                // The user is asked before an existing file is replaced.
                vDialog.OverwritePrompt = true;
                return vDialog.ShowDialog(DialogOwner()) == DialogResult.OK ? vDialog.FileName : string.Empty;
            }
        }

        private static IWin32Window DialogOwner()
        {
            Form vOwner = ZenmeMex.MessageBox.ShowMessage.OwnerForm;
            // The shared owner form is used only while it is not disposed and has a window handle;
            // otherwise null leaves the choice of owner to the dialog.
            return vOwner != null && !vOwner.IsDisposed && vOwner.IsHandleCreated ? vOwner : null;
        }

        #endregion

        #region Editor

        /// <summary>The standard commands of a SQL text editor.</summary>
        public static class Editor
        {
            public enum EditorActions
            {
                Open,
                OpenFromFile,
                Save,
                Print,
                Undo,
                Redo,
                Cut,
                Copy,
                Paste,
                Delete,
                SelectAll
            }

            /// <summary>
            /// Asked before a paste: a handler answering true (the clipboard holds characters that
            /// are not text, and it told the user) stops the paste.
            /// </summary>
            public static event delegeate_bool ClipboardHasInvalidCharacters;

            /// <summary>Runs aAction on aEditor.</summary>
            public static void TakeAction(SyntaxEditor aEditor, EditorActions aAction)
            {
                // A null editor makes every action do nothing.
                if (aEditor == null)
                {
                    return;
                }
                switch (aAction)
                {
                    case EditorActions.Open:
                    case EditorActions.OpenFromFile:
                        // Open and OpenFromFile behave the same, and a read-only editor ignores
                        // both without showing a dialog.
                        if (!aEditor.ReadOnly)
                        {
                            string vOpenName = ShowOpenFileDialog("Open SQL Text File", FilterDocuments);
                            if (!string.IsNullOrEmpty(vOpenName))
                            {
                                string vText = TCommon.ReadAllText(vOpenName);
                                // Text holding non-text characters is rejected as a whole and the
                                // editor keeps its old text.
                                if (TCommon.CheckStringHasInvalidCharacters(vText))
                                {
                                    ZenmeMex.MessageBox.ShowMessage.Error("The file holds characters that are not text.", MessageBoxButtons.OK);
                                }
                                else
                                {
                                    aEditor.Text = vText;
                                }
                            }
                        }
                        break;
                    case EditorActions.Save:
                        // Save ignores ReadOnly. It suggests SQLText.sql in the dialog's default
                        // folder, because the folder passed is null.
                        string vSaveName = ShowSaveFileDialog("Save SQL Text File", FilterDocuments, "SQLText.sql", null);
                        if (!string.IsNullOrEmpty(vSaveName))
                        {
                            // Encoding.UTF8 writes a byte order mark, which TCommon.ReadAllText
                            // uses to read the file back.
                            File.WriteAllText(vSaveName, aEditor.Text, Encoding.UTF8);
                        }
                        break;
                    case EditorActions.Print:
                        // Every line is printed in the editor's font, and no line is wrapped.
                        Print(aEditor.Text, aEditor.Font);
                        break;
                    case EditorActions.Undo:
                        if (aEditor.CanUndo)
                        {
                            aEditor.Undo();
                        }
                        break;
                    case EditorActions.Redo:
                        if (aEditor.CanRedo)
                        {
                            aEditor.Redo();
                        }
                        break;
                    case EditorActions.Cut:
                        // Cut and Delete need an editable editor and a non-empty selection; Copy
                        // needs only the selection.
                        if (!aEditor.ReadOnly && aEditor.SelectionLength > 0)
                        {
                            aEditor.Cut();
                        }
                        break;
                    case EditorActions.Copy:
                        if (aEditor.SelectionLength > 0)
                        {
                            aEditor.Copy();
                        }
                        break;
                    case EditorActions.Paste:
                        // ReadOnly is tested first, so the clipboard handlers, which may tell the
                        // user about the problem, run only for an editor that can take the paste.
                        if (!aEditor.ReadOnly && !ClipboardIsInvalid())
                        {
                            aEditor.SelectedView.PasteFromClipboard();
                        }
                        break;
                    case EditorActions.Delete:
                        if (!aEditor.ReadOnly && aEditor.SelectionLength > 0)
                        {
                            // Delete replaces the selection with empty text.
                            aEditor.SelectedText = string.Empty;
                        }
                        break;
                    case EditorActions.SelectAll:
                        aEditor.Focus();
                        aEditor.SelectAll();
                        break;
                }
            }

            /// <summary>
            /// Each handler is called on its own, and the first true stops the loop; calling the
            /// delegate as a whole would return only the last handler's answer. For example, if the
            /// first of two handlers answers true, the second is never called.
            /// </summary>
            internal static bool ClipboardIsInvalid()
            {
                delegeate_bool vCheck = ClipboardHasInvalidCharacters;
                if (vCheck == null)
                {
                    return false;
                }
                foreach (delegeate_bool vOne in vCheck.GetInvocationList())
                {
                    if (vOne())
                    {
                        return true;
                    }
                }
                return false;
            }

            private static void Print(string aText, Font aFont)
            {
                // CRLF is turned into LF before the split, so Windows and Unix line ends both
                // break lines. Empty or null text gives one empty line, which prints one blank
                // page.
                string[] vLines = (aText ?? string.Empty).Replace("\r\n", "\n").Split('\n');
                // Captured by the PrintPage handler, this counter outlives each page: it is the
                // index of the first line that has not been printed yet.
                int vNext = 0;
                using (PrintDocument vDocument = new PrintDocument())
                using (PrintDialog vDialog = new PrintDialog())
                {
                    vDocument.DocumentName = "SQL Text";
                    vDialog.Document = vDocument;
                    vDialog.UseEXDialog = true;
                    // On Cancel the method returns before the page handler is attached, and
                    // nothing is printed.
                    if (vDialog.ShowDialog(DialogOwner()) != DialogResult.OK)
                    {
                        return;
                    }
                    vDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
                    {
                        float vY = e.MarginBounds.Top;
                        float vHeight = aFont.GetHeight(e.Graphics);
                        // Lines are drawn while a whole line still fits above the bottom margin.
                        // Example: 900 units of margin height and a 15-unit line height give 60
                        // lines per page, so 130 lines print as 60, 60 and 10.
                        while (vNext < vLines.Length && vY + vHeight <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(vLines[vNext], aFont, Brushes.Black, e.MarginBounds.Left, vY);
                            vY += vHeight;
                            vNext++;
                        }
                        // A further page is asked for while lines remain.
                        e.HasMorePages = vNext < vLines.Length;
                    };
                    try
                    {
                        vDocument.Print();
                    }
                    catch (InvalidPrinterException vError)
                    {
                        // Only InvalidPrinterException is caught and shown to the user; any other
                        // exception from Print reaches the caller.
                        ZenmeMex.MessageBox.ShowMessage.Error(vError.Message, MessageBoxButtons.OK);
                    }
                }
            }
        }

        #endregion

        #region Grid view

        /// <summary>The shared items of a grid's right-click menu.</summary>
        public static class GridView
        {
            /// <summary>Adds "Copy Row" (the focused row's cells, tab separated) to aMenu.</summary>
            public static void AttachMenu(BarManager aManager, PopupMenu aMenu, DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                // Each call creates a new item in aManager, so attaching twice adds the entry
                // twice.
                BarButtonItem vCopy = new BarButtonItem(aManager, "Copy Row");
                vCopy.ItemClick += delegate
                {
                    CopyFocusedRow(aView);
                };
                BarItemLink vLink = aMenu.AddItem(vCopy);
                // ItemLinks already counts the new link, so a separator appears only when the menu
                // held items before this one.
                vLink.BeginGroup = aMenu.ItemLinks.Count > 1;
            }

            /// <summary>
            /// Shows aMenu at aScreenPoint for a right-click on a row (the row is focused first), or
            /// also on a column header / an empty place when aOnColumn / aOnEmpty say so; the grid's
            /// own menu is not shown then.
            /// </summary>
            public static void ShowGridMenu(object sender, GridMenuEventArgs e, PopupMenu aMenu, Point aScreenPoint, bool aOnColumn, bool aOnEmpty)
            {
                DevExpress.XtraGrid.Views.Grid.GridView vView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // vView is null when sender is not a grid view; the menu is still shown then, but
                // no row gets focused.
                if (e.HitInfo == null || aMenu == null)
                {
                    return;
                }
                // A row always qualifies. A column header qualifies only with aOnColumn, and any
                // place that is neither a row nor a header qualifies only with aOnEmpty.
                bool vShow = e.HitInfo.InRow || (aOnColumn && e.HitInfo.InColumnPanel) || (aOnEmpty && !e.HitInfo.InRow && !e.HitInfo.InColumnPanel);
                if (!vShow)
                {
                    return;
                }
                // The clicked row is focused only when it is not already selected, so
                // right-clicking inside a multi-row selection keeps that selection.
                if (vView != null && e.HitInfo.InRow && !vView.IsRowSelected(e.HitInfo.RowHandle))
                {
                    vView.FocusedRowHandle = e.HitInfo.RowHandle;
                }
                // Setting Allow to false stops the grid from showing its own menu.
                e.Allow = false;
                aMenu.ShowPopup(aScreenPoint);
            }

            private static void CopyFocusedRow(DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                // A negative handle means no data row is focused, so nothing is copied.
                if (aView == null || aView.FocusedRowHandle < 0)
                {
                    return;
                }
                StringBuilder vRow = new StringBuilder();
                foreach (GridColumn vColumn in aView.Columns)
                {
                    // Hidden columns are skipped. Cells follow the order of the Columns
                    // collection, not the order shown on screen.
                    if (!vColumn.Visible)
                    {
                        continue;
                    }
                    if (vRow.Length > 0)
                    {
                        vRow.Append('\t');
                    }
                    object vValue = aView.GetRowCellValue(aView.FocusedRowHandle, vColumn);
                    vRow.Append(vValue == null ? string.Empty : vValue.ToString());
                }
                // The clipboard is left alone when the text is empty. For example, a single
                // visible column with an empty value copies nothing, while two empty cells copy a
                // lone tab.
                if (vRow.Length > 0)
                {
                    Clipboard.SetText(vRow.ToString());
                }
            }
        }

        #endregion

        #region Tree list

        /// <summary>The shared items of a tree's right-click menu.</summary>
        public static class TreeList
        {
            /// <summary>Adds "Expand All" to aMenu.</summary>
            public static void AttachMenu(BarManager aManager, PopupMenu aMenu, DevExpress.XtraTreeList.TreeList aTree)
            {
                BarButtonItem vExpand = new BarButtonItem(aManager, "Expand All");
                vExpand.ItemClick += delegate
                {
                    // Expands every node of the whole tree.
                    aTree.ExpandAll();
                };
                aMenu.AddItem(vExpand);
            }

            /// <summary>Focuses the node under aScreenPoint and shows aMenu there.</summary>
            public static void ShowPopupMenu(DevExpress.XtraTreeList.TreeList aTree, PopupMenu aMenu, Point aScreenPoint)
            {
                // The screen point is turned into client coordinates before the hit test.
                TreeListHitInfo vHit = aTree.CalcHitInfo(aTree.PointToClient(aScreenPoint));
                if (vHit != null && vHit.Node != null)
                {
                    aTree.SetFocusedNode(vHit.Node);
                }
                // The menu also opens over an empty place; the focused node is unchanged then.
                aMenu.ShowPopup(aScreenPoint);
            }
        }

        #endregion

        #region Tool bar

        /// <summary>The "show captions" switch of a tool bar.</summary>
        public static class ToolBar
        {
            /// <summary>
            /// Adds a "Show Captions" check button at the end of aManager's first bar and returns it;
            /// pressing it shows or hides the captions of the other items of the bars (an item whose
            /// Tag holds a BeforeChangeShowCaptionEventHandler is asked first).
            /// </summary>
            public static BarButtonItem AttachShowCaptionMenuItem(BarManager aManager)
            {
                BarButtonItem vButton = new BarButtonItem(aManager, "Show Captions");
                vButton.ButtonStyle = BarButtonStyle.Check;
                // The switch starts pressed; callers can align it with what the bars actually show
                // through RefreshShowCaptionState.
                vButton.Down = true;
                vButton.ItemClick += delegate
                {
                    // The button's current Down state is passed as the new setting for every other
                    // item.
                    ApplyShowCaption(aManager, vButton, vButton.Down);
                };
                // When the manager has no bars, the button is created but placed on no bar, and it
                // is still returned.
                if (aManager.Bars.Count > 0)
                {
                    BarItemLink vLink = aManager.Bars[0].AddItem(vButton);
                    vLink.BeginGroup = true;
                }
                return vButton;
            }

            /// <summary>Sets the switch from what aLink shows now.</summary>
            public static void RefreshShowCaptionState(BarButtonItem aButton, BarItemLink aLink)
            {
                if (aButton != null && aLink != null)
                {
                    // Standard and CaptionInMenu count as captions hidden; any other style, such
                    // as the CaptionGlyph that ApplyShowCaption sets, counts as shown.
                    aButton.Down = aLink.UserPaintStyle != BarItemPaintStyle.Standard && aLink.UserPaintStyle != BarItemPaintStyle.CaptionInMenu;
                }
            }

            /// <summary>Sets the switch from what aItem's first link shows now.</summary>
            public static void RefreshShowCaptionState(BarButtonItem aButton, BarItem aItem)
            {
                // Only the item's first link is examined, even when it has several.
                if (aItem != null && aItem.Links.Count > 0)
                {
                    RefreshShowCaptionState(aButton, aItem.Links[0]);
                }
            }

            private static void ApplyShowCaption(BarManager aManager, BarButtonItem aSwitch, bool aShow)
            {
                // All items of the manager are visited, menu items included, not only those on
                // tool bars.
                foreach (BarItem vItem in aManager.Items)
                {
                    if (vItem == aSwitch)
                    {
                        continue;
                    }
                    BeforeChangeShowCaptionEventHandler vHandler = vItem.Tag as BeforeChangeShowCaptionEventHandler;
                    if (vHandler != null)
                    {
                        BarItemShowCaptionChangedEventArgs vArgs = new BarItemShowCaptionChangedEventArgs(vItem, aShow);
                        vHandler(aSwitch, vArgs);
                        // A handler that sets Cancel leaves the item's links as they are.
                        if (vArgs.Cancel)
                        {
                            continue;
                        }
                    }
                    for (int i = 0; i < vItem.Links.Count; i++)
                    {
                        // Every link of the item is restyled, wherever it appears.
                        vItem.Links[i].UserPaintStyle = aShow ? BarItemPaintStyle.CaptionGlyph : BarItemPaintStyle.Standard;
                    }
                }
            }
        }

        #endregion
    }
}
