// Part of the DevExpress stand-in, no DevExpress type: the drop-down in which the stand-in's editors (the memo
// editor, a popup container box on a bar) show their popup content.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    internal static class TPopupDropDown
    {
        /// <summary>A drop-down without padding that shows aContent at the content's size.</summary>
        internal static ToolStripDropDown Create(Control aContent)
        {
            ToolStripControlHost vHost = new ToolStripControlHost(aContent);
            vHost.AutoSize = false;
            vHost.Size = aContent.Size;
            vHost.Margin = Padding.Empty;
            vHost.Padding = Padding.Empty;
            ToolStripDropDown vDropDown = new ToolStripDropDown();
            vDropDown.Padding = Padding.Empty;
            vDropDown.Items.Add(vHost);
            return vDropDown;
        }
    }
}
