// Stand-in for the DevExpress RowObjectCustomDrawEventArgs: lets a handler paint a row object such as a group row.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache aCache, object aInfo, AppearanceObject aAppearance)
        {
            Cache = aCache;
            Info = aInfo;
            Appearance = aAppearance;
        }

        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public object Info { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }
}
