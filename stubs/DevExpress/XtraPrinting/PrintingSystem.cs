// Stand-in for the DevExpress PrintingSystem: the pages of a made document, printed or previewed through a
// System.Drawing.Printing.PrintDocument that draws each page's bricks.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        #region Fields
        private readonly List<List<PrintBrick>> FPages = new List<List<PrintBrick>>();
        private readonly PrintDocument FPrintDocument = new PrintDocument();
        private int FPrintedPage;
        #endregion

        public PrintingSystem()
        {
            FPrintDocument.BeginPrint += delegate { FPrintedPage = 0; };
            FPrintDocument.PrintPage += OnPrintPage;
        }

        #region Properties
        /// <summary>The number of pages of the document made last.</summary>
        public int PageCount { get { return FPages.Count; } }

        internal PrintDocument PrintDocument { get { return FPrintDocument; } }

        /// <summary>The bricks of each page, for a preview that draws them itself.</summary>
        internal List<List<PrintBrick>> Pages { get { return FPages; } }

        /// <summary>The page size in hundredths of an inch.</summary>
        internal System.Drawing.Size PageSize { get; private set; } = new System.Drawing.Size(850, 1100);
        #endregion

        #region Events
        /// <summary>Raised when a new document has been made.</summary>
        public event EventHandler DocumentChanged;
        #endregion

        #region Methods
        public void ExecCommand(PrintingSystemCommand aCommand)
        {
            switch (aCommand)
            {
                case PrintingSystemCommand.Print:
                    using (PrintDialog vDialog = new PrintDialog())
                    {
                        vDialog.Document = FPrintDocument;
                        vDialog.UseEXDialog = true;
                        if (vDialog.ShowDialog() == DialogResult.OK)
                        {
                            FPrintDocument.Print();
                        }
                    }
                    break;
                case PrintingSystemCommand.PrintDirect:
                    FPrintDocument.Print();
                    break;
                case PrintingSystemCommand.PageSetup:
                    using (PageSetupDialog vDialog = new PageSetupDialog())
                    {
                        vDialog.Document = FPrintDocument;
                        vDialog.ShowDialog();
                    }
                    break;
            }
        }

        internal void SetPages(List<List<PrintBrick>> aPages, PageSettings aSettings, System.Drawing.Size aPageSize)
        {
            PageSize = aPageSize;
            FPages.Clear();
            FPages.AddRange(aPages);
            if (aSettings != null)
            {
                FPrintDocument.DefaultPageSettings = aSettings;
            }
            if (DocumentChanged != null)
            {
                DocumentChanged(this, EventArgs.Empty);
            }
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            if (FPrintedPage < FPages.Count)
            {
                foreach (PrintBrick vBrick in FPages[FPrintedPage])
                {
                    vBrick.Draw(e.Graphics, FPrintedPage + 1, FPages.Count);
                }
            }
            FPrintedPage++;
            e.HasMorePages = FPrintedPage < FPages.Count;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FPrintDocument.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
