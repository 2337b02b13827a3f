// Stand-in for the Actipro UIStudio Dock DockContainerContainer: a panel that lines up its tool window containers
// one after another (top to bottom for Orientation.Vertical, left to right for Horizontal), 4 pixels apart; each
// keeps the height (or width) it was given, but no less than a quarter of the room, and the last one takes the
// space that is left.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public class DockContainerContainer : Panel
    {
        #region Fields
        private const int C_SPLITTER = 4;
        private Orientation FOrientation = Orientation.Horizontal;
        private bool FArranging;
        private readonly Dictionary<Control, Size> FRequestedSizes = new Dictionary<Control, Size>();
        #endregion

        #region Properties
        public DockManager DockManager { get; set; }

        public Orientation Orientation
        {
            get { return FOrientation; }
            set
            {
                FOrientation = value;
                PerformLayout();
            }
        }

        /// <summary>The tool window chosen in this container (kept for the designer code).</summary>
        [DefaultValue(null)]
        public ToolWindow SelectedToolWindow { get; set; }
        #endregion

        #region Methods
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.None;
            e.Control.SizeChanged += Child_SizeChanged;
            e.Control.VisibleChanged += Child_SizeChanged;
            PerformLayout();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            e.Control.SizeChanged -= Child_SizeChanged;
            e.Control.VisibleChanged -= Child_SizeChanged;
            FRequestedSizes.Remove(e.Control);
            PerformLayout();
        }

        /// <summary>A size set by code (not by this layout) is the size that child keeps.</summary>
        private void Child_SizeChanged(object sender, EventArgs e)
        {
            if (!FArranging)
            {
                Control lChild = (Control)sender;
                FRequestedSizes[lChild] = lChild.Size;
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (FArranging)
            {
                return;
            }
            FArranging = true;
            try
            {
                List<Control> lChildren = new List<Control>();
                foreach (Control lChild in Controls)
                {
                    if (lChild.Visible)
                    {
                        lChildren.Add(lChild);
                    }
                }
                Rectangle lArea = DisplayRectangle;
                bool lVertical = FOrientation == Orientation.Vertical;
                int lPos = lVertical ? lArea.Top : lArea.Left;
                int lEnd = lVertical ? lArea.Bottom : lArea.Right;
                for (int i = 0; i < lChildren.Count; i++)
                {
                    Control lChild = lChildren[i];
                    bool lLast = i == lChildren.Count - 1;
                    int lRoomLeft = Math.Max(0, lEnd - lPos - (lLast ? 0 : C_SPLITTER));
                    Size lRequested;
                    if (!FRequestedSizes.TryGetValue(lChild, out lRequested))
                    {
                        lRequested = lChild.Size;
                        FRequestedSizes[lChild] = lRequested;
                    }
                    int lSize = lVertical ? lRequested.Height : lRequested.Width;
                    // a container designed shut (its caption and bars only) still gets a quarter of the room, as the
                    // user would drag the splitter of the real control to see into it
                    lSize = lLast ? lRoomLeft : Math.Min(Math.Max(lSize, (lEnd - (lVertical ? lArea.Top : lArea.Left)) / 4), lRoomLeft);
                    if (lVertical)
                    {
                        lChild.SetBounds(lArea.Left, lPos, lArea.Width, lSize);
                    }
                    else
                    {
                        lChild.SetBounds(lPos, lArea.Top, lSize, lArea.Height);
                    }
                    lPos += lSize + C_SPLITTER;
                }
            }
            finally
            {
                FArranging = false;
            }
        }
        #endregion
    }
}
