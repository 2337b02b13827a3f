// Stand-in for the DevExpress ButtonPressedEventArgs: which editor button was pressed or clicked.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton aButton)
        {
            Button = aButton;
        }

        public EditorButton Button { get; private set; }
    }
}
