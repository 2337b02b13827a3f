// Stand-in for the DevExpress enum WordWrap.
namespace DevExpress.Utils
{
    public enum WordWrap
    {
        Default, Wrap, NoWrap
    }
}
