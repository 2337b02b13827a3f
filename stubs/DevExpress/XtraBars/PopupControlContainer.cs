// Stand-in for the DevExpress PopupControlContainer: a panel of controls that drops down under a bar button;
// ShowPopup opens it in a ToolStripDropDown, HidePopup closes it and raises CloseUp.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        #region Fields
        private ToolStripDropDown FDropDown;
        private Control FHomeParent;
        #endregion

        public PopupControlContainer(IContainer aContainer)
        {
            CloseOnOuterMouseClick = true;
        }

        #region Properties
        /// <summary>
        /// This value is only stored; the panel draws no border from it, unlike DevExpress.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public bool CloseOnOuterMouseClick { get; set; }
        #endregion

        #region Events
        public event EventHandler CloseUp;
        #endregion

        #region Methods
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        public void ShowPopup(Point aScreenPoint)
        {
            if (FDropDown == null)
            {
                FDropDown = new ToolStripDropDown();
                FDropDown.Padding = Padding.Empty;
                FDropDown.Closing += delegate(object sender, ToolStripDropDownClosingEventArgs e)
                {
                    if (!CloseOnOuterMouseClick && e.CloseReason == ToolStripDropDownCloseReason.AppClicked)
                    {
                        e.Cancel = true;
                    }
                };
                FDropDown.Closed += OnDropDownClosed;
            }
            FHomeParent = Parent;
            Size vSize = Size;
            // the drop-down shows the panel from its own corner, not where the designer put it
            Location = Point.Empty;
            FDropDown.Items.Clear();
            ToolStripControlHost vHost = new ToolStripControlHost(this);
            vHost.AutoSize = false;
            vHost.Size = vSize;
            vHost.Margin = Padding.Empty;
            vHost.Padding = Padding.Empty;
            FDropDown.Items.Add(vHost);
            Visible = true;
            FDropDown.Show(aScreenPoint);
        }

        public void HidePopup()
        {
            if (FDropDown != null && FDropDown.Visible)
            {
                FDropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
            }
        }

        private void OnDropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            FDropDown.Items.Clear();
            Visible = false;
            if (FHomeParent != null && !FHomeParent.IsDisposed)
            {
                FHomeParent.Controls.Add(this);
            }
            if (CloseUp != null)
            {
                CloseUp(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
