// Stand-in for the Actipro SyntaxEditor UndoRedoStateChangedEventArgs.
using System;

namespace ActiproSoftware.SyntaxEditor
{
    public class UndoRedoStateChangedEventArgs : EventArgs
    {
        public UndoRedoStateChangedEventArgs(UndoRedoStateChangeType aChangeType)
        {
            ChangeType = aChangeType;
        }

        public UndoRedoStateChangeType ChangeType { get; private set; }
    }
}
