// Stand-in for the DevExpress ListBoxDrawItemEventArgs: lets a handler paint one item of a ListBoxControl.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics aGraphics, AppearanceObject aAppearance, Rectangle aBounds, int aIndex,
            DrawItemState aState)
        {
            Graphics = aGraphics;
            Appearance = aAppearance;
            Bounds = aBounds;
            Index = aIndex;
            State = aState;
        }

        public Graphics Graphics { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int Index { get; private set; }
        public DrawItemState State { get; private set; }
        public bool Handled { get; set; }
    }
}
