// Stand-in for the DevExpress layout Padding: the space kept inside a layout item or group on each side.
namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        #region Fields
        private readonly int FLeft;
        private readonly int FRight;
        private readonly int FTop;
        private readonly int FBottom;
        #endregion

        public Padding(int aLeft, int aRight, int aTop, int aBottom)
        {
            FLeft = aLeft;
            FRight = aRight;
            FTop = aTop;
            FBottom = aBottom;
        }

        #region Properties
        internal int Left { get { return FLeft; } }
        internal int Right { get { return FRight; } }
        internal int Top { get { return FTop; } }
        internal int Bottom { get { return FBottom; } }
        #endregion
    }
}
