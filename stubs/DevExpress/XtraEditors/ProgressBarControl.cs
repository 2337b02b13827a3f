// Stand-in for the DevExpress ProgressBarControl: a Windows Forms ProgressBar; EditValue is the position.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ProgressBarControl : ProgressBarBaseControl
    {
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        /// <summary>The position of the bar (the EditValue as a number).</summary>
        public int Position
        {
            get { return Bar.Value; }
            set { EditValue = value; }
        }

        private ProgressBar Bar { get { return (ProgressBar)InnerControl; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemProgressBar();
        }

        protected override Control CreateInnerControl()
        {
            return new ProgressBar();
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
            Bar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
        }
    }
}
