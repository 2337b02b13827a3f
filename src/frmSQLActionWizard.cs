/*
 * Runs a three-page wizard inside one dialog: the SQL scan and selection page, a temp table
 * definition page and a bind variable page, each an embedded form docked in pnlContent. FPages
 * links the pages through NextPage and PreviousPage, and these links are rewritten as the user
 * moves. btnNext_Click calls PageChanging, which calls PageValidate; the result either closes the
 * dialog with OK, moves to the next page, or starts a request (OnReqDummyBindVar, or
 * FireAddTempTable on the temp table form). The caller reports on those requests through
 * ReturnManualScan, ReturnReqDummyBindVar and ReturnAddTempTable, and FProgreeWorking counts the
 * ones still open. Completion handlers click btnNext again to resume, and CustomDefineFirstPage
 * only takes effect before the form has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLWorkload;
using ZenmeMex.Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class frmSQLActionWizard : BaseXtraForm
    {
        /// <summary>
        /// One record per wizard page, stored in FPages. NextPage and PreviousPage are rewritten by
        /// NextPage, PreviousPage and PageValidate, so they always describe the path actually
        /// taken. PreviousCaption is the btnBack text used when this page is the back target.
        /// PageCaption is the btnNext text used when this page is the next target, or when this
        /// page is incomplete or has failed.
        /// </summary>
        private class MSQLPageInfo
        {
            /// <summary>
            /// The embedded form that PageChanged brings to front and focuses; it stays null for
            /// the None entry.
            /// </summary>
            public Control PageObject;
            public TMSQLPage Page;
            public TMSQLPage NextPage;
            public TMSQLPage PreviousPage;
            public string PreviousCaption = string.Empty;
            public string PageCaption = string.Empty;

        }

        /// <summary>
        /// Result of PageValidate: Status decides btnNext's caption and what btnNext_Click does,
        /// and Message is shown through SetMessage when it is not empty.
        /// </summary>
        private class ValidateInfo
        {
            public TAcceptButtonStatus Status;
            public TMSQLPage NextPage;
            public string Message = string.Empty;
        }

        /// <summary>
        /// None means no SQL is selected, OK means the dialog may close, ToNextPage means another
        /// page must be filled in first, NotComplete means this page lacks input, and Fail means
        /// the selected SQL is invalid.
        /// </summary>
        private enum TAcceptButtonStatus
        {
            None = 0,
            OK = 1,
            ToNextPage = 2,
            NotComplete = 3,
            Fail = 4,
        }

        /// <summary>
        /// Index into imageCollection16, whose only image (index 0) is the warning icon set up in
        /// the designer.
        /// </summary>
        private const int C_Icon_Warning_16 = 0;
        /// <summary>
        /// Index into imageCollection32; this collection keeps its warning image at 0 and its
        /// search image at 1, so this value equals the 16-pixel one.
        /// </summary>
        private const int C_Icon_Warning_32 = 0;
        private const int C_Icon_Search_32 = 1;

        private frmMultipleSQLScan FFormSQLScan;
        private frmTempTableManager FFormTempTable;
        private frmBindVariablesForJob FFormBindVar;
        /// <summary>
        /// The page the wizard was set to start on. OnShown uses it to decide whether to start a
        /// scan, and PageChanged uses it to fix the back link of the bind variable page.
        /// </summary>
        private TMSQLPage FMarkFirstPage;
        /// <summary>
        /// Keyed by page, including a blank TMSQLPage.None record, so that nested lookups such as
        /// FPages[FPages[CurrentPage].PreviousPage] still find an entry when a link is None.
        /// </summary>
        private readonly Dictionary<TMSQLPage, MSQLPageInfo> FPages = new Dictionary<TMSQLPage, MSQLPageInfo>();
        private TMSQLPage FCurrentPage;
        /// <summary>
        /// The page that was just left; PageChanged reads it to close the bind variable form when
        /// that page is left.
        /// </summary>
        private TMSQLPage FPrePage;
        /// <summary>
        /// SQL supplied by CustomDefineFirstPage; it is used only when the scan grid has no
        /// selected row.
        /// </summary>
        private ScannedSQL FCustomWorkSQL;
        /// <summary>
        /// Count of asynchronous operations still open. BeginProgressWorking adds one and
        /// EndProgressWorking removes one, and the buttons stay disabled while the count is above
        /// zero.
        /// </summary>
        private int FProgreeWorking;
        private TuningSession FCurrentSession;
        /// <summary>
        /// Scenario returned by the caller for each ScannedSQL.ID. Its presence allows bind
        /// variable and temp table paths to go on, and its error states make IsSQLValidate reject
        /// the SQL.
        /// </summary>
        private Dictionary<string, Scenario> FDummyScenarioList = new Dictionary<string, Scenario>();
        /// <summary>
        /// Dialog size while the extraction (scanning) panel is shown.
        /// </summary>
        private static Size C_FormHeight_Extraction = new Size(390, 180);
        /// <summary>
        /// Dialog size once the wizard pages are shown.
        /// </summary>
        private static Size C_FormHeight_SQLAction = new Size(800, 600);
        private HelpProvider hp = new HelpProvider();

        /// <summary>
        /// Raised by DoReqDummyBindVar to ask for a scenario that detects bind variables;
        /// ReturnReqDummyBindVar is the entry point for its results.
        /// </summary>
        public event EventHandler OnReqDummyBindVar;
        /// <summary>
        /// Raised once from OnShown, and only when the wizard starts and still is on the SQL page.
        /// </summary>
        public event delegate_General OnScanSQL;
        #region property
        /// <summary>
        /// True while at least one operation is open. For example, two Wait notifications followed
        /// by one Complete leave the count at 1, so this stays true.
        /// </summary>
        private bool IsProgreeWorking
        {
            get
            {
                bool ret = false;
                if (FProgreeWorking > 0)
                {
                    ret = true;
                }
                return ret;
            }
        }

        public TMSQLPage CurrentPage
        {
            get { return FCurrentPage; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScannedSQL CurrentSelectedSQL
        {
            // The row selected in the scan grid takes priority over FCustomWorkSQL; the result is
            // null when neither exists.
            get
            {
                ScannedSQL ret = null;
                if (FormSQLScan.SelectedSQL != null)
                {
                    ret = FormSQLScan.SelectedSQL;
                }
                else
                {
                    ret = FCustomWorkSQL;
                }
                return ret;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CurrentSelectedSQLOriginalText
        {
            // Returns the unformatted text from the scan form when a grid row is selected,
            // otherwise the custom SQL's text, and otherwise an empty string.
            get
            {
                string ret = string.Empty;
                if (FormSQLScan.SelectedSQL != null)
                {
                    ret = FormSQLScan.SelectedSQLUnformatText;
                }
                else if (FCustomWorkSQL != null)
                {
                    ret = FCustomWorkSQL.SQLText;
                }
                return ret;
            }
        }

        public bool SQLContianTempTable
        {
            // True when the SQL refers to any temp table at all, whether or not the table is
            // already declared in the temp table grid.
            get
            {
                bool ret = false;

                if (CurrentSelectedSQL!=null && TCommon.HasElement(CurrentSelectedSQL.TempTableList))
                {
                    ret = true;
                }

                return ret;
            }
        }

        public bool SQLContianUndeclareTempTable
        {
            // True when at least one temp table used by the SQL has no entry with the same name in
            // the temp table grid.
            get
            {

                bool ret = false;

                if (CurrentSelectedSQL != null && TCommon.HasElement(GetMissedTempTableList()))
                {
                    ret = true;
                }
                return ret;
            }
        }

        public bool SQLContianBindVar
        {
            // True when the SQL has any bind variables, whatever their values.
            get
            {
                bool ret = false;

                if (CurrentSelectedSQL != null
                    && TCommon.HasElement(CurrentSelectedSQL.BindVarList))
                {
                    ret = true;
                }

                return ret;
            }
        }

        public bool SQLContianUndeclareBindVar
        {
            // Checks values as well as presence: one variable whose value is null or empty is
            // enough.
            get
            {
                bool ret = false;

                if (CurrentSelectedSQL != null
                    && TCommon.HasElement(CurrentSelectedSQL.BindVarList))
                {

                    foreach (BindVariables Var in CurrentSelectedSQL.BindVarList)
                    {
                        // Appending "" turns a null Value into an empty string, so null and empty
                        // values are treated the same.
                        if (string.IsNullOrEmpty(Var.Value + ""))
                        {
                            ret = true;
                            break;
                        }
                    }

                }

                return ret;
            }
        }

        private bool SQLValidate
        {
            get
            {
                bool ret = false;

                ret = IsSQLValidate(CurrentSelectedSQL);
                return ret;
            }
        }

        /// <summary>
        /// Null until the caller has delivered scenario content for the current SQL's ID. The entry
        /// is also removed again when the temp table page recreates its tables.
        /// </summary>
        public Scenario DummyScenarioForBindvar
        {
            get
            {
                Scenario ret = null;
                if (CurrentSelectedSQL != null && FDummyScenarioList.ContainsKey(CurrentSelectedSQL.ID))
                {
                    ret = FDummyScenarioList[CurrentSelectedSQL.ID];
                }
                return ret;
            }
        }

        public frmTempTableManager FormTempTable
        {
            get { return FFormTempTable; }
        }

        public frmMultipleSQLScan FormSQLScan
        {
            get { return FFormSQLScan; }
        }

        public frmBindVariablesForJob FormBindVar
        {
            get { return FFormBindVar; }
        }

        public TuningSession CurrentSession
        {
            get { return FCurrentSession; }
        }
        #endregion

        /// <summary>
        /// Creates the three page forms in order, each as a borderless child form docked to fill
        /// pnlContent. The forms therefore overlap, and PageChanged shows one of them by bringing
        /// it to front. The scan grid's events are hooked so that focus changes revalidate the
        /// dialog and invalid rows are drawn greyed out.
        /// </summary>
        public frmSQLActionWizard(TuningSession aSession)
        {
            InitializeComponent();
            // Sets a fixed height for the button strip at the bottom of tlpMain.
            lcButtons.Height = 36;
            // Keeps lblMessage at the size its layout item gives it, so long messages do not
            // change the size of the button strip.
            lblMessage.AutoSizeMode = LabelAutoSizeMode.None;

            FCurrentSession = aSession;

            MSQLPageInfo aPageInfo = null;
            // Blank record for None, needed by the nested FPages lookups in EnDisable and
            // UpdateAcceptButtonStatus.
            FPages.Add(TMSQLPage.None, new MSQLPageInfo());
            FFormSQLScan = new frmMultipleSQLScan();
            FFormSQLScan.TopLevel = false;
            FFormSQLScan.FormBorderStyle = FormBorderStyle.None;
            FFormSQLScan.MinimumSize = Size.Empty;
            FFormSQLScan.Dock = DockStyle.Fill;
            pnlContent.Controls.Add(FFormSQLScan);
            FFormSQLScan.Visible = true;
            FFormSQLScan.ScanUI.OnGridViewFocusedRowChanged += new ucScanUI.delegate_OnGridViewFocusedRowChanged(ScanUI_OnGridViewFocusedRowChanged);
            FFormSQLScan.ScanUI.OnCustomDrawCell += new RowCellCustomDrawEventHandler(ScanUI_OnCustomDrawCell);
            aPageInfo = new MSQLPageInfo();
            aPageInfo.PageObject = this.FFormSQLScan;
            aPageInfo.Page = TMSQLPage.SQL;
            aPageInfo.PreviousCaption = rcString.MultipleSQLScan_BackText_SQL;
            aPageInfo.PageCaption = rcString.MultipleSQLScan_NextText_Normal;
            FPages.Add(aPageInfo.Page, aPageInfo);

            FFormTempTable = new frmTempTableManager(TSqlsvrCommon.Layouts.ucGridForTempTableForJob, true);
            FFormTempTable.TopLevel = false;
            FFormTempTable.FormBorderStyle = FormBorderStyle.None;
            FFormTempTable.MinimumSize = Size.Empty;
            FFormTempTable.AutoScrollMinSize = new Size(500, 350);
            FFormTempTable.Dock = DockStyle.Fill;
            pnlContent.Controls.Add(FFormTempTable);
            FFormTempTable.Visible = true;
            FFormTempTable.UseSaveAction = false;

            FFormTempTable.HideTempTableInfo();
            aPageInfo = new MSQLPageInfo();
            aPageInfo.PageObject = FFormTempTable;
            aPageInfo.Page = TMSQLPage.TempTable;
            aPageInfo.PreviousCaption = rcString.MultipleSQLScan_BackText_TempTable;
            aPageInfo.PageCaption = rcString.MultipleSQLScan_NextText_TempTable;
            FPages.Add(aPageInfo.Page, aPageInfo);

            // The bind variable form starts with no variables; PageChanged fills it through
            // ResetBindVarInfo each time the bind variable page is shown.
            FFormBindVar = new frmBindVariablesForJob(null, null, aSession.DBAccessHelper, string.Empty);
            FFormBindVar.TopLevel = false;
            FFormBindVar.FormBorderStyle = FormBorderStyle.None;
            FFormBindVar.MinimumSize = Size.Empty;
            FFormBindVar.Dock = DockStyle.Fill;
            pnlContent.Controls.Add(FFormBindVar);
            FFormBindVar.Visible = true;

            FFormBindVar.HideButtons();
            aPageInfo = new MSQLPageInfo();
            aPageInfo.PageObject = FFormBindVar;
            aPageInfo.Page = TMSQLPage.BindVariable;
            // No PreviousCaption is set, because no navigation in this form makes BindVariable the
            // target of a back step.
            aPageInfo.PageCaption = rcString.MultipleSQLScan_NextText_BindVar;
            FPages.Add(aPageInfo.Page, aPageInfo);

            // Defaults to starting on the SQL page; CustomDefineFirstPage can call InitFirstPage
            // again before the form loads.
            InitFirstPage(TMSQLPage.SQL);

            InitHelp();
        }

        /// <summary>
        /// Sets the default links for the chosen start page and records it in FMarkFirstPage.
        /// Starting on SQL gives SQL -&gt; TempTable -&gt; BindVariable, but the bind variable page
        /// links back directly to SQL. Only the SQL start shows the extraction panel, because a
        /// scan runs first in that case.
        /// </summary>
        private void InitFirstPage(TMSQLPage aPage)
        {

            this.FMarkFirstPage = aPage;
            switch (aPage)
            {
                case TMSQLPage.SQL:
                    FPages[TMSQLPage.SQL].NextPage = TMSQLPage.TempTable;
                    FPages[TMSQLPage.SQL].PreviousPage = TMSQLPage.None;
                    FPages[TMSQLPage.TempTable].NextPage = TMSQLPage.BindVariable;
                    FPages[TMSQLPage.TempTable].PreviousPage = TMSQLPage.SQL;
                    FPages[TMSQLPage.BindVariable].NextPage = TMSQLPage.None;
                    FPages[TMSQLPage.BindVariable].PreviousPage = TMSQLPage.SQL;
                    ShowExtractionPanel();
                    break;
                case TMSQLPage.TempTable:
                    FPages[TMSQLPage.TempTable].NextPage = TMSQLPage.BindVariable;
                    FPages[TMSQLPage.TempTable].PreviousPage = TMSQLPage.None;
                    FPages[TMSQLPage.BindVariable].NextPage = TMSQLPage.None;
                    FPages[TMSQLPage.BindVariable].PreviousPage = TMSQLPage.TempTable;
                    HideExtractionPanel();
                    break;
                case TMSQLPage.BindVariable:
                    FPages[TMSQLPage.BindVariable].NextPage = TMSQLPage.None;
                    FPages[TMSQLPage.BindVariable].PreviousPage = TMSQLPage.None;
                    HideExtractionPanel();
                    break;

            }

            FCurrentPage = aPage;
        }

        /// <summary>
        /// What-if sessions get a different help topic from ordinary SQL sessions.
        /// </summary>
        private void InitHelp()
        {
            hp.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            if (FCurrentSession.Mode == LabMode.SubWhatIf)
            {
                THelpFile.AssignHelpTopic(hp, this, HelpTopics.SQLWizard_WhatIf_SQL);
            }
            else
            {
                THelpFile.AssignHelpTopic(hp, this, HelpTopics.SQLWizard_SQL);
            }
        }

        /// <summary>
        /// Places pnlExtraction over tlpMain and shrinks the dialog to a small fixed size while
        /// scanning runs. The OK button on the panel stays hidden until ManualScanComplete finds no
        /// SQL at all.
        /// </summary>
        private void ShowExtractionPanel()
        {
            pnlExtraction.Visible = true;
            pnlExtraction.BringToFront();
            lblExtractionTitle.Text = rcString.MultipleSQLScan_Caption_Extraction;
            lblExtractionContent.Text = rcString.MultipleSQLScan_Extraction_Content;
            lblExtractionIcon.Appearance.ImageIndex = C_Icon_Search_32;

            // An image index of -1 clears any warning icon left on the caption label.
            lblCaption.Appearance.ImageIndex = -1;
            btnExtractionOk.Visible = false;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = Size.Empty;
            Size = C_FormHeight_Extraction;
            Text = rcString.MultipleSQLScan_Caption_Extraction;
        }

        /// <summary>
        /// Centers the larger wizard size on screen before applying it, and sets a minimum size of
        /// 600x270 only after the extraction view is gone.
        /// </summary>
        private void HideExtractionPanel()
        {
            pnlExtraction.Visible = false;
            Text = rcString.MultipleSQLScan_Caption_SQLSelector;
            MaximizeBox = true;
            MinimizeBox = true;
            DisplayAtScreenCenter(C_FormHeight_SQLAction);
            Size = C_FormHeight_SQLAction;
            MinimumSize = new Size(600, 270);
        }

        /// <summary>
        /// The bar style is switched on only for the first open operation, so nested waits do not
        /// clear a message that is already shown; EnDisable then disables all three buttons.
        /// </summary>
        private void BeginProgressWorking()
        {
            if (!IsProgreeWorking)
            {
                UseMessageAndBarStyle();
            }
            FProgreeWorking++;
            EnDisable();

        }

        /// <summary>
        /// Nothing visible changes until the last open operation ends. For example, going from 2 to
        /// 1 leaves the bar showing, while going from 1 to 0 restores the plain message,
        /// revalidates and re-enables the buttons.
        /// </summary>
        private void EndProgressWorking()
        {
            FProgreeWorking--;
            if (!IsProgreeWorking)
            {
                UseMessageStyle();
                ValidateUI();
                EnDisable();
            }
        }


        /// <summary>
        /// Calculater all miss temp tables lists
        /// </summary>
        /// <returns></returns>
        private List<TTempTable> GetMissedTempTableList()
        {
            // Reads CurrentSelectedSQL.TempTableList without a null check on CurrentSelectedSQL,
            // so callers must have a selection. The list keeps the SQL's own order and is empty
            // when the SQL has no temp tables.
            List<TTempTable> missedTempTableList = new List<TTempTable>();

            if (CurrentSelectedSQL.TempTableList != null)
            {
                foreach (TTempTable Table in CurrentSelectedSQL.TempTableList)
                {
                    if (!ContianInExistTempTable(Table))
                    {
                        missedTempTableList.Add(Table);
                    }
                }
            }

            return missedTempTableList;
        }

        /// <summary>
        /// Determine whether TempTable is contained in the UI grid temp table list.
        /// </summary>
        /// <returns>return true while TempTable is contained in the UI grid  ,otherwise return false</returns>
        private bool ContianInExistTempTable(TTempTable aTempTable)
        {

            // Scans the grid rows one by one with a case-sensitive string.Compare, so "#T" and
            // "#t" count as different tables.
            bool where = false;

            foreach (TTempTable _TempTable in FormTempTable.TemptableData)
            {
                if (string.Compare(aTempTable.Name, _TempTable.Name, false) == 0)
                {
                    where = true;
                    break;
                }

            }

            return where;
        }

        /// <summary>
        /// Build create temp table SQL.
        /// Adopt template create temp table SQL if TempTable has not FormartedSQL.
        /// </summary>
        /// <returns>Script for create temp table</returns>
        private string BuildCreateTempTableScript()
        {
            // For each missing table, adds its formatted SQL if it has one, and otherwise the
            // template with the table name in place of {0}. Blocks are separated by a blank line,
            // and Trim drops the final newlines. For example, a missing #b without SQL gives the
            // comment line followed by "select * into #b from <Table1>".
            StringBuilder scriptData = new StringBuilder();
            const string TemplateCreateTempTableScript = "-- Template script for creating temp table\r\nselect * into {0} from <Table1>";

            foreach (TTempTable TemptableData in GetMissedTempTableList())
            {
                if (!string.IsNullOrEmpty(TemptableData.FormartedSQL))
                {
                    scriptData.AppendLine(TemptableData.FormartedSQL);
                }
                else
                {
                    scriptData.AppendLine(string.Format(TemplateCreateTempTableScript, TemptableData.Name));
                }
                scriptData.AppendLine("");
            }
            return scriptData.ToString().Trim();

        }

        /// <summary>
        /// Returns null when there is no session or it has no related-object collection. Otherwise
        /// it lists the objects recorded for the dummy scenario, with duplicates removed through
        /// List.Contains, which relies on TDBObject's Equals. aDummyScenario is dereferenced, so it
        /// must be non-null when the collection exists.
        /// </summary>
        private List<TDBObject> ConvertSQLRelatedObjToTDBObject(TuningSession aTun, Scenario aDummyScenario)
        {
            if (aTun != null && aTun.SQLRelatedDBObjsforSchemaInfo != null)
            {
                List<TDBObject> lists = new List<TDBObject>();

                foreach (TSQLRelatedDBObject sqlRelatedObj in
                    aTun.SQLRelatedDBObjsforSchemaInfo.GetSQLRelatedObjectsByScenarioID(aDummyScenario.ScenarioID.ToString(),
                    BindVarOwnerIDType.Scenario))
                {
                    TDBObject item = new TDBObject(sqlRelatedObj.Database,
                                sqlRelatedObj.User,
                                sqlRelatedObj.Name);
                    if (!lists.Contains(item))
                    {
                        lists.Add(item);
                    }
                }
                return lists;
            }
            return null;
        }

        /// <summary>
        /// Determine whether the specified SQL is valid repect to UI.
        /// </summary>
        /// <param name="aSQL"></param>
        /// <returns>return true if SQL is valid ,otherwise return false</returns>
        private bool IsSQLValidate(ScannedSQL aSQL)
        {
            // A SQL is valid when the scan form accepts it and its cached scenario, if any, is not
            // in GetPlanError or DetectingBindVarsError. A SQL with no cached scenario is judged
            // by the scan form alone.
            bool ret = false;
            if (aSQL != null)
            {
                ret = FFormSQLScan.IsSQLValidate(aSQL);

                if (ret)
                {

                    Scenario scenario = null;
                    bool found = FDummyScenarioList.ContainsKey(aSQL.ID);
                    if (found) { scenario = FDummyScenarioList[aSQL.ID]; }

                    if (scenario != null)
                    {
                        if (scenario.Status == TLabScenarioStatus.GetPlanError ||
                            scenario.Status == TLabScenarioStatus.DetectingBindVarsError)
                        {
                            ret = false;
                        }
                    }

                }

            }
            return ret;
        }

        /// <summary>
        /// Shows the plain message label and hides the progress bar item; the label is cleared so
        /// an earlier message does not remain.
        /// </summary>
        private void UseMessageStyle()
        {
            lblMessage.Text = string.Empty;
            lciProgressMessage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciSimpleMessage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// The opposite of UseMessageStyle: it hides the plain label and shows the progress bar
        /// with an empty bar message.
        /// </summary>
        private void UseMessageAndBarStyle()
        {
            lblBarMessage.Text = string.Empty;
            lciSimpleMessage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciProgressMessage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Set message to lblMessage or lblBarLabel label control 
        /// </summary>
        /// <param name="aMessage"></param>
        private void SetMessage(string aMessage)
        {
            // In plain style, the temp table page puts its message in the caption label above its
            // grid, and other pages use the bottom label. In bar style both the extraction label
            // and the bar label are written, because either the extraction panel or the button
            // strip may be the one visible.
            if (lciSimpleMessage.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {
                if (CurrentPage == TMSQLPage.TempTable)
                {
                    lblCaption.Text = aMessage;
                }
                else
                {
                    lblMessage.Text = aMessage;
                }
            }
            else
            {
                lblExtrationMsg.Text = aMessage;
                lblBarMessage.Text = aMessage;
            }
        }

        /// <summary>
        /// With ToNextPage the button takes the caption of the linked next page; for example, SQL
        /// linked to TempTable shows the TempTable PageCaption. NotComplete and Fail use the
        /// current page's caption, and None leaves the text unchanged.
        /// </summary>
        private void UpdateAcceptButtonStatus(TAcceptButtonStatus aStatus)
        {
            if (aStatus == TAcceptButtonStatus.OK)
            {
                btnNext.Text = rcString.MultipleSQLScan_NextText_Normal;
            }
            else if (aStatus == TAcceptButtonStatus.ToNextPage)
            {
                btnNext.Text = FPages[FPages[CurrentPage].NextPage].PageCaption;
            }
            else if (aStatus == TAcceptButtonStatus.NotComplete || aStatus == TAcceptButtonStatus.Fail)
            {
                btnNext.Text = FPages[CurrentPage].PageCaption;
            }
        }

        /// <summary>
        /// Recomputes button visibility, enabled states and window text from the current page.
        /// While any operation is open, all buttons are disabled at the end, whatever the page
        /// logic chose.
        /// </summary>
        private void EnDisable()
        {

            btnCancel.Enabled = true;

            if (FPages[CurrentPage].PreviousPage != TMSQLPage.None)
            {
                lciBack.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lciBack.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            // When the previous page is None this reads the blank None record, so the back text
            // becomes empty while the button is hidden.
            btnBack.Text = FPages[FPages[CurrentPage].PreviousPage].PreviousCaption;
            btnBack.Enabled = true;

            switch (CurrentPage)
            {
                case TMSQLPage.SQL:

                    if (pnlExtraction.Visible)
                    {
                        Text = rcString.MultipleSQLScan_Caption_Extraction;
                    }
                    else
                    {
                        Text = rcString.MultipleSQLScan_Caption_SQLSelector;
                    }
                    lblCaption.Text = rcString.MultipleSQLScan_Title_SQL;
                    if (SQLValidate)
                    {
                        btnNext.Enabled = true;
                    }
                    else
                    {
                        btnNext.Enabled = false;
                    }

                    break;
                case TMSQLPage.TempTable:
                    Text = rcString.MultipleSQLScan_Caption_TempTable;
                    // Next is disabled only when no temp table is missing and the SQL is invalid.
                    // With missing tables it stays enabled, because clicking it is what makes
                    // PageChanging create them.
                    if (!SQLContianUndeclareTempTable && !SQLValidate)
                    {
                        btnNext.Enabled = false;
                    }
                    else
                    {
                        btnNext.Enabled = true;
                    }
                    // Lets the temp table form know that an operation is running.
                    FormTempTable.CustomInProcessing = IsProgreeWorking;
                    break;
                case TMSQLPage.BindVariable:
                    Text = rcString.MultipleSQLScan_Caption_BindVar;
                    lblCaption.Text = rcString.MultipleSQLScan_Title_BindVar;
                    btnNext.Enabled = true;
                    break;
                case TMSQLPage.None:
                    break;
            }

            if (IsProgreeWorking)
            {
                btnBack.Enabled = false;
                btnNext.Enabled = false;
                btnCancel.Enabled = false;
            }
        }

        /// <summary>
        /// Update UI while ccm manual scan complete, including hide extraction panel, show valid warning, update
        /// dialog caption, etc.
        /// </summary>
        private void ManualScanComplete()
        {
            // Does nothing while another operation is still open; the final EndProgressWorking
            // call comes first, so this runs when the count reaches zero.
            if (IsProgreeWorking) { return; }

            // When nothing is found, the extraction panel stays up, shows a warning and reveals
            // its OK button. The designer wires that button to btnCancel_Click, so it closes the
            // dialog with Cancel.
            if (!IsAnySQLFound())
            {
                pnlExtraction.Visible = true;
                tblExtractionProgress.Visible = false;
                lblExtractionIcon.Appearance.ImageIndex = C_Icon_Warning_32;
                lblExtractionTitle.Text = rcString.MultipleSQLScan_Extraction_NoSQL;
                lblExtractionContent.Text = rcString.MultipleSQLScan_Extraction_ContentNoSQL;
                btnExtractionOk.Visible = true;
            }
            else
            {
                HideExtractionPanel();

                // When SQL is found but none of it is valid, the selector page opens with a
                // warning caption and icon.
                if (!IsAnyValidSQLFound())
                {
                    lblCaption.Text = rcString.MultipleSQLScan_Extraction_NoValidSQL;
                    lblCaption.Appearance.ImageIndex = C_Icon_Warning_16;
                }
                Text = rcString.MultipleSQLScan_Caption_SQLSelector;
            }
        }

        private bool IsAnySQLFound()
        {
            return TCommon.HasElement(FormSQLScan.ScannedSQLs);
        }

        /// <summary>
        /// Stops at the first SQL that passes IsSQLValidate, so it also counts the scenario error
        /// states cached in FDummyScenarioList.
        /// </summary>
        private bool IsAnyValidSQLFound()
        {
            bool ret = false;

            if (TCommon.HasElement(FormSQLScan.ScannedSQLs))
            {
                for (int i = 0; i < FormSQLScan.ScannedSQLs.Count; i++)
                {
                    ScannedSQL aSQL = FormSQLScan.ScannedSQLs[i];
                    if (IsSQLValidate(aSQL))
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Relinks the pages so that Back returns to the page actually left. For example, moving
        /// from SQL straight to BindVariable sets BindVariable.PreviousPage to SQL. Moving to the
        /// page already shown does nothing and does not call PageChanged.
        /// </summary>
        private void NextPage(TMSQLPage aPage)
        {
            if (FCurrentPage != aPage)
            {
                FPages[FCurrentPage].NextPage = aPage;
                FPages[aPage].PreviousPage = FCurrentPage;
                FPrePage = FCurrentPage;
                FCurrentPage = aPage;
                PageChanged();
            }
        }

        /// <summary>
        /// Mirrors NextPage: the target page's NextPage points back to the page left, so Next leads
        /// forward again until PageValidate sets a new link.
        /// </summary>
        private void PreviousPage(TMSQLPage aPage)
        {
            if (FCurrentPage != aPage)
            {
                FPages[FCurrentPage].PreviousPage = aPage;
                FPages[aPage].NextPage = FCurrentPage;
                FPrePage = FCurrentPage;
                FCurrentPage = aPage;
                PageChanged();
            }
        }

        /// <summary>
        /// Computes the status and message for a page, and on the SQL page also sets its NextPage,
        /// which btnNext_Click follows. The SQL checks run in this order: invalid SQL, then
        /// undeclared temp tables, then bind variables, otherwise OK. With no SQL selected the
        /// status is None. The button caption is always updated before returning.
        /// </summary>
        private ValidateInfo PageValidate(TMSQLPage aPage)
        {
            ValidateInfo ret = new ValidateInfo();

            switch (aPage)
            {
                case TMSQLPage.SQL:
                    if (CurrentSelectedSQL != null)
                    {
                        if (!SQLValidate)
                        {
                            FPages[CurrentPage].NextPage = TMSQLPage.None;
                            ret.Status = TAcceptButtonStatus.Fail;
                            ret.Message = rcString.MultipleSQLScan_Msg_InvalidSQL;
                        }
                        else if (SQLContianUndeclareTempTable)
                        {
                            FPages[CurrentPage].NextPage = TMSQLPage.TempTable;
                            ret.Status = TAcceptButtonStatus.ToNextPage;
                            ret.Message = rcString.MultipleSQLScan_Msg_DefineTempTable;
                        }
                        else if (SQLContianBindVar)
                        {
                            FPages[CurrentPage].NextPage = TMSQLPage.BindVariable;
                            ret.Status = TAcceptButtonStatus.ToNextPage;
                            ret.Message = rcString.MultipleSQLScan_Msg_EnterBindVar;
                        }
                        else
                        {
                            FPages[CurrentPage].NextPage = TMSQLPage.None;
                            ret.Status = TAcceptButtonStatus.OK;
                        }
                    }
                    else
                    {
                        ret.Status = TAcceptButtonStatus.None;
                    }
                    break;
                case TMSQLPage.TempTable:
                    // The SQL's validity and bind variables are considered only once every temp
                    // table it refers to exists in the grid.
                    List<TTempTable> missedTempTableList = GetMissedTempTableList();
                    if (!TCommon.HasElement(missedTempTableList))
                    {
                        if (!SQLValidate)
                        {
                            ret.Status = TAcceptButtonStatus.Fail;
                            ret.Message = rcString.MultipleSQLScan_Msg_InvalidSQL;
                        }
                        else if (SQLContianBindVar)
                        {
                            ret.Status = TAcceptButtonStatus.ToNextPage;
                        }
                        else
                        {
                            ret.Status = TAcceptButtonStatus.OK;
                        }
                    }
                    else
                    {
                        // Builds a readable list of names. With three tables: i=0 gives "#a", i=1
                        // gives "#a, #b", and i=2 (the last) gives "#a, #b and #c". Two names are
                        // joined by " and " directly.
                        string missTableName = string.Empty;
                        if (missedTempTableList.Count == 1)
                        {
                            TTempTable t = missedTempTableList[0];
                            missTableName = t.Name;
                        }
                        else if (missedTempTableList.Count == 2)
                        {
                            TTempTable t1 = missedTempTableList[0];
                            missTableName = t1.Name + " and " + missedTempTableList[1].Name;
                        }
                        else
                        {
                            for (int i = 0; i < missedTempTableList.Count; i++)
                            {
                                if (string.IsNullOrEmpty(missTableName))
                                {
                                    missTableName += missedTempTableList[i].Name;
                                }
                                else if (i == missedTempTableList.Count - 1)
                                {
                                    missTableName = missTableName + " and " + missedTempTableList[i].Name;
                                }
                                else
                                {
                                    missTableName = missTableName + ", " + missedTempTableList[i].Name;
                                }
                            }
                        }
                        ret.Status = TAcceptButtonStatus.NotComplete;
                        // Chooses the plural message format for more than one table and the
                        // singular one otherwise.
                        if (missedTempTableList.Count > 1)
                        {
                            ret.Message = string.Format(rcString.MultipleSQLScan_Msg_MissTempTables, missTableName);
                        }
                        else
                        {
                            ret.Message = string.Format(rcString.MultipleSQLScan_Msg_MissTempTable, missTableName);
                        }
                    }
                    break;
                case TMSQLPage.BindVariable:

                    // The bind variable form decides whether every value has been entered.
                    if (FFormBindVar.ValidateAllData())
                    {
                        ret.Status = TAcceptButtonStatus.OK;
                    }
                    else
                    {
                        ret.Status = TAcceptButtonStatus.NotComplete;
                    }
                    break;
            }
            UpdateAcceptButtonStatus(ret.Status);
            return ret;
        }

        /// <summary>
        /// Returns true only when btnNext_Click may close or move on right away. Otherwise it may
        /// start a request whose completion handler clicks btnNext again to retry. Statuses not
        /// listed in a page's case, such as Fail or None, leave the result false.
        /// </summary>
        private bool PageChanging(out ValidateInfo aInfo)
        {
            aInfo = PageValidate(CurrentPage);
            bool where = false;
            switch (CurrentPage)
            {
                case TMSQLPage.SQL:
                    switch (aInfo.Status)
                    {
                        case TAcceptButtonStatus.OK:
                        case TAcceptButtonStatus.ToNextPage:
                            // Going to the bind variable page needs the detected scenario first,
                            // so one is requested and navigation waits.
                            if (FPages[CurrentPage].NextPage == TMSQLPage.BindVariable && SQLContianBindVar && DummyScenarioForBindvar == null)
                            {
                                DoReqDummyBindVar();
                                where = false;
                            }
                            else if (FPages[CurrentPage].NextPage == TMSQLPage.None && SQLContianTempTable)
                            {
                                if (DummyScenarioForBindvar == null)
                                {
                                    DoReqDummyBindVar();
                                    where = false;
                                }
                                else if (!SQLValidate)
                                {
                                    where = false;
                                }
                                else
                                {
                                    where = true;
                                }
                            }
                            else
                            {
                                where = true;
                            }
                            break;
                    }
                    break;
                case TMSQLPage.TempTable:
                    switch (aInfo.Status)
                    {
                        case TAcceptButtonStatus.OK:
                        case TAcceptButtonStatus.ToNextPage:
                        case TAcceptButtonStatus.NotComplete:
                            // NotComplete is included so that clicking Next with missing tables
                            // creates them instead of doing nothing.
                            if (SQLContianUndeclareTempTable)
                            {
                                // The cached scenario is dropped because the tables are being
                                // recreated, so a new scenario is requested once they exist.
                                if (FDummyScenarioList.ContainsKey(CurrentSelectedSQL.ID))
                                {
                                    FDummyScenarioList.Remove(CurrentSelectedSQL.ID);
                                }
                                FFormTempTable.FireAddTempTable();
                                where = false;
                            }
                            else if (DummyScenarioForBindvar == null)
                            {
                                DoReqDummyBindVar();
                                where = false;
                            }
                            else
                            {
                                where = true;
                            }
                            break;
                    }
                    break;
                case TMSQLPage.BindVariable:
                    switch (aInfo.Status)
                    {
                        case TAcceptButtonStatus.OK:
                            where = true;
                            break;
                    }
                    break;
            }
            return where;
        }

        /// <summary>
        /// Refreshes the newly shown page: it picks the message style, closes the bind variable
        /// form when that page was left, revalidates, fills the page's form, then updates the
        /// buttons and brings the page's form to the front.
        /// </summary>
        private void PageChanged()
        {
            if (!IsProgreeWorking)
            {
                UseMessageStyle();
            }
            else
            {
                UseMessageAndBarStyle();
            }

            switch (this.FPrePage)
            {
                case TMSQLPage.BindVariable:
                    FFormBindVar.ManualClose();
                    break;
            }


            ValidateInfo aInfo = PageValidate(CurrentPage);
            switch (CurrentPage)
            {
                case TMSQLPage.SQL:
                    if (!IsProgreeWorking)
                    {
                        SetMessage(aInfo.Message);
                    }
                    break;
                case TMSQLPage.TempTable:
                    // Gives the temp table form the SQL text and a script for the missing tables;
                    // this needs a selected SQL.
                    FormTempTable.OriginalSQLText = CurrentSelectedSQL.SQLText;
                    FormTempTable.CreateTempTableScript = BuildCreateTempTableScript();
                    // When nothing is missing, a prompt to add or modify tables replaces the
                    // validation message.
                    if (aInfo.Status == TAcceptButtonStatus.ToNextPage || aInfo.Status == TAcceptButtonStatus.OK)
                    {
                        SetMessage(rcString.MultipleSQLScan_Msg_AddOrModifyTempTable);
                    }
                    else
                    {
                        SetMessage(aInfo.Message);
                    }
                    break;
                case TMSQLPage.BindVariable:
                    // When the wizard starts on the SQL page, Back from bind variables always
                    // returns to SQL, even when the path went through the temp table page.
                    if (FMarkFirstPage == TMSQLPage.SQL)
                    {
                        FPages[TMSQLPage.BindVariable].PreviousPage = TMSQLPage.SQL;
                    }
                    List<BindVariables> _BindVars = null;
                    // Saves the SQL's current values into the session store under the dummy
                    // scenario and then reads them back, so the form shows the merged list. This
                    // needs DummyScenarioForBindvar, which PageChanging requires before it allows
                    // navigation here.
                    if (FCurrentSession.BindVariables != null)
                    {
                        FCurrentSession.BindVariables.UpdateBindVarValue(CurrentSelectedSQL.BindVarList,
                            DummyScenarioForBindvar.ScenarioID.ToString(),
                            BindVarOwnerIDType.Scenario);
                        _BindVars = FCurrentSession.BindVariables.GetBindVariablesByID(DummyScenarioForBindvar.ScenarioID.ToString(),
                            BindVarOwnerIDType.Scenario);
                    }
                    else
                    {
                        _BindVars = CurrentSelectedSQL.BindVarList;
                    }

                    FFormBindVar.ResetBindVarInfo(_BindVars,
                        ConvertSQLRelatedObjToTDBObject(FCurrentSession, DummyScenarioForBindvar),
                        CurrentSelectedSQL.SQLText, FCurrentSession.DBAccessHelper);
                    break;
            }
            UpdateAcceptButtonStatus(aInfo.Status);
            EnDisable();
            // The None page has no form to show.
            if (FCurrentPage != TMSQLPage.None)
            {
                FPages[FCurrentPage].PageObject.BringToFront();
                FPages[FCurrentPage].PageObject.Focus();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // PageChanged runs here because the start page may have been changed by
            // CustomDefineFirstPage after construction.
            base.OnShown(e);
            PageChanged();
            // The scan starts only when the wizard begins on the SQL page and is still there.
            if (OnScanSQL != null && FMarkFirstPage == TMSQLPage.SQL && FCurrentPage == TMSQLPage.SQL)
            {
                OnScanSQL();
            }
        }

        /// <summary>
        /// Clears the session's bind variables before raising the event, so results from an earlier
        /// request do not mix with the new ones. Nothing happens when no handler is attached.
        /// </summary>
        protected void DoReqDummyBindVar()
        {
            if (OnReqDummyBindVar != null)
            {
                if (TCommon.HasElement(FCurrentSession.BindVariables))
                {
                    FCurrentSession.BindVariables.Clear();
                }
                OnReqDummyBindVar(this, new EventArgs());
            }
        }

        /// <summary>
        /// Takes effect only while Loaded is false; later calls are ignored and do not change the
        /// page or the custom SQL.
        /// </summary>
        public void CustomDefineFirstPage(TMSQLPage aFirstPage, ScannedSQL aCustomScanSQL)
        {
            if (!Loaded)
            {
                FCustomWorkSQL = aCustomScanSQL;
                InitFirstPage(aFirstPage);
            }
        }

        /// <summary>
        /// Handles the caller's progress for a scenario request. Wait opens a progress step,
        /// Content caches the scenario for the current SQL, and Complete closes the step,
        /// reconciles the SQL's bind variables with those detected, and clicks Next to resume the
        /// navigation that PageChanging held back.
        /// </summary>
        public void ReturnReqDummyBindVar(TLabControllerActions aResult, TuningSession aSession)
        {
            List<BindVariables> _BindVar;
            List<BindVariables> _objBindVar;
            switch (aResult)
            {
                case TLabControllerActions.LabReqDummyBindVar_Wait:
                    BeginProgressWorking();
                    if (CurrentPage == TMSQLPage.TempTable)
                    {
                        SetMessage(rcString.MultipleSQLScan_Msg_CheckingBindVarForTempTable);
                    }
                    else
                    {
                        SetMessage(rcString.MultipleSQLScan_Msg_CheckingBindVar);
                    }
                    break;

                case TLabControllerActions.LabReqDummyBindVar_Invalid:
                    EndProgressWorking();
                    break;

                case TLabControllerActions.LabReqDummyBindVar_Error:
                    break;

                case TLabControllerActions.LabReqDummyBindVar_Complete:
                    EndProgressWorking();
                    // The SQL had no bind variables of its own, so the detected ones are adopted
                    // when there are any.
                    if (!SQLContianBindVar)
                    {
                        if (DummyScenarioForBindvar != null && FCurrentSession.BindVariables != null)
                        {
                            _BindVar = FCurrentSession.BindVariables.GetBindVariablesByID(DummyScenarioForBindvar.ScenarioID.ToString(),
                                BindVarOwnerIDType.Scenario);
                            if (TCommon.HasElement(_BindVar))
                            {
                                CurrentSelectedSQL.BindVarList = _BindVar;
                            }
                        }
                    }
                    else
                    {
                        if (DummyScenarioForBindvar != null && FCurrentSession.BindVariables != null)
                        {
                            _BindVar = FCurrentSession.BindVariables.GetBindVariablesByID(DummyScenarioForBindvar.ScenarioID.ToString(),
                                BindVarOwnerIDType.Scenario);
                            if (TCommon.HasElement(_BindVar))
                            {
                                // Keeps only the detected variables whose Id the SQL already
                                // lists, using the session's objects. For example, SQL Ids 1 and 3
                                // with detected 1, 2 and 3 leave the detected entries for 1 and 3.
                                if (TCommon.HasElement(CurrentSelectedSQL.BindVarList))
                                {
                                    _objBindVar = new List<BindVariables>(0);
                                    foreach (BindVariables _bv in _BindVar)
                                    {
                                        foreach (BindVariables _bvTemp in CurrentSelectedSQL.BindVarList)
                                        {
                                            if (_bv.Id == _bvTemp.Id)
                                            {
                                                _objBindVar.Add(_bv);
                                            }
                                        }
                                    }
                                    CurrentSelectedSQL.BindVarList = _objBindVar;
                                }
                                else
                                {
                                    CurrentSelectedSQL.BindVarList = _BindVar;
                                }
                            }
                            else
                            {
                                // Nothing was detected for the scenario, so the SQL's list is
                                // cleared and SQLContianBindVar becomes false.
                                CurrentSelectedSQL.BindVarList = null;
                            }

                        }
                        else if (FCurrentSession.BindVariables == null)
                        {
                            CurrentSelectedSQL.BindVarList = null;
                        }
                    }
                    // Retries Next; with the scenario now cached, PageChanging can let the wizard
                    // go on.
                    btnNext.PerformClick();
                    break;
                case TLabControllerActions.LabReqDummyBindVar_Content:
                    FCurrentSession.UpdateTunSession(aSession);
                    // Only the first scenario of the returned session is used. A new SQL ID stores
                    // the session's own copy, looked up by ID after the merge, and an existing
                    // entry is updated in place with Assign.
                    if (aSession.ScenarioList.Count > 0)
                    {
                        if (!FDummyScenarioList.ContainsKey(CurrentSelectedSQL.ID))
                        {
                            FDummyScenarioList.Add(CurrentSelectedSQL.ID, FCurrentSession.GetScenarioById(aSession.ScenarioList[0].ScenarioID));
                        }
                        else
                            DummyScenarioForBindvar.Assign(aSession.ScenarioList[0]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Wait and Content show a running count of SQL found. Invalid, Error and Complete are all
        /// treated as the end of the scan: progress closes, and ManualScanComplete picks the view
        /// to show next.
        /// </summary>
        public void ReturnManualScan(TLabControllerActions aResult, TuningSession aSession)
        {
            switch (aResult)
            {
                case TLabControllerActions.LabScan_Wait:
                    BeginProgressWorking();
                    SetMessage(string.Format(rcString.MultipleSQLScan_Msg_Scanning, FFormSQLScan.ScannedSQLs.Count));
                    break;
                case TLabControllerActions.LabScan_Invalid:
                case TLabControllerActions.LabScan_Error:
                case TLabControllerActions.LabScan_Complete:
                    EndProgressWorking();
                    ManualScanComplete();
                    break;
                case TLabControllerActions.LabScan_Content:
                    FFormSQLScan.ReturnManualScan(aResult, aSession);
                    SetMessage(string.Format(rcString.MultipleSQLScan_Msg_Scanning, FFormSQLScan.ScannedSQLs.Count));
                    break;

            }
        }

        /// <summary>
        /// When table creation completes, the temp table page is validated again. If nothing is
        /// missing it clicks Next, which then requests a new scenario because PageChanging removed
        /// the old one; otherwise the missing-table message is shown.
        /// </summary>
        public void ReturnAddTempTable(TLabControllerActions aResult, TuningSession aSession)
        {
            switch (aResult)
            {
                case TLabControllerActions.LabTempTableBindVarReq_Wait:
                    BeginProgressWorking();
                    SetMessage(rcString.MultipleSQLScan_Msg_CreatingTempTable);
                    break;
                case TLabControllerActions.LabTempTableBindVarReq_Invalid:
                case TLabControllerActions.LabTempTableBindVarReq_Error:
                    EndProgressWorking();
                    break;
                case TLabControllerActions.LabTempTableBindVarReq_Complete:
                    {
                        EndProgressWorking();
                        ValidateInfo aInfo = PageValidate(TMSQLPage.TempTable);
                        if (aInfo.Status == TAcceptButtonStatus.ToNextPage || aInfo.Status == TAcceptButtonStatus.OK)
                        {
                            btnNext.PerformClick();
                        }
                        else
                        {
                            SetMessage(aInfo.Message);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Revalidates the current page, showing its message only when no operation is open, and
        /// refreshes the buttons.
        /// </summary>
        public void ValidateUI()
        {
            ValidateInfo aInfo = PageValidate(CurrentPage);
            if (!IsProgreeWorking)
            {
                SetMessage(aInfo.Message);
            }
            EnDisable();
        }

        /// <summary>
        /// The embedded page forms are child forms, so they are closed here together with the
        /// wizard.
        /// </summary>
        private void frmSQLActionWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            FFormBindVar.ManualClose();
            FFormTempTable.Close();
            FFormSQLScan.Close();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            ValidateInfo aInfo;

            // OK sets DialogResult, which closes the modal dialog, and ToNextPage follows the link
            // PageValidate set. When PageChanging holds back, its message is shown unless an
            // operation is running.
            if (PageChanging(out aInfo))
            {
                switch (aInfo.Status)
                {
                    case TAcceptButtonStatus.OK:
                        DialogResult = DialogResult.OK;
                        break;
                    case TAcceptButtonStatus.ToNextPage:
                        NextPage(FPages[CurrentPage].NextPage);
                        break;
                }

                EnDisable();
            }
            else if (!string.IsNullOrEmpty(aInfo.Message))
            {

                if (!IsProgreeWorking)
                {
                    SetMessage(aInfo.Message);
                }
            }
        }

        /// <summary>
        /// Goes to the page recorded as previous; PreviousPage does nothing when that is the
        /// current page.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            PreviousPage(FPages[CurrentPage].PreviousPage);
            EnDisable();
        }

        /// <summary>
        /// Also handles the OK button on the extraction panel when the scan finds no SQL.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Any change of the focused scan row revalidates, which updates the Next button and
        /// message for the new selection.
        /// </summary>
        private void ScanUI_OnGridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ValidateUI();
        }

        private void ScanUI_OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Rows that do not hold a ScannedSQL give null through the as cast and are drawn as
            // usual; rows failing IsSQLValidate get grey text.
            ScannedSQL ret = this.FFormSQLScan.ScanUI.gridView1.GetRow(e.RowHandle) as ScannedSQL;

            if (ret != null && !IsSQLValidate(ret))
            {
                e.Appearance.ForeColor = SystemColors.GrayText;
            }
        }

    }
}
