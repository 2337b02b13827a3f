// Stand-in for the DevExpress RadioGroupItemCollection: the choices of a RadioGroup.
namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItemCollection : ItemCollectionBase<RadioGroupItem>
    {
        internal int GetItemIndexByValue(object aValue)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Equals(this[i].Value, aValue))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
