// Stand-in for the Actipro SyntaxEditor DocumentModificationEventHandler.
namespace ActiproSoftware.SyntaxEditor
{
    public delegate void DocumentModificationEventHandler(object sender, DocumentModificationEventArgs e);
}
