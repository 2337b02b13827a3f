// Stand-in for the DevExpress ToolTipControllerGetActiveObjectInfoEventArgs: asks which tooltip to show
// for the mouse position over a control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control aSelectedControl, Point aControlMousePosition)
        {
            SelectedControl = aSelectedControl;
            ControlMousePosition = aControlMousePosition;
        }

        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }
}
