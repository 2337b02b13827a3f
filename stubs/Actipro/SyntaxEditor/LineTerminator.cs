// Stand-in for the Actipro SyntaxEditor LineTerminator: the line end written when a document is saved.
namespace ActiproSoftware.SyntaxEditor
{
    public enum LineTerminator
    {
        /// <summary>The line end of the running system (Environment.NewLine).</summary>
        Default
    }
}
