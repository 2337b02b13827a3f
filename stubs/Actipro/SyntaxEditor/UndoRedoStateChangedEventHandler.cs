// Stand-in for the Actipro SyntaxEditor UndoRedoStateChangedEventHandler.
namespace ActiproSoftware.SyntaxEditor
{
    public delegate void UndoRedoStateChangedEventHandler(object sender, UndoRedoStateChangedEventArgs e);
}
