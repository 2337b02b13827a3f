// Stand-in for the DevExpress XtraReport: a report of bands on pages of PaperKind (Landscape) with Margins,
// in hundredths of an inch. CreateDocument makes its pages into its PrintingSystem, which prints and
// previews them through System.Drawing.Printing.
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : XtraReportBase
    {
        #region Fields
        private readonly PrintingSystem FPrintingSystem = new PrintingSystem();
        private Margins FMargins = new Margins(100, 100, 100, 100);
        private bool FDocumentMade;
        #endregion

        #region Properties
        public PrintingSystem PrintingSystem { get { return FPrintingSystem; } }
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public string DisplayName { get; set; }
        public string Version { get; set; }

        public Margins Margins
        {
            get { return FMargins; }
            set { FMargins = value ?? new Margins(100, 100, 100, 100); }
        }

        /// <summary>The page width in hundredths of an inch (Letter or A4, turned when Landscape).</summary>
        public int PageWidth
        {
            get { return Landscape ? PaperHeight : PaperWidth; }
        }

        public int PageHeight
        {
            get { return Landscape ? PaperWidth : PaperHeight; }
        }

        private int PaperWidth { get { return PaperKind == PaperKind.A4 ? 827 : PaperKind == PaperKind.Legal ? 850 : 850; } }
        private int PaperHeight { get { return PaperKind == PaperKind.A4 ? 1169 : PaperKind == PaperKind.Legal ? 1400 : 1100; } }
        #endregion

        #region Methods
        /// <summary>Makes the report's pages (raising BeforePrint for every band and control) into PrintingSystem.</summary>
        public void CreateDocument()
        {
            PageSettings vSettings = new PageSettings();
            vSettings.Landscape = Landscape;
            vSettings.Margins = new Margins(0, 0, 0, 0);
            FPrintingSystem.SetPages(new ReportRenderer(this).RenderPages(), vSettings, new System.Drawing.Size(PageWidth, PageHeight));
            FDocumentMade = true;
        }

        public void Print()
        {
            EnsureDocument();
            FPrintingSystem.ExecCommand(PrintingSystemCommand.PrintDirect);
        }

        public DialogResult PrintDialog()
        {
            EnsureDocument();
            FPrintingSystem.ExecCommand(PrintingSystemCommand.Print);
            return DialogResult.OK;
        }

        public void ShowPreview()
        {
            PreviewForm().Show();
        }

        public void ShowPreviewDialog()
        {
            using (Form vForm = PreviewForm())
            {
                vForm.ShowDialog();
            }
        }

        private Form PreviewForm()
        {
            EnsureDocument();
            Form vForm = new Form();
            vForm.Text = string.IsNullOrEmpty(DisplayName) ? Name : DisplayName;
            vForm.Width = 800;
            vForm.Height = 900;
            PrintControl vControl = new PrintControl();
            vControl.Dock = DockStyle.Fill;
            vControl.PrintingSystem = FPrintingSystem;
            vForm.Controls.Add(vControl);
            return vForm;
        }

        private void EnsureDocument()
        {
            if (!FDocumentMade)
            {
                CreateDocument();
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
