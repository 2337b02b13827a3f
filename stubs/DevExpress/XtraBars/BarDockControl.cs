// Stand-in for the DevExpress BarDockControl: the strip along one side of a form that holds its docked bars;
// a panel that sizes itself to the ToolStrips in it.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            TabStop = false;
        }

        #region Methods
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += OnBarSizeChanged;
            e.Control.VisibleChanged += OnBarSizeChanged;
            FitToBars();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            e.Control.SizeChanged -= OnBarSizeChanged;
            e.Control.VisibleChanged -= OnBarSizeChanged;
            FitToBars();
        }

        private void OnBarSizeChanged(object sender, EventArgs e)
        {
            FitToBars();
        }

        /// <summary>Makes the dock control as high (or wide) as the bars docked in it.</summary>
        internal void FitToBars()
        {
            int vSize = 0;
            bool vVertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            foreach (Control vBar in Controls)
            {
                Bar vOwner = vBar.Tag as Bar;
                if (vOwner != null ? vOwner.Visible : vBar.Visible)
                {
                    vSize += vVertical ? vBar.Width : vBar.Height;
                }
            }
            if (vVertical)
            {
                Width = vSize;
            }
            else
            {
                Height = vSize;
            }
        }
        #endregion
    }
}
