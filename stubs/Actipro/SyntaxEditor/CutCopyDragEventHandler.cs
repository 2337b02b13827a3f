// Stand-in for the Actipro SyntaxEditor CutCopyDragEventHandler.
namespace ActiproSoftware.SyntaxEditor
{
    public delegate void CutCopyDragEventHandler(object sender, CutCopyDragEventArgs e);
}
