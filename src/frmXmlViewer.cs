/*
 * Displays XML text indented and read-only in a dialog, where the user can copy the shown text or
 * save the text as it was received. BeforePopupInit sets the caption and owner, and
 * BindXMLPlanToWebBrowser stores the text in FXml and fills the box through Indent. Copy works on
 * the displayed text, while Save writes FXml.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Shows an XML document (an XML execution plan) indented and read-only, with Copy and Save.
    /// BeforePopupInit gives the caption (and optionally the owner); BindXMLPlanToWebBrowser the
    /// XML. Text that is not well-formed XML is shown as it is.
    /// </summary>
    public class frmXmlViewer : XtraForm
    {
        #region Fields
        /// <summary>
        /// The text exactly as passed to BindXMLPlanToWebBrowser, with null turned into empty; Save
        /// writes this, not the indented form that is shown.
        /// </summary>
        private string FXml = string.Empty;

        private RichTextBox txtXml;
        private Panel pnlButtons;
        private Button btnCopy;
        private Button btnSave;
        private Button btnClose;
        #endregion

        public frmXmlViewer()
        {
            InitializeComponent();
        }

        #region Public
        /// <summary>
        /// Sets the caption and, when given, the owner of the form.
        /// </summary>
        public void BeforePopupInit(string aTitle, Form aOwner)
        {
            Text = aTitle ?? string.Empty;
            if (aOwner != null)
            {
                Owner = aOwner;
            }
        }

        /// <summary>
        /// Shows the XML.
        /// </summary>
        public void BindXMLPlanToWebBrowser(string aXml)
        {
            FXml = aXml ?? string.Empty;
            txtXml.Text = Indent(FXml);
        }
        #endregion

        #region Private
        private static string Indent(string aXml)
        {
            // Blank or whitespace-only input shows nothing instead of reaching LoadXml, which
            // would reject it.
            if (aXml.Trim().Length == 0)
            {
                return string.Empty;
            }
            try
            {
                XmlDocument lDoc = new XmlDocument();
                lDoc.LoadXml(aXml);
                StringBuilder lSB = new StringBuilder();
                XmlWriterSettings lSettings = new XmlWriterSettings();
                lSettings.Indent = true;
                lSettings.IndentChars = "  ";
                // A declaration is kept only when the input began with one, so a bare <a/> is not
                // given one.
                lSettings.OmitXmlDeclaration = lDoc.FirstChild == null || lDoc.FirstChild.NodeType != XmlNodeType.XmlDeclaration;
                using (XmlWriter lWriter = XmlWriter.Create(lSB, lSettings))
                {
                    lDoc.Save(lWriter);
                }
                return lSB.ToString();
            }
            catch (XmlException)
            {
                // Text that is not well-formed XML is shown unchanged instead of raising an error.
                return aXml;
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects an empty string, so nothing is copied when the box is
            // empty.
            if (txtXml.Text.Length > 0)
            {
                Clipboard.SetText(txtXml.Text);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog lDialog = new SaveFileDialog())
            {
                lDialog.Filter = "Execution plan (*.sqlplan)|*.sqlplan|XML file (*.xml)|*.xml|All files (*.*)|*.*";
                lDialog.FileName = "Plan.sqlplan";
                if (lDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Writes the stored text, not the indented display; Encoding.UTF8 also puts a
                    // byte order mark at the start of the file.
                    File.WriteAllText(lDialog.FileName, FXml, Encoding.UTF8);
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Docked controls are laid out from the last added to the first. So pnlButtons takes the
        /// bottom strip before txtXml fills the rest, and Close sits rightmost with Save and Copy
        /// to its left. Close's Cancel result together with CancelButton lets Esc close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtXml = new RichTextBox();
            this.pnlButtons = new Panel();
            this.btnCopy = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // txtXml
            // 
            this.txtXml.Dock = DockStyle.Fill;
            this.txtXml.ReadOnly = true;
            this.txtXml.WordWrap = false;
            this.txtXml.DetectUrls = false;
            this.txtXml.BackColor = SystemColors.Window;
            this.txtXml.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.txtXml.Name = "txtXml";
            // 
            // buttons
            // 
            this.btnClose.Dock = DockStyle.Right;
            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnSave.Dock = DockStyle.Right;
            this.btnSave.Text = "Save...";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCopy.Dock = DockStyle.Right;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            this.pnlButtons.Controls.Add(this.btnCopy);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            // 
            // frmXmlViewer
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(720, 520);
            this.Controls.Add(this.txtXml);
            this.Controls.Add(this.pnlButtons);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmXmlViewer";
            this.Text = "XML Plan";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
