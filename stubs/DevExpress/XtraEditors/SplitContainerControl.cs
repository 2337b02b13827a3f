// Stand-in for the DevExpress SplitContainerControl: a Windows Forms SplitContainer (Horizontal puts the panels
// side by side; PanelVisibility collapses one; SplitterPosition is the splitter distance).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer
    {
        private SplitPanelVisibility FPanelVisibility = SplitPanelVisibility.Both;
        private int FSplitterPosition = -1;

        public SplitContainerControl()
        {
            Orientation = Orientation.Vertical;
        }

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitterPosition(); }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return FPanelVisibility; }
            set
            {
                FPanelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { FSplitterPosition = value; ApplySplitterPosition(); }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            if (FSplitterPosition < 0)
            {
                return;
            }
            int vLength = Orientation == Orientation.Vertical ? Width : Height;
            int vMax = vLength - SplitterWidth - Panel2MinSize;
            int vMin = Panel1MinSize;
            if (vMax < vMin)
            {
                return;
            }
            int vDistance = System.Math.Max(vMin, System.Math.Min(vMax, FSplitterPosition));
            if (vDistance != SplitterDistance)
            {
                SplitterDistance = vDistance;
            }
        }
    }
}
