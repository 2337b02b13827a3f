// Stand-in for the DevExpress TrackBarControl: a Windows Forms TrackBar; Value and EditValue are its position.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TrackBarControl : BaseEdit
    {
        public TrackBarControl()
        {
            TrackBar vBar = Bar;
            vBar.ValueChanged += delegate { TakeValue(vBar.Value); };
            base.EditValue = 0;
        }

        public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }

        public int Value
        {
            get { return Bar.Value; }
            set { EditValue = value; }
        }

        private TrackBar Bar { get { return (TrackBar)InnerControl; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTrackBar();
        }

        protected override Control CreateInnerControl()
        {
            return new TrackBar();
        }

        protected override void ShowValue(object aValue)
        {
            int vValue;
            if (aValue == null || !int.TryParse(Convert.ToString(aValue), out vValue))
            {
                vValue = Bar.Minimum;
            }
            Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, vValue));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TrackBar vBar = Bar;
            vBar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            vBar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            vBar.LargeChange = Math.Max(1, Properties.LargeChange);
            vBar.TickStyle = Properties.TickStyle;
        }
    }
}
