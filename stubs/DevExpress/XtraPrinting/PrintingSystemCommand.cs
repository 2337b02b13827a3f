// Stand-in for the DevExpress PrintingSystemCommand: the commands a print preview executes.
namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand
    {
        None,
        Print,
        PrintDirect,
        PageSetup,
        DesignReport,
        ExportFile,
        ZoomIn,
        ZoomOut,
        ViewWholePage,
        ShowFirstPage,
        ShowPrevPage,
        ShowNextPage,
        ShowLastPage,
        ClosePreview
    }
}
