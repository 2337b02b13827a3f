// Stand-in for the DevExpress DragObjectStartEventArgs: a column or band is about to be dragged.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class DragObjectStartEventArgs : EventArgs
    {
        public DragObjectStartEventArgs(object aDragObject)
        {
            DragObject = aDragObject;
            Allow = true;
        }

        public object DragObject { get; private set; }
        public bool Allow { get; set; }
    }
}
