/*
 * Shows one branch of a preferences navigation tree, chosen by the DisplayLabLevel given at
 * construction, and fills each node with a preference user control when the node is loaded. On
 * Load the base tree is built and then every top-level child is hidden except the branch matching
 * the level. LoadTreeNodeTag maps a node's Content string to a cached control, creating it only
 * once; the intelligence controls also create their dependent controls so their SetLevel handlers
 * can be subscribed. Level and type changes from the intelligence controls are written to the
 * shared TParaOpt/TParaIdx singletons and forwarded through IntelligenceLevelChanged with a
 * display label. Closing the form saves the nodes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ZenmeMex.Common.Business;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class frmPreferenceLab : frmBasePreference
    {
        /// <summary>
        /// Chooses which tree branch is visible, how the Tuning Lab root node is remapped, and
        /// whether FormatLevelString produces a label.
        /// </summary>
        public enum DisplayLabLevel
        {
            TuningLab,
            Optimizer,
            IndexExpert
        };

        #region Constants
        /// <summary>
        /// Format pattern for numeric levels; for example level 3 becomes "Level 3".
        /// </summary>
        public const string C_LEVEL = "Level {0}";

        #endregion

        #region Declarations

        /// <summary>
        /// Cached pages, null until their node (or a node that depends on them) is first loaded,
        /// then reused on every later load of that node.
        /// </summary>
        ucPrefOptIndexInt prefOptIndexInt;
        ucPrefOptOpt prefOptOpt;
        ucPrefOptQuota prefOptQuota;
        ucPrefOptResult prefOptResult;
        ucPrefOptHints prefHints1;

        ucPrefIndexInt prefIndexInt;
        ucPrefIdexOpt prefIdexOpt;

        /// <summary>
        /// Set only in the constructor and never changed afterwards.
        /// </summary>
        private DisplayLabLevel FDisplayLevel;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Events

        /// <summary>
        /// Raised with the label, type string and level, and only when at least one handler is
        /// attached.
        /// </summary>
        public event IntelligenceLevelChangedEventHandler IntelligenceLevelChanged;

        /// <summary>
        /// Reads the current type and level from the shared parameter singletons; TuningLab has no
        /// case here, so it returns an empty string.
        /// </summary>
        public string LevelDisplayString
        {
            get
            {
                string result = String.Empty;
                    switch (FDisplayLevel)
                    {
                        case DisplayLabLevel.Optimizer:
                            result = FormatLevelString(TParaOpt.Instance.OptInt.Value, TParaOpt.Instance.OptIntLevel);
                            break;
                        case DisplayLabLevel.IndexExpert:
                            result = FormatLevelString(TParaIdx.Instance.IdxInt.Value, TParaIdx.Instance.IdxIntLevel);
                            break;
                    }
                return result;
            }
        }
        #endregion

        #region Constructurs
        /// <summary>
        /// The parameterless form shows the Tuning Lab branch.
        /// </summary>
        public frmPreferenceLab() : this(DisplayLabLevel.TuningLab)
        {

        }

        /// <summary>
        /// InitializeComponent runs first, but nothing in it reads FDisplayLevel, so the order does
        /// not matter; the level is used later in the Load handler.
        /// </summary>
        public frmPreferenceLab(DisplayLabLevel aLevel)
        {
            InitializeComponent();
            FDisplayLevel = aLevel;
        }
        #endregion

        #region Methods

        /// <summary>
        /// A type of "Custom" gives "Custom" and the level is ignored; any other type gives the
        /// level formatted with C_LEVEL, e.g. level 2 gives "Level 2". For TuningLab the result is
        /// always empty.
        /// </summary>
        private string FormatLevelString(string aType, int aLevel)
        {
            string result = String.Empty;
            switch (FDisplayLevel)
            {
                case DisplayLabLevel.Optimizer:
                    if (aType == "Custom")
                    {
                        result = "Custom";
                    }
                    else
                    {
                        result = String.Format(C_LEVEL, aLevel);
                    }
                    break;
                case DisplayLabLevel.IndexExpert:
                    if (aType == "Custom")
                    {
                        result = "Custom";
                    }
                    else
                    {
                        result = String.Format(C_LEVEL, aLevel);
                    }
                    break;
                case DisplayLabLevel.TuningLab:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Hides every child of the first node, then shows the one whose Caption matches the
        /// display level. If it has children, it is expanded and its first child is focused;
        /// otherwise the node itself is focused. If no caption matches, every branch stays hidden.
        /// </summary>
        private void DisplaydLevelPreference()
        {
            foreach (TreeListNode node in this.FirstNode.Nodes)
            {
                node.Visible = false;
            }
            string strDisplay=string.Empty;
            switch (FDisplayLevel)
            {
                case DisplayLabLevel.TuningLab:
                    strDisplay = "Tuning Lab";
                    break;
                case DisplayLabLevel.Optimizer:
                    strDisplay = "Optimizer";
                    break;
                case DisplayLabLevel.IndexExpert:
                    strDisplay = "Index Expert";
                    break;
            }
            // These captions must match the tree data exactly, or nothing is shown.
            TreeListNode node1 = FindNodeByFieldValue("Caption", strDisplay);
            if (node1 != null)
            {
                node1.Visible = true;
                if(node1.HasChildren)
                {
                    node1.Expanded = true;
                    SetFocusedNode(node1.FirstNode);
                }
                else
                {
                    SetFocusedNode(node1);
                }
            }
        }

        /// <summary>
        /// Puts the node's page control in aNode.Tag and, when the control is new, loads it through
        /// LoadNodeTagControl. Reused controls only have their Tag set again.
        /// </summary>
        public override void LoadTreeNodeTag(TreeListNode aNode)
        {
            string strContent=aNode.GetValue("Content").ToString();
            this.Cursor = Cursors.WaitCursor;
            // For Optimizer and Index Expert, the "Tuning Lab" root node shows the matching
            // intelligence page. For TuningLab the content stays "Tuning Lab", which no case below
            // handles, so the Tag is left as it was.
            if (strContent == "Tuning Lab")
            {
                switch (FDisplayLevel)
                {
                    case DisplayLabLevel.TuningLab:
                        break;
                    case DisplayLabLevel.Optimizer:
                        strContent = "OptIntelligence";
                        break;
                    case DisplayLabLevel.IndexExpert:
                        strContent = "IndexIntelligence";
                        break;
                    default:
                        break;
                }
            }
            switch (strContent)
            {
                case "OptIntelligence":
                    if (prefOptIndexInt == null)
                    {
                        prefOptIndexInt = new ucPrefOptIndexInt();
                        prefOptIndexInt.SetLevelEvent += prefOptIndexInt_SetLevelEvent;
                        prefOptIndexInt.OptzIntChange += prefOptIndexInt_OptzIntChange;
                        // Dependent pages are created here if their own nodes have not been loaded
                        // yet. Each one is placed in aNode.Tag in turn so LoadNodeTagControl loads
                        // it. The Tag finally ends up holding prefOptIndexInt.
                        if (prefOptOpt == null)
                        {
                            prefOptOpt = new ucPrefOptOpt();
                            aNode.Tag = prefOptOpt;
                            LoadNodeTagControl(aNode);
                        }
                        if (prefOptQuota == null)
                        {
                            prefOptQuota = new ucPrefOptQuota();
                            aNode.Tag = prefOptQuota;
                            LoadNodeTagControl(aNode);
                        }
                        if (prefHints1 == null)
                        {
                            prefHints1 = new ucPrefOptHints();
                            // prefOptQuota was created just above if it was missing, so this
                            // subscription has a target.
                            prefHints1.UpdateEdtEvent += prefOptQuota.UpdateEdt;
                            aNode.Tag = prefHints1;
                            LoadNodeTagControl(aNode);
                        }
                        // Runs only when prefOptIndexInt is first created. By this point all three
                        // targets exist, whether they were just created or loaded earlier through
                        // their own nodes.
                        this.prefOptIndexInt.SetLevelEvent += prefOptOpt.SetLevel;
                        this.prefOptIndexInt.SetLevelEvent += prefHints1.SetLevel ;
                        this.prefOptIndexInt.SetLevelEvent += prefOptQuota.SetLevel;                        
                        aNode.Tag = prefOptIndexInt;
                        LoadNodeTagControl(aNode);
                    }
                    else
                    {
                        // LoadNodeTagControl is not called again on reuse; the control was already
                        // loaded when it was created.
                        aNode.Tag = prefOptIndexInt;
                    }
                    break;
                case "OptOpt":                   
                    if (prefOptOpt == null)
                    {
                        prefOptOpt = new ucPrefOptOpt();
                        aNode.Tag = prefOptOpt;
                        LoadNodeTagControl(aNode);
                    }
                    else
                    {
                        aNode.Tag = prefOptOpt;
                    }
                    break;
                case "Hints":                   
                    if (prefHints1 == null)
                    {
                        prefHints1 = new ucPrefOptHints();
                        // Hints forwards edits to the quota page, so the quota page must exist
                        // before the subscription.
                        if (prefOptQuota == null)
                        {
                            prefOptQuota = new ucPrefOptQuota();
                            aNode.Tag = prefOptQuota;
                            LoadNodeTagControl(aNode);
                        }
                        prefHints1.UpdateEdtEvent += prefOptQuota.UpdateEdt;
                        aNode.Tag = prefHints1;
                        LoadNodeTagControl(aNode);
                    }
                    else
                    {
                        aNode.Tag = prefHints1;
                    }
                    break;
                case "OptQuota":
                    if (prefOptQuota == null)
                    {
                        prefOptQuota = new ucPrefOptQuota();
                        aNode.Tag = prefOptQuota;
                        LoadNodeTagControl(aNode);
                    }
                    else
                    {
                        aNode.Tag = prefOptQuota;
                    }
                    break;
                case "OptResult":
                    if (prefOptResult == null)
                    {
                        prefOptResult = new ucPrefOptResult();
                        aNode.Tag = prefOptResult;
                        LoadNodeTagControl(aNode);
                    }
                    else
                    {
                        aNode.Tag = prefOptResult;
                    }
                    break;
                case "IndexIntelligence":                   
                    if (prefIndexInt == null)
                    {
                        prefIndexInt = new ucPrefIndexInt();
                        // Mirrors the optimizer branch: relay handlers are attached first, and the
                        // index options page is created so it can receive SetLevel.
                        prefIndexInt.SetLevelEvent += prefIndexInt_SetLevelEvent;
                        prefIndexInt.IndexIntChange += prefIndexInt_IndexIntChange;
                        if (prefIdexOpt == null)
                        {
                            prefIdexOpt = new ucPrefIdexOpt();
                            aNode.Tag = prefIdexOpt;
                            LoadNodeTagControl(aNode);
                        }
                        prefIndexInt.SetLevelEvent += prefIdexOpt.SetLevel;
                        aNode.Tag = prefIndexInt;
                        LoadNodeTagControl(aNode);
                    }
                    else
                    {
                        aNode.Tag = prefIndexInt;
                    }
                    break;
                case "IndexOptions":
                    if (prefIdexOpt == null)
                    {
                        prefIdexOpt = new ucPrefIdexOpt();
                        aNode.Tag = prefIdexOpt;
                        LoadNodeTagControl(aNode);
                    }
                    else
                    {
                        aNode.Tag = prefIdexOpt;
                    }
                    break;

            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Empty override, so selecting a node sets no help topic.
        /// </summary>
        public override void SetTreeListHelpTopic(TreeListNode aNode)
        {
        }


        /// <summary>
        /// Forwards the new optimizer level together with the stored optimizer type; the level
        /// itself is not written to TParaOpt here.
        /// </summary>
        void prefOptIndexInt_SetLevelEvent(int aLevel)
        {
            if (IntelligenceLevelChanged != null)
            {
                IntelligenceLevelChanged(this.FormatLevelString(TParaOpt.Instance.OptInt.Value,aLevel), TParaOpt.Instance.OptInt.Value, aLevel);
            }
        }

        /// <summary>
        /// The new type is written to TParaOpt only when a subscriber exists, then sent with the
        /// stored optimizer level.
        /// </summary>
        void prefOptIndexInt_OptzIntChange(string aOptzInt)
        {
            if (IntelligenceLevelChanged != null)
            {
                TParaOpt.Instance.OptInt.Value = aOptzInt;
                IntelligenceLevelChanged(this.FormatLevelString(aOptzInt, TParaOpt.Instance.OptIntLevel), aOptzInt, TParaOpt.Instance.OptIntLevel);
            }
        }

        /// <summary>
        /// Index counterpart of the optimizer level relay, using the stored TParaIdx type.
        /// </summary>
        void prefIndexInt_SetLevelEvent(int aLevel)
        {
            if (IntelligenceLevelChanged != null)
            {
                IntelligenceLevelChanged(this.FormatLevelString(TParaIdx.Instance.IdxInt.Value, aLevel), TParaIdx.Instance.IdxInt.Value, aLevel);
            }
        }

        /// <summary>
        /// The new type is written to TParaIdx only when a subscriber exists, then sent with the
        /// stored index level.
        /// </summary>
        void prefIndexInt_IndexIntChange(string aIndexInt)
        {
            if (IntelligenceLevelChanged != null)
            {
                TParaIdx.Instance.IdxInt.Value = aIndexInt;
                IntelligenceLevelChanged(this.FormatLevelString(aIndexInt, TParaIdx.Instance.IdxIntLevel), aIndexInt, TParaIdx.Instance.IdxIntLevel);
            }
        }

        /// <summary>
        /// The tree must be loaded before DisplaydLevelPreference, because that method hides and
        /// finds nodes that already exist.
        /// </summary>
        private void frmPreferenceLab_Load(object sender, EventArgs e)
        {
            object aImage = rcString.PrefNav;
            this.LoadTree(aImage);
            this.DisplaydLevelPreference();
        }

        /// <summary>
        /// Saves automatically on close and ignores the result of SaveNodes.
        /// </summary>
        private void frmPreferenceLab_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.SaveNodes();
        }

        /// <summary>
        /// Lets callers save without closing the form and see the result of SaveNodes.
        /// </summary>
        public bool SaveOptions()
        {
            return SaveNodes();
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this registers the Load and FormClosed handlers that build, filter and
        /// save the tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 488);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPreferenceLab";
            this.ShowButtons = true;
            this.Text = "frmPreferenceLab";
            this.Load += new System.EventHandler(this.frmPreferenceLab_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPreferenceLab_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
