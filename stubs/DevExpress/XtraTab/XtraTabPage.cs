// Stand-in for the DevExpress XtraTabPage: a page of an XtraTabControl, on a Windows Forms TabPage;
// PageVisible takes the page out of (or back into) the tab strip while it stays in TabPages.
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : System.Windows.Forms.TabPage
    {
        #region Fields
        private readonly PageAppearance FAppearance = new PageAppearance();
        private bool FPageVisible = true;
        #endregion

        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
            FAppearance.PageClient.Changed += delegate
            {
                if (!FAppearance.PageClient.BackColor.IsEmpty)
                {
                    UseVisualStyleBackColor = false;
                    BackColor = FAppearance.PageClient.BackColor;
                }
            };
        }

        #region Properties
        public PageAppearance Appearance { get { return FAppearance; } }

        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public bool PageVisible
        {
            get { return FPageVisible; }
            set
            {
                if (FPageVisible == value)
                {
                    return;
                }
                FPageVisible = value;
                if (Owner != null)
                {
                    Owner.SyncPages();
                }
            }
        }

        /// <summary>The tab control whose TabPages holds this page, shown or not.</summary>
        internal XtraTabControl Owner { get; set; }
        #endregion
    }
}
