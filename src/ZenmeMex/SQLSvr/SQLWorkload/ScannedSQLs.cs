using System.Collections.Generic;

namespace ZenmeMex.SQLSvr.SQLWorkload
{
    /// <summary>
    /// The statements of one scan, in the order they were found; the scan grid's data source.
    /// </summary>
    public class ScannedSQLs : List<ScannedSQL>
    {
        /// <summary>
        /// The statement with this ID, or null.
        /// </summary>
        public ScannedSQL FindByID(string aID)
        {
            return Find(delegate(ScannedSQL s) { return s.ID == aID; });
        }
    }
}
