using System.ComponentModel;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// A bindable list of SQL related database objects.
    /// </summary>
    public class TSQLRelatedDBObjectList : BindingList<TSQLRelatedDBObject>
    {
        /// <summary>
        /// Adds aObject unless an object with the same database, schema and name is in the list.
        /// </summary>
        public bool AddDistinct(TSQLRelatedDBObject aObject)
        {
            foreach (TSQLRelatedDBObject o in this)
            {
                if (o.IsSameObject(aObject))
                {
                    return false;
                }
            }
            Add(aObject);
            return true;
        }
    }
}
