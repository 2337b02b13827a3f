using System.Drawing;
using System.Windows.Forms;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A plain line (e.g. a separator or a legend mark): the control is filled with LineColor,
    /// so its Width and Height are the line's length and thickness.
    /// </summary>
    public class SimpleLine : Control
    {
        #region Fields
        private Color FLineColor = SystemColors.ControlDark;
        #endregion

        #region Construct

        public SimpleLine()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            Size = new Size(100, 1);
        }

        #endregion

        #region Properties

        public Color LineColor
        {
            get { return FLineColor; }
            set
            {
                FLineColor = value;
                Invalidate();
            }
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush vBrush = new SolidBrush(FLineColor))
            {
                e.Graphics.FillRectangle(vBrush, ClientRectangle);
            }
        }

        #endregion
    }
}
