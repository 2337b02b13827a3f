// Stand-in for the Actipro SyntaxEditor CutCopyDragEventArgs.
using System;

namespace ActiproSoftware.SyntaxEditor
{
    public class CutCopyDragEventArgs : EventArgs
    {
        public CutCopyDragEventArgs(CutCopyDragSource aSource)
        {
            Source = aSource;
        }

        public CutCopyDragSource Source { get; private set; }
    }
}
