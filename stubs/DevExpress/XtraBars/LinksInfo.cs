// Stand-in for the DevExpress LinksInfo: the LinksPersistInfo list of a bar, popup menu or sub item; each
// info added becomes a link of its holder at once.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class LinksInfo : List<LinkPersistInfo>
    {
        #region Fields
        private readonly BarItemLinkCollection FLinks;
        #endregion

        internal LinksInfo(BarItemLinkCollection aLinks)
        {
            FLinks = aLinks;
        }

        #region Methods
        public new void Add(LinkPersistInfo aInfo)
        {
            base.Add(aInfo);
            aInfo.AddTo(FLinks);
        }

        public void AddRange(LinkPersistInfo[] aInfos)
        {
            foreach (LinkPersistInfo vInfo in aInfos)
            {
                Add(vInfo);
            }
        }
        #endregion
    }
}
