// Stand-in for the Actipro UIStudio Dock TabbedMdiWindowEventArgs: names the window an event is about.
using System;

namespace ActiproSoftware.UIStudio.Dock
{
    public class TabbedMdiWindowEventArgs : EventArgs
    {
        public TabbedMdiWindowEventArgs(TabbedMdiWindow aWindow)
        {
            TabbedMdiWindow = aWindow;
        }

        public TabbedMdiWindow TabbedMdiWindow { get; private set; }
    }
}
