/*
 * Draws a report progress bar as a bitmap and assigns it to the picture box's Image. Every setter
 * of Position, MaxValue and ForeColor, and each size change, calls Redraw. Redraw builds a fresh
 * bitmap at the current size and disposes the one it replaces.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace ZenmeMex.Common.DevExpressCtrls
{
    /// <summary>
    /// A progress bar in a report: Position out of MaxValue, drawn in ForeColor on a light track.
    /// It is an XRPictureBox (stand-in) whose image is the bar, redrawn whenever the position, the
    /// maximum, the colour or the size changes.
    /// </summary>
    public class DevExpressReportProgressBar : XRPictureBox
    {
        #region Fields
        private float FPosition;
        private float FMaxValue = 100f;
        #endregion

        #region Construct

        public DevExpressReportProgressBar()
        {
            SizeChanged += delegate { Redraw(); };
            Redraw();
        }

        #endregion

        #region Properties

        public float Position
        {
            get { return FPosition; }
            set
            {
                FPosition = value;
                Redraw();
            }
        }

        public float MaxValue
        {
            get { return FMaxValue; }
            set
            {
                FMaxValue = value;
                Redraw();
            }
        }

        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                Redraw();
            }
        }

        #endregion

        #region Drawing

        private void Redraw()
        {
            // Both sides are raised to at least 1, because a Bitmap cannot be created with a zero
            // size.
            int vWidth = Math.Max(1, Width);
            int vHeight = Math.Max(1, Height);
            Bitmap vBar = new Bitmap(vWidth, vHeight);
            using (Graphics vGraphics = Graphics.FromImage(vBar))
            {
                vGraphics.Clear(Color.FromArgb(235, 235, 235));
                // The filled share is clamped to 0..1 and is 0 when MaxValue is zero or negative.
                // For example, Position 30 of MaxValue 120 fills a quarter of the width, and
                // Position 150 fills all of it.
                float vShare = FMaxValue <= 0 ? 0f : Math.Max(0f, Math.Min(1f, FPosition / FMaxValue));
                // An empty or black ForeColor is drawn as SteelBlue.
                Color vColor = base.ForeColor.IsEmpty || base.ForeColor == Color.Black ? Color.SteelBlue : base.ForeColor;
                using (SolidBrush vBrush = new SolidBrush(vColor))
                {
                    vGraphics.FillRectangle(vBrush, 0, 0, vWidth * vShare, vHeight);
                }
            }
            // The old image is disposed only after the new one is assigned, so the box never holds
            // a disposed bitmap.
            Image vOld = Image;
            Image = vBar;
            if (vOld != null)
            {
                vOld.Dispose();
            }
        }

        #endregion
    }
}
