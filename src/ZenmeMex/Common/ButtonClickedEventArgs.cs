using System;

namespace ZenmeMex.Common
{
    /// <summary>A button of a composite editor (e.g. a HeadButton of ucPopupTreeEdit) was clicked.</summary>
    public class ButtonClickedEventArgs : EventArgs
    {
        public ButtonClickedEventArgs(object aButton)
        {
            Button = aButton;
        }

        public object Button { get; private set; }
    }
}
