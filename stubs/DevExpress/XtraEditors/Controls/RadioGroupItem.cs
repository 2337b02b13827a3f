// Stand-in for the DevExpress RadioGroupItem: one choice of a RadioGroup (value and caption).
namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object aValue, string aDescription)
        {
            Value = aValue;
            Description = aDescription;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }
}
