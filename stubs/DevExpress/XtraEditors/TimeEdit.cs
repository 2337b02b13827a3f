// Stand-in for the DevExpress TimeEdit: a Windows Forms DateTimePicker showing the time; Time is the value.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TimeEdit : BaseEdit
    {
        public TimeEdit()
        {
            DateTimePicker vPicker = Picker;
            vPicker.ValueChanged += delegate { TakeValue(vPicker.Value); };
        }

        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        public DateTime Time
        {
            get { return Picker.Value; }
            set { EditValue = value; }
        }

        private DateTimePicker Picker { get { return (DateTimePicker)InnerControl; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTimeEdit();
        }

        protected override Control CreateInnerControl()
        {
            DateTimePicker vPicker = new DateTimePicker();
            vPicker.Format = DateTimePickerFormat.Time;
            vPicker.ShowUpDown = true;
            return vPicker;
        }

        protected override void ShowValue(object aValue)
        {
            // Only DateTime and TimeSpan are shown here, so null leaves the earlier time in the
            // picker, where DevExpress shows an empty editor.
            if (aValue is DateTime)
            {
                Picker.Value = (DateTime)aValue;
            }
            else if (aValue is TimeSpan)
            {
                Picker.Value = DateTime.Today.Add((TimeSpan)aValue);
            }
        }
    }
}
