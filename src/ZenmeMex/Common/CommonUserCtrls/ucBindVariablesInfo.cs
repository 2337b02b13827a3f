using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.Common.CommonUserCtrls
{
    /// <summary>
    /// The "cursor and variables" pane of a scenario: the cursor declaration it runs under (an
    /// RTF text on top) and its bind variables (name, type, value) in a list below. Double-clicking
    /// a variable raises ModifyVariables.
    /// </summary>
    public class ucBindVariablesInfo : XtraUserControl
    {
        #region Fields
        private readonly DevExpressRichTextEdit FCursor = new DevExpressRichTextEdit();
        private readonly ListView FVariables = new ListView();
        private readonly Label FVariablesTitle = new Label();
        private List<BindVariables> FBindVars;
        #endregion

        #region Construct

        public ucBindVariablesInfo()
        {
            FCursor.Dock = DockStyle.Top;
            FCursor.Height = 48;
            FCursor.AllowFocus = false;
            FCursor.BackColor = SystemColors.Window;

            FVariablesTitle.Dock = DockStyle.Top;
            FVariablesTitle.Height = 18;
            FVariablesTitle.Text = "Bind variables";
            FVariablesTitle.TextAlign = ContentAlignment.MiddleLeft;

            FVariables.Dock = DockStyle.Fill;
            FVariables.View = View.Details;
            FVariables.FullRowSelect = true;
            FVariables.HideSelection = false;
            FVariables.Columns.Add("Name", 140);
            FVariables.Columns.Add("Type", 110);
            FVariables.Columns.Add("Value", 220);
            FVariables.DoubleClick += delegate
            {
                EventHandler vHandler = ModifyVariables;
                if (vHandler != null)
                {
                    vHandler(this, EventArgs.Empty);
                }
            };

            Controls.Add(FVariables);
            Controls.Add(FVariablesTitle);
            Controls.Add(FCursor);
        }

        #endregion

        #region Events

        public event EventHandler ModifyVariables;

        #endregion

        #region Properties

        /// <summary>The cursor declaration, as RTF (or plain text).</summary>
        public string CursorText
        {
            get { return FCursor.Rtf; }
            set { FCursor.RtfFormatWithLink(value ?? string.Empty); }
        }

        /// <summary>The bind variables shown; null or empty shows none.</summary>
        public List<BindVariables> BindVars
        {
            get { return FBindVars; }
            set
            {
                FBindVars = value;
                FVariables.BeginUpdate();
                try
                {
                    FVariables.Items.Clear();
                    if (value != null)
                    {
                        foreach (BindVariables vVar in value)
                        {
                            string vValue = vVar.IsNull ? "NULL" : (vVar.Value == null ? string.Empty : vVar.Value.ToString());
                            ListViewItem vItem = new ListViewItem(new string[] { vVar.Name, vVar.DataType, vValue });
                            vItem.Tag = vVar;
                            FVariables.Items.Add(vItem);
                        }
                    }
                }
                finally
                {
                    FVariables.EndUpdate();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>Shows no cursor and no variables.</summary>
        public void Clear()
        {
            FCursor.Clear();
            BindVars = null;
        }

        /// <summary>Hides the cursor part (for work whose SQL runs without a cursor).</summary>
        public void DisablCursor(bool aDisable)
        {
            FCursor.Visible = !aDisable;
        }

        #endregion
    }
}
