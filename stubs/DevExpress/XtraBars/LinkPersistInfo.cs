// Stand-in for the DevExpress LinkPersistInfo: the designer's description of one link (item, group start,
// paint style) that a bar, popup menu or sub item turns into a BarItemLink.
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        #region Fields
        private readonly BarItem FItem;
        private bool FBeginGroup;
        private readonly bool FHasPaintStyle;
        private readonly BarItemPaintStyle FPaintStyle = BarItemPaintStyle.Standard;
        #endregion

        public LinkPersistInfo(BarItem aItem) : this(aItem, false)
        {
        }

        public LinkPersistInfo(BarItem aItem, bool aBeginGroup)
        {
            FItem = aItem;
            FBeginGroup = aBeginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines aUserDefine, BarItem aItem, BarItemPaintStyle aPaintStyle)
            : this(aItem, false)
        {
            FHasPaintStyle = aUserDefine == BarLinkUserDefines.PaintStyle;
            FPaintStyle = aPaintStyle;
        }

        /// <summary>
        /// This stub ignores aCaption, aMostRecentlyUsed, aVisible, aWidth and aGlyph, and keeps
        /// the paint style only when aUserDefine is exactly PaintStyle, unlike DevExpress, which
        /// applies each user define flagged in aUserDefine.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines aUserDefine, BarItem aItem, string aCaption, bool aBeginGroup,
            bool aMostRecentlyUsed, bool aVisible, int aWidth, Image aGlyph, BarItemPaintStyle aPaintStyle)
            : this(aItem, aBeginGroup)
        {
            FHasPaintStyle = aUserDefine == BarLinkUserDefines.PaintStyle;
            FPaintStyle = aPaintStyle;
        }

        #region Properties
        public bool BeginGroup { get { return FBeginGroup; } set { FBeginGroup = value; } }
        #endregion

        #region Methods
        /// <summary>Adds the link this info describes to aLinks.</summary>
        internal void AddTo(BarItemLinkCollection aLinks)
        {
            if (FItem == null)
            {
                return;
            }
            BarItemLink vLink = aLinks.Add(FItem);
            if (FBeginGroup)
            {
                vLink.BeginGroup = true;
            }
            if (FHasPaintStyle)
            {
                vLink.UserPaintStyle = FPaintStyle;
            }
        }
        #endregion
    }
}
