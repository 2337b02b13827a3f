// Stand-in for the DevExpress SelectionChangedEventArgs: the selection of a grid view changed.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction aAction, int aControllerRow)
        {
            Action = aAction;
            ControllerRow = aControllerRow;
        }

        public CollectionChangeAction Action { get; private set; }
        internal int ControllerRow { get; private set; }
    }
}
