// Stand-in for the Actipro SyntaxEditor EditorViewMouseEventArgs: a mouse event over the editor view with its hit test.
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    public class EditorViewMouseEventArgs : MouseEventArgs
    {
        public EditorViewMouseEventArgs(MouseEventArgs aMouse, HitTestResult aHitTestResult)
            : base(aMouse.Button, aMouse.Clicks, aMouse.X, aMouse.Y, aMouse.Delta)
        {
            HitTestResult = aHitTestResult;
        }

        public HitTestResult HitTestResult { get; private set; }

        /// <summary>Set by a handler that took care of the click (kept; the text box has already acted).</summary>
        public bool Cancel { get; set; }
    }
}
