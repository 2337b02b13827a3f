namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class frmMultipleSQLScan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucScanUI1 = new ZenmeMex.SQLWorkload.ucScanUI();
            this.SuspendLayout();
            // 
            // ucScanUI1
            // 
            this.ucScanUI1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucScanUI1.Location = new System.Drawing.Point(0, 0);
            this.ucScanUI1.Name = "ucScanUI1";
            this.ucScanUI1.PromptMessage = "Multiple SQLs find in orginal SQL. Choose a sql as the oprimize sql. Blah blah blah.";
            this.ucScanUI1.Size = new System.Drawing.Size(543, 275);
            this.ucScanUI1.TabIndex = 1;
            this.ucScanUI1.OnGridViewFocusedRowChanged += new ZenmeMex.SQLWorkload.ucScanUI.delegate_OnGridViewFocusedRowChanged(this.ucScanUI1_OnGridViewFocusedRowChanged);
            this.ucScanUI1.OnClickButton_Cancel += new ZenmeMex.SQLWorkload.ucScanUI.delegate_OnClickButton(this.ucScanUI1_OnClickButton_Cancel);
            // 
            // frmMultipleSQLScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 275);
            this.Controls.Add(this.ucScanUI1); 
            this.Name = "frmMultipleSQLScan";
            this.ResumeLayout(false);

        }

        #endregion
        private ZenmeMex.SQLWorkload.ucScanUI ucScanUI1;

    }
}
