using System;
using System.Windows.Forms;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A head button of a ucPopupTreeEdit was clicked: Button is the HeadButton, Editor the link
    /// editor that shows it (a HeadButtonInnerEditor), for the handler to restyle.
    /// </summary>
    public class CustomHeadButtonEventArgs : EventArgs
    {
        public CustomHeadButtonEventArgs(HeadButton aButton, Control aEditor)
        {
            Button = aButton;
            Editor = aEditor;
        }

        public HeadButton Button { get; private set; }

        public Control Editor { get; private set; }
    }
}
