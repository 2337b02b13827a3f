// Stand-in for the DevExpress ToolTipController: shows tooltips through a Windows Forms ToolTip; controls that
// use it ask it, while the mouse moves, which tooltip to show (GetActiveObjectInfo).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        #region Fields
        private readonly ToolTip FToolTip = new ToolTip();
        private readonly List<Control> FControls = new List<Control>();
        private readonly Dictionary<Control, Control> FOwners = new Dictionary<Control, Control>();
        private object FShownObject;
        #endregion

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer aContainer) : this()
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
        }

        #region Properties
        public int AutoPopDelay
        {
            get { return FToolTip.AutoPopDelay; }
            set { FToolTip.AutoPopDelay = value; }
        }

        public int InitialDelay
        {
            get { return FToolTip.InitialDelay; }
            set { FToolTip.InitialDelay = value; }
        }

        /// <summary>
        /// The type is only stored and changes nothing about how tooltips are shown, whereas
        /// DevExpress uses it to pick between a standard tooltip and a super tooltip.
        /// </summary>
        public ToolTipType ToolTipType { get; set; }
        #endregion

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        #region Methods
        /// <summary>Sets the tooltip of a control and of the controls inside it (the mouse is over those).</summary>
        public void SetToolTip(Control aControl, string aText)
        {
            FToolTip.SetToolTip(aControl, aText);
            foreach (Control vChild in aControl.Controls)
            {
                SetToolTip(vChild, aText);
            }
        }

        public void ShowHint(string aText)
        {
            Form vForm = Form.ActiveForm;
            if (vForm == null || string.IsNullOrEmpty(aText))
            {
                return;
            }
            Point vPoint = vForm.PointToClient(Cursor.Position);
            FToolTip.Show(aText, vForm, vPoint.X + 12, vPoint.Y + 16, FToolTip.AutoPopDelay > 0 ? FToolTip.AutoPopDelay : 5000);
        }

        /// <summary>Shows aText under the title aTitle near aScreenPoint (screen coordinates).</summary>
        public void ShowHint(string aText, string aTitle, Point aScreenPoint)
        {
            Form vForm = Form.ActiveForm;
            if (vForm == null || string.IsNullOrEmpty(aText))
            {
                return;
            }
            FToolTip.ToolTipTitle = aTitle ?? string.Empty;
            Point vPoint = vForm.PointToClient(aScreenPoint);
            FToolTip.Show(aText, vForm, vPoint.X + 12, vPoint.Y + 16, FToolTip.AutoPopDelay > 0 ? FToolTip.AutoPopDelay : 5000);
        }

        public void HideHint()
        {
            foreach (Form vForm in Application.OpenForms)
            {
                FToolTip.Hide(vForm);
            }
            foreach (Control vControl in FControls)
            {
                FToolTip.Hide(vControl);
            }
        }

        /// <summary>Called by a control whose ToolTipController is set to this controller: aSurface is the
        /// Windows Forms control that gets the mouse, aOwner the control reported as SelectedControl.</summary>
        internal void Attach(Control aOwner, Control aSurface)
        {
            if (aSurface == null || FOwners.ContainsKey(aSurface))
            {
                return;
            }
            FControls.Add(aSurface);
            FOwners[aSurface] = aOwner ?? aSurface;
            aSurface.MouseMove += Control_MouseMove;
            aSurface.MouseLeave += Control_MouseLeave;
        }

        internal void Detach(Control aSurface)
        {
            if (aSurface != null && FControls.Remove(aSurface))
            {
                FOwners.Remove(aSurface);
                aSurface.MouseMove -= Control_MouseMove;
                aSurface.MouseLeave -= Control_MouseLeave;
            }
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            Control vControl = (Control)sender;
            if (GetActiveObjectInfo == null)
            {
                return;
            }
            Control vSelected = FOwners[vControl];
            Point vPoint = vSelected == vControl ? e.Location : vSelected.PointToClient(vControl.PointToScreen(e.Location));
            ToolTipControllerGetActiveObjectInfoEventArgs vArgs = new ToolTipControllerGetActiveObjectInfoEventArgs(vSelected, vPoint);
            GetActiveObjectInfo(this, vArgs);
            if (vArgs.Info == null || string.IsNullOrEmpty(vArgs.Info.Text))
            {
                if (FShownObject != null)
                {
                    FToolTip.Hide(vControl);
                    FShownObject = null;
                }
                return;
            }
            if (!Equals(FShownObject, vArgs.Info.Object))
            {
                FShownObject = vArgs.Info.Object;
                FToolTip.Show(vArgs.Info.Text, vControl, e.X + 12, e.Y + 16, FToolTip.AutoPopDelay > 0 ? FToolTip.AutoPopDelay : 5000);
            }
        }

        private void Control_MouseLeave(object sender, System.EventArgs e)
        {
            FToolTip.Hide((Control)sender);
            FShownObject = null;
        }
        #endregion
    }
}
