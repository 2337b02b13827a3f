// Stand-in for the Actipro SyntaxEditor PasteDragDropEventArgs: raised when text is pasted into the editor.
using System;

namespace ActiproSoftware.SyntaxEditor
{
    public class PasteDragDropEventArgs : EventArgs
    {
    }
}
