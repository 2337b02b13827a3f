using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace ZenmeMex.Preferences
{
    /// <summary>
    /// A preferences dialog: a tree of pages on the left, the chosen page (a ucPrefBase) on the
    /// right, OK / Cancel below (ShowButtons). LoadTree builds the tree from a definition text,
    /// one node a line:
    ///     depth|Caption|Content
    /// depth 0 is the root (FirstNode), 1 its children, and so on; each node's parent is the
    /// nearest line above it with a smaller depth. Caption is shown; Content names the page the
    /// subclass builds for the node in LoadTreeNodeTag (it may be empty). Blank lines and lines
    /// starting with '#' are skipped. Example:
    ///     0|Preferences|
    ///     1|Optimizer|OptIntelligence
    ///     2|Intelligence|OptIntelligence
    /// When a node gets the focus and has no page yet, LoadTreeNodeTag is asked to put one in
    /// node.Tag (and to call LoadNodeTagControl for each new page); the page is then shown.
    /// SaveNodes saves every page that was loaded; OK validates and saves them, then closes.
    /// </summary>
    public class frmBasePreference : XtraForm
    {
        public const string C_Caption = "Caption";
        public const string C_Content = "Content";

        #region Fields
        protected TreeList trlPreference;
        protected TreeListColumn colCaption;
        protected TreeListColumn colContent;
        protected Panel pnlPage;
        protected Panel pnlButtons;
        protected SimpleButton btnOK;
        protected SimpleButton btnCancel;
        protected Splitter splTree;
        private readonly List<ucPrefBase> FLoadedPages = new List<ucPrefBase>();
        // Every node LoadTree made, depth first; hidden nodes leave the tree control's
        // collections, so look-ups go through this list.
        private readonly List<TreeListNode> FAllNodes = new List<TreeListNode>();
        private bool FShowButtons;
        private bool FInFocusChange;
        #endregion

        public frmBasePreference()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// OK and Cancel are shown below the page.
        /// </summary>
        public bool ShowButtons
        {
            get { return FShowButtons; }
            set
            {
                FShowButtons = value;
                pnlButtons.Visible = value;
            }
        }

        /// <summary>
        /// The root node of the tree, or null before LoadTree.
        /// </summary>
        public TreeListNode FirstNode
        {
            get { return FAllNodes.Count > 0 ? FAllNodes[0] : (trlPreference.Nodes.Count > 0 ? trlPreference.Nodes[0] : null); }
        }

        /// <summary>
        /// The pages loaded so far, in the order they were loaded.
        /// </summary>
        public List<ucPrefBase> LoadedPages
        {
            get { return FLoadedPages; }
        }

        public TreeList PreferenceTree
        {
            get { return trlPreference; }
        }
        #endregion

        #region Overridables
        /// <summary>
        /// Puts the node's page into aNode.Tag (building it when needed). The base knows no pages.
        /// </summary>
        public virtual void LoadTreeNodeTag(TreeListNode aNode)
        {
        }

        /// <summary>
        /// Gives the help topic of the node's page. The base has none.
        /// </summary>
        public virtual void SetTreeListHelpTopic(TreeListNode aNode)
        {
        }
        #endregion

        #region Tree
        /// <summary>
        /// Builds the tree from a definition text (see the class summary). Anything that is not a
        /// string builds an empty tree.
        /// </summary>
        public void LoadTree(object aDefinition)
        {
            string lText = aDefinition as string;
            trlPreference.BeginUpdate();
            try
            {
                trlPreference.Nodes.Clear();
                FAllNodes.Clear();
                if (string.IsNullOrEmpty(lText))
                {
                    return;
                }
                List<KeyValuePair<int, TreeListNode>> lParents = new List<KeyValuePair<int, TreeListNode>>();
                using (StringReader lReader = new StringReader(lText))
                {
                    string lLine;
                    while ((lLine = lReader.ReadLine()) != null)
                    {
                        lLine = lLine.Trim();
                        if (lLine.Length == 0 || lLine.StartsWith("#"))
                        {
                            continue;
                        }
                        string[] lParts = lLine.Split('|');
                        int lDepth;
                        if (lParts.Length < 2 || !int.TryParse(lParts[0].Trim(), out lDepth) || lDepth < 0)
                        {
                            continue;
                        }
                        string lCaption = lParts[1].Trim();
                        string lContent = lParts.Length > 2 ? lParts[2].Trim() : string.Empty;
                        while (lParents.Count > 0 && lParents[lParents.Count - 1].Key >= lDepth)
                        {
                            lParents.RemoveAt(lParents.Count - 1);
                        }
                        TreeListNode lParent = lParents.Count > 0 ? lParents[lParents.Count - 1].Value : null;
                        TreeListNode lNode = trlPreference.AppendNode(new object[] { lCaption, lContent }, lParent);
                        lParents.Add(new KeyValuePair<int, TreeListNode>(lDepth, lNode));
                        FAllNodes.Add(lNode);
                    }
                }
            }
            finally
            {
                trlPreference.EndUpdate();
            }
            if (FirstNode != null)
            {
                FirstNode.Expanded = true;
            }
        }

        /// <summary>
        /// The first node (depth first) whose aFieldName column holds aValue, or null.
        /// </summary>
        public TreeListNode FindNodeByFieldValue(string aFieldName, object aValue)
        {
            foreach (TreeListNode lNode in FAllNodes)
            {
                object lValue = lNode.GetValue(aFieldName);
                if (lValue != null && aValue != null && lValue.ToString() == aValue.ToString())
                {
                    return lNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Focuses the node and shows its page.
        /// </summary>
        public void SetFocusedNode(TreeListNode aNode)
        {
            if (aNode == null)
            {
                return;
            }
            FInFocusChange = true;
            try
            {
                trlPreference.FocusedNode = aNode;
            }
            finally
            {
                FInFocusChange = false;
            }
            ShowNodePage(aNode);
        }
        #endregion

        #region Pages
        /// <summary>
        /// Loads the page in aNode.Tag: it is added (hidden) to the page area, its LoadSetting
        /// runs, and it is remembered for SaveNodes. A page already loaded is left as it is.
        /// </summary>
        public void LoadNodeTagControl(TreeListNode aNode)
        {
            ucPrefBase lPage = aNode == null ? null : aNode.Tag as ucPrefBase;
            if (lPage == null || FLoadedPages.Contains(lPage))
            {
                return;
            }
            lPage.Visible = false;
            lPage.Dock = DockStyle.Fill;
            pnlPage.Controls.Add(lPage);
            FLoadedPages.Add(lPage);
            string lError;
            if (lPage.LoadSetting(out lError))
            {
                lPage.Loaded = true;
            }
            else if (!string.IsNullOrEmpty(lError))
            {
                System.Windows.Forms.MessageBox.Show(this, lError, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves every loaded page. False when any page fails; the failures are shown.
        /// </summary>
        public bool SaveNodes()
        {
            bool lResult = true;
            List<string> lErrors = new List<string>();
            foreach (ucPrefBase lPage in FLoadedPages)
            {
                if (lPage.IsDisposed || !lPage.Loaded)
                {
                    continue;
                }
                string lError;
                if (!lPage.SaveSetting(out lError))
                {
                    lResult = false;
                    if (!string.IsNullOrEmpty(lError))
                    {
                        lErrors.Add(lError);
                    }
                }
            }
            if (lErrors.Count > 0 && !IsDisposed)
            {
                System.Windows.Forms.MessageBox.Show(this, string.Join(Environment.NewLine, lErrors.ToArray()), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return lResult;
        }

        /// <summary>
        /// Validates every loaded page. An invalid page is brought to the front with its message
        /// and false is returned; warnings are shown and do not stop.
        /// </summary>
        public bool ValidateNodes()
        {
            foreach (ucPrefBase lPage in FLoadedPages)
            {
                if (lPage.IsDisposed || !lPage.Loaded)
                {
                    continue;
                }
                string lMessage;
                ValidateResult lResult = lPage.ValidateInput(out lMessage);
                if (lResult == ValidateResult.Invalid)
                {
                    TreeListNode lNode = FindNodeByTag(lPage);
                    if (lNode != null)
                    {
                        SetFocusedNode(lNode);
                    }
                    else
                    {
                        ShowPage(lPage);
                    }
                    System.Windows.Forms.MessageBox.Show(this, lMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (lResult == ValidateResult.Warning && !string.IsNullOrEmpty(lMessage))
                {
                    System.Windows.Forms.MessageBox.Show(this, lMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return true;
        }

        private TreeListNode FindNodeByTag(object aTag)
        {
            foreach (TreeListNode lNode in FAllNodes)
            {
                if (lNode.Tag == aTag)
                {
                    return lNode;
                }
            }
            return null;
        }

        private void ShowNodePage(TreeListNode aNode)
        {
            if (aNode.Tag == null)
            {
                LoadTreeNodeTag(aNode);
            }
            ucPrefBase lPage = aNode.Tag as ucPrefBase;
            if (lPage != null && !FLoadedPages.Contains(lPage))
            {
                LoadNodeTagControl(aNode);
            }
            SetTreeListHelpTopic(aNode);
            ShowPage(lPage);
        }

        private void ShowPage(ucPrefBase aPage)
        {
            foreach (Control lControl in pnlPage.Controls)
            {
                lControl.Visible = (lControl == aPage);
            }
            if (aPage != null)
            {
                aPage.BringToFront();
            }
        }
        #endregion

        #region Event handlers
        private void trlPreference_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (!FInFocusChange && e.Node != null)
            {
                ShowNodePage(e.Node);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateNodes())
            {
                return;
            }
            if (SaveNodes())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.trlPreference = new TreeList();
            this.colCaption = new TreeListColumn();
            this.colContent = new TreeListColumn();
            this.splTree = new Splitter();
            this.pnlPage = new Panel();
            this.pnlButtons = new Panel();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // colCaption
            // 
            this.colCaption.Caption = C_Caption;
            this.colCaption.FieldName = C_Caption;
            this.colCaption.Name = "colCaption";
            this.colCaption.Visible = true;
            this.colCaption.VisibleIndex = 0;
            // 
            // colContent
            // 
            this.colContent.Caption = C_Content;
            this.colContent.FieldName = C_Content;
            this.colContent.Name = "colContent";
            this.colContent.Visible = false;
            // 
            // trlPreference
            // 
            this.trlPreference.Columns.AddRange(new TreeListColumn[] { this.colCaption, this.colContent });
            this.trlPreference.Dock = DockStyle.Left;
            this.trlPreference.Name = "trlPreference";
            this.trlPreference.OptionsBehavior.Editable = false;
            this.trlPreference.OptionsView.ShowColumns = false;
            this.trlPreference.OptionsView.ShowIndicator = false;
            this.trlPreference.Size = new Size(180, 400);
            this.trlPreference.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.trlPreference_FocusedNodeChanged);
            // 
            // splTree
            // 
            this.splTree.Dock = DockStyle.Left;
            this.splTree.Width = 4;
            // 
            // pnlPage
            // 
            this.pnlPage.Dock = DockStyle.Fill;
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Padding = new Padding(6);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.Location = new Point(this.ClientSize.Width - 170, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Location = new Point(this.ClientSize.Width - 88, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlButtons
            // 
            // The panel gets the form's width before the buttons go in, so their right anchors
            // keep them inside it.
            this.pnlButtons.Size = new Size(this.ClientSize.Width, 40);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Visible = false;
            // 
            // frmBasePreference
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.splTree);
            this.Controls.Add(this.trlPreference);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmBasePreference";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
