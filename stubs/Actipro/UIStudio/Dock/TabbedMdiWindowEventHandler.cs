// Stand-in for the Actipro UIStudio Dock TabbedMdiWindowEventHandler.
namespace ActiproSoftware.UIStudio.Dock
{
    public delegate void TabbedMdiWindowEventHandler(object sender, TabbedMdiWindowEventArgs e);
}
