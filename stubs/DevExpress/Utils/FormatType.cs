// Stand-in for the DevExpress enum FormatType.
namespace DevExpress.Utils
{
    public enum FormatType
    {
        None, Numeric, DateTime, Custom
    }
}
