// Stand-in for the DevExpress PrintingSystemCommand: the commands a print preview executes.
namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand
    {
        Print,
        DesignReport
    }
}
