// Stand-in for the Actipro SyntaxEditor UndoRedoStateChangeType: why the undo/redo state changed.
namespace ActiproSoftware.SyntaxEditor
{
    public enum UndoRedoStateChangeType
    {
        Undo,
        Redo
    }
}
