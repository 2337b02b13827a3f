using System;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// An index command from the virtual index panel (ucVirtualIndex.OnIndexCommand). Data depends
    /// on the action: Add and Unlink carry one TIndexReference, Remove a List of TIndexReference,
    /// Modify one TIndexObject, ModifyStatus a List of TIndexObject, New nothing.
    /// IndexCountBeforeEvent is how many indexes the scenario referenced before the command.
    /// </summary>
    public class IndexUIEventArgument : EventArgs
    {
        private readonly ucVirtualIndex.TAction FAction;
        private readonly object FData;
        private readonly int FIndexCountBeforeEvent;

        public IndexUIEventArgument(ucVirtualIndex.TAction aAction, object aData, int aIndexCountBeforeEvent)
        {
            FAction = aAction;
            FData = aData;
            FIndexCountBeforeEvent = aIndexCountBeforeEvent;
        }

        public ucVirtualIndex.TAction Action
        {
            get { return FAction; }
        }

        public object Data
        {
            get { return FData; }
        }

        public int IndexCountBeforeEvent
        {
            get { return FIndexCountBeforeEvent; }
        }
    }
}
