// Stand-in for the DevExpress PanelControl: a Windows Forms Panel with an appearance and DevExpress border styles.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        #region Fields
        private readonly AppearanceObject FAppearance = new AppearanceObject();
        private readonly UserLookAndFeel FLookAndFeel = new UserLookAndFeel();
        private BorderStyles FBorderStyle = BorderStyles.Default;
        #endregion

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            FAppearance.Changed += delegate { FAppearance.ApplyTo(this); };
        }

        #region Properties
        public AppearanceObject Appearance { get { return FAppearance; } }
        public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

        public new BorderStyles BorderStyle
        {
            get { return FBorderStyle; }
            set { FBorderStyle = value; base.BorderStyle = BorderHelper.ToWinForms(value); }
        }
        #endregion


        #region ISupportInitialize
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
        #endregion
    }
}
