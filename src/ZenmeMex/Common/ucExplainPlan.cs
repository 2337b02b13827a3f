/*
 * Renders one of three plan XML strings into a single tree that all tabs share. The tree is
 * rebuilt when the tab, the detail setting or a show call asks for it, while storing XML alone
 * repaints nothing. Each render follows one chain: parse the XML (retrying it wrapped in a root),
 * build nodes, swap in the no-plan message when empty, rebuild the warning lines from the host's
 * handler, let subclasses react through OnPlanShown, then mark differences against a compared
 * plan. FChangingTab separates tab changes made by code from the user's picks. Layout settings
 * round-trip through one XML file per name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Shows the plans of one scenario: the estimated plan (ActualPlanXml), the plan of the last
    /// run (ActExecutionPlanXml) and the plan with virtual indexes (VirtualPlanXml), one tab each.
    /// A plan is shown as a tree of its operations: every RelOp element of the plan XML is a node
    /// under the nearest RelOp that encloses it, and statements (StmtSimple) are the roots. The
    /// node text is built from the RelOp attributes PhysicalOp, LogicalOp,
    /// EstimatedTotalSubtreeCost, EstimateRows and the Object child (Database, Schema, Table,
    /// Index); XML without RelOp elements is shown element by element. When a tab has no plan the
    /// view offers the action that makes one (get plan, execute, execute first record, get
    /// virtual plan) and raises the matching event. A warning line above the plan shows the
    /// WarningPanel XML that OnProvideWarningPanelXML returns.
    /// </summary>
    public class ucExplainPlan : XtraUserControl
    {
        #region Delegates and events
        /// <summary>
        /// The handler gets the plan type of the shown tab and returns warning XML whose root's
        /// Text children give message, link and postfix; an empty string means no primary warning.
        /// </summary>
        public delegate string stringTPlanType(TPlanType aPlanType);
        public delegate void voidTWarningPanelType(TWarningPanelType aWarningType);
        /// <summary>
        /// Takes no percentage and returns nothing: when a handler is attached, MarkDifferences
        /// leaves the highlighting to it instead of applying the default percentage.
        /// </summary>
        public delegate void delegate_OnGetPlanDifferencePercentage();

        public event stringTPlanType OnProvideWarningPanelXML;
        public event voidTWarningPanelType OnClickWarningPanel;
        public event delegate_OnGetPlanDifferencePercentage OnGetPlanDifferencePercentage;
        /// <summary>
        /// OnGetPlan, OnGetVirtualPlan and OnExecute are raised by the first empty-plan link and by
        /// an update link in the warning, chosen by the shown tab.
        /// </summary>
        public event EventHandler OnGetPlan;
        public event EventHandler OnGetVirtualPlan;
        public event EventHandler OnExecute;
        /// <summary>
        /// Raised by the second empty-plan link; OnExecFirstRecord is raised only when this event
        /// has no handler.
        /// </summary>
        public event EventHandler OnExecuteFirstRecord;
        public event EventHandler OnExecFirstRecord;
        /// <summary>
        /// Raised before and after the user brings another plan tab to the front.
        /// </summary>
        public event EventHandler SelectedPageChanging;
        /// <summary>
        /// Like SelectedPageChanging, raised only for tab changes the user makes, and only after
        /// the newly selected plan has been rendered.
        /// </summary>
        public event EventHandler SelectedPageChanged;
        #endregion

        #region Constants
        public const string C_RelOp = "RelOp";
        public const string C_Statement = "StmtSimple";
        /// <summary>
        /// Used when no OnGetPlanDifferencePercentage handler is attached: a cost more than 10
        /// percent away from its counterpart is marked.
        /// </summary>
        public const int C_DefaultDifferencePercentage = 10;
        /// <summary>
        /// Subfolder of the per-user application-data path where layout files are kept.
        /// </summary>
        private const string C_LayoutFolder = "Layouts";
        #endregion

        #region Fields
        /// <summary>
        /// Each plan string starts empty and its setter turns null into empty, so GetPlanXml never
        /// returns null and emptiness checks need only string.IsNullOrEmpty.
        /// </summary>
        private string FActualPlanXml = string.Empty;
        private string FVirtualPlanXml = string.Empty;
        private string FActExecutionPlanXml = string.Empty;
        private string FCompareToPlanXML = string.Empty;
        /// <summary>
        /// The outdated flags only change the tab captions.
        /// </summary>
        private bool FActualPlanOutdated;
        private bool FVirtualPlanOutdated;
        private bool FActExecutionPlanOutdated;
        private bool FVirtualPlanTabVisible = true;
        private bool FIsEmptySQLText;
        private bool FShowNoPlanMessage = true;
        /// <summary>
        /// Either baseline flag adds the plan-guide sentence on the estimated-plan tab while
        /// IsShowBaselinePopup is set.
        /// </summary>
        private bool FHasBaselinedPlan;
        private bool FSGAHasBaselinedPlan;
        private bool FIsShowBaselinePopup = true;
        private bool FIsShowActualPlanUpdatePopup = true;
        private bool FIsShowActExecutionPlanUpdatePopup = true;
        private bool FIsShowVirtualPlanUpdatePopup = true;
        /// <summary>
        /// In lab mode the empty-plan links are shown; outside it the message appears without them.
        /// </summary>
        private bool FLabMode = true;
        private bool FReferToSQLDetail;
        private bool FShowAllPlanTablesChecked;
        private bool FAllowShowMissingIndexWarning;
        private bool FAllowShowGenerateIndexes;
        /// <summary>
        /// Whether the next render expands every node; cleared when the user collapses a root node,
        /// set again once all roots are expanded, and stored in the layout file.
        /// </summary>
        private bool FExpandAll = true;
        /// <summary>
        /// Set around tab changes made by code so the tab event handlers neither record them as the
        /// user's choice nor raise the page events.
        /// </summary>
        private bool FChangingTab;
        private TDatabaseType FDatabaseType = TDatabaseType.SQLServer;
        /// <summary>
        /// The tab the user last picked, or the one read from a layout; ShowPlan with
        /// aKeepUserChoice prefers it, and it is what a saved layout records.
        /// </summary>
        private TPlanType FLastUserChangedPlanType = TPlanType.ActualPlan;
        /// <summary>
        /// Per normalized plan type, two flags: index 0 means the plan guide was not used, index 1
        /// means the plan differs from the executed one.
        /// </summary>
        private readonly Dictionary<TPlanType, bool[]> FSecondaryWarnings = new Dictionary<TPlanType, bool[]>();

        /// <summary>
        /// The tab pages hold no controls; the selected tab only decides which XML the shared tree
        /// and panels render.
        /// </summary>
        protected TabControl tabPlans;
        protected TabPage tpActual;
        protected TabPage tpExecution;
        protected TabPage tpVirtual;
        protected Panel pnlWarning;
        protected Label lblWarning;
        protected LinkLabel lnkWarning;
        protected Label lblSecondary;
        protected LinkLabel lnkSecondary;
        protected Panel pnlMissingIndex;
        protected Label lblMissingIndex;
        protected LinkLabel lnkUserDefineIndex;
        protected LinkLabel lnkGenerateIndexes;
        protected CheckBox chkShowAllPlanTables;
        protected Panel pnlPlan;
        protected TreeView trvPlan;
        protected Panel pnlNoPlan;
        protected Label lblNoPlan;
        protected LinkLabel lnkAction1;
        protected LinkLabel lnkAction2;
        #endregion

        public ucExplainPlan()
        {
            InitializeComponent();
        }

        #region Plan properties
        /// <summary>
        /// The estimated plan's XML.
        /// </summary>
        public string ActualPlanXml
        {
            get { return FActualPlanXml; }
            set { FActualPlanXml = value ?? string.Empty; }
        }

        public string VirtualPlanXml
        {
            get { return FVirtualPlanXml; }
            set { FVirtualPlanXml = value ?? string.Empty; }
        }

        /// <summary>
        /// The plan XML of the last run.
        /// </summary>
        public string ActExecutionPlanXml
        {
            get { return FActExecutionPlanXml; }
            set { FActExecutionPlanXml = value ?? string.Empty; }
        }

        /// <summary>
        /// The XML of the plan shown now.
        /// </summary>
        public string Xml
        {
            get { return GetPlanXml(CurrentPlanType); }
        }

        /// <summary>
        /// A plan to compare the shown plan with; operations that differ are marked.
        /// </summary>
        public string CompareToPlanXML
        {
            get { return FCompareToPlanXML; }
            set
            {
                // Setting it to empty still runs the marking, which with the default percentage
                // resets every node to the tree's own colours.
                FCompareToPlanXML = value ?? string.Empty;
                MarkDifferences();
            }
        }

        public TPlanType CurrentPlanType
        {
            // Any selection other than the execution or virtual tab, including none, counts as the
            // estimated plan.
            get
            {
                if (tabPlans.SelectedTab == tpExecution)
                {
                    return TPlanType.ExecutionPlan;
                }
                if (tabPlans.SelectedTab == tpVirtual)
                {
                    return TPlanType.VirtualPlan;
                }
                return TPlanType.ActualPlan;
            }
        }

        /// <summary>
        /// The tab the user last picked himself.
        /// </summary>
        public TPlanType LastUserChangedPlanType
        {
            get { return FLastUserChangedPlanType; }
        }

        public bool ActualPlanOutdated
        {
            get { return FActualPlanOutdated; }
            set { FActualPlanOutdated = value; UpdateTabCaptions(); }
        }

        public bool VirtualPlanOutdated
        {
            get { return FVirtualPlanOutdated; }
            set { FVirtualPlanOutdated = value; UpdateTabCaptions(); }
        }

        public bool ActExecutionPlanOutdated
        {
            get { return FActExecutionPlanOutdated; }
            set { FActExecutionPlanOutdated = value; UpdateTabCaptions(); }
        }

        public bool VirtualPlanTabVisible
        {
            get { return FVirtualPlanTabVisible; }
            set
            {
                FVirtualPlanTabVisible = value;
                // Re-adding appends the virtual tab, which keeps it last since it is the last of
                // the three.
                bool lShown = tabPlans.TabPages.Contains(tpVirtual);
                if (value && !lShown)
                {
                    tabPlans.TabPages.Add(tpVirtual);
                }
                else if (!value && lShown)
                {
                    // Removing the selected virtual tab moves the selection; the flag keeps that
                    // from counting as a user choice or raising page events, though the newly
                    // selected plan is still rendered.
                    FChangingTab = true;
                    tabPlans.TabPages.Remove(tpVirtual);
                    FChangingTab = false;
                }
            }
        }

        /// <summary>
        /// The tab strip is shown.
        /// </summary>
        public bool PanlTabVisable
        {
            get { return tabPlans.Visible; }
            set { tabPlans.Visible = value; }
        }
        #endregion

        #region Display properties
        /// <summary>
        /// The scenario has no SQL text; the empty-plan message says so.
        /// </summary>
        public bool IsEmptySQLText
        {
            get { return FIsEmptySQLText; }
            // Only read when the no-plan panel is next built; setting it repaints nothing.
            set { FIsEmptySQLText = value; }
        }

        public bool ShowNoPlanMessage
        {
            get { return FShowNoPlanMessage; }
            set { FShowNoPlanMessage = value; RefreshPlanPanel(); }
        }

        public bool HasBaselinedPlan
        {
            get { return FHasBaselinedPlan; }
            set { FHasBaselinedPlan = value; }
        }

        public bool SGAHasBaselinedPlan
        {
            get { return FSGAHasBaselinedPlan; }
            set { FSGAHasBaselinedPlan = value; }
        }

        /// <summary>
        /// A plan that comes from a plan guide is pointed out above the plan.
        /// </summary>
        public bool IsShowBaselinePopup
        {
            get { return FIsShowBaselinePopup; }
            set { FIsShowBaselinePopup = value; }
        }

        public bool IsShowActualPlanUpdatePopup
        {
            get { return FIsShowActualPlanUpdatePopup; }
            set { FIsShowActualPlanUpdatePopup = value; }
        }

        public bool IsShowActExecutionPlanUpdatePopup
        {
            get { return FIsShowActExecutionPlanUpdatePopup; }
            set { FIsShowActExecutionPlanUpdatePopup = value; }
        }

        public bool IsShowVirtualPlanUpdatePopup
        {
            get { return FIsShowVirtualPlanUpdatePopup; }
            set { FIsShowVirtualPlanUpdatePopup = value; }
        }

        public bool AllowShowMissingIndexWarning
        {
            get { return FAllowShowMissingIndexWarning; }
            // Both index flags re-evaluate the missing-index line against the plan shown now.
            set { FAllowShowMissingIndexWarning = value; UpdateMissingIndexPanel(); }
        }

        public bool AllowShowGenerateIndexes
        {
            get { return FAllowShowGenerateIndexes; }
            set { FAllowShowGenerateIndexes = value; UpdateMissingIndexPanel(); }
        }

        /// <summary>
        /// The check box that adds every attribute of an operation to its line.
        /// </summary>
        public bool ShowAllPlanTablesButton
        {
            get { return chkShowAllPlanTables.Visible; }
            set { chkShowAllPlanTables.Visible = value; }
        }

        public bool ShowAllPlanTablesChecked
        {
            get { return FShowAllPlanTablesChecked; }
            set
            {
                // The field is set before the box, so the CheckedChanged handler sees no change
                // and does not re-render; the new value takes effect on the next render.
                FShowAllPlanTablesChecked = value;
                chkShowAllPlanTables.Checked = value;
            }
        }

        public TDatabaseType DatabaseType
        {
            get { return FDatabaseType; }
        }
        #endregion

        #region Public methods
        public void Init(TDatabaseType aDatabaseType)
        {
            // Only stored here and exposed through DatabaseType; nothing else in this class reads
            // it.
            FDatabaseType = aDatabaseType;
        }

        /// <summary>
        /// Empties the shown tree and the warnings; the plan XML is kept.
        /// </summary>
        public virtual void Clear()
        {
            trvPlan.BeginUpdate();
            trvPlan.Nodes.Clear();
            trvPlan.EndUpdate();
            pnlWarning.Visible = false;
            pnlMissingIndex.Visible = false;
            // Puts the now empty tree back in place of the no-plan message; the XML stays, so
            // ShowPlan or UpdateTabpage can render it again.
            ShowNoPlanPanel(false);
        }

        public void ShowActualPlan()
        {
            ShowPlan(TPlanType.ActualPlan, false);
        }

        public void ShowVirtualPlan()
        {
            // Re-adds the virtual tab first, since SelectTab does nothing for a tab that is not in
            // the strip.
            if (!FVirtualPlanTabVisible)
            {
                VirtualPlanTabVisible = true;
            }
            ShowPlan(TPlanType.VirtualPlan, false);
        }

        /// <summary>
        /// Brings the plan type's tab to the front and shows its plan. With aKeepUserChoice the
        /// tab the user picked stays in front while it has a plan.
        /// </summary>
        public void ShowPlan(TPlanType aPlanType, bool aKeepUserChoice)
        {
            // Example: the user last picked the actual-run tab and a new estimated plan arrives
            // with aKeepUserChoice; if the run's XML is non-empty that tab stays in front,
            // otherwise the estimated tab is selected. A remembered virtual tab counts only while
            // that tab is visible.
            TPlanType lType = aPlanType;
            if (aKeepUserChoice && FLastUserChangedPlanType != aPlanType
                && !string.IsNullOrEmpty(GetPlanXml(FLastUserChangedPlanType))
                && (FLastUserChangedPlanType != TPlanType.VirtualPlan || FVirtualPlanTabVisible))
            {
                lType = FLastUserChangedPlanType;
            }
            // SelectTab may change nothing (tab already selected, or removed), so the plan is
            // rendered here explicitly as well.
            SelectTab(lType);
            RenderCurrentPlan();
        }

        /// <summary>
        /// Refreshes the tab captions and the shown plan after the XML or the flags changed.
        /// </summary>
        public void UpdateTabpage()
        {
            // Captions are refreshed first; the render then re-reads the XML of whichever tab is
            // selected, without changing the selection.
            UpdateTabCaptions();
            RenderCurrentPlan();
        }

        public void RefreshPlanPanel()
        {
            // Only empties the tree when there is no XML; an existing tree is not rebuilt, so new
            // XML needs ShowPlan or UpdateTabpage.
            if (string.IsNullOrEmpty(Xml))
            {
                trvPlan.Nodes.Clear();
            }
            ShowNoPlanPanel(string.IsNullOrEmpty(Xml));
        }

        /// <summary>
        /// Remembers the secondary warnings of a plan type (plan guide not used, plan differs from
        /// the one last run); they show under the warning line while that plan is shown.
        /// </summary>
        public void SetSecondaryPlanWarning(TPlanType aPlanType, bool aPlanGuideNotUsed, bool aOnlyPlanDifference)
        {
            // Stored under the normalized type, so every value that means the estimated plan
            // shares one entry; a warning for another tab is kept and appears when that tab is
            // next rendered.
            FSecondaryWarnings[Normalize(aPlanType)] = new bool[] { aPlanGuideNotUsed, aOnlyPlanDifference };
            if (Normalize(aPlanType) == CurrentPlanType)
            {
                ReloadWarningPanelXML();
            }
        }

        /// <summary>
        /// Asks OnProvideWarningPanelXML for the warning of the shown plan and shows it.
        /// </summary>
        public void ReloadWarningPanelXML()
        {
            // Without a handler only the secondary and baseline lines can appear.
            string lXml = OnProvideWarningPanelXML != null ? OnProvideWarningPanelXML(CurrentPlanType) : string.Empty;
            ShowWarningPanel(lXml);
        }

        /// <summary>
        /// In lab mode the empty-plan message offers the actions that make a plan.
        /// </summary>
        public void SetLabModeForPanelMessage(bool aLabMode)
        {
            FLabMode = aLabMode;
            RefreshPlanPanel();
        }

        /// <summary>
        /// The empty-plan message sends the user to the SQL Details page.
        /// </summary>
        public void SetNoSQLMsgShowReferToSQLDetail(bool aRefer)
        {
            // Read only when the no-plan panel is next built.
            FReferToSQLDetail = aRefer;
        }

        /// <summary>
        /// Marks the operations whose cost differs from the compared plan's by more than
        /// aPercentage percent, or whose operation differs.
        /// </summary>
        public void HighlightPlanDifferencePercentage(int aPercentage)
        {
            // Operations are paired by position: the n-th RelOp of the compared XML in document
            // order against the n-th non-statement node of the tree, which is built in the same
            // document order.
            List<PlanOperation> lOther = ParsePlanOperations(FCompareToPlanXML);
            List<TreeNode> lNodes = new List<TreeNode>();
            CollectNodes(trvPlan.Nodes, lNodes);
            int lIndex = 0;
            foreach (TreeNode lNode in lNodes)
            {
                PlanOperation lOp = lNode.Tag as PlanOperation;
                // Statement nodes, and nodes of the element-by-element view that carry no
                // operation, are skipped without advancing the index.
                if (lOp == null || lOp.IsStatement)
                {
                    continue;
                }
                bool lDiffers = false;
                // With no operations to compare against, every node reverts to the tree's colours.
                if (lOther.Count > 0)
                {
                    PlanOperation lPeer = FindOperation(lOther, lIndex);
                    // A node differs when the other plan has fewer operations, the physical
                    // operation name differs, or CostDiffers holds for aPercentage.
                    lDiffers = lPeer == null || lPeer.Operation != lOp.Operation || CostDiffers(lOp.Cost, lPeer.Cost, aPercentage);
                }
                lNode.BackColor = lDiffers ? Color.LightYellow : trvPlan.BackColor;
                lNode.ForeColor = lDiffers ? Color.DarkRed : trvPlan.ForeColor;
                lIndex++;
            }
        }
        #endregion

        #region Plan as text
        /// <summary>
        /// The plan's operations as indented lines (two spaces a level), as the tree shows them;
        /// used where a plan is printed as text.
        /// </summary>
        public static string PlanToText(string aPlanXml)
        {
            StringBuilder lText = new StringBuilder();
            // Empty input gives empty text, XML that cannot be read even as a fragment comes back
            // unchanged, and XML without RelOp gives the root's concatenated inner text.
            if (string.IsNullOrEmpty(aPlanXml))
            {
                return string.Empty;
            }
            XmlDocument lDoc = LoadPlanDocument(aPlanXml);
            if (lDoc == null)
            {
                return aPlanXml;
            }
            if (lDoc.GetElementsByTagName(C_RelOp).Count == 0)
            {
                return lDoc.DocumentElement.InnerText;
            }
            // Example: StmtSimple, then QueryPlan, then a Hash Match RelOp with a Table Scan RelOp
            // inside gives the statement at indent 0, Hash Match at 2 spaces and Table Scan at 4;
            // only the summary text is written and the final line break is trimmed.
            AppendOperationText(lDoc.DocumentElement, 0, lText);
            return lText.ToString().TrimEnd();
        }

        private static void AppendOperationText(XmlElement aElement, int aDepth, StringBuilder aText)
        {
            foreach (XmlNode lChild in aElement.ChildNodes)
            {
                XmlElement lElement = lChild as XmlElement;
                if (lElement == null)
                {
                    continue;
                }
                if (lElement.LocalName == C_RelOp || lElement.LocalName == C_Statement)
                {
                    aText.Append(' ', aDepth * 2).AppendLine(new PlanOperation(lElement).GetText(false));
                    AppendOperationText(lElement, aDepth + 1, aText);
                }
                else
                {
                    // Elements that are neither statement nor operation add no level, so wrappers
                    // such as QueryPlan do not deepen the indent.
                    AppendOperationText(lElement, aDepth, aText);
                }
            }
        }
        #endregion

        #region Layout preference
        /// <summary>
        /// Stores how the plan is shown (tab, expansion, detail) under aName in the user's
        /// layout folder.
        /// </summary>
        public void SavePlanUserPreference(string aName)
        {
            // Stores only the last user tab, the expansion and the detail flag, as T/F attributes;
            // I/O and access errors are swallowed, leaving the previous file or none, while other
            // exceptions propagate.
            try
            {
                string lFile = GetLayoutFile(aName);
                // Creates the folder chain on first save; folders that exist are left alone.
                Directory.CreateDirectory(Path.GetDirectoryName(lFile));
                XmlDocument lDoc = new XmlDocument();
                XmlElement lRoot = lDoc.CreateElement("PlanLayout");
                lRoot.SetAttribute("PlanType", FLastUserChangedPlanType.ToString());
                lRoot.SetAttribute("ExpandAll", FExpandAll ? "T" : "F");
                lRoot.SetAttribute("ShowAll", FShowAllPlanTablesChecked ? "T" : "F");
                lDoc.AppendChild(lRoot);
                lDoc.Save(lFile);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public void LoadPlanUserPreference(string aName)
        {
            // Without a resource manager a missing file leaves the current settings unchanged.
            LoadPlanUserPreference(null, aName);
        }

        /// <summary>
        /// Reads the layout stored under aName; when there is none, the default layout text the
        /// resource manager holds under that name (if any) is used.
        /// </summary>
        public void LoadPlanUserPreference(ResourceManager aResourceManager, string aName)
        {
            string lXml = null;
            try
            {
                // The stored file wins over the resource default; the resource key is aName
                // without directory or extension, taken as given, so "Main.xml" looks up "Main".
                string lFile = GetLayoutFile(aName);
                if (File.Exists(lFile))
                {
                    lXml = File.ReadAllText(lFile);
                }
                else if (aResourceManager != null)
                {
                    lXml = aResourceManager.GetString(Path.GetFileNameWithoutExtension(aName));
                }
            }
            catch (Exception)
            {
                // Any failure reading the file or resource is treated as no layout, so the current
                // settings stay.
                lXml = null;
            }
            ApplyLayout(lXml);
        }

        /// <summary>
        /// Deletes the layout stored under aName, so the default is used again.
        /// </summary>
        public static void ResetDefaultLayout(string aName)
        {
            // A missing file is not an error; only I/O and access errors are ignored.
            try
            {
                string lFile = GetLayoutFile(aName);
                if (File.Exists(lFile))
                {
                    File.Delete(lFile);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private static string GetLayoutFile(string aName)
        {
            // Save, load and reset all map a name through here, so the same name reaches the same
            // file: null or empty becomes "Plan", each character invalid in file names becomes
            // '_', and ".xml" is appended unless present in any case, so "Top:Plan" becomes
            // "Top_Plan.xml".
            string lName = string.IsNullOrEmpty(aName) ? "Plan" : aName;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                lName = lName.Replace(c, '_');
            }
            if (!lName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
            {
                lName += ".xml";
            }
            return Path.Combine(Path.Combine(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SQLLab"), C_LayoutFolder), lName);
        }

        private void ApplyLayout(string aXml)
        {
            if (string.IsNullOrEmpty(aXml))
            {
                return;
            }
            try
            {
                XmlDocument lDoc = new XmlDocument();
                lDoc.LoadXml(aXml);
                XmlElement lRoot = lDoc.DocumentElement;
                // A missing or unexpected ExpandAll value means expanded, while ShowAll needs
                // exactly "T", so a bare root element expands everything with details off.
                FExpandAll = lRoot.GetAttribute("ExpandAll") != "F";
                // Goes through the property so the check box follows; the tree keeps its current
                // text until the next render.
                ShowAllPlanTablesChecked = lRoot.GetAttribute("ShowAll") == "T";
                string lType = lRoot.GetAttribute("PlanType");
                if (!string.IsNullOrEmpty(lType))
                {
                    // Enum.Parse is case-sensitive here; an unknown name throws into the catch
                    // below after the two flags above were already applied.
                    FLastUserChangedPlanType = Normalize((TPlanType)Enum.Parse(typeof(TPlanType), lType));
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Overridables for the SQL Server view
        /// <summary>
        /// Called after a plan is shown, with the plan's XML document (null when there is none).
        /// </summary>
        protected virtual void OnPlanShown(XmlDocument aPlan)
        {
            // The base keeps the missing-index line in step with the shown plan; an override that
            // skips the base call loses that.
            UpdateMissingIndexPanel();
        }

        /// <summary>
        /// Run by the missing-index links; empty here, so those links do nothing unless a subclass
        /// overrides them.
        /// </summary>
        protected virtual void DoUserDefineIndex()
        {
        }

        protected virtual void DoGenerateIndexes()
        {
        }

        /// <summary>
        /// The plan shown now contains missing index hints.
        /// </summary>
        protected bool CurrentPlanHasMissingIndexes
        {
            get
            {
                string lXml = Xml;
                // A plain text search without parsing: any element whose name starts with
                // MissingIndex, such as MissingIndexes or MissingIndexGroup, counts.
                return !string.IsNullOrEmpty(lXml) && lXml.IndexOf("<MissingIndex", StringComparison.Ordinal) >= 0;
            }
        }
        #endregion

        #region Rendering
        private string GetPlanXml(TPlanType aPlanType)
        {
            // Through Normalize, any other plan type value reads the estimated plan.
            switch (Normalize(aPlanType))
            {
                case TPlanType.ExecutionPlan:
                    return FActExecutionPlanXml;
                case TPlanType.VirtualPlan:
                    return FVirtualPlanXml;
                default:
                    return FActualPlanXml;
            }
        }

        /// <summary>
        /// Maps every value other than the execution and virtual plan onto the estimated plan, so
        /// tabs, stored warnings and XML lookup agree on three keys.
        /// </summary>
        private static TPlanType Normalize(TPlanType aPlanType)
        {
            switch (aPlanType)
            {
                case TPlanType.ExecutionPlan:
                    return TPlanType.ExecutionPlan;
                case TPlanType.VirtualPlan:
                    return TPlanType.VirtualPlan;
                default:
                    return TPlanType.ActualPlan;
            }
        }

        private void SelectTab(TPlanType aPlanType)
        {
            TabPage lPage;
            switch (Normalize(aPlanType))
            {
                case TPlanType.ExecutionPlan:
                    lPage = tpExecution;
                    break;
                case TPlanType.VirtualPlan:
                    lPage = tpVirtual;
                    break;
                default:
                    lPage = tpActual;
                    break;
            }
            // The virtual tab may have been removed; the selection then stays where it is and the
            // caller renders that tab's plan.
            if (!tabPlans.TabPages.Contains(lPage))
            {
                return;
            }
            FChangingTab = true;
            tabPlans.SelectedTab = lPage;
            FChangingTab = false;
        }

        private void UpdateTabCaptions()
        {
            // Captions are rebuilt from fixed text each time, so the outdated suffix never
            // accumulates.
            tpActual.Text = "Estimated Plan" + (FActualPlanOutdated ? " (outdated)" : "");
            tpExecution.Text = "Actual Plan" + (FActExecutionPlanOutdated ? " (outdated)" : "");
            tpVirtual.Text = "Virtual Plan" + (FVirtualPlanOutdated ? " (outdated)" : "");
        }

        private void RenderCurrentPlan()
        {
            // The XML is read once through the selected tab, so every step below works on the same
            // plan.
            string lXml = Xml;
            trvPlan.BeginUpdate();
            trvPlan.Nodes.Clear();
            XmlDocument lDoc = null;
            if (!string.IsNullOrEmpty(lXml))
            {
                lDoc = LoadPlanDocument(lXml);
                // XML that is not well formed even as a fragment leaves one explanatory node
                // instead of an empty tree.
                if (lDoc != null)
                {
                    BuildTree(lDoc);
                }
                else
                {
                    trvPlan.Nodes.Add(new TreeNode("The plan cannot be read."));
                }
                // FExpandAll reflects the user's last collapse or expand of root nodes, so a
                // rebuilt tree keeps that choice.
                if (FExpandAll)
                {
                    trvPlan.ExpandAll();
                }
                if (trvPlan.Nodes.Count > 0)
                {
                    trvPlan.Nodes[0].EnsureVisible();
                }
            }
            trvPlan.EndUpdate();
            // The no-plan panel is settled before OnPlanShown, because the missing-index line
            // reads the tree's visibility.
            ShowNoPlanPanel(string.IsNullOrEmpty(lXml));
            // A cleared plan has nothing to warn about, and its owner may have no session yet.
            if (string.IsNullOrEmpty(lXml))
            {
                ShowWarningPanel(string.Empty);
            }
            else
            {
                ReloadWarningPanelXML();
            }
            // Receives null when there is no plan or it cannot be read.
            OnPlanShown(lDoc);
            // Marking comes last because it walks the nodes just built.
            if (!string.IsNullOrEmpty(FCompareToPlanXML))
            {
                MarkDifferences();
            }
        }

        private void MarkDifferences()
        {
            // Nothing to mark before a tree exists; a compare plan set earlier is applied after
            // the next render.
            if (trvPlan == null || trvPlan.Nodes.Count == 0)
            {
                return;
            }
            if (OnGetPlanDifferencePercentage != null)
            {
                OnGetPlanDifferencePercentage();
            }
            else
            {
                HighlightPlanDifferencePercentage(C_DefaultDifferencePercentage);
            }
        }

        private static XmlDocument LoadPlanDocument(string aXml)
        {
            try
            {
                // The first attempt needs one root element.
                XmlDocument lDoc = new XmlDocument();
                lDoc.LoadXml(aXml);
                return lDoc;
            }
            catch (XmlException)
            {
                try
                {
                    XmlDocument lDoc = new XmlDocument();
                    // The second attempt wraps the text in a Plan root, so a fragment with several
                    // top-level elements, such as two sibling StmtSimple elements, still loads;
                    // null means both attempts failed.
                    lDoc.LoadXml("<Plan>" + aXml + "</Plan>");
                    return lDoc;
                }
                catch (XmlException)
                {
                    return null;
                }
            }
        }

        private void BuildTree(XmlDocument aDoc)
        {
            // Plans without any RelOp element fall back to showing every element with its
            // attributes.
            if (aDoc.GetElementsByTagName(C_RelOp).Count == 0)
            {
                AddElementNodes(aDoc.DocumentElement, trvPlan.Nodes);
                return;
            }
            AddOperationNodes(aDoc.DocumentElement, trvPlan.Nodes);
        }

        /// <summary>
        /// Adds a node for every statement and RelOp below aElement, each under the nearest one
        /// that encloses it.
        /// </summary>
        private void AddOperationNodes(XmlElement aElement, TreeNodeCollection aNodes)
        {
            foreach (XmlNode lChild in aElement.ChildNodes)
            {
                XmlElement lElement = lChild as XmlElement;
                if (lElement == null)
                {
                    continue;
                }
                // Wrapper elements add no node; their descendants are searched with the same
                // parent collection.
                if (lElement.LocalName == C_RelOp || lElement.LocalName == C_Statement)
                {
                    PlanOperation lOp = new PlanOperation(lElement);
                    // The text follows the detail check box at the time of the render; the tooltip
                    // always lists every attribute.
                    TreeNode lNode = new TreeNode(lOp.GetText(FShowAllPlanTablesChecked));
                    // The Tag holds the parsed operation that HighlightPlanDifferencePercentage
                    // compares.
                    lNode.Tag = lOp;
                    lNode.ToolTipText = lOp.GetToolTip();
                    aNodes.Add(lNode);
                    AddOperationNodes(lElement, lNode.Nodes);
                }
                else
                {
                    AddOperationNodes(lElement, aNodes);
                }
            }
        }

        private void AddElementNodes(XmlElement aElement, TreeNodeCollection aNodes)
        {
            // Text and other non-element children arrive here as null from the cast below and add
            // nothing.
            if (aElement == null)
            {
                return;
            }
            StringBuilder lText = new StringBuilder(aElement.Name);
            foreach (XmlAttribute lAttr in aElement.Attributes)
            {
                lText.Append("  ").Append(lAttr.Name).Append('=').Append(lAttr.Value);
            }
            // Example: an element Cost with attribute unit="ms" and text 5 gives "Cost  unit=ms:
            // 5"; an element whose first child is an element shows no value.
            if (!aElement.HasChildNodes || aElement.FirstChild is XmlText)
            {
                string lValue = aElement.InnerText.Trim();
                if (lValue.Length > 0)
                {
                    lText.Append(": ").Append(lValue);
                }
            }
            TreeNode lNode = new TreeNode(lText.ToString());
            aNodes.Add(lNode);
            // Only element children become child nodes, since the others stop at the null check.
            foreach (XmlNode lChild in aElement.ChildNodes)
            {
                AddElementNodes(lChild as XmlElement, lNode.Nodes);
            }
        }

        private void ShowNoPlanPanel(bool aNoPlan)
        {
            // With ShowNoPlanMessage off, an empty plan shows an empty tree instead of the
            // message.
            bool lShow = aNoPlan && FShowNoPlanMessage;
            pnlNoPlan.Visible = lShow;
            trvPlan.Visible = !lShow;
            if (!lShow)
            {
                return;
            }
            // Both links are hidden first so no link text is left over from another tab.
            lnkAction1.Visible = false;
            lnkAction2.Visible = false;
            // Missing SQL text takes precedence over the plan type and offers no action.
            if (FIsEmptySQLText)
            {
                lblNoPlan.Text = FReferToSQLDetail
                    ? "There is no SQL text. Enter the SQL on the SQL Details page."
                    : "There is no SQL text to show a plan for.";
                return;
            }
            switch (CurrentPlanType)
            {
                case TPlanType.ExecutionPlan:
                    lblNoPlan.Text = "No actual plan. The actual plan is taken when the scenario is executed.";
                    ShowAction(lnkAction1, "Execute");
                    ShowAction(lnkAction2, "Execute first record");
                    break;
                case TPlanType.VirtualPlan:
                    lblNoPlan.Text = "No virtual plan. The virtual plan shows the plan with the virtual indexes.";
                    ShowAction(lnkAction1, "Get virtual plan");
                    break;
                default:
                    lblNoPlan.Text = "No estimated plan.";
                    ShowAction(lnkAction1, "Get plan");
                    break;
            }
        }

        /// <summary>
        /// Outside lab mode the link text is still set but the link stays hidden.
        /// </summary>
        private void ShowAction(LinkLabel aLink, string aText)
        {
            aLink.Text = aText;
            aLink.Visible = FLabMode;
        }

        private void ShowWarningPanel(string aXml)
        {
            // All label state is reset first, so an empty aXml leaves only the secondary and
            // baseline lines.
            lblWarning.Text = string.Empty;
            lnkWarning.Text = string.Empty;
            lnkWarning.Visible = false;
            if (!string.IsNullOrEmpty(aXml))
            {
                try
                {
                    XmlDocument lDoc = new XmlDocument();
                    lDoc.LoadXml(aXml);
                    // Only Text children of the root count: the first is the message, the second
                    // the link text, the third a postfix appended to the message; further ones are
                    // ignored.
                    XmlNodeList lTexts = lDoc.DocumentElement.SelectNodes("Text");
                    string lMsg = lTexts.Count > 0 ? lTexts[0].InnerText.Trim() : string.Empty;
                    string lLink = lTexts.Count > 1 ? lTexts[1].InnerText.Trim() : string.Empty;
                    string lPostfix = lTexts.Count > 2 ? lTexts[2].InnerText.Trim() : string.Empty;
                    string lIcon = lDoc.DocumentElement.GetAttribute("msg_icon");
                    // Example: msg_icon="Warning" with Texts "Plan is outdated." and "Click here
                    // to update" gives "(!) Plan is outdated." and an update link; any other icon
                    // value gives "(i) ". With no Text child the label still holds the prefix, so
                    // the panel shows.
                    lblWarning.Text = (lIcon == "Warning" ? "(!) " : "(i) ") + lMsg + (lPostfix.Length > 0 ? " " + lPostfix : "");
                    lnkWarning.Text = lLink;
                    // The link shows only when it has text and the update popup of the shown plan
                    // type is allowed.
                    lnkWarning.Visible = lLink.Length > 0 && IsUpdatePopupShown(CurrentPlanType);
                }
                catch (XmlException)
                {
                    // Text that is not XML is shown as it is, without a link.
                    lblWarning.Text = aXml;
                }
            }

            bool[] lSecondary;
            string lSecondaryText = string.Empty;
            lnkSecondary.Visible = false;
            // Example: both flags set give the plan-guide sentence, then the difference sentence
            // after a space, with the View plan guide link visible.
            if (FSecondaryWarnings.TryGetValue(CurrentPlanType, out lSecondary))
            {
                if (lSecondary[0])
                {
                    lSecondaryText = "The plan guide was not used by this plan.";
                    lnkSecondary.Text = "View plan guide";
                    lnkSecondary.Visible = true;
                }
                if (lSecondary[1])
                {
                    lSecondaryText += (lSecondaryText.Length > 0 ? " " : "") + "The plan differs from the plan the scenario was executed with.";
                }
            }
            // The baseline sentence is added only on the estimated-plan tab.
            if ((FHasBaselinedPlan || FSGAHasBaselinedPlan) && FIsShowBaselinePopup && CurrentPlanType == TPlanType.ActualPlan)
            {
                lSecondaryText += (lSecondaryText.Length > 0 ? " " : "") + "This plan is based on a plan guide.";
            }
            lblSecondary.Text = lSecondaryText;
            lblSecondary.Visible = lSecondaryText.Length > 0;
            // The panel hides itself when neither line has text.
            pnlWarning.Visible = lblWarning.Text.Length > 0 || lSecondaryText.Length > 0;
        }

        /// <summary>
        /// Keyed on the shown type, which CurrentPlanType already limits to the three tabs.
        /// </summary>
        private bool IsUpdatePopupShown(TPlanType aPlanType)
        {
            switch (aPlanType)
            {
                case TPlanType.ExecutionPlan:
                    return FIsShowActExecutionPlanUpdatePopup;
                case TPlanType.VirtualPlan:
                    return FIsShowVirtualPlanUpdatePopup;
                default:
                    return FIsShowActualPlanUpdatePopup;
            }
        }

        private void UpdateMissingIndexPanel()
        {
            // Returns when the panel has not been created yet.
            if (pnlMissingIndex == null)
            {
                return;
            }
            // The line needs permission, a MissingIndex element in the shown XML and the tree
            // shown rather than the no-plan message; the generate link also needs
            // AllowShowGenerateIndexes.
            bool lShow = FAllowShowMissingIndexWarning && CurrentPlanHasMissingIndexes && trvPlan.Visible;
            pnlMissingIndex.Visible = lShow;
            lnkGenerateIndexes.Visible = lShow && FAllowShowGenerateIndexes;
        }

        /// <summary>
        /// Lists nodes depth-first with each parent before its children, the document order the
        /// tree was built in.
        /// </summary>
        private static void CollectNodes(TreeNodeCollection aNodes, List<TreeNode> aList)
        {
            foreach (TreeNode lNode in aNodes)
            {
                aList.Add(lNode);
                CollectNodes(lNode.Nodes, aList);
            }
        }

        private static List<PlanOperation> ParsePlanOperations(string aXml)
        {
            List<PlanOperation> lResult = new List<PlanOperation>();
            if (string.IsNullOrEmpty(aXml))
            {
                return lResult;
            }
            XmlDocument lDoc = LoadPlanDocument(aXml);
            if (lDoc == null)
            {
                return lResult;
            }
            // GetElementsByTagName returns matches in document order, matching the order of the
            // collected tree nodes.
            foreach (XmlNode lNode in lDoc.GetElementsByTagName(C_RelOp))
            {
                lResult.Add(new PlanOperation((XmlElement)lNode));
            }
            return lResult;
        }

        /// <summary>
        /// Null past the end counts as a difference for the caller.
        /// </summary>
        private static PlanOperation FindOperation(List<PlanOperation> aList, int aIndex)
        {
            return aIndex < aList.Count ? aList[aIndex] : null;
        }

        private static bool CostDiffers(double aCost, double aOtherCost, int aPercentage)
        {
            // Relative difference against the larger absolute cost: 10 against 12 gives 2*100/12,
            // about 16.7, above 10, so it differs; 10 against 10.5 gives about 4.8 and does not.
            // Two zero costs never differ, which also avoids dividing by zero.
            double lBase = Math.Max(Math.Abs(aCost), Math.Abs(aOtherCost));
            if (lBase <= 0)
            {
                return false;
            }
            return Math.Abs(aCost - aOtherCost) * 100.0 / lBase > aPercentage;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Raised before the switch and cannot cancel it; changes made by code are not reported.
        /// </summary>
        private void tabPlans_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!FChangingTab && SelectedPageChanging != null)
            {
                SelectedPageChanging(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The plan is rendered for every selection change, by code or by the user; only a user
        /// change updates the remembered tab and raises SelectedPageChanged.
        /// </summary>
        private void tabPlans_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FChangingTab)
            {
                FLastUserChangedPlanType = CurrentPlanType;
            }
            RenderCurrentPlan();
            if (!FChangingTab && SelectedPageChanged != null)
            {
                SelectedPageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// An "update" link gets the shown plan again (as the empty-plan action would); any other
        /// link is about the plan guide and is reported as each host knows it (ViewPlanGuild,
        /// PG_IN_MANAGE_PLANS, Plan_IgnoreOutdatedFlag; a host acts on its own one).
        /// </summary>
        private void lnkWarning_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The action is chosen by the link text: one starting with the update phrase gets the
            // shown plan again, one mentioning a plan guide goes to the plan-guide events, and any
            // other text does nothing.
            if (lnkWarning.Text.StartsWith("Click here to update", StringComparison.OrdinalIgnoreCase))
            {
                RaisePlanAction();
            }
            else if (lnkWarning.Text.IndexOf("plan guide", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                RaisePlanGuideLink();
            }
        }

        /// <summary>
        /// The secondary link is only shown for the plan-guide-not-used warning.
        /// </summary>
        private void lnkSecondary_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RaisePlanGuideLink();
        }

        private void RaisePlanGuideLink()
        {
            // Every handler receives all three values, in this order, on each click.
            if (OnClickWarningPanel != null)
            {
                OnClickWarningPanel(TWarningPanelType.ViewPlanGuild);
                OnClickWarningPanel(TWarningPanelType.PG_IN_MANAGE_PLANS);
                OnClickWarningPanel(TWarningPanelType.Plan_IgnoreOutdatedFlag);
            }
        }

        private void RaisePlanAction()
        {
            // Same choice as the first empty-plan link: execute on the actual-run tab, get the
            // virtual plan on the virtual tab, otherwise get the estimated plan.
            switch (CurrentPlanType)
            {
                case TPlanType.ExecutionPlan:
                    Raise(OnExecute);
                    break;
                case TPlanType.VirtualPlan:
                    Raise(OnGetVirtualPlan);
                    break;
                default:
                    Raise(OnGetPlan);
                    break;
            }
        }

        private void lnkAction1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RaisePlanAction();
        }

        private void lnkAction2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // OnExecFirstRecord is the fallback, raised only when OnExecuteFirstRecord has no
            // handler.
            if (OnExecuteFirstRecord != null)
            {
                OnExecuteFirstRecord(this, EventArgs.Empty);
            }
            else
            {
                Raise(OnExecFirstRecord);
            }
        }

        private void lnkUserDefineIndex_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DoUserDefineIndex();
        }

        private void lnkGenerateIndexes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DoGenerateIndexes();
        }

        private void chkShowAllPlanTables_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the render when the property setter changed the box, since the field already
            // matches.
            if (FShowAllPlanTablesChecked != chkShowAllPlanTables.Checked)
            {
                FShowAllPlanTablesChecked = chkShowAllPlanTables.Checked;
                RenderCurrentPlan();
            }
        }

        private void trvPlan_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Collapsing any root stops later renders from expanding everything; collapses deeper
            // down do not count.
            if (e.Node.Parent == null)
            {
                FExpandAll = false;
            }
        }

        private void trvPlan_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent != null)
            {
                return;
            }
            // Expanding a root restores full expansion only once every root is expanded; the
            // ExpandAll call in a render also passes through here.
            foreach (TreeNode lNode in trvPlan.Nodes)
            {
                if (!lNode.IsExpanded)
                {
                    return;
                }
            }
            FExpandAll = true;
        }

        /// <summary>
        /// Raises with this control as sender and empty arguments; a null handler is skipped.
        /// </summary>
        private void Raise(EventHandler aHandler)
        {
            if (aHandler != null)
            {
                aHandler(this, EventArgs.Empty);
            }
        }
        #endregion

        #region PlanOperation
        /// <summary>
        /// One operation (or statement) of a plan as read from its element.
        /// </summary>
        protected class PlanOperation
        {
            /// <summary>
            /// Statements print their statement text instead of an object and are skipped when
            /// plans are compared.
            /// </summary>
            public readonly bool IsStatement;
            public readonly string Operation;
            public readonly string LogicalOperation;
            public readonly string ObjectName;
            /// <summary>
            /// Cost and Rows are 0 when the attribute is missing or not a number in the invariant
            /// culture.
            /// </summary>
            public readonly double Cost;
            public readonly double Rows;
            public readonly string Statement;
            /// <summary>
            /// Kept for the fallback name and for listing every attribute.
            /// </summary>
            private readonly XmlElement FElement;

            public PlanOperation(XmlElement aElement)
            {
                FElement = aElement;
                IsStatement = aElement.LocalName == C_Statement;
                // Each value comes from the first non-empty attribute in its list, so an operation
                // uses PhysicalOp while a statement without the earlier names falls through to
                // StatementType.
                Operation = First(aElement, "PhysicalOp", "Operation", "Name", "StatementType");
                LogicalOperation = First(aElement, "LogicalOp");
                Cost = Number(First(aElement, "EstimatedTotalSubtreeCost", "StatementSubTreeCost", "Cost"));
                Rows = Number(First(aElement, "EstimateRows", "StatementEstRows", "Rows", "ActualRows"));
                Statement = First(aElement, "StatementText");
                ObjectName = ReadObject(aElement);
            }

            public string GetText(bool aAllAttributes)
            {
                StringBuilder lText = new StringBuilder();
                if (IsStatement)
                {
                    lText.Append(string.IsNullOrEmpty(Operation) ? "Statement" : Operation);
                    if (!string.IsNullOrEmpty(Statement))
                    {
                        // Line breaks become spaces and text over 120 characters is cut to 120
                        // plus "...", so a statement stays on one line.
                        string lStmt = Statement.Replace("\r", " ").Replace("\n", " ").Trim();
                        lText.Append(": ").Append(lStmt.Length > 120 ? lStmt.Substring(0, 120) + "..." : lStmt);
                    }
                }
                else
                {
                    lText.Append(string.IsNullOrEmpty(Operation) ? FElement.LocalName : Operation);
                    // The logical operation appears in parentheses only when it differs, e.g.
                    // PhysicalOp "Nested Loops" with LogicalOp "Inner Join" gives "Nested Loops
                    // (Inner Join)".
                    if (!string.IsNullOrEmpty(LogicalOperation) && LogicalOperation != Operation)
                    {
                        lText.Append(" (").Append(LogicalOperation).Append(')');
                    }
                    if (!string.IsNullOrEmpty(ObjectName))
                    {
                        lText.Append("  ").Append(ObjectName);
                    }
                }
                // Invariant formatting with up to six decimals for cost and two for rows: cost
                // 0.0032831 and rows 1 print "Cost: 0.003283   Rows: 1".
                lText.Append("   Cost: ").Append(Cost.ToString("0.######", CultureInfo.InvariantCulture));
                lText.Append("   Rows: ").Append(Rows.ToString("0.##", CultureInfo.InvariantCulture));
                if (aAllAttributes)
                {
                    // Detail mode repeats every attribute, including those already summarized.
                    foreach (XmlAttribute lAttr in FElement.Attributes)
                    {
                        lText.Append("   ").Append(lAttr.Name).Append('=').Append(lAttr.Value);
                    }
                }
                return lText.ToString();
            }

            public string GetToolTip()
            {
                StringBuilder lText = new StringBuilder();
                foreach (XmlAttribute lAttr in FElement.Attributes)
                {
                    // One "name: value" line per attribute, the trailing line break trimmed.
                    lText.Append(lAttr.Name).Append(": ").Append(lAttr.Value).AppendLine();
                }
                return lText.ToString().TrimEnd();
            }

            private static string ReadObject(XmlElement aElement)
            {
                foreach (XmlNode lChild in aElement.ChildNodes)
                {
                    XmlElement lObj = lChild as XmlElement;
                    if (lObj == null)
                    {
                        continue;
                    }
                    // The first child element in document order that is or contains an Object
                    // element wins.
                    if (lObj.LocalName == "Object")
                    {
                        return JoinName(lObj);
                    }
                    // The object may sit one level down (for example IndexScan/Object).
                    if (lObj.LocalName != C_RelOp)
                    {
                        // RelOp children are skipped, so an operation never takes the object of
                        // the operation below it.
                        foreach (XmlNode lGrand in lObj.ChildNodes)
                        {
                            XmlElement lGrandObj = lGrand as XmlElement;
                            if (lGrandObj != null && lGrandObj.LocalName == "Object")
                            {
                                return JoinName(lGrandObj);
                            }
                        }
                    }
                }
                // Without an Object element, an Object or Table attribute on the element itself is
                // used, else empty.
                return First(aElement, "Object", "Table");
            }

            private static string JoinName(XmlElement aObj)
            {
                // Joins whichever of Database, Schema and Table are present with dots, then
                // appends Index: Database=Sales, Schema=dbo, Table=Orders, Index=IX_Date gives
                // "Sales.dbo.Orders.IX_Date".
                List<string> lParts = new List<string>();
                foreach (string lName in new string[] { "Database", "Schema", "Table" })
                {
                    string lValue = aObj.GetAttribute(lName);
                    if (!string.IsNullOrEmpty(lValue))
                    {
                        lParts.Add(lValue);
                    }
                }
                string lResult = string.Join(".", lParts.ToArray());
                string lIndex = aObj.GetAttribute("Index");
                if (!string.IsNullOrEmpty(lIndex))
                {
                    lResult += "." + lIndex;
                }
                return lResult;
            }

            private static string First(XmlElement aElement, params string[] aNames)
            {
                foreach (string lName in aNames)
                {
                    // GetAttribute returns empty for a missing attribute, so missing and empty are
                    // treated alike.
                    string lValue = aElement.GetAttribute(lName);
                    if (!string.IsNullOrEmpty(lValue))
                    {
                        return lValue;
                    }
                }
                return string.Empty;
            }

            private static double Number(string aText)
            {
                double lValue;
                // NumberStyles.Float accepts a sign, decimal point and exponent such as "1E-05",
                // but not thousands separators.
                return double.TryParse(aText, NumberStyles.Float, CultureInfo.InvariantCulture, out lValue) ? lValue : 0;
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Controls docked to the same edge stack in reverse order of adding, so top to bottom the
        /// control shows the tab strip, the warning panel, the missing-index line and the detail
        /// check box, with the plan area filling the rest. The warning panel reads message, link,
        /// secondary text, secondary link; the missing-index line reads label, user-defined link,
        /// generate link. In pnlPlan the tree and the no-plan panel both fill, and only one is
        /// visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPlans = new TabControl();
            this.tpActual = new TabPage();
            this.tpExecution = new TabPage();
            this.tpVirtual = new TabPage();
            this.pnlWarning = new Panel();
            this.lblWarning = new Label();
            this.lnkWarning = new LinkLabel();
            this.lblSecondary = new Label();
            this.lnkSecondary = new LinkLabel();
            this.pnlMissingIndex = new Panel();
            this.lblMissingIndex = new Label();
            this.lnkUserDefineIndex = new LinkLabel();
            this.lnkGenerateIndexes = new LinkLabel();
            this.chkShowAllPlanTables = new CheckBox();
            this.pnlPlan = new Panel();
            this.trvPlan = new TreeView();
            this.pnlNoPlan = new Panel();
            this.lblNoPlan = new Label();
            this.lnkAction1 = new LinkLabel();
            this.lnkAction2 = new LinkLabel();
            this.SuspendLayout();
            // 
            // tabPlans: only the tab headers show; the plan sits in pnlPlan below them.
            // 
            this.tpActual.Text = "Estimated Plan";
            this.tpExecution.Text = "Actual Plan";
            this.tpVirtual.Text = "Virtual Plan";
            this.tabPlans.TabPages.Add(this.tpActual);
            this.tabPlans.TabPages.Add(this.tpExecution);
            this.tabPlans.TabPages.Add(this.tpVirtual);
            this.tabPlans.Dock = DockStyle.Top;
            this.tabPlans.Height = 24;
            this.tabPlans.Name = "tabPlans";
            this.tabPlans.Selecting += new TabControlCancelEventHandler(this.tabPlans_Selecting);
            this.tabPlans.SelectedIndexChanged += new EventHandler(this.tabPlans_SelectedIndexChanged);
            // 
            // pnlWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Dock = DockStyle.Top;
            this.lblWarning.MaximumSize = new Size(2000, 0);
            this.lnkWarning.AutoSize = true;
            this.lnkWarning.Dock = DockStyle.Top;
            this.lnkWarning.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkWarning_LinkClicked);
            this.lblSecondary.AutoSize = true;
            this.lblSecondary.Dock = DockStyle.Top;
            this.lnkSecondary.AutoSize = true;
            this.lnkSecondary.Dock = DockStyle.Top;
            this.lnkSecondary.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSecondary_LinkClicked);
            this.pnlWarning.AutoSize = true;
            this.pnlWarning.BackColor = Color.FromArgb(255, 255, 225);
            this.pnlWarning.Controls.Add(this.lnkSecondary);
            this.pnlWarning.Controls.Add(this.lblSecondary);
            this.pnlWarning.Controls.Add(this.lnkWarning);
            this.pnlWarning.Controls.Add(this.lblWarning);
            this.pnlWarning.Dock = DockStyle.Top;
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Padding = new Padding(3);
            this.pnlWarning.Visible = false;
            // 
            // pnlMissingIndex
            // 
            this.lblMissingIndex.AutoSize = true;
            this.lblMissingIndex.Dock = DockStyle.Left;
            this.lblMissingIndex.Text = "The plan reports missing indexes.";
            this.lnkUserDefineIndex.AutoSize = true;
            this.lnkUserDefineIndex.Dock = DockStyle.Left;
            this.lnkUserDefineIndex.Text = "Create a user-defined index scenario";
            this.lnkUserDefineIndex.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkUserDefineIndex_LinkClicked);
            this.lnkGenerateIndexes.AutoSize = true;
            this.lnkGenerateIndexes.Dock = DockStyle.Left;
            this.lnkGenerateIndexes.Text = "Generate indexes";
            this.lnkGenerateIndexes.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkGenerateIndexes_LinkClicked);
            this.pnlMissingIndex.Controls.Add(this.lnkGenerateIndexes);
            this.pnlMissingIndex.Controls.Add(this.lnkUserDefineIndex);
            this.pnlMissingIndex.Controls.Add(this.lblMissingIndex);
            this.pnlMissingIndex.Dock = DockStyle.Top;
            this.pnlMissingIndex.Height = 20;
            this.pnlMissingIndex.Name = "pnlMissingIndex";
            this.pnlMissingIndex.Visible = false;
            // 
            // chkShowAllPlanTables
            // 
            this.chkShowAllPlanTables.AutoSize = true;
            this.chkShowAllPlanTables.Dock = DockStyle.Top;
            this.chkShowAllPlanTables.Text = "Show all plan details";
            this.chkShowAllPlanTables.CheckedChanged += new EventHandler(this.chkShowAllPlanTables_CheckedChanged);
            // 
            // trvPlan
            // 
            this.trvPlan.Dock = DockStyle.Fill;
            this.trvPlan.HideSelection = false;
            this.trvPlan.Name = "trvPlan";
            this.trvPlan.ShowNodeToolTips = true;
            this.trvPlan.AfterCollapse += new TreeViewEventHandler(this.trvPlan_AfterCollapse);
            this.trvPlan.AfterExpand += new TreeViewEventHandler(this.trvPlan_AfterExpand);
            // 
            // pnlNoPlan
            // 
            this.lblNoPlan.AutoSize = true;
            this.lblNoPlan.Dock = DockStyle.Top;
            this.lblNoPlan.Padding = new Padding(6);
            this.lnkAction1.AutoSize = true;
            this.lnkAction1.Dock = DockStyle.Top;
            this.lnkAction1.Padding = new Padding(6, 0, 0, 0);
            this.lnkAction1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkAction1_LinkClicked);
            this.lnkAction2.AutoSize = true;
            this.lnkAction2.Dock = DockStyle.Top;
            this.lnkAction2.Padding = new Padding(6, 0, 0, 0);
            this.lnkAction2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkAction2_LinkClicked);
            this.pnlNoPlan.Controls.Add(this.lnkAction2);
            this.pnlNoPlan.Controls.Add(this.lnkAction1);
            this.pnlNoPlan.Controls.Add(this.lblNoPlan);
            this.pnlNoPlan.Dock = DockStyle.Fill;
            this.pnlNoPlan.Name = "pnlNoPlan";
            this.pnlNoPlan.Visible = false;
            // 
            // pnlPlan
            // 
            this.pnlPlan.Controls.Add(this.trvPlan);
            this.pnlPlan.Controls.Add(this.pnlNoPlan);
            this.pnlPlan.Dock = DockStyle.Fill;
            this.pnlPlan.Name = "pnlPlan";
            // 
            // ucExplainPlan
            // 
            this.Controls.Add(this.pnlPlan);
            this.Controls.Add(this.chkShowAllPlanTables);
            this.Controls.Add(this.pnlMissingIndex);
            this.Controls.Add(this.pnlWarning);
            this.Controls.Add(this.tabPlans);
            this.Name = "ucExplainPlan";
            this.Size = new Size(400, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
