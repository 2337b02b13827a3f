using System;
using System.Collections;

namespace ZenmeMex.Common
{
    public static class CollectionUtils
    {
        /// <summary>
        /// True when aCollection is not null and holds at least one element.
        /// </summary>
        public static bool HasElement(IEnumerable aCollection)
        {
            if (aCollection == null)
                return false;
            ICollection lCollection = aCollection as ICollection;
            if (lCollection != null)
                return lCollection.Count > 0;
            IEnumerator lEnum = aCollection.GetEnumerator();
            return lEnum.MoveNext();
        }
    }
}
