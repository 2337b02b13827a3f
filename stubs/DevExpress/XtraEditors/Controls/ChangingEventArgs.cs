// Stand-in for the DevExpress ChangingEventArgs.
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object aOldValue, object aNewValue)
        {
            OldValue = aOldValue;
            NewValue = aNewValue;
        }

        /// <summary>
        /// Internal here, unlike DevExpress, where OldValue is public.
        /// </summary>
        internal object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
}
