using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The status bar of the SQL Lab: two texts (the row and selection totals, then the lab's own
    /// message) and a progress bar shown while work runs. The base control creates it and the host
    /// places it in a panel of its own through On.
    /// </summary>
    public class ucSQLLabStatusBar : UserControl
    {
        #region Fields
        private Label FLblFirst;
        private Label FLblSecond;
        private ProgressBar FProgressBar;
        #endregion

        public ucSQLLabStatusBar()
        {
            FLblFirst = new Label();
            FLblFirst.AutoSize = true;
            FLblFirst.Dock = DockStyle.Left;
            FLblFirst.TextAlign = ContentAlignment.MiddleLeft;
            FLblFirst.Padding = new Padding(4, 4, 12, 0);

            FLblSecond = new Label();
            FLblSecond.AutoSize = true;
            FLblSecond.Dock = DockStyle.Left;
            FLblSecond.TextAlign = ContentAlignment.MiddleLeft;
            FLblSecond.Padding = new Padding(4, 4, 12, 0);

            FProgressBar = new ProgressBar();
            FProgressBar.Style = ProgressBarStyle.Marquee;
            FProgressBar.Dock = DockStyle.Right;
            FProgressBar.Width = 150;
            FProgressBar.Visible = false;

            this.Controls.Add(FLblSecond);
            this.Controls.Add(FLblFirst);
            this.Controls.Add(FProgressBar);
            this.Height = 24;
        }

        #region Methods
        /// <summary>
        /// Shows the text in the label that aLabelID names; Third has no label of its own and goes
        /// to the second one.
        /// </summary>
        public void SetDisplayText(TStatusBarID aLabelID, string aText)
        {
            if (aLabelID == TStatusBarID.First)
                FLblFirst.Text = aText;
            else
                FLblSecond.Text = aText;
        }

        public void SetProgressbarVisible(bool aVisible)
        {
            FProgressBar.Visible = aVisible;
        }

        /// <summary>
        /// Puts the status bar into the panel the host gives it.
        /// </summary>
        public void On(PanelControl aPanel)
        {
            this.Dock = DockStyle.Fill;
            aPanel.Controls.Add(this);
        }
        #endregion
    }
}
