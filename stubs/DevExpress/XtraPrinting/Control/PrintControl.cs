// Stand-in for the DevExpress PrintControl: shows the pages of a printing system, on a Windows Forms
// PrintPreviewControl; ExecCommand prints, sets up the page, zooms and pages.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Control
{
    public class PrintControl : UserControl
    {
        #region Fields
        private readonly PrintPreviewControl FPreview = new PrintPreviewControl();
        private PrintingSystem FPrintingSystem;
        #endregion

        public PrintControl()
        {
            FPreview.Dock = DockStyle.Fill;
            FPreview.AutoZoom = true;
            FPreview.UseAntiAlias = true;
            Controls.Add(FPreview);
        }

        #region Properties
        public PrintingSystem PrintingSystem
        {
            get { return FPrintingSystem; }
            set
            {
                if (FPrintingSystem != null)
                {
                    FPrintingSystem.DocumentChanged -= OnDocumentChanged;
                }
                FPrintingSystem = value;
                if (FPrintingSystem != null)
                {
                    FPrintingSystem.DocumentChanged += OnDocumentChanged;
                }
                ShowDocument();
            }
        }
        #endregion

        #region Methods
        public void ExecCommand(PrintingSystemCommand aCommand)
        {
            switch (aCommand)
            {
                case PrintingSystemCommand.ZoomIn:
                    FPreview.AutoZoom = false;
                    FPreview.Zoom = Math.Min(5, FPreview.Zoom * 1.25);
                    break;
                case PrintingSystemCommand.ZoomOut:
                    FPreview.AutoZoom = false;
                    FPreview.Zoom = Math.Max(0.1, FPreview.Zoom / 1.25);
                    break;
                case PrintingSystemCommand.ViewWholePage:
                    FPreview.AutoZoom = true;
                    break;
                case PrintingSystemCommand.ShowFirstPage:
                    FPreview.StartPage = 0;
                    break;
                case PrintingSystemCommand.ShowPrevPage:
                    FPreview.StartPage = Math.Max(0, FPreview.StartPage - 1);
                    break;
                case PrintingSystemCommand.ShowNextPage:
                    FPreview.StartPage = FPreview.StartPage + 1;
                    break;
                case PrintingSystemCommand.ShowLastPage:
                    FPreview.StartPage = FPrintingSystem == null ? 0 : Math.Max(0, FPrintingSystem.PageCount - 1);
                    break;
                default:
                    if (FPrintingSystem != null)
                    {
                        FPrintingSystem.ExecCommand(aCommand);
                    }
                    break;
            }
        }

        private void OnDocumentChanged(object sender, EventArgs e)
        {
            ShowDocument();
        }

        private void ShowDocument()
        {
            FPreview.Document = FPrintingSystem == null ? null : FPrintingSystem.PrintDocument;
            FPreview.InvalidatePreview();
        }
        #endregion
    }
}
