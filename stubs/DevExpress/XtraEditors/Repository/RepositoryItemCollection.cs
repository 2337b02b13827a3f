// Stand-in for the DevExpress RepositoryItemCollection: the editor settings a grid, tree or bar manager holds.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] aItems)
        {
            foreach (RepositoryItem vItem in aItems)
            {
                Add(vItem);
            }
        }
    }
}
