/*
 * Orders objects by the text of one named property, for sorts that take the non-generic IComparer.
 * Each call looks up the property by reflection on both objects' runtime types and compares their
 * ToString values.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class ScenariosCompare : System.Collections.IComparer
    {
        private string FFieldName;
        public ScenariosCompare(string aFieldName)
        {
            FFieldName = aFieldName;
        }

        public int Compare(object aSource, object aWith)
        {
            PropertyInfo lSourceInfo = aSource.GetType().GetProperty(FFieldName);
            PropertyInfo lAWithInfo = aWith.GetType().GetProperty(FFieldName);
            if ((lSourceInfo != null) && (lAWithInfo != null))
            {
                Object lSourceObj = lSourceInfo.GetValue(aSource, null);
                Object lAWithObj = lAWithInfo.GetValue(aWith, null);
                if ((lSourceInfo != null) && (lAWithInfo != null) && (lSourceObj!=null) && (lAWithObj!=null))
                    return String.Compare(lSourceObj.ToString(),lAWithObj.ToString());
            }

            // A property missing on either type, or a null value on either side, gives 0, so such
            // pairs sort as equal.
            return 0;
        }
    }
}
