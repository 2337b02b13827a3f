// Stand-in for the DevExpress DragObjectDropEventArgs: a column or band was dropped after a drag.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class DragObjectDropEventArgs : EventArgs
    {
        public DragObjectDropEventArgs(object aDragObject, PositionInfo aDropInfo)
        {
            DragObject = aDragObject;
            DropInfo = aDropInfo;
        }

        public object DragObject { get; private set; }
        public PositionInfo DropInfo { get; private set; }
    }
}
