using System;
using ZenmeMex.Common;
using DevExpress.XtraBars;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region events

        private void repositoryItem_GridLayout_Click(object sender, EventArgs e)
        {

            if (ShowAllRecords && ShowFirstRecord)
            {
                try
                {
                    btnCheckAllFirstRecord.CheckedChanged -= btnCheckAllFirstRecord_CheckedChanged;

                    btnCheckAllFirstRecord.Checked = true;
                    btnCheckAllRecord.Checked = false;
                    btnCheckFirstRecord.Checked = false;
                }
                finally
                {
                    btnCheckAllFirstRecord.CheckedChanged += btnCheckAllFirstRecord_CheckedChanged;
                }
            }
            else if (ShowAllRecords && !ShowFirstRecord)
            {
                try
                {
                    btnCheckAllRecord.CheckedChanged -= btnCheckAllRecord_CheckedChanged;

                    btnCheckAllRecord.Checked = true;
                    btnCheckFirstRecord.Checked = false;
                    btnCheckAllFirstRecord.Checked = false;
                }
                finally
                {
                    btnCheckAllRecord.CheckedChanged += btnCheckAllRecord_CheckedChanged;
                }
            }
            else if (!ShowAllRecords && ShowFirstRecord)
            {
                try
                {
                    btnCheckFirstRecord.CheckedChanged -= btnCheckFirstRecord_CheckedChanged;

                    btnCheckFirstRecord.Checked = true;
                    btnCheckAllRecord.Checked = false;
                    btnCheckAllFirstRecord.Checked = false;
                }
                finally
                {
                    btnCheckFirstRecord.CheckedChanged += btnCheckFirstRecord_CheckedChanged;
                }
            }

            popShowRecord.ShowPopup(System.Windows.Forms.Control.MousePosition);
        }


        #endregion
    }
}
