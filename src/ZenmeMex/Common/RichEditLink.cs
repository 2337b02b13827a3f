namespace ZenmeMex.Common
{
    /// <summary>
    /// A link that DevExpressRichTextEdit.RtfFormatWithLink puts in its text: Text is what is
    /// shown, LinkID what LinkClicked reports (QLinkClickedEventArgs.LinkID).
    /// </summary>
    public class RichEditLink
    {
        public RichEditLink(string aText, string aLinkID)
        {
            Text = aText;
            LinkID = aLinkID;
        }

        public string Text { get; private set; }

        public string LinkID { get; private set; }
    }
}
