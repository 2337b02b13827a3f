// Stand-in for the Actipro SyntaxEditor EditorViewMouseEventHandler.
namespace ActiproSoftware.SyntaxEditor
{
    public delegate void EditorViewMouseEventHandler(object sender, EditorViewMouseEventArgs e);
}
