// Stand-in for the DevExpress enum DefaultBoolean.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True, False, Default
    }
}
