/*
 * Hosts the SQL lab view of one tuning scenario: a tab control with SQL Text, Virtual Indexes and
 * Index Script pages, plus a read-only plan viewer whose hint captions are clickable links. Index
 * editing is delegated to ucVirtualIdx; each index event it raises comes back here and regenerates
 * the index script, and the host is reached through the public events. SetUIMode decides which
 * panel is placed in front for the scenario type and lab mode, and GoRelevantTab picks the tab.
 * The last tab the user chose is kept per lab mode, and DuringSystemChangeTab keeps tab changes
 * made by code from counting as user choices. For the plan viewer, FormatTemplateSQLToAddHyperLink
 * asks CreateScenarioRtf for numbered placeholders, which ReplaceTextToIndex turns into \{n\}
 * markers that become links. Clicking a link opens the hints popup, and closing it normally raises
 * OnPlanGuideChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.SQLLab.Plan_Guide;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabIndex : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Consts

        /// <summary>
        /// Placeholder unit. CreateScenarioRtf inserts a space followed by i+1 copies of it at the
        /// position of hint i, so each placeholder has a distinct length.
        /// </summary>
        private const string Quest_Replace = "$quest$";
        /// <summary>
        /// Prefix of every hint link ID. The table hint at list index i gets this prefix plus i,
        /// and the query hint gets the prefix plus the table count.
        /// </summary>
        private const string Quest_LinkID = "$Quest_Link$";
        /// <summary>
        /// Link caption shown for a table hint whose text is empty.
        /// </summary>
        private const string ADDTABLE = "(Add table hints)";
        /// <summary>
        /// Link caption shown for a query hint whose text is empty.
        /// </summary>
        private const string ADDQUERY = "(Add query hints)";
        /// <summary>
        /// Layout file name of the hints popup editor; ResetDefaultLayout deletes the saved layout
        /// under this name.
        /// </summary>
        private const string C_HINTS_EDITORLAYOUT = "PlanGuide_HintsEditor_Popup";
        private const string C_DBVersionConflictMsg_LinkID = "DBVersionConflictMsg_ID";
        private const int C_IndexOptionHeightDeviance = 5;
        /// <summary>
        /// Win32 WM_MOUSEACTIVATE message ID, sent when a click activates the window; WndProc uses
        /// it to record the user's current tab.
        /// </summary>
        private const int WM_MOUSEACTIVATE = 0x21;

        #endregion Consts

        #region p/i

        #region Variables

        public bool IsReadOnly_AlternativeTypeViolated = false;
        public bool IsReadOnly_ConconcurrentViolated = false;

        /// <summary>
        /// Placeholders written by CreateScenarioRtf, in hint order, and read back by
        /// ReplaceTextToIndex; entry i holds a space plus i+1 copies of Quest_Replace.
        /// </summary>
        private List<String> FReplaceStringList = new List<string>();
        /// <summary>
        /// Last indicator given to SetTablelistIndicator; RefreshDescDetail does nothing while it
        /// is Uninitialized or NotAccessible.
        /// </summary>
        private TTablelistIndicator FTablelistIndicator;

        /// <summary>
        /// True while code changes the selected tab or tab visibility, so that
        /// tabcontrolRoot_SelectedPageChanged neither records a user preference nor notifies the
        /// compare partner.
        /// </summary>
        private bool DuringSystemChangeTab;
        /// <summary>
        /// Scenario type from the last SetUIMode call; it stays null until the first call.
        /// </summary>
        private TScenarioType? UIMode = null;
        private List<string> FRefreshDescDetailsFailedList = new List<string>();
        /// <summary>
        /// Maps each link ID in the plan viewer to its hint object; FormatTemplateSQLToAddHyperLink
        /// rebuilds it, and the link click and save/print handlers read it.
        /// </summary>
        private Dictionary<string, TBaseHintSpace> HintsLink = new Dictionary<string,TBaseHintSpace>();
        private int FScenarioID;
        private string FSessionID;
        private string FConnectionProfile;
        /// <summary>
        /// Tab the user last chose in Normal lab mode; GoRelevantTab tries to return to it.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage UserPreferredTab = null;
        /// <summary>
        /// Same as UserPreferredTab but for Baseline lab mode, so the two modes keep separate
        /// choices.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage UserPreferredTab_Baseline = null;
        private bool FDisplayOnly;
        /// <summary>
        /// Last OK-button state reported by the hints control, cached because the popup form may
        /// not exist yet; it is applied right after PopupHints.Show.
        /// </summary>
        bool FpopUpOKbuttonEnable = false;
        private LabMode FLabMode;
        /// <summary>
        /// Server version passed to the hints control so it can show or hide options; it starts as
        /// All until SetConnection changes it.
        /// </summary>
        private DBVersions FCurrentDBVersion = DBVersions.All;
        #endregion Variables

        #region Delegates/Events

        public event delegate_RefreshTableIndexes OnUpdateIndexs;
        public delegate TuningSession Delegate_GetCurrentSession(string aSessionID);
        public delegate TScenarioType Delegate_GetScenarioGeneratedType(string aSessionID, int aScenarioID);
        
        /// <summary>
        /// Host handler for index commands; its returned list is passed back to ucVirtualIdx
        /// unchanged.
        /// </summary>
        public delegate List<TIndexObject> IndexEventMultipleReturn(IndexUIEventArgument arg);
        public delegate void voidvoid();

        public event Delegate_CurrrentSessionTab OnCurrentSessionTab;
        public event Delegate_GetScenarioGeneratedType ScenarioGeneratedType;
        public event Delegate_GetCurrentSession onCurrentSession;
        public event IndexEventMultipleReturn OnIndexCommand;
        public event PlanGuideChangedHandler OnPlanGuideChanged;
        public event voidvoid OnConnectClick;
        public event voidvoid OnGetPlanClick;
        public event voidvoid OnRefreshDescDetail;
        /// <summary>
        /// Raised after a user tab change when the compare partner shows a different tab; a partner
        /// subscribed through CompareSQLLabIndex then selects the same index.
        /// </summary>
        public event Delegate_SQLLabIndexTabChange SQLLabIndexTabChange;
        /// <summary>
        /// Style returned by OnCurrentSessionTab; SetUIMode uses it in Baseline mode for
        /// AIDManualAlt scenarios, and it keeps its old value when no handler is attached.
        /// </summary>
        ucScenarioExplorerGrid.TPopupMenuStyle FLabIndexStyle;
        #endregion Delegates/Events

        #region Properties

        /// <summary>
        /// Paired control used in scenario comparison: this control follows the partner's tab
        /// selection through the partner's SQLLabIndexTabChange event.
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ucSQLLabIndex CompareSQLLabIndex
        {
            get { return FCompareSQLLabIndex; }
            set
            {
                // Unsubscribing from the old partner first means a replaced partner no longer
                // drives this control and the handler is never attached twice.
                if (FCompareSQLLabIndex != null)
                {
                    FCompareSQLLabIndex.SQLLabIndexTabChange -= CompareSQLLabIndex_SQLLabIndexTabChange;
                }
                FCompareSQLLabIndex = value;
                if (FCompareSQLLabIndex != null)
                {
                    FCompareSQLLabIndex.SQLLabIndexTabChange += CompareSQLLabIndex_SQLLabIndexTabChange;
                }
            }
        }

        private ucSQLLabIndex FCompareSQLLabIndex; //needed by compare

        /// <summary>
        /// Session data is kept by ucVirtualIdx; this property only forwards it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TSessionUIData SessionData
        {
            get { return ucVirtualIdx.SessionData; }
            set
            {
                ucVirtualIdx.SessionData = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TLabConnectionTablesInfos ConnectionTablesInfo
        {
             // Connection and table information is kept by ucVirtualIdx; IsConnected and
             // CanConnect read it from there.
             get { return ucVirtualIdx.ConnectionTablesInfo; }
            set
            {
                ucVirtualIdx.ConnectionTablesInfo = value;
            }
        }

        [Browsable(false)]
        [DefaultValue(default(LabMode))]
        public LabMode CurrentLabMode
        {
            get { return FLabMode; }
            set { FLabMode = value; }
        }

        [Browsable(false)]
        public ucSQLLabHints SQLLabHints
        {
            get { return ucSQLLabHints1; }
        }

        /// <summary>
        /// Deletes the saved layout of the hints popup and of the hints control, so both open with
        /// their default layout next time.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(C_HINTS_EDITORLAYOUT);
            ucSQLLabHints.ResetDefaultLayout();  
        }

        #endregion Properties

        #region Methods - tool methods
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TIndexOption UIIndexOption
        {
            get { return ucVirtualIdx.UIIndexOption; }
            set { ucVirtualIdx.UIIndexOption = value; }
        }

        /// <summary>
        /// Returns a tooltip with the given title and content. A null or empty tooltip is replaced
        /// by a new one with a title item (indent 6) and a content item (indent 12); otherwise the
        /// texts of the existing items are overwritten in place and the same object is returned.
        /// </summary>
        private SuperToolTip RefreshSuperToolTip(SuperToolTip aSuperToolTip, string aTitle, string aContent)
        {
            DevExpress.Utils.ToolTipTitleItem aToolTipTitleItem = null;
            DevExpress.Utils.ToolTipItem aToolTipItem = null;
            if ((aSuperToolTip == null) || (aSuperToolTip.IsEmpty))
            {
                aSuperToolTip = new DevExpress.Utils.SuperToolTip();
                aToolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
                aToolTipTitleItem.LeftIndent = 6;
                aToolTipTitleItem.Text = aTitle;
                aToolTipItem = new DevExpress.Utils.ToolTipItem();
                aToolTipItem.LeftIndent = 12;
                aToolTipItem.Text = aContent;
                aSuperToolTip.Items.Add(aToolTipTitleItem);
                aSuperToolTip.Items.Add(aToolTipItem);
            }
            else
            {
                // Every title item gets aTitle and every plain item gets aContent, so a tooltip
                // with several items of one kind shows the same text in each.
                foreach (DevExpress.Utils.BaseToolTipItem item in aSuperToolTip.Items)
                {
                    if (item is ToolTipTitleItem)
                    {
                        aToolTipTitleItem = item as DevExpress.Utils.ToolTipTitleItem;
                        aToolTipTitleItem.Text = aTitle;
                    }
                    else if (item is ToolTipItem)
                    {
                        aToolTipItem = item as DevExpress.Utils.ToolTipItem;
                        aToolTipItem.Text = aContent;
                    }
                }
            }
            return aSuperToolTip;
        }

        #endregion Methods - tool methods

        /// <summary>
        /// Read-only display: it is passed to ucVirtualIdx and hides the hint strip above the index
        /// script.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        public bool DisplayOnly
        {
            get { return FDisplayOnly; }
            set 
            {
                FDisplayOnly = value;
                ucVirtualIdx.DisplayOnly = value;
                pnlIndexScriptTopHint.Visible = !value;
            }
        }

        public List<string> RefreshDescDetailsFailedList
        {
            get { return ucVirtualIdx.RefreshDescDetailsFailedList; }
        }

        /// <summary>
        /// Stores the indicator for RefreshDescDetail, passes it to ucVirtualIdx with the refresh
        /// flag, and then updates enabled states.
        /// </summary>
        public void SetTablelistIndicator(TTablelistIndicator indicator, bool aMustRefreshDescDetail)
        {
            FTablelistIndicator = indicator;
            ucVirtualIdx.SetTablelistIndicator(indicator, aMustRefreshDescDetail);
            EnDisable();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TTableObject> RelatedTables
        {
            set { ucVirtualIdx.RelatedTables = value; }
        }

        public string SQLText
        {
            get { return EditorSQLText.SQLText; }
            set { EditorSQLText.SQLText = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string IndexScript
        {
            get { return EditorIndexScript.SQLText; }
        }

        public bool IsSQLTextBlank
        {
            // Null, empty and whitespace-only text all count as blank; the empty-hint label and
            // TabHasContent depend on this.
            get { return string.IsNullOrEmpty((EditorSQLText.SQLText ?? string.Empty).Trim()); }
        }

        public bool IsIndexScriptBlank
        {
            get { return string.IsNullOrEmpty((EditorIndexScript.SQLText ?? string.Empty).Trim()); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasIndex
        {
            get { return ucVirtualIdx.HasIndex; }
        }

        /// <summary>
        /// Setting the references replaces the index list in ucVirtualIdx, then regenerates the
        /// script, updates the Index Script tab visibility and refreshes enabled states, in that
        /// order, so the tab logic sees the new script.
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TIndexReference> IndexReferences
        {
            get { return ucVirtualIdx.IndexReferences; }
            set
            {
                ucVirtualIdx.IndexReferences = value;
                UpdateIndexScript();
                VisibleTab(CurrentLabMode);
                EnDisable();
            }
        }

        /// <summary>
        /// Forwarded to ucVirtualIdx only when it changes; it also keys the session and
        /// scenario-type lookups made through the events.
        /// </summary>
        public string SessionID
        {
            set
            {
                if (FSessionID != value)
                {
                    FSessionID = value;
                    ucVirtualIdx.SessionID = value;
                }
            }
        }

        /// <summary>
        /// Forwarded to ucVirtualIdx only when it changes; it is also the scenario put into
        /// PlanGuideChangedArgument and looked up on link clicks.
        /// </summary>
        public int ScenarioID
        {
            set
            {
                if (FScenarioID != value)
                {
                    FScenarioID = value;
                    ucVirtualIdx.ScenarioID = value;
                }
            }
        }

        /// <summary>
        /// Pass DBVersion in to set the correct populateForm for the SqlLab Hint Editor to be able to display/hide
        /// Hint options depending on min/max supported Hint version.
        /// </summary>
        /// <param name="aConnProfile"></param>
        /// <param name="aSQLServerVersion"></param>
        public void SetConnection(string aConnProfile, DBVersions aSQLServerVersion)
        {
            // The stored version is only updated when the profile differs from the stored one,
            // while ucVirtualIdx always receives both values.
            if (FConnectionProfile != aConnProfile)
            {
                FConnectionProfile = aConnProfile;
                if (FCurrentDBVersion != aSQLServerVersion)
                {
                    FCurrentDBVersion = aSQLServerVersion;
                }
            }
            ucVirtualIdx.SetConnection(aConnProfile, aSQLServerVersion);
        }
        #region Constructor

        public ucSQLLabIndex()
        {
            InitializeComponent();
            // Event wiring and initial mode setup are skipped in the designer.
            if (!DesignMode)
            {
                SetIndexScriptPopupMenuItems();
                EditorSQLText.syeSQLText.LocationChanged += syeSQLText_LocationChanged;
                EditorSQLText.syeSQLText.GotFocus += syeSQLText_GotFocus;
                EditorSQLText.syeSQLText.LostFocus += syeSQLText_LostFocus;
                ucSQLLabHints1.OnEnDisableOKbutton += new delegateEnDisableOKbutton(ucSQLLabHints1_OnEnDisableOKbutton);
                EditorSQLText.syeSQLText.DocumentTextChanged += syeSQLText_DocumentTextChanged;
                ucSQLLabHints1.OnUpdateIndexs += ucSQLLabHints1_OnUpdateIndexs;
                //single line property for index script filter condition input
                EditorFunctionIndex.syeSQLText.Document.Multiline = false;
                // Puts the control into Normal mode for a Current scenario, which places
                // panelSQLText in front and selects the first tab.
                SetUIMode(LabMode.Normal, TScenarioType.Current);
                EnDisable();

                List<System.Collections.Generic.KeyValuePair<TColumnOrder, string>> aColumnOrder = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<TColumnOrder, string>>();
                aColumnOrder.Add(new System.Collections.Generic.KeyValuePair<TColumnOrder, string>(TColumnOrder.Ascending, "Ascending"));
                aColumnOrder.Add(new System.Collections.Generic.KeyValuePair<TColumnOrder, string>(TColumnOrder.Descending, "Descending"));
                // The hints popup saves and restores its layout under C_HINTS_EDITORLAYOUT, the
                // same name ResetDefaultLayout deletes.
                PopupHints.EditLayout.LayoutFileName = C_HINTS_EDITORLAYOUT;

                // Each ucVirtualIdx event is routed to a handler here; most of them end in
                // UpdateIndexScript so the Index Script tab follows every index change.
                ucVirtualIdx.OnConnectClick += delegate { TryConnect(); };
                ucVirtualIdx.OnUpdateIndexScript += delegate { UpdateIndexScript(); };
                ucVirtualIdx.OnIndexAdd += new ucVirtualIndex.delegate_IndexAdd(ucVirtualIdx_OnIndexAdd);
                ucVirtualIdx.OnIndexDelete += new ucVirtualIndex.voidvoid(ucVirtualIdx_OnIndexDelete);
                ucVirtualIdx.OnIndexModifyUpdate += new ucVirtualIndex.voidvoid(ucVirtualIdx_OnIndexModifyUpdate);
                ucVirtualIdx.OnIndexUnlink += new ucVirtualIndex.voidvoid(ucVirtualIdx_OnIndexUnlink);
                ucVirtualIdx.OnManageAvailableIndex += new ucVirtualIndex.voidvoid(ucVirtualIdx_OnManageAvailableIndex);
                ucVirtualIdx.OnIndexCommand += new ucVirtualIndex.IndexEventMultipleReturn(ucVirtualIdx_OnIndexCommand);
                ucVirtualIdx.OnGetScenarioGeneratedType += new ucVirtualIndex.Delegate_GetScenarioGeneratedType(ucVirtualIdx_ScenarioGeneratedType);
                ucVirtualIdx.OnValidatingIndexName += new ucVirtualIndex.voidvoid(ucVirtualIdx_OnValidatingIndexName);
                ucVirtualIdx.OnTableChanged += new ucVirtualIndex.voidvoid(ucVirtualIdx_OnTableChanged);
                ucVirtualIdx.OnRefreshDescDetail += new ucVirtualIndex.voidvoid(ucVirtualIdx_OnRefreshDescDetail);
                // Registers for SQLLab font changes; UseCustomFont applies them, and Dispose
                // unregisters first.
                CustomFontUtil.Subscribe(ZenmeMex.Common.Business.CustomFontUserType.SQLLab, this);
            }
        }

        #endregion Constructor

        protected override void Dispose(bool disposing)
        {
            // Unregistered before components are disposed, so a font change does not reach a
            // disposed control; UseCustomFont also checks IsDisposed.
            ZenmeMex.Common.CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        void ucVirtualIdx_OnTableChanged()
        {
            UpdateIndexScript();
        }

        void ucVirtualIdx_OnValidatingIndexName()
        {
            UpdateIndexScript();
        }

        /// <summary>
        /// Passes a refresh request from ucVirtualIdx on to the host; nothing happens when no host
        /// handler is attached.
        /// </summary>
        void ucVirtualIdx_OnRefreshDescDetail()
        {
            if (OnRefreshDescDetail != null)
            {
                OnRefreshDescDetail();
            }
        }



        /// <summary>
        /// Answers ucVirtualIdx with the host's ScenarioGeneratedType handler.
        /// </summary>
        TScenarioType ucVirtualIdx_ScenarioGeneratedType(string aSessionID, int aScenarioID)
        {
            return ScenarioGeneratedType(aSessionID, aScenarioID);
        }

        /// <summary>
        /// Returns the host's result, or null when no host handler is attached.
        /// </summary>
        List<TIndexObject> ucVirtualIdx_OnIndexCommand(IndexUIEventArgument arg)
        {
            if (OnIndexCommand != null)
            {
                return OnIndexCommand(arg);
            }
            return null;
        }

        void ucVirtualIdx_OnManageAvailableIndex()
        {
            UpdateIndexScript();
            EnDisable();
        }

        void ucVirtualIdx_OnIndexUnlink()
        {
            UpdateIndexScript();
        }

        void ucVirtualIdx_OnIndexModifyUpdate()
        {
            UpdateIndexScript();
        }

        /// <summary>
        /// After a delete the script is regenerated; once no index is left the Index Script tab is
        /// hidden under the DuringSystemChangeTab guard, so hiding it is not taken as a user tab
        /// choice.
        /// </summary>
        void ucVirtualIdx_OnIndexDelete()
        {
            UpdateIndexScript();

            if (!HasIndex)
            {
                DuringSystemChangeTab = true;
                tabpageIndexScript.PageVisible = false;
                DuringSystemChangeTab = false;
            }
        }

        /// <summary>
        /// aIndexReferencesCount is the number of references after the add. A count of 1 means this
        /// was the first index, so table details are refreshed once, subject to the checks in
        /// RefreshDescDetail.
        /// </summary>
        void ucVirtualIdx_OnIndexAdd(int aIndexReferencesCount)
        {
            if (aIndexReferencesCount == 1)
            {
                RefreshDescDetail();
            }
            UpdateIndexScript();
            // Shows the Index Script tab now that an index exists, and may change the selected
            // tab.
            VisibleTab(CurrentLabMode);
        }

        void ucVirtualIdx_OnUpdateIndexScript()
        {
            UpdateIndexScript();
        }

        void ucVirtualIdx_OnConnectClick()
        {
            TryConnect();
        }

        /// <summary>
        /// Copies the partner's selected tab index. The partner raises this only when the indexes
        /// differ, so the two controls do not keep triggering each other.
        /// </summary>
        void CompareSQLLabIndex_SQLLabIndexTabChange(object sender, EventArgs e)
        {
            tabcontrolRoot.SelectedTabPageIndex = FCompareSQLLabIndex.tabcontrolRoot.SelectedTabPageIndex;
        }

        #region Hint links in the plan text

        /// <summary>
        /// Renders the scenario's SQL into the plan viewer with one link per table hint and one for
        /// the query hint. CreateScenarioRtf first writes TemplateSQLStringRtf with \{n\} markers,
        /// then the links are built so that array index n matches marker n. Example: two table
        /// hints get link IDs ending in 0 and 1, and the query hint gets the ID ending in 2.
        /// </summary>
        public void FormatTemplateSQLToAddHyperLink(Scenario aUpdateScenario)
        {
            if (aUpdateScenario == null) return;
            // Cleared first because the link IDs restart at 0 for each scenario; otherwise Add
            // would fail on a duplicate key.
            HintsLink.Clear();
            CreateScenarioRtf(aUpdateScenario);
            sqlUsrPlan.Rtf = aUpdateScenario.TemplateSQLStringRtf;
            System.Collections.Generic.List<TTableHintSpace> aTableHints = aUpdateScenario.GetHintAltObject().TableList;
            TQueryHintSpace aQueryHint = aUpdateScenario.GetHintAltObject().QueryHint;
            // One slot per table hint plus a final slot for the query hint.
            object[] aRichEditLink = new object[aTableHints.Count + 1];
            for (int i = 0; i < aTableHints.Count; i++)
            {
                if (!string.IsNullOrEmpty(aTableHints[i].ToString()))
                {
                    // The hint's own text is the caption; an empty hint shows the ADDTABLE caption
                    // so it can still be clicked.
                    aRichEditLink[i] = new RichEditLink(aTableHints[i].ToString(), Quest_LinkID + i.ToString());
                }
                else
                {
                    aRichEditLink[i] = new RichEditLink(ADDTABLE, Quest_LinkID + i.ToString());
                }
                HintsLink.Add((Quest_LinkID + i.ToString()), aTableHints[i]);
            }
            // The last slot belongs to the query hint; the loop fills only slots 0 to Count-1, so
            // it must still be empty here, and any other state is reported as an error.
            int aQueryIndex = aRichEditLink.Length - 1;
            if (aRichEditLink[aQueryIndex] != null)
            {
                throw (new Exception("Create Query hints error"));
            }
            if (!string.IsNullOrEmpty(aQueryHint.ToString()))
            {
                aRichEditLink[aQueryIndex] = new RichEditLink(aQueryHint.ToString(), Quest_LinkID + aQueryIndex.ToString());
            }
            else
            {
                aRichEditLink[aQueryIndex] = new RichEditLink(ADDQUERY, Quest_LinkID + aQueryIndex.ToString());
            }
            HintsLink.Add((Quest_LinkID + aQueryIndex.ToString()), aQueryHint);
            // The viewer content is rebuilt from the template RTF with the link array, replacing
            // the Rtf set above.
            sqlUsrPlan.RtfFormatWithLink( aUpdateScenario.TemplateSQLStringRtf, aRichEditLink);
        }

        #endregion Hint links in the plan text

        /// <summary>
        /// Intercepts window messages so that a mouse activation records the tab being shown as the
        /// preferred tab for the current lab mode.
        /// </summary>
        protected override void WndProc(ref Message aMessage)
        {
            // The base handler runs first, so the message is processed normally before the tab is
            // recorded.
            base.WndProc(ref aMessage);
            if (aMessage.Msg == WM_MOUSEACTIVATE)
            {
                switch (CurrentLabMode)
                {
                    
                    case LabMode.Normal:
                        if (UserPreferredTab != tabcontrolRoot.SelectedTabPage)
                        {
                            UserPreferredTab = tabcontrolRoot.SelectedTabPage;
                        }
                        break;
                    case LabMode.Baseline:
                        if (UserPreferredTab_Baseline != tabcontrolRoot.SelectedTabPage)
                        {
                            UserPreferredTab_Baseline = tabcontrolRoot.SelectedTabPage;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Context menu of the read-only index script editor: open and undo/redo are hidden, and
        /// copy, cut, paste, delete, select all, save and print are shown.
        /// </summary>
        private void SetIndexScriptPopupMenuItems()
        {
            MenuPopup aMenu = new MenuPopup();

            aMenu.ShowOpenButton = false;
            aMenu.ShowUndoRedoButton = false;
            aMenu.ShowCopyButton = true;
            aMenu.ShowCutButton = true;
            aMenu.ShowPasteButton = true;
            aMenu.ShowDeleteButton = true;
            aMenu.ShowSelectAllButton = true;
            aMenu.ShowSaveButton = true;
            aMenu.ShowPrintButton = true;
            EditorIndexScript.AttachCommonPopup(aMenu);
        }

        #endregion p/i

        #region Event Handler

        /// <summary>
        /// Caches the state, and applies it at once only when the popup form already exists;
        /// sqlUsrPlan_LinkClicked applies the cached value after showing the popup.
        /// </summary>
        private void ucSQLLabHints1_OnEnDisableOKbutton(bool aEnable)
        {
            FpopUpOKbuttonEnable = aEnable;
            if (PopupHints.CustomPopupForm != null)
            {
                PopupHints.CustomPopupForm.OkButton.Enabled = aEnable;
            }
        }
        #endregion Event Handler
        #region Methods

        private IEnumerable<TIndexObject> GetReferencedIndex()
        {
            return ucVirtualIdx.GetReferencedIndex();
        }

        /// <summary>
        /// Rebuilds the Index Script text from the indexes ucVirtualIdx reports as referenced; it
        /// is called after every index change event.
        /// </summary>
        public void UpdateIndexScript()
        {
            EditorIndexScript.SQLText = SQLLabCommon.ConstructIndexCreationScript(this.GetReferencedIndex(), false, true);
        }

        /// <summary>
        /// Sets the scenario type and lab mode, then lays out the control in three steps: places
        /// the right panel in front, sets the Virtual Indexes and Index Script tab visibility under
        /// the DuringSystemChangeTab guard, and finally updates the script tab and selects a tab.
        /// The call order matters because GoRelevantTab reads the visibility set just before it.
        /// </summary>
        public void SetUIMode(LabMode aLabMode, TScenarioType atype)
        {
            UIMode = atype;
            CurrentLabMode = aLabMode;
            // Adding a control to another Controls collection moves it from its old parent, so
            // these branches move panelSQLText, tabcontrolRoot or userPlanSqlPanel between the tab
            // pages and this control, and BringToFront decides which filled panel is on top.
            switch (atype)
            {
                // Current and alternative scenarios show the SQL text panel directly on this
                // control, above the tab control, in both lab modes.
                case TScenarioType.Current:
                case TScenarioType.AnAlternative:
                    switch (aLabMode)
                    {
                        case LabMode.Normal:
                            this.Controls.Add(this.panelSQLText);
                            this.panelSQLText.BringToFront();
                            break;
                        case LabMode.Baseline:
                            this.Controls.Add(this.panelSQLText);
                            this.panelSQLText.BringToFront();
                            break;
                    }
                    break;
                case TScenarioType.AIDManualAlt:
                    switch (aLabMode)
                    {
                        case LabMode.Normal:
                            // Puts panelSQLText back into the SQL Text tab if an earlier mode
                            // moved it out, then brings the tab control to the front.
                            if (!this.tabpageSQLText.Controls.Contains(this.panelSQLText))
                            {
                                this.tabpageSQLText.Controls.Add(this.panelSQLText);
                            }
                            this.panelSQLText.BringToFront();

                            this.Controls.Add(this.tabcontrolRoot);
                            this.tabcontrolRoot.BringToFront();
                            break;
                        case LabMode.Baseline:
                            // For AIDManualAlt in Baseline, the host's current session tab decides
                            // the layout: scenario comparison shows the SQL text panel, and any
                            // other style shows the read-only plan viewer panel.
                            if (OnCurrentSessionTab != null)
                            {
                                FLabIndexStyle = (ucScenarioExplorerGrid.TPopupMenuStyle)OnCurrentSessionTab();
                            }
                            if (FLabIndexStyle != ucScenarioExplorerGrid.TPopupMenuStyle.ScenarioComparison)
                            {
                                Controls.Add(userPlanSqlPanel);
                                userPlanSqlPanel.BringToFront();
                            }
                            else
                            {
                                this.Controls.Add(this.panelSQLText);
                                this.panelSQLText.BringToFront();
                            }
                            break;
                    }
                    break;
                case TScenarioType.ManualAlt:
                    switch (aLabMode)
                    {
                        case LabMode.Normal:
                            if (!this.tabpageSQLText.Controls.Contains(this.panelSQLText))
                            {
                                this.tabpageSQLText.Controls.Add(this.panelSQLText);
                            }
                            this.panelSQLText.BringToFront();

                            this.Controls.Add(this.tabcontrolRoot);
                            this.tabcontrolRoot.BringToFront();
                            break;
                        case LabMode.Baseline:
                            this.Controls.Add(userPlanSqlPanel);
                            userPlanSqlPanel.BringToFront();
                            break;
                    }
                    break;
                // Any other scenario type only returns the SQL text panel to its tab page; the tab
                // code below then hides both index tabs.
                default:
                    tabpageSQLText.Controls.Add(this.panelSQLText);
                    break;
            }




            // The tab visibility changes below are flagged as system changes so they are not
            // recorded as user preferences.
            DuringSystemChangeTab = true;
            switch (UIMode)
            {
                case TScenarioType.Current:
                    break;
                case TScenarioType.AIDManualAlt:
                case TScenarioType.ManualAlt:
                    switch (aLabMode)
                    {
                        case default(LabMode):
                        case LabMode.Normal:
                            this.tabpageIndexes.PageVisible = true;
                            break;
                        case LabMode.Baseline:
                            this.tabpageIndexes.PageVisible = false;
                            break;
                    }
                    break;
                default:
                    this.tabpageIndexes.PageVisible = false;
                    this.tabpageIndexScript.PageVisible = false;
                    break;
            }
            DuringSystemChangeTab = false;
            // VisibleTab may show or hide the Index Script tab; GoRelevantTab then picks a visible
            // tab for the new mode.
            VisibleTab(aLabMode);
            GoRelevantTab(aLabMode);
        }

        /// <summary>
        /// Tells whether a tab has something to show; GoRelevantTab uses it to skip a preferred tab
        /// that would be empty.
        /// </summary>
        private bool TabHasContent(XtraTabPage tab)
        {
            if (tab == tabpageSQLText)
            {
                // The SQL Text tab only counts as filled when the text is not blank and the
                // scenario is not a manual alternative.
                return !IsSQLTextBlank && (UIMode != TScenarioType.ManualAlt || UIMode == null);
            }
            else if (tab == tabpageIndexes)
            {
                return IndexReferences.Count > 0;
            }
            else if (tab == tabpageIndexScript)
            {
                return !IsIndexScriptBlank;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Selects a tab for the lab mode. In Normal mode the user's tab is used when it is visible
        /// and has content; otherwise it falls back to SQL Text, or to Virtual Indexes for a
        /// ManualAlt scenario or an AIDManualAlt scenario with indexes. Example: ManualAlt, user
        /// last picked Index Script, script blank: Virtual Indexes is selected. Baseline mode
        /// returns to the user's tab without the content check.
        /// </summary>
        private void GoRelevantTab(LabMode aLabMode)
        {
            switch (aLabMode)
            {
                case LabMode.Normal:
                    // Before the user has picked a tab, SQL Text is the default preference.
                    if (UserPreferredTab == null)
                    {
                        UserPreferredTab = tabpageSQLText;
                    }
                    // Nothing changes when the preferred tab is not in the control or is hidden;
                    // the current selection is kept.
                    if (tabcontrolRoot.TabPages.IndexOf(UserPreferredTab) >= 0 && UserPreferredTab.PageVisible)
                    {
                        XtraTabPage aPreferredTab;
                        if (!TabHasContent(UserPreferredTab))
                        {
                            if (UIMode != TScenarioType.ManualAlt && !(UIMode == TScenarioType.AIDManualAlt && HasIndex))
                            {
                                aPreferredTab = tabpageSQLText;
                            }
                            else
                            {
                                aPreferredTab = tabpageIndexes;
                            }
                        }
                        else
                        {
                            aPreferredTab = UserPreferredTab;
                        }
                        if (tabcontrolRoot.SelectedTabPage != aPreferredTab)
                        {
                            // Selecting a page raises SelectedPageChanged; the flag stops that
                            // from overwriting the user's preference with the fallback tab.
                            DuringSystemChangeTab = true;
                            tabcontrolRoot.SelectedTabPage = aPreferredTab;
                            DuringSystemChangeTab = false;
                            return;
                        }
                    }
                    break;
                // Baseline mode uses its own preference and no content check, so an empty
                // preferred tab is still selected.
                case LabMode.Baseline:
                    if (UserPreferredTab_Baseline == null)
                    {
                        UserPreferredTab_Baseline = tabpageSQLText;
                    }
                    if (tabcontrolRoot.TabPages.IndexOf(UserPreferredTab_Baseline) >= 0 && UserPreferredTab_Baseline.PageVisible)
                    {
                        XtraTabPage aPreferredTab = UserPreferredTab_Baseline;
                        if (tabcontrolRoot.SelectedTabPage != aPreferredTab)
                        {
                            DuringSystemChangeTab = true;
                            tabcontrolRoot.SelectedTabPage = aPreferredTab;
                            DuringSystemChangeTab = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Read-only state of the SQL text editor. EnDisable runs only when it actually changes,
        /// but ucVirtualIdx is always given the resulting state.
        /// </summary>
        public bool EditorReadOnly
        {
            get { return EditorSQLText.ReadOnly; }
            set
            {
                if (EditorSQLText.ReadOnly != value)
                {
                    EditorSQLText.ReadOnly = value;
                    EnDisable();
                }
                ucVirtualIdx.EditorReadOnly = EditorSQLText.ReadOnly;
            }
        }

        #endregion Methods

        /// <summary>
        /// The hint label lies over the editor, so a click on it focuses the editor, which then
        /// hides the label through GotFocus.
        /// </summary>
        private void lblEmptyHint_MouseDown(object sender, MouseEventArgs e)
        {
            EditorSQLText.syeSQLText.Focus();
        }

        /// <summary>
        /// The empty-hint label is rechecked on every text change, focus change and move of the
        /// editor.
        /// </summary>
        void syeSQLText_DocumentTextChanged(object sender, ActiproSoftware.SyntaxEditor.DocumentModificationEventArgs e)
        {
            EnDisableEmptyHint();
        }
        private void ucSQLLabHints1_OnUpdateIndexs(string aTableName)
        {
            if (OnUpdateIndexs != null)
            {
                OnUpdateIndexs(aTableName);
            }
        }
        void syeSQLText_LostFocus(object sender, EventArgs e)
        {
            this.EnDisableEmptyHint();
        }

        void syeSQLText_GotFocus(object sender, EventArgs e)
        {
            this.EnDisableEmptyHint();
        }

        void syeSQLText_LocationChanged(object sender, EventArgs e)
        {
            this.EnDisableEmptyHint();
        }

        /// <summary>
        /// Shows the "[Enter SQL here]" label only when the editor is editable, not focused and
        /// blank. The label belongs to panelSQLText, so the editor point (4,4) is converted to
        /// screen coordinates and then to panel coordinates; BringToFront keeps it above the
        /// editor.
        /// </summary>
        void EnDisableEmptyHint()
        {
            var enable = !EditorSQLText.ReadOnly && !EditorSQLText.syeSQLText.Focused && IsSQLTextBlank;
            this.lblEmptyHint.Visible = enable;

            if (enable)
            {
                this.lblEmptyHint.Location = this.panelSQLText.PointToClient(EditorSQLText.syeSQLText.PointToScreen(new Point(4, 4)));
                this.lblEmptyHint.BringToFront();
            }
        }

        private void TryConnect()
        {
            if (null != OnConnectClick)
            {
                OnConnectClick();
            }
        }

        /// <summary>
        /// Only Normal mode is handled: the Index Script tab is shown exactly when an index exists.
        /// It is updated when its visibility disagrees with HasIndex, and always in display-only
        /// mode. GoRelevantTab follows because the selected tab may just have been hidden.
        /// </summary>
        internal void VisibleTab(LabMode aLabMode)
        {
            switch (aLabMode)
            {
                    case LabMode.Normal:
                            if (HasIndex != tabpageIndexScript.PageVisible || DisplayOnly)
                            {
                                DuringSystemChangeTab = true;
                                tabpageIndexScript.PageVisible = HasIndex;
                                DuringSystemChangeTab = false;
                                GoRelevantTab(aLabMode);
                            }
                            break;
            }
        }

        #region EnDisable
        /// <summary>
        /// Updates the empty-hint label and the index controls with layout suspended, so the
        /// control lays out once at the end.
        /// </summary>
        public void EnDisable()
        {
            this.SuspendLayout();

            EnDisableEmptyHint();
            ucVirtualIdx.EnDisable();

            this.ResumeLayout();
        }
        #endregion EnDisable

        public void ReturnIndexsUpdate(TuningSession aSession)
        {
            ucSQLLabHints1.ReturnIndexsUpdate(aSession);
        }

        /// <summary>
        /// Marks the connection usable, refreshes table details and then lets ucVirtualIdx react,
        /// in that order, so it works with refreshed details.
        /// </summary>
        public void CanConnect()
        {
            ConnectionTablesInfo.CanConnect(FConnectionProfile);
            RefreshDescDetail();
            ucVirtualIdx.CanConnect();
        }

        public void AutoRefreshTabList(string aProfileStr )
        {
            ucVirtualIdx.AutoRefreshTabList(aProfileStr);
        }

        /// <summary>
        /// Row background: white when the row is not focused, a lighter blue when focused but the
        /// control is inactive, and a darker blue when focused and active.
        /// </summary>
        private static Color GetBackgroundColor(bool isFocusRow, bool isControlActive)
        {
            if (!isFocusRow)
            {
                return Color.White;
            }
            else if (!isControlActive)
            {
                return Color.FromArgb(255, 122, 150, 223);
            }
            else
            {
                return Color.FromArgb(255, 49, 106, 197);
            }
        }

        /// <summary>
        /// Clears the SQL text and the index data; the plan viewer and index script are cleared by
        /// their own methods.
        /// </summary>
        public void Clear()
        {
            this.SQLText = string.Empty;
            ucVirtualIdx.Clear();
        }

        public void ClearUserDefinedPlanGuide()
        {
            sqlUsrPlan.Clear();
        }

        public void ClearDataBrowserHelperAndData()
        {
            ucSQLLabHints1.BrowserHelper = null;
        }

        public void ClearIndexScript()
        {
            this.EditorIndexScript.SQLText = string.Empty;
        }

        public Dictionary<int, TIndexObject> AvailableIndexes
        {
            get { return ucVirtualIdx.AvailableIndexes; }
        }


        /// <summary>
        /// Sends the edited hint to the host together with the current scenario ID; nothing is sent
        /// when no handler is attached.
        /// </summary>
        private void PlanGuideModifyUpdate(object sender, TBaseHintSpace aBase)
        {
            if (OnPlanGuideChanged != null)
            {
                var argument = new PlanGuideChangedArgument(this.FScenarioID, aBase);
                OnPlanGuideChanged(sender, argument);
            }
        }

        /// <summary>
        /// Reacts only to tab changes made by the user. It records the new tab as the preference
        /// for the current lab mode, refreshes the hint text when Index Script opens, and tells the
        /// compare partner to follow.
        /// </summary>
        private void tabcontrolRoot_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (!DuringSystemChangeTab)
            {
                switch (CurrentLabMode)
                {
                    case LabMode.Normal:
                        UserPreferredTab = tabcontrolRoot.SelectedTabPage;
                        break;
                    case LabMode.Baseline:
                        UserPreferredTab_Baseline = tabcontrolRoot.SelectedTabPage;
                        break;
                }
                if (e.Page == tabpageIndexScript)
                {
                    TScenarioType scenType = ScenarioGeneratedType(FSessionID, FScenarioID);
                    // The hint text variant depends on whether the host reports the scenario as
                    // AIDManualAlt; its "Virtual Indexes" link is handled by
                    // dvExprssRchTxtEdtIndexScriptHint_LinkClicked.
                    dvExprssRchTxtEdtIndexScriptHint.RtfFormatWithLink(scenType == TScenarioType.AIDManualAlt ? rsUserIndex.RTFIndexScriptHint : rsUserIndex.RTFIndexScriptHintOnlyUserAlt, new RichEditLink("Virtual Indexes", "Link1"));
                }

                if (SQLLabIndexTabChange != null)
                {
                    // Raised only when the partner shows a different tab, which ends the exchange
                    // once both controls agree.
                    if (tabcontrolRoot.SelectedTabPageIndex != FCompareSQLLabIndex.tabcontrolRoot.SelectedTabPageIndex)
                    {
                        SQLLabIndexTabChange(this, EventArgs.Empty);
                    }
                }
            }
        }

        private void hplGoIndexTab_Click(object sender, EventArgs e)
        {
            tabcontrolRoot.SelectedTabPage = tabpageIndexes;
        }

        /// <summary>
        /// Session from the host for FSessionID, or null when no handler is attached.
        /// </summary>
        private TuningSession CurrentSession
        {
            get
            {
                if (onCurrentSession != null)
                {
                    return onCurrentSession(FSessionID);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The only link in the index script hint leads to the Virtual Indexes tab.
        /// </summary>
        private void dvExprssRchTxtEdtIndexScriptHint_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            tabcontrolRoot.SelectedTabPage = tabpageIndexes;
        }

        public void ManageAvailableIndex(IEnumerable<TIndexObject> ios)
        {
            ucVirtualIdx.ManageAvailableIndex(ios);
        }

        public void ManualCreateIndex(TIndexObject aIndexObject)
        {
            ucVirtualIdx.ManualCreateIndex(aIndexObject);
        }

        public void ClearAvailableIndex()
        {
            ucVirtualIdx.ClearAvailableIndex();
        }

        /// <summary>
        /// False when no connection info has been assigned; otherwise the connection info decides
        /// for the current profile.
        /// </summary>
        bool IsConnected()
        {
            return ConnectionTablesInfo != null && ConnectionTablesInfo.IsConnected(FConnectionProfile);
        }

        /// <summary>
        /// Clears the table list in ucVirtualIdx and asks the host to reload table details. It only
        /// runs when a host handler exists, the table list is neither uninitialized nor
        /// inaccessible, and at least one index reference exists.
        /// </summary>
        private void RefreshDescDetail()
        {
            if ((OnRefreshDescDetail != null) && (FTablelistIndicator != TTablelistIndicator.Uninitialized) && (FTablelistIndicator != TTablelistIndicator.NotAccessible) && (IndexReferences.Count > 0))
            {
                ucVirtualIdx.ClearTableList();
                OnRefreshDescDetail();
                EnDisable();
            }
        }

        public void ShowIndexTab()
        {
            tabcontrolRoot.SelectedTabPage = tabpageIndexes;
        }

        private void hplGetPlan_Click(object sender, EventArgs e)
        {
            if (OnGetPlanClick != null)
            {
                OnGetPlanClick();
            }
        }

        enum TFocusRowType
        {
            None = 0,
            FirstRow = 1,
            LastRow = 2
        }

        #region ICustomFontUser Members

        /// <summary>
        /// Only the plan viewer takes the custom font, and only while the control is not disposed.
        /// </summary>
        public override void UseCustomFont(ZenmeMex.Common.Business.CustomFontUserType type, Font newFont)
        {
            if (!this.IsDisposed)
            {
                sqlUsrPlan.Font = newFont;
            }
        }

        #endregion

        #region Hint placeholders in the scenario RTF
        /// <summary>
        /// Turns each placeholder into an escaped RTF brace marker carrying its index. The count is
        /// derived from the length: placeholder i is 1 + 7·(i+1) characters, and integer division
        /// by 7 minus 1 gives i, e.g. index 2 has length 22, 22/7 = 3, so the marker is " \{2\}".
        /// It also makes the RTF end with \par\par}.
        /// </summary>
        private string ReplaceTextToIndex(string aRtf)
        {
            string rtf = aRtf;
            string replaceStr = null;
            int from, num;
            // Runs from the longest placeholder to the shortest, because each shorter placeholder
            // is a prefix of every longer one; replacing the shortest first would break the longer
            // ones.
            for (from = FReplaceStringList.Count - 1; from >= 0; from--)
            {
                num = (FReplaceStringList[from].Length / Quest_Replace.Length) - 1;
                replaceStr = " " + @"\{" + num + @"\}";
                rtf = rtf.Replace(FReplaceStringList[from], replaceStr);
            }
            // When the RTF does not already end with two paragraph marks, its last closing brace
            // is replaced by \par\par}.
            int index = rtf.LastIndexOf(@"\par\par}");
            if (index < 0)
            {
                rtf = rtf.Remove(rtf.LastIndexOf(@"}"), 1) + @"\par\par}";
            }
            return rtf;
        }

        /// <summary>
        /// Returns length copies of Quest_Replace joined together; a length of 0 gives an empty
        /// string.
        /// </summary>
        private string GetSpaceReplaceString(int length)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                sb.Append(Quest_Replace);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the link template for the plan viewer. The SQL is read from a clone of the
        /// scenario, a placeholder is inserted at each hint position, the text is highlighted as
        /// RTF and converted to \{n\} markers, and the result is stored on the scenario passed in.
        /// </summary>
        private void CreateScenarioRtf(Scenario aUpdateScen)
        {
            if (aUpdateScen == null) return;

            // The SQL and hints are read from the clone; only TemplateSQLStringRtf is written on
            // aUpdateScen.
            var aScen = aUpdateScen.Clone();
            //get the orginal SQL
            string str = null;
            // NotAssigned and Original use the SQL without hints, and Parameterized uses the
            // parameterized display text.
            switch (aScen.HintAltObject.UserDefineAction)
            {
                case TActionUserDefinedPlan.NotAssigned:
                case TActionUserDefinedPlan.Original:
                    str = aScen.HintAltObject.OrginalSQLNoHints;
                    break;
                case TActionUserDefinedPlan.Parameterized:
                    str = aScen.HintAltObject.PFormSQLText_Disp;
                    break;
                default:
                    break;
            }

            //insert a placeholder at each hint position; later positions shift by the length of the earlier inserts
            System.Collections.Generic.List<TTableHintSpace> aTableHints = aScen.GetHintAltObject().TableList;
            TQueryHintSpace aQueryHint = aScen.GetHintAltObject().QueryHint;
            int iInsertPosition = 0;
            string str1 = null;
            this.FReplaceStringList.Clear();
            #region // get the rtf which hints sql
            // Placeholder i is a space plus i+1 units, so every hint gets a different length that
            // ReplaceTextToIndex can turn back into i.
            for (int i = 0; i < aTableHints.Count; i++)
            {
                str1 = " " + GetSpaceReplaceString(i + 1);
                // Each position is shifted by the length of everything inserted so far. Example:
                // hints at 10 and 30: " $quest$" (8 chars) goes in at 10, and the second, 15
                // chars, goes in at 30 + 8 = 38. This only works when the hint positions are in
                // ascending order.
                str = str.Insert(aTableHints[i].UIFormationHintsPostition + iInsertPosition, str1);
                this.FReplaceStringList.Add(str1);
                iInsertPosition += str1.Length;
            }
            // The query hint comes after all table hints and gets index Count, matching the last
            // slot of the link array.
            int strQueryIndex = aTableHints.Count;
            string strQuery = " " + GetSpaceReplaceString(strQueryIndex + 1);
            str = str.Insert(aQueryHint.UIFormationHintsPostition + iInsertPosition, strQuery);
            this.FReplaceStringList.Add(strQuery);
            #endregion // get the rtf which hints sql
            // The placeholder list is passed to the highlighter with the text, and the highlighted
            // RTF is then turned into markers.
            string strTemp = SQLHighlightUtils.HighlightSQLInRtfUnicode(str, this.FReplaceStringList);
            aUpdateScen.TemplateSQLStringRtf = this.ReplaceTextToIndex(strTemp);
        }

        #endregion Hint placeholders in the scenario RTF

        /// <summary>
        /// Only a Normal close sends the hint from the hints control to the host as a plan guide
        /// change; other close modes discard the edit.
        /// </summary>
        private void PopupHints_EmptyEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            switch (e.CloseMode)
            {
                case PopupCloseMode.Normal:
                    PlanGuideModifyUpdate(sender, ucSQLLabHints1.GetNewHintSpace());
                    break;
            }
        }

        /// <summary>
        /// Opens the hints popup below the clicked link. It looks up the hint by link ID, gives the
        /// hints control the current session and scenario, sets it up for a table or query hint
        /// with the current server version, and measures the link text to place the popup under it.
        /// </summary>
        private void sqlUsrPlan_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            QLinkClickedEventArgs aLinkArgs = (QLinkClickedEventArgs)e;
            Point aPosition = MousePosition;
            int aLinkHeight = 0;
            // Clicks on IDs that are not in HintsLink do nothing.
            if (HintsLink.ContainsKey(aLinkArgs.LinkID))
            {
                TBaseHintSpace aHintSpace = HintsLink[aLinkArgs.LinkID];
                ucSQLLabHints1.CurrentSession = CurrentSession;
                Scenario aScenario = CurrentSession.GetScenarioById(FScenarioID);
                ucSQLLabHints1.CurrentScenario = aScenario;
                if (aHintSpace is TTableHintSpace)
                {
                    TTableHintSpace aTableHint = aHintSpace as TTableHintSpace;
                    // The matching table hint is taken from the scenario returned by the session,
                    // found with Equals, so the popup edits that scenario's own object.
                    foreach (TTableHintSpace aItem in aScenario.HintAltObject.TableList)
                    {
                        if (aItem.Equals(aTableHint))
                        {
                            ucSQLLabHints1.InitHintsParameter(HintsType.TableHints, aItem, FCurrentDBVersion);
                            ucSQLLabHints1.SetIndexCurrentTableHints(aItem);
                            // The position comes from the first occurrence of the link text in the
                            // viewer, so the same text appearing earlier moves the popup there.
                            aPosition = sqlUsrPlan.GetPositionFromCharIndex(sqlUsrPlan.Text.IndexOf(aLinkArgs.LinkText));
                            using (Graphics aGraphics = CreateGraphics())
                            {
                                SizeF aTextSize = aGraphics.MeasureString(aLinkArgs.LinkText, sqlUsrPlan.Font);
                                aLinkHeight = Convert.ToInt32(aTextSize.Height);
                            }
                        }
                    }
                }
                else if (aHintSpace is TQueryHintSpace)
                {
                    TQueryHintSpace aQueryHint = aHintSpace as TQueryHintSpace;
                    ucSQLLabHints1.InitHintsParameter(HintsType.QueryHints, aQueryHint, FCurrentDBVersion, aScenario);
                    aPosition = sqlUsrPlan.GetPositionFromCharIndex(sqlUsrPlan.Text.IndexOf(aLinkArgs.LinkText));
                    using (Graphics aGraphics = CreateGraphics())
                    {
                        aLinkHeight = Convert.ToInt32(aGraphics.MeasureString(aLinkArgs.LinkText, sqlUsrPlan.Font).Height);
                    }
                }
                // The x offset adds the width of pnlSpace, the 12 px margin to the left of the
                // viewer, and the y offset adds the link height plus 3 px to place the popup under
                // the link.
                PopupHints.Show(new Point(aPosition.X + pnlSpace.Width, aPosition.Y + aLinkHeight + 3));
                // The popup form exists only after Show, so the cached OK state is applied here.
                PopupHints.CustomPopupForm.OkButton.Enabled = FpopUpOKbuttonEnable;
            }
        }

        /// <summary>
        /// Each new item is inserted before the current first item, so later calls end up above
        /// earlier ones; aShowBreakline sets BeginGroup on the new link.
        /// </summary>
        internal void InsertRightClickMenuItem(DevExpress.XtraBars.BarItem aBtn, bool aShowBreakline)
        {
            if (userPlanPopup.ItemLinks.Count > 0)
            {
                userPlanPopup.InsertItem(userPlanPopup.ItemLinks[0], aBtn).BeginGroup = aShowBreakline;
            }
            else
            {
                userPlanPopup.AddItem(aBtn).BeginGroup = aShowBreakline;
            }
        }

        /// <summary>
        /// On right click, Copy is enabled only when text is selected, then the viewer menu opens
        /// at the mouse.
        /// </summary>
        private void sqlUsrPlan_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                btnCopy.Enabled = !string.IsNullOrEmpty(sqlUsrPlan.SelectedText);
                userPlanPopup.ShowPopup(MousePosition);
            }
        }

        private void btnCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            sqlUsrPlan.Copy();
        }

        private void btnSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            sqlUsrPlan.SelectAll();
        }

        /// <summary>
        /// Plain text of the plan viewer with every "#" plus link ID sequence removed, so saved or
        /// printed text keeps only the SQL and hint captions.
        /// </summary>
        private string GetUserPlanTextWithoutLinks()
        {
            string aText = sqlUsrPlan.Text;
            foreach (string aLinkID in HintsLink.Keys)
            {
                string aLinkMark = "#" + aLinkID;
                if (aText.Contains(aLinkMark))
                {
                    aText = aText.Replace(aLinkMark, string.Empty);
                }
            }
            return aText;
        }

        /// <summary>
        /// The stripped plan text replaces the SQL Text editor content, and that editor's own save
        /// action writes it out.
        /// </summary>
        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditorSQLText.SQLText = GetUserPlanTextWithoutLinks();
            TCommonPopupActions.Editor.TakeAction(EditorSQLText.syeSQLText, TCommonPopupActions.Editor.EditorActions.Save);
        }

        /// <summary>
        /// Like save, this overwrites the SQL Text editor with the stripped plan text before
        /// printing it from that editor.
        /// </summary>
        private void btnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditorSQLText.SQLText = GetUserPlanTextWithoutLinks();
            TCommonPopupActions.Editor.TakeAction(EditorSQLText.syeSQLText, TCommonPopupActions.Editor.EditorActions.Print);
        }
    }
}
