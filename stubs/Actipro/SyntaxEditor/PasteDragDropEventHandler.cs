// Stand-in for the Actipro SyntaxEditor PasteDragDropEventHandler.
namespace ActiproSoftware.SyntaxEditor
{
    public delegate void PasteDragDropEventHandler(object sender, PasteDragDropEventArgs e);
}
