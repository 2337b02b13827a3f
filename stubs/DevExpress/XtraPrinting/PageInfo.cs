// Stand-in for the DevExpress PageInfo: what a page info control prints.
namespace DevExpress.XtraPrinting
{
    public enum PageInfo
    {
        None,
        Number,
        NumberOfTotal,
        RomLowNumber,
        RomHiNumber,
        DateTime,
        UserName
    }
}
