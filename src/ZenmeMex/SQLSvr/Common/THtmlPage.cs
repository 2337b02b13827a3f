namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// One page of the lab information view: its id (file name prefix plus page name) and the XML
    /// document the view renders.
    /// </summary>
    public class THtmlPage
    {
        private string FPageId;
        private string FXmlDoc;

        public THtmlPage(string aPageId)
        {
            FPageId = aPageId ?? string.Empty;
            FXmlDoc = string.Empty;
        }

        public string PageId
        {
            get { return FPageId; }
        }

        public string XmlDoc
        {
            get { return FXmlDoc; }
            set { FXmlDoc = value ?? string.Empty; }
        }
    }
}
