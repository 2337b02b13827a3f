// Stand-in for the DevExpress SizeConstraintsType: whether a layout item keeps its own MinSize/MaxSize.
namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }
}
