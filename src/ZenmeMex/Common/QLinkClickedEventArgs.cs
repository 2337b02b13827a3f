using System.Windows.Forms;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The LinkClicked arguments of DevExpressRichTextEdit: LinkText is the clicked text, LinkID
    /// the id given with it in RtfFormatWithLink.
    /// </summary>
    public class QLinkClickedEventArgs : LinkClickedEventArgs
    {
        public QLinkClickedEventArgs(string aLinkText, string aLinkID)
            : base(aLinkText)
        {
            LinkID = aLinkID;
        }

        public string LinkID { get; private set; }
    }
}
