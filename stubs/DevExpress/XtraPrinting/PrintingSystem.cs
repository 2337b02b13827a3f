// Stand-in for the DevExpress PrintingSystem: the pages of a made document, printed through a
// System.Drawing.Printing.PrintDocument that draws each page's bricks, and shown by a PrintControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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

        internal PrintingSystem()
        {
            FPrintDocument.BeginPrint += delegate { FPrintedPage = 0; };
            FPrintDocument.PrintPage += OnPrintPage;
        }

        #region Properties
        internal int PageCount { get { return FPages.Count; } }

        /// <summary>The bricks of each page, for a preview that draws them itself.</summary>
        internal List<List<PrintBrick>> Pages { get { return FPages; } }

        /// <summary>The page size in hundredths of an inch.</summary>
        internal Size PageSize { get; private set; } = new Size(850, 1100);
        #endregion

        #region Events
        /// <summary>Raised when a new document has been made.</summary>
        internal event EventHandler DocumentChanged;
        #endregion

        #region Methods
        /// <summary>Asks for a printer and prints the pages.</summary>
        internal void Print()
        {
            using (PrintDialog vDialog = new PrintDialog())
            {
                vDialog.Document = FPrintDocument;
                vDialog.UseEXDialog = true;
                if (vDialog.ShowDialog() == DialogResult.OK)
                {
                    FPrintDocument.Print();
                }
            }
        }

        internal void SetPages(List<List<PrintBrick>> aPages, PageSettings aSettings, Size aPageSize)
        {
            PageSize = aPageSize;
            FPages.Clear();
            FPages.AddRange(aPages);
            FPrintDocument.DefaultPageSettings = aSettings;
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
                    vBrick.Draw(e.Graphics);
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
