// Stand-in for the DevExpress TabButtons: the header buttons a tab control shows.
using System;

namespace DevExpress.XtraTab
{
    [Flags]
    public enum TabButtons
    {
        Prev = 1,
        Next = 2
    }
}
