using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A FlowLayoutPanel that reports the room its children need: TrueHeight (the height that
    /// shows every visible child as laid out now), MaxWidthInChild (the widest child, margins
    /// included), ChildrenMaxSize (the size when each child has a line of its own), and whether
    /// they are (IsEachFlowToLine) or could be (CanEachFlowToLine) laid out one per line.
    /// </summary>
    public class VSFlowLayoutPanel : FlowLayoutPanel
    {
        #region Construct

        public VSFlowLayoutPanel()
        {
        }

        public VSFlowLayoutPanel(IContainer aContainer)
            : this()
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
        }

        #endregion

        #region Properties

        /// <summary>The height that shows every visible child as laid out now, padding included.</summary>
        public int TrueHeight
        {
            get
            {
                int vBottom = 0;
                foreach (Control vChild in Controls)
                {
                    if (vChild.Visible)
                    {
                        vBottom = Math.Max(vBottom, vChild.Bottom + vChild.Margin.Bottom);
                    }
                }
                return vBottom + Padding.Bottom;
            }
        }

        /// <summary>The width of the widest visible child, margins included.</summary>
        public int MaxWidthInChild
        {
            get
            {
                int vWidth = 0;
                foreach (Control vChild in Controls)
                {
                    if (vChild.Visible)
                    {
                        vWidth = Math.Max(vWidth, vChild.Width + vChild.Margin.Horizontal);
                    }
                }
                return vWidth;
            }
        }

        /// <summary>The size the visible children need with one child a line: the widest one by all of them stacked.</summary>
        public Size ChildrenMaxSize
        {
            get
            {
                int vHeight = 0;
                foreach (Control vChild in Controls)
                {
                    if (vChild.Visible)
                    {
                        vHeight += vChild.Height + vChild.Margin.Vertical;
                    }
                }
                return new Size(MaxWidthInChild + Padding.Horizontal, vHeight + Padding.Vertical);
            }
        }

        /// <summary>True when the children wrap and each one breaks the flow (one child a line).</summary>
        public bool IsEachFlowToLine
        {
            get
            {
                if (!WrapContents)
                {
                    return false;
                }
                foreach (Control vChild in Controls)
                {
                    if (!GetFlowBreak(vChild))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion

        #region Methods

        /// <summary>True when content of aSize (the children one a line) fits in the panel's client area.</summary>
        public bool CanEachFlowToLine(Size aSize)
        {
            Size vRoom = ClientSize;
            return aSize.Width <= vRoom.Width && aSize.Height <= vRoom.Height;
        }

        #endregion
    }
}
