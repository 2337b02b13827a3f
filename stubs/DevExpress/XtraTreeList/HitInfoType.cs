// Stand-in for the DevExpress HitInfoType: what part of a tree list a point is over (a cell, the empty
// rows below the nodes, or something else).
namespace DevExpress.XtraTreeList
{
    public enum HitInfoType
    {
        None,
        Cell,
        EmptyRow
    }
}
