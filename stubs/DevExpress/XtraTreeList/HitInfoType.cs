// Stand-in for the DevExpress HitInfoType: what part of a tree list a point is over.
namespace DevExpress.XtraTreeList
{
    public enum HitInfoType
    {
        None,
        Empty,
        EmptyRow,
        Cell,
        Button,
        StateImage,
        SelectImage,
        Column,
        Row,
        RowIndent
    }
}
