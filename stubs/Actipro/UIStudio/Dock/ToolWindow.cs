// Stand-in for the Actipro UIStudio Dock ToolWindow: a captioned panel that holds its controls and is shown by
// the ToolWindowContainer it is added to.
using System.ComponentModel;

namespace ActiproSoftware.UIStudio.Dock
{
    public class ToolWindow : TabbedMdiWindow
    {
        /// <summary>The container that shows this tool window (null when it sits in none).</summary>
        [Browsable(false)]
        public ToolWindowContainer ToolWindowContainer
        {
            get { return TabbedMdiContainer; }
        }
    }
}
