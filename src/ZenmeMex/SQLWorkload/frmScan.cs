using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.SQLWorkload;

namespace ZenmeMex.SQLWorkload
{
    /// <summary>
    /// Base of the forms that show a script scan (frmMultipleSQLScan). It decides which scanned
    /// statements can be picked and carries the Cancel notification of its scan view.
    /// </summary>
    public class frmScan : XtraForm
    {
        public event ucScanUI.delegate_OnClickButton OnClickButton_Cancel;

        public frmScan()
        {
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// A statement can be picked when the scan marked it valid and it has text.
        /// </summary>
        public virtual bool IsSQLValidate(ScannedSQL aSQL)
        {
            return aSQL != null && aSQL.IsValid && !string.IsNullOrEmpty(aSQL.SQLText.Trim());
        }

        /// <summary>
        /// Raises OnClickButton_Cancel.
        /// </summary>
        protected void DoClickButtonCancel(object sender, EventArgs e)
        {
            if (OnClickButton_Cancel != null)
            {
                OnClickButton_Cancel(sender, e);
            }
        }
    }
}
