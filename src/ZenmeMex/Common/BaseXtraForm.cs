using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The base of the program's dialogs.
    /// </summary>
    public class BaseXtraForm : XtraForm
    {
        #region Properties

        /// <summary>True once the form has loaded (its Load event has run).</summary>
        public bool Loaded { get; private set; }

        #endregion

        #region Methods

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Loaded = true;
        }

        /// <summary>
        /// Gives the form aSize (scaled to the screen, kept inside the working area) and puts it
        /// in the middle of the screen the form is on.
        /// </summary>
        public void DisplayAtScreenCenter(Size aSize)
        {
            Rectangle vArea = Screen.FromControl(this).WorkingArea;
            Size vSize = ZenmeMex.MessageBox.DPI.Scale(aSize, ZenmeMex.MessageBox.DPI.SystemScaleFactor);
            vSize = new Size(System.Math.Min(vSize.Width, vArea.Width), System.Math.Min(vSize.Height, vArea.Height));
            StartPosition = FormStartPosition.Manual;
            Bounds = new Rectangle(vArea.Left + (vArea.Width - vSize.Width) / 2, vArea.Top + (vArea.Height - vSize.Height) / 2, vSize.Width, vSize.Height);
        }

        #endregion
    }
}
