// Stand-in for the DevExpress enum HorzAlignment.
namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default, Near, Center, Far
    }
}
