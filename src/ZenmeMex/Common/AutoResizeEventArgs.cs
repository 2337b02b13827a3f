using System;
using System.Drawing;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Raised by an auto-sizing DevExpressRichTextEdit before it takes a new size: Text is its
    /// plain text, NewSize the size it would take. A handler may give another NewSize and set
    /// Handled.
    /// </summary>
    public class AutoResizeEventArgs : EventArgs
    {
        public AutoResizeEventArgs(string aText, Size aNewSize)
        {
            Text = aText;
            NewSize = aNewSize;
        }

        public string Text { get; private set; }

        public Size NewSize { get; set; }

        public bool Handled { get; set; }
    }
}
