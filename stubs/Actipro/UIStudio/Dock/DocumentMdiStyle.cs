// Stand-in for the Actipro UIStudio Dock DocumentMdiStyle: how the dock manager shows document windows (kept, not drawn).
namespace ActiproSoftware.UIStudio.Dock
{
    public enum DocumentMdiStyle
    {
        Tab,
        Tabbed,
        TabbedMdi
    }
}
