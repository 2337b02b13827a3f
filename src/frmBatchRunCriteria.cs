/*
 * Edits the batch run criteria as XML. FromBatchRunCriteriaXML keeps the default XML and
 * connection profile, then shows the given XML through ShowXML, which resets every control and
 * applies the elements it finds. ToBatchRunCriteriaXML writes the controls back as a
 * BatchRunCriteria element holding one ExeCriteria element. The termination mode is stored as a
 * code from C_Modes while the combo shows the matching text, so the two arrays must stay in the
 * same order. OK checks the buffer cache right first, and Default reloads the stored default XML.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The criteria of a batch execution, kept by the engine as
    /// BatchRunCriteria/ExeCriteria: when a running alternative is terminated (TerminationMode),
    /// how often each runs (NumOfRunTime), whether the buffer cache is cleared before each run so
    /// data is read from disk (BufferRead; needs the right to clear it on the connection), the
    /// number of rows retrieved (NumOfRowLimited, 0 = all) and whether rows are sent to the
    /// client (RunOnClient). FromBatchRunCriteriaXML shows the session's criteria (or the
    /// defaults); Default puts the defaults back; ToBatchRunCriteriaXML gives the edited XML.
    /// </summary>
    public class frmBatchRunCriteria : XtraForm
    {
        #region Fields
        /// <summary>
        /// Parallel to C_ModeTexts: combo index i shows C_ModeTexts[i] and is written as
        /// C_Modes[i].
        /// </summary>
        private static readonly string[] C_Modes = { "Original", "CancelBytheFast", "CompleteAll" };
        private static readonly string[] C_ModeTexts =
        {
            "Terminate when slower than the original SQL",
            "Terminate when slower than the fastest alternative so far",
            "Run every alternative to completion"
        };

        private string FDefaultXML;
        /// <summary>
        /// Never null, since FromBatchRunCriteriaXML turns null into an empty string; it is passed
        /// as is to the buffer cache check.
        /// </summary>
        private string FConnProfile = string.Empty;

        private Label lblMode;
        private ComboBox cboMode;
        private Label lblRuns;
        private NumericUpDown speRuns;
        private CheckBox chkBufferRead;
        private Label lblRows;
        private NumericUpDown speRows;
        private CheckBox chkRunOnClient;
        private Panel pnlButtons;
        private Button btnDefault;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        public frmBatchRunCriteria()
        {
            InitializeComponent();
        }

        #region Public
        public void InitHelp(LabMode aMode)
        {
            Text = "Batch Execution Criteria";
        }

        /// <summary>
        /// Shows aXML (the session's criteria), or aDefaultXML when aXML is empty; aConnProfile is
        /// the session's connection (for the buffer cache right).
        /// </summary>
        public void FromBatchRunCriteriaXML(string aXML, string aDefaultXML, string aConnProfile)
        {
            FDefaultXML = aDefaultXML;
            FConnProfile = aConnProfile ?? string.Empty;
            // An empty or null session XML falls back to the defaults; if both are empty, the
            // fixed control defaults from ShowXML remain.
            ShowXML(string.IsNullOrEmpty(aXML) ? aDefaultXML : aXML);
        }

        public string ToBatchRunCriteriaXML()
        {
            StringBuilder lSB = new StringBuilder();
            XmlWriterSettings lSettings = new XmlWriterSettings();
            lSettings.OmitXmlDeclaration = true;
            // The writer is disposed before lSB is read, so all output is flushed into it; with no
            // XML declaration the result is a single root element.
            using (XmlWriter lWriter = XmlWriter.Create(lSB, lSettings))
            {
                lWriter.WriteStartElement(LabXML.C_XMLTAG_BatchRunCriteria);
                lWriter.WriteStartElement(LabXML.C_XMLTAG_ExeCriteria);
                lWriter.WriteElementString(LabXML.C_XMLTAG_TerminationMode, ModeValue());
                // Numbers use the invariant culture and flags are written as True or False, the
                // forms SetSpin and IsTrue read back.
                lWriter.WriteElementString(LabXML.C_XMLTAG_NumOfRunTime, ((int)speRuns.Value).ToString(CultureInfo.InvariantCulture));
                lWriter.WriteElementString(LabXML.C_XMLTAG_BufferRead, chkBufferRead.Checked ? "True" : "False");
                lWriter.WriteElementString(LabXML.C_XMLTAG_NumOfRowLimited, ((int)speRows.Value).ToString(CultureInfo.InvariantCulture));
                lWriter.WriteElementString(LabXML.C_XMLTAG_RunOnClient, chkRunOnClient.Checked ? "True" : "False");
                lWriter.WriteEndElement();
                lWriter.WriteEndElement();
            }
            return lSB.ToString();
        }
        #endregion

        #region Private
        private void ShowXML(string aXML)
        {
            // Reset first so that empty or malformed XML, or a missing element, leaves these
            // defaults rather than values from an earlier load.
            cboMode.SelectedIndex = 0;
            speRuns.Value = 1;
            chkBufferRead.Checked = false;
            speRows.Value = 0;
            chkRunOnClient.Checked = false;
            if (string.IsNullOrEmpty(aXML))
            {
                return;
            }
            XmlDocument lDoc = new XmlDocument();
            try
            {
                lDoc.LoadXml(aXML);
            }
            catch (XmlException)
            {
                return;
            }
            string lMode = Value(lDoc, LabXML.C_XMLTAG_TerminationMode);
            if (!string.IsNullOrEmpty(lMode))
            {
                // A mode not in C_Modes is kept as an extra combo item, e.g. "Foo" is appended at
                // index 3, and ModeValue then writes "Foo" back unchanged.
                int lPos = Array.IndexOf(C_Modes, lMode);
                if (lPos < 0)
                {
                    cboMode.Items.Add(lMode);
                    lPos = cboMode.Items.Count - 1;
                }
                cboMode.SelectedIndex = lPos;
            }
            SetSpin(speRuns, Value(lDoc, LabXML.C_XMLTAG_NumOfRunTime));
            SetSpin(speRows, Value(lDoc, LabXML.C_XMLTAG_NumOfRowLimited));
            chkBufferRead.Checked = IsTrue(Value(lDoc, LabXML.C_XMLTAG_BufferRead));
            chkRunOnClient.Checked = IsTrue(Value(lDoc, LabXML.C_XMLTAG_RunOnClient));
        }

        /// <summary>
        /// Searches the whole document by tag name, so the first element with that name is used
        /// wherever it sits; returns its trimmed text, or null when there is none.
        /// </summary>
        private static string Value(XmlDocument aDoc, string aName)
        {
            XmlNodeList lNodes = aDoc.GetElementsByTagName(aName);
            return lNodes.Count == 0 ? null : lNodes[0].InnerText.Trim();
        }

        private static bool IsTrue(string aText)
        {
            // Accepts "True" in any case or "1"; null, "False", "0" and anything else give false.
            return aText != null && (aText.Equals("True", StringComparison.OrdinalIgnoreCase) || aText == "1");
        }

        private static void SetSpin(NumericUpDown aSpin, string aText)
        {
            decimal lValue;
            // Parsed with the invariant culture and clamped, e.g. a run count of "150" becomes 99
            // and "0" becomes 1; unparsable or missing text keeps the reset value.
            if (decimal.TryParse(aText, NumberStyles.Number, CultureInfo.InvariantCulture, out lValue))
            {
                aSpin.Value = Math.Min(aSpin.Maximum, Math.Max(aSpin.Minimum, lValue));
            }
        }

        private string ModeValue()
        {
            int lPos = cboMode.SelectedIndex;
            // No selection is written as the first mode.
            if (lPos < 0)
            {
                return C_Modes[0];
            }
            // Indexes past C_Modes belong to items added by ShowXML, whose text is the mode code
            // itself.
            return lPos < C_Modes.Length ? C_Modes[lPos] : (string)cboMode.Items[lPos];
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Null when FromBatchRunCriteriaXML was never called; ShowXML then only resets the
            // controls.
            ShowXML(FDefaultXML);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The right is checked only when buffer reads are wanted; if CheckFlushBufferCache
            // returns false, the dialog stays open with the option still set.
            if (chkBufferRead.Checked && !TSqlsvrCommon.CheckFlushBufferCache(FConnProfile))
            {
                ZenmeMex.MessageBox.ShowMessage.Warning("The login of this connection may not clear the buffer cache. Clear the option or use a connection with the sysadmin role.", MessageBoxButtons.OK);
                return;
            }
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMode = new Label();
            this.cboMode = new ComboBox();
            this.lblRuns = new Label();
            this.speRuns = new NumericUpDown();
            this.chkBufferRead = new CheckBox();
            this.lblRows = new Label();
            this.speRows = new NumericUpDown();
            this.chkRunOnClient = new CheckBox();
            this.pnlButtons = new Panel();
            this.btnDefault = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // termination
            // 
            this.lblMode.Location = new Point(12, 14);
            this.lblMode.Size = new Size(120, 18);
            this.lblMode.Text = "Termination:";
            this.cboMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMode.Location = new Point(136, 11);
            this.cboMode.Size = new Size(320, 21);
            this.cboMode.Items.AddRange(C_ModeTexts);
            this.cboMode.SelectedIndex = 0;
            // 
            // runs
            // 
            this.lblRuns.Location = new Point(12, 44);
            this.lblRuns.Size = new Size(120, 18);
            this.lblRuns.Text = "Runs per alternative:";
            this.speRuns.Location = new Point(136, 42);
            this.speRuns.Size = new Size(60, 20);
            this.speRuns.Minimum = 1;
            this.speRuns.Maximum = 99;
            this.speRuns.Value = 1;
            // 
            // rows
            // 
            this.lblRows.Location = new Point(12, 72);
            this.lblRows.Size = new Size(120, 18);
            this.lblRows.Text = "Rows to retrieve:";
            this.speRows.Location = new Point(136, 70);
            this.speRows.Size = new Size(90, 20);
            this.speRows.Minimum = 0;
            this.speRows.Maximum = int.MaxValue;
            this.speRows.Value = 0;
            // 
            // check boxes
            // 
            this.chkBufferRead.Location = new Point(12, 100);
            this.chkBufferRead.Size = new Size(440, 20);
            this.chkBufferRead.Text = "Read data from disk (clear the buffer cache before each run)";
            this.chkRunOnClient.Location = new Point(12, 124);
            this.chkRunOnClient.Size = new Size(440, 20);
            this.chkRunOnClient.Text = "Send the rows to the client";
            // 
            // buttons
            // 
            this.btnDefault.Dock = DockStyle.Left;
            this.btnDefault.Text = "Default";
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.pnlButtons.Controls.Add(this.btnDefault);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            // 
            // frmBatchRunCriteria
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(470, 190);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.lblRuns);
            this.Controls.Add(this.speRuns);
            this.Controls.Add(this.lblRows);
            this.Controls.Add(this.speRows);
            this.Controls.Add(this.chkBufferRead);
            this.Controls.Add(this.chkRunOnClient);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmBatchRunCriteria";
            this.Text = "Batch Execution Criteria";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
