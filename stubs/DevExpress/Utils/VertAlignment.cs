// Stand-in for the DevExpress enum VertAlignment.
namespace DevExpress.Utils
{
    public enum VertAlignment
    {
        Default, Top, Center, Bottom
    }
}
