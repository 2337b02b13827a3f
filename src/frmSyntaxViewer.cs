using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Shows a SQL text read-only in a SQL editor, with the part that matches a statement
    /// highlighted. Its static helpers are also used on their own: SplitStringToList cuts an
    /// editor's text into its non-empty lines, HighLightSQLTextInEditorSucess finds those lines,
    /// in order, in another editor (e.g. a statement inside its batch or object script) and paints
    /// them.
    /// </summary>
    public class frmSyntaxViewer : XtraForm
    {
        #region Fields
        private SQLTextEditorCtrl edtSQL;
        private Panel pnlButtons;
        private Button btnClose;
        #endregion

        public frmSyntaxViewer()
        {
            InitializeComponent();
        }

        #region Public
        /// <summary>
        /// Shows aSQLText and highlights aStatement in it (when given and found).
        /// </summary>
        public void ShowSQL(string aCaption, string aSQLText, string aStatement)
        {
            Text = aCaption ?? string.Empty;
            edtSQL.SQLText = aSQLText ?? string.Empty;
            if (!string.IsNullOrEmpty(aStatement))
            {
                HighLightSQLTextInEditorSucess(edtSQL, SplitStringToList(aStatement), Color.LightGreen);
            }
        }

        /// <summary>
        /// The non-empty lines of an editor's text, trimmed.
        /// </summary>
        public static List<string> SplitStringToList(SQLTextEditorCtrl aEditor)
        {
            return SplitStringToList(aEditor == null ? string.Empty : aEditor.SQLText);
        }

        public static List<string> SplitStringToList(string aText)
        {
            List<string> lResult = new List<string>();
            if (string.IsNullOrEmpty(aText))
            {
                return lResult;
            }
            foreach (string lLine in aText.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string lTrimmed = lLine.Trim();
                if (lTrimmed.Length > 0)
                {
                    lResult.Add(lTrimmed);
                }
            }
            return lResult;
        }

        /// <summary>
        /// Clears the editor's highlights, then looks for the lines one after the other (each
        /// after the end of the previous one, the first anywhere) and paints each in aColor.
        /// True when every line was found; nothing is painted otherwise.
        /// </summary>
        public static bool HighLightSQLTextInEditorSucess(SQLTextEditorCtrl aEditor, List<string> aLines, Color aColor)
        {
            if (aEditor == null)
            {
                return false;
            }
            aEditor.ClearHighlightIndicator();
            if (aLines == null || aLines.Count == 0)
            {
                return false;
            }
            string lText = aEditor.SQLText ?? string.Empty;
            int lStart = 0;
            while (lStart < lText.Length)
            {
                int lFirst = lText.IndexOf(aLines[0], lStart, StringComparison.OrdinalIgnoreCase);
                if (lFirst < 0)
                {
                    return false;
                }
                List<int> lPositions = new List<int>();
                lPositions.Add(lFirst);
                int lNext = lFirst + aLines[0].Length;
                bool lAll = true;
                for (int i = 1; i < aLines.Count; i++)
                {
                    int lPos = lText.IndexOf(aLines[i], lNext, StringComparison.OrdinalIgnoreCase);
                    if (lPos < 0)
                    {
                        lAll = false;
                        break;
                    }
                    lPositions.Add(lPos);
                    lNext = lPos + aLines[i].Length;
                }
                if (lAll)
                {
                    for (int i = 0; i < lPositions.Count; i++)
                    {
                        aEditor.AddHighlightIndicator(lPositions[i], aLines[i].Length, aColor);
                    }
                    return true;
                }
                lStart = lFirst + 1;
            }
            return false;
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.edtSQL = new SQLTextEditorCtrl();
            this.pnlButtons = new Panel();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // edtSQL
            // 
            this.edtSQL.Dock = DockStyle.Fill;
            this.edtSQL.ReadOnly = true;
            this.edtSQL.Name = "edtSQL";
            // 
            // buttons
            // 
            this.btnClose.Dock = DockStyle.Right;
            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            // 
            // frmSyntaxViewer
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(640, 460);
            this.Controls.Add(this.edtSQL);
            this.Controls.Add(this.pnlButtons);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSyntaxViewer";
            this.Text = "SQL";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
