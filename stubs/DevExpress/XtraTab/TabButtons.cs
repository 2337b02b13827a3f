// Stand-in for the DevExpress TabButtons: the header buttons a tab control shows.
using System;

namespace DevExpress.XtraTab
{
    [Flags]
    public enum TabButtons
    {
        None = 0,
        Prev = 1,
        Next = 2,
        Close = 4,
        Default = 8
    }
}
