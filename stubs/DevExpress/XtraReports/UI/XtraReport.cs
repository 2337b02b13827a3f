// Stand-in for the DevExpress XtraReport: a report of bands on Letter pages with Margins, in hundredths of an
// inch. CreateDocument makes its pages into its PrintingSystem, which prints them through
// System.Drawing.Printing and shows them in a PrintControl.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : XtraReportBase
    {
        #region Fields
        private const int C_PageHeight = 1100;
        private readonly PrintingSystem FPrintingSystem = new PrintingSystem();
        private Margins FMargins = new Margins(100, 100, 100, 100);
        #endregion

        #region Properties
        public PrintingSystem PrintingSystem { get { return FPrintingSystem; } }

        public Margins Margins
        {
            get { return FMargins; }
            set { FMargins = value ?? new Margins(100, 100, 100, 100); }
        }

        /// <summary>The page width in hundredths of an inch (Letter).</summary>
        public int PageWidth
        {
            get { return 850; }
        }

        internal int PageHeight
        {
            get { return C_PageHeight; }
        }
        #endregion

        #region Methods
        /// <summary>Makes the report's pages (raising BeforePrint for every band and control) into PrintingSystem.</summary>
        public void CreateDocument()
        {
            PageSettings vSettings = new PageSettings();
            vSettings.Margins = new Margins(0, 0, 0, 0);
            FPrintingSystem.SetPages(new ReportRenderer(this).RenderPages(), vSettings, new Size(PageWidth, PageHeight));
        }

        /// <summary>Shows the made pages in a window of their own until it is closed.</summary>
        public void ShowPreviewDialog()
        {
            if (FPrintingSystem.PageCount == 0)
            {
                CreateDocument();
            }
            using (Form vForm = new Form())
            {
                vForm.Text = Name;
                vForm.Width = 800;
                vForm.Height = 900;
                PrintControl vControl = new PrintControl();
                vControl.Dock = DockStyle.Fill;
                vControl.PrintingSystem = FPrintingSystem;
                vForm.Controls.Add(vControl);
                vForm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FPrintingSystem.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
