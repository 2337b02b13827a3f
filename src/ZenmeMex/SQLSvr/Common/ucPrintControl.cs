/*
 * Shows one report at a time: setting Report hands its printing system to the print control and
 * builds the pages, and WaitToGenerateReport covers the view with a message until that happens.
 * EnDisable enables Print and Preview only when a report is set and the wait label is hidden, and
 * it runs after each change to either. Showing a report and showing the wait message both pass
 * through Invoke when called off the control's thread, so a worker thread may call them. Failures
 * from the Print and Preview buttons appear in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Hosts a report: a tool bar (Print, Preview, Options) above the report's pages. Setting
    /// Report lays the report out (CreateDocument) and shows it in the print control; null
    /// empties the view. WaitToGenerateReport shows a waiting message over the view until the
    /// next report arrives. The Options button drops down PrintOptionDropDownControl, the panel a
    /// subclass gives for the report's settings.
    /// </summary>
    public class ucPrintControl : XtraUserControl
    {
        public const string C_DefaultWaitMessage = "Generating report, please wait...";

        #region Fields
        private XtraReport FReport;
        private PopupControlContainer FPrintOptionDropDownControl;
        private ToolStrip tsPrint;
        private ToolStripButton btnPrint;
        private ToolStripButton btnPreview;
        private ToolStripButton btnOptions;
        private PrintControl FPrintControl;
        private PrintBarManager FPrintBarManager;
        private Label lblWait;
        #endregion

        public ucPrintControl()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The report shown. Setting it lays it out; null clears the view.
        /// </summary>
        public XtraReport Report
        {
            get { return FReport; }
            set
            {
                // Stored on the caller's thread before ShowReport, which may run on the UI thread
                // and reads the field there.
                FReport = value;
                ShowReport();
            }
        }

        /// <summary>
        /// The print bar; its PrintControl runs the print commands.
        /// </summary>
        public PrintBarManager PrintBarManager
        {
            get { return FPrintBarManager; }
        }

        public PrintControl PrintControl
        {
            get { return FPrintControl; }
        }

        /// <summary>
        /// The panel the Options button drops down; no panel hides the button.
        /// </summary>
        public PopupControlContainer PrintOptionDropDownControl
        {
            get { return FPrintOptionDropDownControl; }
            set
            {
                FPrintOptionDropDownControl = value;
                // Options starts hidden and appears only while a panel is set; null hides it
                // again.
                btnOptions.Visible = value != null;
            }
        }
        #endregion

        #region Methods
        public void WaitToGenerateReport()
        {
            WaitToGenerateReport(C_DefaultWaitMessage);
        }

        /// <summary>
        /// Shows aMessage over the view until a report is set.
        /// </summary>
        public void WaitToGenerateReport(string aMessage)
        {
            if (InvokeRequired)
            {
                // Invoke runs the call on the UI thread and waits for it to finish.
                Invoke(new Action<string>(WaitToGenerateReport), aMessage);
                return;
            }
            lblWait.Text = string.IsNullOrEmpty(aMessage) ? C_DefaultWaitMessage : aMessage;
            // Hidden again only when ShowReport builds a report; setting Report to null leaves the
            // message up.
            lblWait.Visible = true;
            // Brought to the front so it covers the print control that fills the same area.
            lblWait.BringToFront();
            EnDisable();
        }

        private void ShowReport()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ShowReport));
                return;
            }
            if (FReport == null)
            {
                // Detaching the printing system empties the view, and EnDisable then disables the
                // buttons.
                FPrintControl.PrintingSystem = null;
                EnDisable();
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                FPrintControl.PrintingSystem = FReport.PrintingSystem;
                // If this throws, the wait label stays up and the finally still resets the cursor
                // and the buttons; the exception goes on to the caller.
                FReport.CreateDocument();
                lblWait.Visible = false;
            }
            finally
            {
                Cursor = Cursors.Default;
                EnDisable();
            }
        }

        private void EnDisable()
        {
            // Example: a report is set but a wait message is showing, so lReady is false and Print
            // and Preview stay disabled until the next report is shown.
            bool lReady = FReport != null && !lblWait.Visible;
            btnPrint.Enabled = lReady;
            btnPreview.Enabled = lReady;
        }
        #endregion

        #region Event handlers
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (FReport != null)
            {
                // Printing goes through the print control, which uses the printing system attached
                // in ShowReport.
                RunCommand(delegate { FPrintControl.ExecCommand(PrintingSystemCommand.Print); });
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (FReport != null)
            {
                // Preview opens its own dialog for the report instead of using the embedded view.
                RunCommand(delegate { FReport.ShowPreviewDialog(); });
            }
        }

        /// <summary>
        /// Runs a print command; a failure (for example no printer installed) is shown, not
        /// thrown.
        /// </summary>
        private void RunCommand(MethodInvoker aCommand)
        {
            try
            {
                aCommand();
            }
            catch (Exception lEx)
            {
                // The message box is owned by this control and only warns; the view is left as it
                // was.
                System.Windows.Forms.MessageBox.Show(this, lEx.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            if (FPrintOptionDropDownControl != null)
            {
                // The button's bounds are relative to the tool strip, so the panel's corner is
                // turned into screen coordinates through tsPrint and the panel drops just below
                // Options.
                Rectangle lBounds = btnOptions.Bounds;
                FPrintOptionDropDownControl.ShowPopup(tsPrint.PointToScreen(new Point(lBounds.Left, lBounds.Bottom)));
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// lblWait is added first, which places it above the print control it fills over, and the
        /// closing EnDisable starts Print and Preview disabled because no report is set yet.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsPrint = new ToolStrip();
            this.btnPrint = new ToolStripButton();
            this.btnPreview = new ToolStripButton();
            this.btnOptions = new ToolStripButton();
            this.FPrintControl = new PrintControl();
            this.FPrintBarManager = new PrintBarManager();
            this.lblWait = new Label();
            this.SuspendLayout();
            // 
            // tsPrint
            // 
            this.btnPrint.Text = "Print...";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            this.btnOptions.Text = "Options";
            this.btnOptions.Visible = false;
            this.btnOptions.Click += new EventHandler(this.btnOptions_Click);
            this.tsPrint.GripStyle = ToolStripGripStyle.Hidden;
            this.tsPrint.Items.AddRange(new ToolStripItem[] { this.btnPrint, this.btnPreview, this.btnOptions });
            this.tsPrint.Name = "tsPrint";
            // 
            // FPrintControl
            // 
            this.FPrintControl.Dock = DockStyle.Fill;
            this.FPrintControl.Name = "PrintControl";
            this.FPrintBarManager.PrintControl = this.FPrintControl;
            // 
            // lblWait
            // 
            this.lblWait.BackColor = SystemColors.Window;
            this.lblWait.Dock = DockStyle.Fill;
            this.lblWait.Name = "lblWait";
            this.lblWait.Text = C_DefaultWaitMessage;
            this.lblWait.TextAlign = ContentAlignment.MiddleCenter;
            this.lblWait.Visible = false;
            // 
            // ucPrintControl
            // 
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.FPrintControl);
            this.Controls.Add(this.tsPrint);
            this.Name = "ucPrintControl";
            this.Size = new Size(600, 450);
            this.ResumeLayout(false);
            this.PerformLayout();
            EnDisable();
        }
        #endregion
    }
}
