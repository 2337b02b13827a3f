// Stand-in for the DevExpress MarqueeProgressBarControl: a Windows Forms ProgressBar in marquee style;
// Properties.Stopped halts it.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MarqueeProgressBarControl : ProgressBarBaseControl
    {
        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }

        private ProgressBar Bar { get { return (ProgressBar)InnerControl; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMarqueeProgressBar();
        }

        /// <summary>
        /// Speed is fixed here; DevExpress takes it from Properties.MarqueeAnimationSpeed.
        /// </summary>
        protected override Control CreateInnerControl()
        {
            ProgressBar vBar = new ProgressBar();
            vBar.Style = ProgressBarStyle.Marquee;
            vBar.MarqueeAnimationSpeed = 100;
            return vBar;
        }

        protected override void ShowValue(object aValue)
        {
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Bar.Style = Properties.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            Bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : 100;
        }
    }
}
