// Stand-in for the Actipro SyntaxEditor CutCopyDragSource: whether text left the editor by cut or by copy.
namespace ActiproSoftware.SyntaxEditor
{
    public enum CutCopyDragSource
    {
        Cut,
        Copy
    }
}
