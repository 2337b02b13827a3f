// Stand-in for the DevExpress ToolTipControllerGetActiveObjectInfoEventHandler.
namespace DevExpress.Utils
{
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);
}
