/*
 * A plain holder of nine independent boolean switches with no logic of its own; nothing here
 * checks or combines them.
 */
namespace ZenmeMex.Common
{
    /// <summary>
    /// Which commands the right-click menu of a SQLTextEditorCtrl offers
    /// (SQLTextEditorCtrl.AttachCommonPopup).
    /// </summary>
    public class MenuPopup
    {
        /// <summary>
        /// Each flag is a bool auto-property, so every one starts false on a new instance until the
        /// caller sets it.
        /// </summary>
        public bool ShowOpenButton { get; set; }
        public bool ShowUndoRedoButton { get; set; }
        public bool ShowCopyButton { get; set; }
        public bool ShowCutButton { get; set; }
        public bool ShowPasteButton { get; set; }
        public bool ShowDeleteButton { get; set; }
        public bool ShowSelectAllButton { get; set; }
        public bool ShowSaveButton { get; set; }
        public bool ShowPrintButton { get; set; }
    }
}
