// Stand-in for the Actipro SyntaxEditor HighlightingStyleLineStyle: the underline of a highlighting style.
namespace ActiproSoftware.SyntaxEditor
{
    public enum HighlightingStyleLineStyle
    {
        None
    }
}
