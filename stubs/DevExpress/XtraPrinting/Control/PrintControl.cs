// Stand-in for the DevExpress PrintControl: a scrolling view of the pages of a printing system, one under
// the other, drawn from their bricks (no printer is needed to preview); ExecCommand prints, sets up the
// page, zooms and pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Control
{
    public class PrintControl : UserControl
    {
        #region Fields
        private const int C_Gap = 16;
        private PrintingSystem FPrintingSystem;
        private float FZoom = 1f;
        private bool FFitWidth = true;
        #endregion

        public PrintControl()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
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
                UpdateScrollSize();
            }
        }
        #endregion

        #region Methods
        public void ExecCommand(PrintingSystemCommand aCommand)
        {
            switch (aCommand)
            {
                case PrintingSystemCommand.ZoomIn:
                    SetZoom(FZoom * 1.25f);
                    break;
                case PrintingSystemCommand.ZoomOut:
                    SetZoom(FZoom / 1.25f);
                    break;
                case PrintingSystemCommand.ViewWholePage:
                    FFitWidth = true;
                    UpdateScrollSize();
                    break;
                case PrintingSystemCommand.ShowFirstPage:
                    ShowPage(0);
                    break;
                case PrintingSystemCommand.ShowPrevPage:
                    ShowPage(CurrentPage() - 1);
                    break;
                case PrintingSystemCommand.ShowNextPage:
                    ShowPage(CurrentPage() + 1);
                    break;
                case PrintingSystemCommand.ShowLastPage:
                    ShowPage(FPrintingSystem == null ? 0 : FPrintingSystem.PageCount - 1);
                    break;
                default:
                    if (FPrintingSystem != null)
                    {
                        FPrintingSystem.ExecCommand(aCommand);
                    }
                    break;
            }
        }

        private void SetZoom(float aZoom)
        {
            FFitWidth = false;
            FZoom = Math.Max(0.1f, Math.Min(5f, aZoom));
            UpdateScrollSize();
        }

        private int PageStep()
        {
            return FPrintingSystem == null ? 0 : (int)(FPrintingSystem.PageSize.Height * FZoom) + C_Gap;
        }

        private int CurrentPage()
        {
            int vStep = PageStep();
            return vStep <= 0 ? 0 : -AutoScrollPosition.Y / vStep;
        }

        private void ShowPage(int aPage)
        {
            if (FPrintingSystem == null)
            {
                return;
            }
            aPage = Math.Max(0, Math.Min(FPrintingSystem.PageCount - 1, aPage));
            AutoScrollPosition = new Point(-AutoScrollPosition.X, aPage * PageStep());
            Invalidate();
        }

        private void OnDocumentChanged(object sender, EventArgs e)
        {
            UpdateScrollSize();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (FFitWidth)
            {
                UpdateScrollSize();
            }
        }

        private void UpdateScrollSize()
        {
            if (FFitWidth && FPrintingSystem != null && FPrintingSystem.PageSize.Width > 0 && ClientSize.Width > 4 * C_Gap)
            {
                FZoom = Math.Max(0.1f, (float)(ClientSize.Width - 2 * C_Gap - SystemInformation.VerticalScrollBarWidth) / FPrintingSystem.PageSize.Width);
            }
            if (FPrintingSystem == null)
            {
                AutoScrollMinSize = Size.Empty;
            }
            else
            {
                Size vPage = FPrintingSystem.PageSize;
                int vCount = Math.Max(1, FPrintingSystem.PageCount);
                AutoScrollMinSize = new Size((int)(vPage.Width * FZoom) + 2 * C_Gap, vCount * PageStep() + C_Gap);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (FPrintingSystem == null)
            {
                return;
            }
            Size vPage = FPrintingSystem.PageSize;
            int vWidth = (int)(vPage.Width * FZoom);
            int vHeight = (int)(vPage.Height * FZoom);
            int vLeft = Math.Max(C_Gap, (ClientSize.Width - vWidth) / 2) + AutoScrollPosition.X;
            List<List<PrintBrick>> vPages = FPrintingSystem.Pages;
            int vCount = Math.Max(1, vPages.Count);
            for (int i = 0; i < vCount; i++)
            {
                int vTop = C_Gap + i * PageStep() + AutoScrollPosition.Y;
                Rectangle vBounds = new Rectangle(vLeft, vTop, vWidth, vHeight);
                if (!vBounds.IntersectsWith(e.ClipRectangle))
                {
                    continue;
                }
                e.Graphics.FillRectangle(Brushes.White, vBounds);
                e.Graphics.DrawRectangle(Pens.Gray, vBounds);
                if (i >= vPages.Count)
                {
                    continue;
                }
                System.Drawing.Drawing2D.GraphicsState vState = e.Graphics.Save();
                e.Graphics.SetClip(vBounds);
                e.Graphics.TranslateTransform(vLeft, vTop);
                e.Graphics.ScaleTransform(FZoom, FZoom);
                foreach (PrintBrick vBrick in vPages[i])
                {
                    vBrick.Draw(e.Graphics, i + 1, vPages.Count);
                }
                e.Graphics.Restore(vState);
            }
        }
        #endregion
    }
}
