// Stand-in for the DevExpress BaseEditViewInfo: the geometry of an editor as shown, and its settings.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        private RepositoryItem FItem = new RepositoryItem();

        /// <summary>The editor settings being drawn (their appearance may be changed while drawing).</summary>
        public RepositoryItem Item
        {
            get { return FItem; }
            internal set { FItem = value ?? new RepositoryItem(); }
        }
    }
}
