// Stand-in for the DevExpress PrintControl: a scrolling view of the pages of a printing system, one under
// the other at the control's width, drawn from their bricks (no printer is needed to preview); ExecCommand
// prints.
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
        /// <summary>Print asks for a printer and prints; DesignReport has no designer here and does nothing.</summary>
        public void ExecCommand(PrintingSystemCommand aCommand)
        {
            if (aCommand == PrintingSystemCommand.Print && FPrintingSystem != null)
            {
                FPrintingSystem.Print();
            }
        }

        private int PageStep()
        {
            return FPrintingSystem == null ? 0 : (int)(FPrintingSystem.PageSize.Height * FZoom) + C_Gap;
        }

        private void OnDocumentChanged(object sender, EventArgs e)
        {
            UpdateScrollSize();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollSize();
        }

        /// <summary>Fits the page width to the control and sizes the scrolled area to the pages.</summary>
        private void UpdateScrollSize()
        {
            if (FPrintingSystem == null)
            {
                AutoScrollMinSize = Size.Empty;
                Invalidate();
                return;
            }
            Size vPage = FPrintingSystem.PageSize;
            if (vPage.Width > 0 && ClientSize.Width > 4 * C_Gap)
            {
                // In this stub the zoom is always recomputed to fit the page width to the control
                // on each resize or new document, whereas the DevExpress PrintControl also lets
                // the user zoom in and out.
                FZoom = Math.Max(0.1f, (float)(ClientSize.Width - 2 * C_Gap - SystemInformation.VerticalScrollBarWidth) / vPage.Width);
            }
            int vCount = Math.Max(1, FPrintingSystem.PageCount);
            AutoScrollMinSize = new Size((int)(vPage.Width * FZoom) + 2 * C_Gap, vCount * PageStep() + C_Gap);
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
                    vBrick.Draw(e.Graphics);
                }
                e.Graphics.Restore(vState);
            }
        }
        #endregion
    }
}
