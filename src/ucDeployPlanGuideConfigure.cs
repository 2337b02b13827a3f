/*
 * Drives the panel where the user sets up a plan guide to deploy. The user says where the original
 * SQL came from (a single statement, a Transact-SQL batch or a database object), edits the query
 * text and the batch around it, and names the SQL plan guide and, in template mode, the template
 * plan guide. Each radio's CheckedChanged handler reshapes the layout, reloads the guide details
 * from the host through OnAction(LoadDeployPlanGuideInfo), asks the host to rebuild the deploy
 * script, and then highlights the query text inside the batch. The host is reached only through
 * the three events. OnAction answers requests, OnActionValidate judges the names, and
 * OnActionIsHighlightSucess receives whether the current setup can be deployed. Database objects
 * are picked from a popup tree of schema, category folder and object nodes that loads each level
 * on first expansion. The host assigns CurrentSession and CurrentScenario before the property
 * setters and loaders use them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraEditors.Repository;
using ZenmeMex.Common.Business;
using ZenmeMex.MessageBox;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucDeployPlanGuideConfigure : BaseXtraUserControl
    {
        /// <summary>
        /// Kinds of node in the object-browser tree. Schema is the root level, the five plural
        /// values (1–5) are category folders under a schema, and the singular values (6–10) are
        /// selectable object leaves. These numbers are not image indexes;
        /// ucPopupTreeEdit1_GetStateImage maps each kind to a C_ICON_ constant.
        /// </summary>
        public enum DBObjectNodeType
        {
            Schema = 0,
            InlineFunctions = 1,
            Procedures = 2,
            ScalarFunctions = 3,
            TableFunctions = 4,
            Triggers = 5,

            InlineFunction = 6,
            Procedure = 7,
            ScalarFunction = 8,
            TableFunction = 9,
            Trigger = 10
        }
        #region constant
        /// <summary>
        /// Indexes into DBObjectImageList, matching the order of the key names the designer assigns
        /// (0 schema, 1 closed folder, 2 open folder, 3 inline function, 4 procedure, 5 trigger, 7
        /// scalar function, 8 table function).
        /// </summary>
        private const int C_ICON_Schema = 0;
        private const int C_ICON_Fold = 1;
        private const int C_ICON_Unfold = 2;
        private const int C_ICON_InlineFunction = 3;
        private const int C_ICON_Procedure = 4;
        private const int C_ICON_Trigger = 5;
        private const int C_ICON_ScalarFunction = 7;
        private const int C_ICON_TableFunction = 8;

        private const string C_SplitQueryBatchText = "Split_DeployBatchAndQuery.xml";
        /// <summary>
        /// Prefix of the popup tree's saved layout file name; the constructor and
        /// ResetDefaultLayout both append "PopupTreeEdit.xml", so the two must stay in step.
        /// </summary>
        private const string C_TreeLayOut = "PlanControl_Deploy_";
        #endregion
        #region delegate and event
        /// <summary>
        /// Handlers receive true when the current configuration can be deployed, and false while it
        /// is incomplete or when the query text cannot be found in the batch.
        /// </summary>
        public delegate void delegate_ProcUIRequirt_bool(bool aSucesss);
        public event delegate_ProcUIRequirt_bool OnActionIsHighlightSucess;
        /// <summary>
        /// Arguments are whether template mode is on and whether a message may be shown; IsValid
        /// always passes false for the second one.
        /// </summary>
        public delegate bool delegate_ProcUIRequirt_bool_bool(bool isTemplate, bool isShowMessage);
        public event delegate_ProcUIRequirt_bool_bool OnActionValidate;
        /// <summary>
        /// Request channel to the host. For GetObjectDLLScript and LoadDeployPlanGuideInfo the
        /// result is cast to TuningSession and its first scenario is read; for
        /// UIRebuildDeployPlanGuideScript the result is ignored.
        /// </summary>
        public delegate object object_TActionObject(ucLabDeloyPlanGuide.TAction aAction, object o);
        public event object_TActionObject OnAction;
        #endregion
        #region variable   

        /// <summary>
        /// Written only by the TemplatePlanGuideName setter; the getter reads the label instead,
        /// which may since have been renamed.
        /// </summary>
        private string FTemplatePlanGuideName = string.Empty;
        /// <summary>
        /// Backs PlanGuideObjectName; lblBrowserObject_TextChanged also copies the label text here,
        /// placeholder included.
        /// </summary>
        private string FPlanGuideObjectName = string.Empty;
        private string FPlanGuideName = string.Empty;
        /// <summary>
        /// Object and schema of the selected database object. Focus changes in the tree,
        /// LoadDeployPlanGuideInfo and the public properties set them; GetObjectDLLScript and
        /// ChooseNode read them.
        /// </summary>
        private string FObjectName = string.Empty;
        private string FSchmaName = string.Empty;
        /// <summary>
        /// "schema.object" of the tree leaf last focused; it reaches lblBrowserObject only when the
        /// popup closes with OK.
        /// </summary>
        private string FDBObjDisplayText = "";
        /// <summary>
        /// Cache keys for CheckConnOrDatabaseChanged. FParsingDatabase is also the database that
        /// schema and object queries run against.
        /// </summary>
        private string FConnectionProfileString = "";
        private string FParsingDatabase = "";
        private TuningSession FCurrentSession = null;
        private Scenario FCurrentScenario = null;
        /// <summary>
        /// Template flag handed to OnActionValidate by IsValid.
        /// </summary>
        private bool FISTemplatePlanGuide = false;
        /// <summary>
        /// Tree data source, created on first use and rebuilt only when the connection or database
        /// changes, so category and object children loaded earlier stay in place between popups.
        /// </summary>
        DataNodes<DBObjectNodeType, TDatabaseObject> FDBObjNodes;
        #endregion

        #region constructor
        /// <summary>
        /// Runtime wiring is skipped in the designer, so that the designer does not touch the
        /// tree's expand events, the shared editor popups or the font subscription.
        /// </summary>
        public ucDeployPlanGuideConfigure()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // The tree's expand events are hooked here, in code rather than in
                // InitializeComponent. BeforeExpand loads a node's children on demand and
                // AfterExpand corrects the expander.
                ucPopupTreeEdit1.InnerTree.BeforeExpand += new BeforeExpandEventHandler(ucPopupTreeEdit1_InnerTree_BeforeExpand);
                ucPopupTreeEdit1.InnerTree.AfterExpand += new NodeEventHandler(ucPopupTreeEdit1_AfterExpand);
                ucPopupTreeEdit1.InnerTree.DoubleClick += new System.EventHandler(ucPopupTreeEdit1_InnerTree_DoubleClick);

                sqlGuideBatch.AttachCommonPopup(true);
                sqlGuideQueryText.AttachCommonPopup(true);

                // Must match the file name that ResetDefaultLayout deletes.
                ucPopupTreeEdit1.PopupTreeEditLayout.LayoutFileName = C_TreeLayOut + "PopupTreeEdit.xml";
                ucPopupTreeEdit1.InnerPopupEditor.LoadLayoutType = TLoadLayoutType.LoadFromManualSave;
                ucPopupTreeEdit1.InnerPopupEditor.Properties.PopupControl.Width = 220;
                ucPopupTreeEdit1.InnerPopupEditor.Properties.PopupControl.Height = 240;
                // Paired with the Unsubscribe call in Dispose; while subscribed, UseCustomFont is
                // called back with the PlanGuideLabel font.
                CustomFontUtil.Subscribe(CustomFontUserType.PlanGuideLabel, this);
                lblWarning.ToolTip = rcString.Z_PG_ObjNotExist;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes before the components are released, so that no font change reaches a
            // control being torn down.
            CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Only the SQL plan guide name box takes the custom font. The IsDisposed check skips a
        /// callback that arrives after disposal.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font newFont)
        {
            if (!IsDisposed)
            {
                txtPlanGuideName.Font = newFont;
            }
        }
        #endregion

        #region property
        /// <summary>
        /// Switches between template mode and normal mode. Template mode hides the query and batch
        /// editors, lets the name panel fill the control, shows the template-name row and always
        /// forces "single SQL". The setter reads CurrentSession, so that must be assigned first.
        /// </summary>
        [DefaultValue(false)]
        public bool IsTemplatePlanGuide
        {
            set
            {
                pnlBody.Visible = !value;
                pnlBottom.Dock = value ? DockStyle.Fill : DockStyle.Bottom;
                tblTemplateName.Visible = value;
                if (value)
                {
                    // 72 * 2 = 144, the same absolute width as tblTemplateName's first column, so
                    // the two name rows line up in template mode; normal mode lets the column size
                    // itself to its label.
                    tblNormalName.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 72 * 2);
                    lblNormalPlanGuide.Text = "SQL plan guide name:";
                }
                else
                {
                    tblNormalName.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize);
                    lblNormalPlanGuide.Text = "Name:";
                }
                // When the original SQL is fixed to a database object or a batch, the radios keep
                // the enabled state OriginalSQLFromType gave them. Otherwise template mode
                // disables the batch and object choices and normal mode enables them again.
                if (!(FCurrentSession.OrgIsFromDBObjOrInBatch == true))
                {
                    radTransactSQL.Enabled = !value;
                    radDatabaseObject.Enabled = !value;
                    radSingleSQL.Enabled = true;
                }
                // Checking the radio raises radSingleSQL_CheckedChanged, which reloads and
                // revalidates. FISTemplatePlanGuide is assigned just after this, so validation
                // raised by that reload still sees the previous mode.
                if (!radSingleSQL.Checked)
                {
                    radSingleSQL.Checked = true;
                }
                //directly single sql for temp plan guide
                FISTemplatePlanGuide = value;
                // The info icons explain the template name and the preselected source type. The
                // batch and object icons are hidden in template mode because only single SQL
                // applies there.
                picEditName.Visible = value;
                picSingleEditType.Visible = value;

                if (value)
                {
                    picDatabaseEditType.Visible = false;
                    picTransactEditType.Visible = false;
                }
            }
        }

        /// <summary>
        /// Get returns the label text, which can differ from what was set after a rename through
        /// txtTempPGName. Set fills the label and the editor; the label's change raises
        /// lblTemplateName_TextChanged, so the host rebuilds the script and revalidates.
        /// </summary>
        public string TemplatePlanGuideName
        {
            get
            {
                return lblTemplateName.Text;
            }
            set
            {
                FTemplatePlanGuideName = value;
                lblTemplateName.Text = value;
                txtTempPGName.Text = value;
            }
        }

        /// <summary>
        /// Raw text of the rename box. It can differ from TemplatePlanGuideName, because an empty
        /// edit leaves the label unchanged.
        /// </summary>
        public string TemplatePlanGuideNameEditor
        {
            get
            {
                return txtTempPGName.Text;
            }
        }

        public Scenario CurrentScenario
        {
            get
            {
                return FCurrentScenario;
            }
            set
            {
                FCurrentScenario = value;
            }
        }

        public string ObjectName
        {
            get { return FObjectName; }
            set { FObjectName = value; }
        }

        public string SchmaName
        {
            get { return FSchmaName; }
            set { FSchmaName = value; }
        }

        public TuningSession CurrentSession
        {
            get
            {
                return FCurrentSession;
            }
            set
            {
                FCurrentSession = value;
            }
        }

        /// <summary>
        /// Get turns the browse placeholder into an empty string. Set shows the placeholder for a
        /// null or empty value but stores the raw value.
        /// </summary>
        public string PlanGuideObjectName
        {
            get
            {
                if (FPlanGuideObjectName == rcString.DeployBrowserObjectScript)
                {
                    return string.Empty;
                }
                return FPlanGuideObjectName;
            }
            set
            {
                // Setting the label raises lblBrowserObject_TextChanged, which may copy the label
                // text into FPlanGuideObjectName; the next line then overwrites it, so the stored
                // value is always the one passed in.
                this.lblBrowserObject.Text = string.IsNullOrEmpty(value) ? rcString.DeployBrowserObjectScript : value;
                this.FPlanGuideObjectName = value;
            }
        }

        /// <summary>
        /// Exposes the browse label so the host can read or restyle the object link.
        /// </summary>
        public LabelControl LableObjectText
        {
            get
            {
                return lblBrowserObject;
            }
        }

        public string PlanGuideName
        {
            get
            {
                return txtPlanGuideName.Text;
            }
            set
            {
                FPlanGuideName = value;
                txtPlanGuideName.Text = value;
            }
        }

        /// <summary>
        /// The query editor and the batch editor are exposed directly; setting SQLText on either
        /// raises its DocumentTextChanged handler here.
        /// </summary>
        public SQLTextEditorCtrl QueryTextSQLTextEditor
        {
            get
            {
                return sqlGuideQueryText;
            }
        }

        public SQLTextEditorCtrl BatchTextSQLTextEditor
        {
            get
            {
                return sqlGuideBatch;
            }
        }

        /// <summary>
        /// The three radios are exposed so the host can read or set the source type; setting
        /// Checked runs the matching CheckedChanged handler.
        /// </summary>
        public CheckEdit SingleCheck
        {
            get
            {
                return radSingleSQL;
            }
        }

        /// <summary>
        /// Write-only. It locks the radios to where the original SQL came from and then checks the
        /// matching radio, which runs that radio's CheckedChanged handler after the enable states
        /// are set.
        /// </summary>
        public SendSQLFrom OriginalSQLFromType
        {
            set
            {
                switch (value)
                {
                    // Object or trigger origin: only the object radio stays usable and the browse
                    // link is greyed, since the object is already fixed. Paste and Open stay
                    // enabled, but radDatabaseObject_CheckedChanged hides them.
                    case SendSQLFrom.DatabaseObject:
                    case SendSQLFrom.TriggerSQL:
                        radDatabaseObject.Enabled = true;
                        picDatabaseEditType.Visible = true;
                        radSingleSQL.Enabled = false;
                        picSingleEditType.Visible = false;
                        radTransactSQL.Enabled = false;
                        picTransactEditType.Visible = false;
                        lblPaste.Enabled = true;
                        lblOpenFile.Enabled = true;
                        lblPaste.ForeColor = Color.Blue;
                        lblOpenFile.ForeColor = Color.Blue;
                        radDatabaseObject.Checked = true;
                        lblBrowserObject.Enabled = false;
                        lblBrowserObject.ForeColor = SystemColors.GrayText;
                        lblBatchMessage.Visible = false;
                        break;
                    // Batch origin: only the batch radio stays usable. Paste and Open are greyed
                    // so the batch cannot be replaced; the browse link is enabled, but
                    // radTransactSQL_CheckedChanged hides its panel.
                    case SendSQLFrom.TransactBatch:
                        radDatabaseObject.Enabled = false;
                        picDatabaseEditType.Visible = false;
                        radSingleSQL.Enabled = false;
                        picSingleEditType.Visible = false;
                        radTransactSQL.Enabled = true;
                        picTransactEditType.Visible = true;
                        lblPaste.Enabled = false;
                        lblOpenFile.Enabled = false;
                        lblPaste.ForeColor = SystemColors.GrayText;
                        lblOpenFile.ForeColor = SystemColors.GrayText;
                        lblBrowserObject.Enabled = true;
                        lblBrowserObject.ForeColor = Color.Blue;
                        lblBatchMessage.Visible = true;
                        radTransactSQL.Checked = true;
                        break;
                    // No fixed origin: every choice is open and single SQL is selected.
                    case SendSQLFrom.None:
                    default:
                        radDatabaseObject.Enabled = true;
                        picDatabaseEditType.Visible = false;
                        radSingleSQL.Enabled = true;
                        picSingleEditType.Visible = false;
                        radTransactSQL.Enabled = true;
                        picTransactEditType.Visible = false;
                        lblPaste.Enabled = true;
                        lblOpenFile.Enabled = true;
                        lblOpenFile.ForeColor = Color.Blue;
                        lblPaste.ForeColor = Color.Blue;
                        lblBrowserObject.Enabled = true;
                        lblBrowserObject.ForeColor = Color.Blue;
                        lblBatchMessage.Visible = true;
                        radSingleSQL.Checked = true;
                        break;
                }
            }
        }

        public CheckEdit TransactCheck
        {
            get
            {
                return radTransactSQL;
            }
        }

        public CheckEdit ObjectCheck
        {
            get
            {
                return radDatabaseObject;
            }
        }

        /// <summary>
        /// The radios share group index 1, so at most one is checked. They are tested in the order
        /// single, batch, object, and the result falls back to SingleSQL when none is checked.
        /// </summary>
        public PlanGuideSQLFrom DeployPlanGuideType
        {
            get
            {
                if (radSingleSQL.Checked)
                {
                    return PlanGuideSQLFrom.SingleSQL;
                }
                if (radTransactSQL.Checked)
                {
                    return PlanGuideSQLFrom.TransactSQL;
                }
                if (radDatabaseObject.Checked)
                {
                    return PlanGuideSQLFrom.DataBaseObject;
                }
                return PlanGuideSQLFrom.SingleSQL;
            }
        }

        /// <summary>
        /// Loads the selected object's definition into the batch editor. Nothing happens without a
        /// host handler, a scenario, a connected session and a real selection (the label is not the
        /// placeholder). If no ID is found for schema plus object in the session's parsing
        /// database, the warning icon appears and the batch is cleared. Otherwise a scenario clone
        /// carrying the schema and object name goes to the host, and the DeployBrowserObjectScript
        /// of the first returned scenario becomes the batch text, which raises a re-highlight.
        /// </summary>
        public void GetObjectDLLScript()
        {
            if ((OnAction != null) && (FCurrentScenario != null) && (FCurrentSession.IsConnected) && (lblBrowserObject.Text != rcString.DeployBrowserObjectScript))
            {
                string databaseID = FCurrentSession.DBAccessHelper.GetObjectID(FCurrentSession.ParsingDatabase, FSchmaName, FObjectName);
                if (string.IsNullOrEmpty(databaseID))
                {
                    lblWarning.Visible = true;
                    sqlGuideBatch.SQLText = string.Empty;
                    return;
                }
                lblWarning.Visible = false;
                // A clone is sent so that setting DeployObjectSchma and DeployObjectName does not
                // alter the shared current scenario.
                Scenario oneScenario = FCurrentScenario.Clone();
                oneScenario.DeployObjectSchma = FSchmaName;
                oneScenario.DeployObjectName = FObjectName;
                TuningSession oneSession = (TuningSession)OnAction(ucLabDeloyPlanGuide.TAction.GetObjectDLLScript, oneScenario);
                if (oneSession != null && oneSession.ScenarioList.Count > 0)
                {
                    sqlGuideBatch.SQLText = oneSession.ScenarioList[0].DeployBrowserObjectScript;
                    sqlGuideBatch.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the root level of the object tree: schema nodes only. Their category and object
        /// children are added later by GetDatabaseObject on expansion. It runs only when the
        /// connection or parsing database has changed and only for a connected session in
        /// LabConsole mode; otherwise the earlier tree is kept.
        /// </summary>
        private void SetDataSource()
        {
            if (!CheckConnOrDatabaseChanged())
            {
                return;
            }

            if (FCurrentSession != null && FCurrentSession.IsConnected && FCurrentSession.Mode == LabMode.LabConsole)
            {
                if (FDBObjNodes == null)
                {
                    FDBObjNodes = new DataNodes<DBObjectNodeType, TDatabaseObject>();
                }

                FDBObjNodes.Clear();

                if (FCurrentSession.DBAccessHelper == null) return;

                List<string> schemaList = FCurrentSession.DBAccessHelper.GetSchemas(FParsingDatabase);

                TDatabaseObject oneObj = new TDatabaseObject(FCurrentSession.DBAccessHelper.CurrentSchema, DBObjectNodeType.Schema);
                // The current schema is listed first with a " (Current Schema)" suffix on its
                // display text only; its TDatabaseObject keeps the bare name, which ChooseNode and
                // GetDatabaseObject compare against.
                DataNode<DBObjectNodeType, TDatabaseObject> oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>(FCurrentSession.DBAccessHelper.CurrentSchema + " (Current Schema)", DBObjectNodeType.Schema, oneObj);
                // HasChildren is set before any children exist so the expander shows and expanding
                // raises BeforeExpand, which loads them.
                oneNode.HasChildren = true;
                FDBObjNodes.Add(oneNode);

                // Removes the current schema from the query result so it is not listed twice. For
                // example, schemas [dbo, sales] with current dbo give "dbo (Current Schema)" then
                // "sales".
                schemaList.Remove(FCurrentSession.DBAccessHelper.CurrentSchema);
                foreach (string oneSchema in schemaList)
                {
                    oneObj = new TDatabaseObject(oneSchema, DBObjectNodeType.Schema);
                    oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>(oneSchema, DBObjectNodeType.Schema, oneObj);
                    oneNode.HasChildren = true;
                    FDBObjNodes.Add(oneNode);
                }

                ucPopupTreeEdit1.DataSource = FDBObjNodes;
            }
        }


        /// <summary>
        /// Starts a rename: the label gives way to an editor holding the same text.
        /// txtTempPGName_VisibleChanged then hides the rename link and makes the editor writable.
        /// </summary>
        private void hyperEdit_Click(object sender, EventArgs e)
        {
            txtTempPGName.Text = lblTemplateName.Text;
            lblTemplateName.Visible = false;
            txtTempPGName.Visible = true;
            txtTempPGName.Focus();
        }

        /// <summary>
        /// Commits a rename when focus leaves the editor. Empty text keeps the old name. Otherwise
        /// the label change raises lblTemplateName_TextChanged, and hiding the editor brings the
        /// rename link back.
        /// </summary>
        private void txtPGName_Properties_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTempPGName.Text))
            {
                lblTemplateName.Text = txtTempPGName.Text;
            }
            lblTemplateName.Visible = true;
            txtTempPGName.Visible = false;
        }

        #region interface method
        public void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
        }

        public void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
        }
        /// <summary>
        /// Deletes the saved popup tree layout, so the next popup opens with its default layout;
        /// the file name must match the one set in the constructor.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(C_TreeLayOut + "PopupTreeEdit.xml");
        }
        #endregion

        /// <summary>
        /// Refreshes the display from the current scenario.
        /// </summary>
        private void UpdateAction()
        {
            UpdateAction(FCurrentScenario);
        }

        /// <summary>
        /// In batch and object modes it only copies the scenario's display form of the original SQL
        /// into the query editor. In single mode it fills the names. With a template guide and
        /// exactly two deploy guides, entry 0 is the template name and entry 1 the SQL guide name;
        /// without a template, entry 0 supplies the name and query text, so the list must hold at
        /// least one guide.
        /// </summary>
        public void UpdateAction(Scenario aScenario)
        {
            if (aScenario != null)
            {
                switch (this.DeployPlanGuideType)
                {
                    case PlanGuideSQLFrom.SingleSQL:
                        break;
                    case PlanGuideSQLFrom.TransactSQL:
                        QueryTextSQLTextEditor.SQLText = aScenario.HintAltObject.OrginalSQL_Disp;
                        return;
                    case PlanGuideSQLFrom.DataBaseObject:
                        QueryTextSQLTextEditor.SQLText = aScenario.HintAltObject.OrginalSQL_Disp;
                        return;
                }

                if (aScenario.HasTemplatePlanGuide)
                {
                    if (aScenario.DeployPlanGuides.DeployPlanGuideList.Count == 2)
                    {
                        this.lblTemplateName.Text = aScenario.DeployPlanGuides.DeployPlanGuideList[0].Name;
                        this.txtPlanGuideName.Text = aScenario.DeployPlanGuides.DeployPlanGuideList[1].Name;
                    }
                }
                else
                {
                    this.txtPlanGuideName.Text = aScenario.DeployPlanGuides.DeployPlanGuideList[0].Name;
                    QueryTextSQLTextEditor.SQLText = aScenario.DeployPlanGuides.DeployPlanGuideList[0].QueryText;
                }
            }
        }

        /// <summary>
        /// Asks the host for the deploy details of a clone of the current scenario and fills the
        /// editors from its first scenario. Two guides mean a template pair, and only the names are
        /// set. Otherwise the first guide gives the name, and the editors are filled according to
        /// the selected source type.
        /// </summary>
        public void LoadDeployPlanGuideInfo()
        {
            Scenario oneScenario = this.FCurrentScenario.Clone();
            if (oneScenario != null && this.OnAction != null)
            {
                TuningSession oneSession = (TuningSession)this.OnAction(ucLabDeloyPlanGuide.TAction.LoadDeployPlanGuideInfo, oneScenario);
                if (oneSession != null && oneSession.ScenarioList.Count > 0)
                {
                    if (oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList.Count == 2)
                    {
                        this.lblTemplateName.Text = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].Name;
                        this.txtPlanGuideName.Text = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[1].Name;
                    }
                    else
                    {
                        this.txtPlanGuideName.Text = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].Name;
                        switch (this.DeployPlanGuideType)
                        {
                            case PlanGuideSQLFrom.SingleSQL:
                                this.sqlGuideQueryText.SQLText = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].QueryText;
                                break;
                            case PlanGuideSQLFrom.TransactSQL:
                                // When the original SQL came fixed from an object or batch, the
                                // batch is the session's sent script; otherwise it is the guide's
                                // stored scope batch.
                                if (FCurrentSession.OrgIsFromDBObjOrInBatch == true)
                                {
                                    sqlGuideBatch.SQLText = FCurrentSession.SendBatchObjectScript;
                                }
                                else
                                {
                                    sqlGuideBatch.SQLText = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].ScopeBatch;
                                }
                                sqlGuideQueryText.SQLText = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].QueryText;
                                break;
                            case PlanGuideSQLFrom.DataBaseObject:
                                sqlGuideQueryText.SQLText = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].QueryText;
                                // Three cases: a fixed origin uses the session's schema, object
                                // and script; stored schema and object names on the guide are
                                // shown and their definition is fetched through
                                // GetObjectDLLScript; otherwise the selection and the batch are
                                // cleared back to the placeholder.
                                if (FCurrentSession.OrgIsFromDBObjOrInBatch == true)
                                {
                                    lblBrowserObject.Text = FCurrentSession.SendSchema + "." + FCurrentSession.SendObject;
                                    SchmaName = FCurrentSession.SendSchema;
                                    ObjectName = FCurrentSession.SendObject;
                                    sqlGuideBatch.SQLText = FCurrentSession.SendBatchObjectScript;
                                }
                                else if (!string.IsNullOrEmpty(oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].DataBaseSchemaName) &&
                                    !string.IsNullOrEmpty(oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].DataBaseObjectName))
                                {
                                    lblBrowserObject.Text = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].DataBaseSchemaName + "." + oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].DataBaseObjectName;
                                    SchmaName = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].DataBaseSchemaName;
                                    ObjectName = oneSession.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].DataBaseObjectName;
                                    GetObjectDLLScript();
                                }
                                else
                                {
                                    lblBrowserObject.Text = rcString.DeployBrowserObjectScript;
                                    SchmaName = string.Empty;
                                    ObjectName = string.Empty;
                                    sqlGuideBatch.SQLText = string.Empty;
                                }
                                break;
                        }
                    }

                    // Applies the origin lock again after loading, so the radio enable states and
                    // the icons match the fixed source.
                    if (FCurrentSession.OrgIsFromDBObjOrInBatch == true)
                    {
                        this.OriginalSQLFromType = FCurrentSession.OrgFromType;
                    }

                }
            }
        }

        /// <summary>
        /// Enter (character 13) commits the rename as leaving the editor does, then moves focus to
        /// the SQL plan guide name box.
        /// </summary>
        private void txtTempPGName_Properties_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)//Enter Key
            {
                if (!string.IsNullOrEmpty(txtTempPGName.Text))
                {
                    lblTemplateName.Text = txtTempPGName.Text;
                }
                lblTemplateName.Visible = true;
                txtTempPGName.Visible = false;
                txtPlanGuideName.Focus();
            }
        }

        /// <summary>
        /// Each radio in the group raises CheckedChanged on both check and uncheck, so only the one
        /// becoming checked acts. Single SQL hides the batch pane and splitter and reports success
        /// at once, since no batch must contain the query. It then reloads details and asks for a
        /// rebuild.
        /// </summary>
        private void radSingleSQL_CheckedChanged(object sender, EventArgs e)
        {
            if (radSingleSQL.Checked)
            {
                splitBathAndQueryText.Visible = false;
                grpBatchSQL.Visible = false;
                this.lblQueryText.Visible = true;
                if (this.OnActionIsHighlightSucess != null)
                {
                    this.OnActionIsHighlightSucess(true);//true for single
                }
                LoadDeployPlanGuideInfo();
                if (this.OnAction != null)
                {
                    this.OnAction(ucLabDeloyPlanGuide.TAction.UIRebuildDeployPlanGuideScript, null);
                }
            }
        }

        /// <summary>
        /// Shows the batch pane with Open and Paste and hides the object browser. It reports false
        /// first, then reloads details, asks for a rebuild and re-highlights, which sends the final
        /// result.
        /// </summary>
        private void radTransactSQL_CheckedChanged(object sender, EventArgs e)
        {
            if (radTransactSQL.Checked)
            {
                splitBathAndQueryText.Visible = true;

                grpBatchSQL.Text = rcString.TDeployConfigureGroupBatch;
                lblBatchMessage.Text = rcString.DeploySelectBatchScript;
                grpBatchSQL.Visible = true;
                lblOpenFile.Visible = true;
                lblPaste.Visible = true;
                pnlBrowser.Visible = false;
                // With a fixed origin both editors become read-only, since their text comes from
                // the sent batch or object. With no fixed origin, or none recorded, the batch is
                // editable and the query editor's read-only state is left as it was.
                if (this.FCurrentSession != null && FCurrentSession.OrgIsFromDBObjOrInBatch == true)
                {
                    switch (this.FCurrentSession.OrgFromType)
                    {
                        case SendSQLFrom.TransactBatch:
                        case SendSQLFrom.DatabaseObject:
                        case SendSQLFrom.TriggerSQL:
                            sqlGuideBatch.ReadOnly = true;
                            sqlGuideQueryText.ReadOnly = true;
                            break;
                        case SendSQLFrom.None:
                        default:// Original SQL from is SQlEditor and comes from File
                            sqlGuideQueryText.ReadOnly = false;
                            sqlGuideBatch.ReadOnly = false;
                            break;
                    }
                }
                else
                {
                    sqlGuideBatch.ReadOnly = false;
                }
                this.lblQueryText.Visible = true;
                // Provisional: the error label shows whenever the batch has text;
                // HighlightBatchTextSQL at the end of this handler sets its real state.
                this.lblHeardMessage.Visible = !string.IsNullOrEmpty(sqlGuideBatch.SQLText) ? true : false;
                if (this.OnActionIsHighlightSucess != null)
                {
                    this.OnActionIsHighlightSucess(false);//false for transact       
                }
                LoadDeployPlanGuideInfo();
                if (this.OnAction != null)
                {
                    this.OnAction(ucLabDeloyPlanGuide.TAction.UIRebuildDeployPlanGuideScript, null);
                }
                HighlightBatchTextSQL();
            }
        }

        /// <summary>
        /// Shows the object browser in place of Open and Paste and hides the query-text notice.
        /// Because the batch holds an object definition, it is read-only in every case except a
        /// recorded origin of None. The wait cursor is reset in finally, because the reload may
        /// query the database.
        /// </summary>
        private void radDatabaseObject_CheckedChanged(object sender, EventArgs e)
        {
            if (radDatabaseObject.Checked)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    pnlBrowser.Visible = true;
                    this.lblHeardMessage.Visible = !string.IsNullOrEmpty(sqlGuideBatch.SQLText) ? true : false;
                    this.lblPaste.Visible = false;
                    this.lblOpenFile.Visible = false;
                    grpBatchSQL.Text = rcString.TDeployConfigureDatabaseObject;
                    lblBatchMessage.Text = rcString.DeploySelectObjectScript;
                    grpBatchSQL.Visible = true;
                    splitBathAndQueryText.Visible = true;
                    if (FCurrentSession != null)
                    {
                        if (FCurrentSession.OrgIsFromDBObjOrInBatch == true)
                        {
                            switch (FCurrentSession.OrgFromType)
                            {
                                case SendSQLFrom.TransactBatch:
                                case SendSQLFrom.DatabaseObject:
                                case SendSQLFrom.TriggerSQL:
                                    sqlGuideBatch.ReadOnly = true;
                                    sqlGuideQueryText.ReadOnly = true;
                                    break;
                                case SendSQLFrom.None:
                                default:// Original SQL from is SQlEditor and comes from File
                                    sqlGuideQueryText.ReadOnly = false;
                                    sqlGuideBatch.ReadOnly = false;
                                    break;
                            }
                        }
                        else
                        {
                            sqlGuideBatch.ReadOnly = true;
                        }
                    }
                    else
                    {
                        sqlGuideBatch.ReadOnly = true;
                    }

                    this.lblQueryText.Visible = false;

                    if (this.OnActionIsHighlightSucess != null)
                    {
                        this.OnActionIsHighlightSucess(false);//false for transact       
                    }

                    LoadDeployPlanGuideInfo();
                    if (this.OnAction != null)
                    {
                        this.OnAction(ucLabDeloyPlanGuide.TAction.UIRebuildDeployPlanGuideScript, null);
                    }
                    HighlightBatchTextSQL();
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Open and Paste act on the batch editor's inner syntax editor; the text change they cause
        /// raises sqlGuideBatch_DocumentTextChanged and a re-highlight.
        /// </summary>
        private void lblOpenFile_Click(object sender, EventArgs e)
        {
            TCommonPopupActions.Editor.TakeAction(sqlGuideBatch.syeSQLText, TCommonPopupActions.Editor.EditorActions.OpenFromFile);
            sqlGuideBatch.Focus();
        }

        private void lblPaste_Click(object sender, EventArgs e)
        {
            TCommonPopupActions.Editor.TakeAction(sqlGuideBatch.syeSQLText, TCommonPopupActions.Editor.EditorActions.Paste);
            sqlGuideBatch.Focus();
        }

        /// <summary>
        /// Refreshes the tree's data under a wait cursor, shows the popup 10 pixels right of the
        /// label's left edge just below it, and, when a schema and object are already chosen,
        /// expands to that object and selects it.
        /// </summary>
        private void lblBrowserObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ucPopupTreeEdit1.DisplayStyle = TDisplayStyle.Form;
                SetDataSource();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            Point Location = new Point(lblBrowserObject.Left + 10, lblBrowserObject.Bottom);

            ucPopupTreeEdit1.Show(Location);

            if (!string.IsNullOrEmpty(FSchmaName) && !string.IsNullOrEmpty(FObjectName))
            {
                ChooseNode(FSchmaName, FObjectName);
            }
        }

        /// <summary>
        /// Only a normal close (OK) commits: the label takes the focused leaf's "schema.object",
        /// which raises lblBrowserObject_TextChanged, and the definition is fetched. FSchmaName and
        /// FObjectName are set on focus change, not here, so they hold the last focused leaf
        /// whichever way the popup closes.
        /// </summary>
        private void ucPopupTreeEdit1_InnerPopupProperties_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            switch (e.CloseMode)
            {
                case PopupCloseMode.Normal:
                    lblBrowserObject.Text = FDBObjDisplayText;
                    GetObjectDLLScript();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds the five category folders under a schema in a fixed order, each marked as having
        /// children so its objects load only when it is first expanded.
        /// </summary>
        private void AddSubFunctionNodes(DataNode<DBObjectNodeType, TDatabaseObject> aDataNode)
        {
            TDatabaseObject oneObj = new TDatabaseObject("Inline Functions", DBObjectNodeType.InlineFunctions);
            DataNode<DBObjectNodeType, TDatabaseObject> oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>("Inline Functions", DBObjectNodeType.InlineFunctions, oneObj);
            oneNode.HasChildren = true;
            aDataNode.Nodes.Add(oneNode);

            oneObj = new TDatabaseObject("Procedures", DBObjectNodeType.Procedures);
            oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>("Procedures", DBObjectNodeType.Procedures, oneObj);
            oneNode.HasChildren = true;
            aDataNode.Nodes.Add(oneNode);

            oneObj = new TDatabaseObject("Scalar Functions", DBObjectNodeType.ScalarFunctions);
            oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>("Scalar Functions", DBObjectNodeType.ScalarFunctions, oneObj);
            oneNode.HasChildren = true;
            aDataNode.Nodes.Add(oneNode);

            oneObj = new TDatabaseObject("Table Functions", DBObjectNodeType.TableFunctions);
            oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>("Table Functions", DBObjectNodeType.TableFunctions, oneObj);
            oneNode.HasChildren = true;
            aDataNode.Nodes.Add(oneNode);

            oneObj = new TDatabaseObject("Triggers", DBObjectNodeType.Triggers);
            oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>("Triggers", DBObjectNodeType.Triggers, oneObj);
            oneNode.HasChildren = true;
            aDataNode.Nodes.Add(oneNode);
        }

        /// <summary>
        /// Reopens the tree at a known selection. Expanding the named schema with ExpandAll raises
        /// BeforeExpand for it and its folders, so they load. Each folder already loaded under any
        /// schema is then checked by querying objects of its type; on the first name match that
        /// folder is expanded, the leaf with that display name is selected and all three loops
        /// stop.
        /// </summary>
        private void ChooseNode(string SchemaName, string ObjectName)
        {
            TuningLabDBAccessHelper Accesser = FCurrentSession.DBAccessHelper;
            bool IsFind = false;
            string databaseName = "";
            DataNode<DBObjectNodeType, TDatabaseObject> aNode = null;
            List<TDBObject> objectList = null;

            foreach (TreeListNode node in ucPopupTreeEdit1.InnerTree.Nodes)//schema node
            {
                DataNode<DBObjectNodeType, TDatabaseObject> schemaNode = (DataNode<DBObjectNodeType, TDatabaseObject>)ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(node);
                if (schemaNode.Data.Name == SchemaName)
                {
                    node.ExpandAll();
                }

                foreach (TreeListNode itemNode in node.Nodes)
                {
                    aNode = ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(itemNode) as DataNode<DBObjectNodeType, TDatabaseObject>;
                    if (aNode == null)
                    {
                        return;
                    }

                    // databaseName actually holds the parent schema node's name, which is what
                    // GetObjectsByType receives as its second argument.
                    databaseName = (ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(itemNode.ParentNode) as DataNode<DBObjectNodeType, TDatabaseObject>).Data.Name;


                    // Folder kinds map to the object type to query; stored procedure is the
                    // starting value.
                    TObjectType ObjectType = TObjectType.SqlStoreProcedure;
                    switch (aNode.Type)
                    {
                        case DBObjectNodeType.InlineFunctions:
                            ObjectType = TObjectType.InLineFunction;
                            break;
                        case DBObjectNodeType.Procedures:
                            ObjectType = TObjectType.SqlStoreProcedure;
                            break;
                        case DBObjectNodeType.ScalarFunctions:
                            ObjectType = TObjectType.SqlScalarFunction;
                            break;
                        case DBObjectNodeType.TableFunctions:
                            ObjectType = TObjectType.MultiStatementTableValuedFunction;
                            break;
                        case DBObjectNodeType.Triggers:
                            ObjectType = TObjectType.SqlDmlTrigger;
                            break;
                    }

                    objectList = Accesser.GetObjectsByType(FParsingDatabase, databaseName, ObjectType);
                    foreach (TDBObject FTDBObject in objectList)
                    {
                        if (FTDBObject.Name == ObjectName)
                        {
                            itemNode.ExpandAll();
                            IsFind = true;
                        }

                        if (IsFind) break;
                    }

                    if (IsFind)
                    {
                        foreach (TreeListNode childNode in itemNode.Nodes)
                        {
                            DataNode<DBObjectNodeType, TDatabaseObject> objNode = (DataNode<DBObjectNodeType, TDatabaseObject>)ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(childNode);
                            // Leaf display names are the bare object name (Data.Name holds
                            // "schema.object"), so the leaf is compared by Name.
                            if (objNode.Name == ObjectName)
                            {
                                childNode.Selected = true;
                            }
                        }
                    }

                    if (IsFind) break;
                }

                if (IsFind) break;
            }
        }

        /// <summary>
        /// Returns true, and records the new keys, when the connection profile differs from the
        /// cached one, or the session names a parsing database different from the cached one, or
        /// the session names none and the helper's current database differs from the cached one.
        /// The first call after a session is assigned returns true whenever the profile is not
        /// blank; a null session returns false.
        /// </summary>
        private bool CheckConnOrDatabaseChanged()
        {
            bool IsChange = false;
            if (FCurrentSession != null)
            {
                if (FConnectionProfileString != FCurrentSession.ConnectionProfile
                    || (!string.IsNullOrEmpty(FCurrentSession.ParsingDatabase) && FParsingDatabase != FCurrentSession.ParsingDatabase)
                    || (string.IsNullOrEmpty(FCurrentSession.ParsingDatabase) && FCurrentSession.DBAccessHelper != null && FParsingDatabase != FCurrentSession.DBAccessHelper.CurrentDatabase))
                {
                    FConnectionProfileString = FCurrentSession.ConnectionProfile;
                    if (string.IsNullOrEmpty(FCurrentSession.ParsingDatabase))
                    {
                        if (FCurrentSession.DBAccessHelper != null)
                        {
                            FParsingDatabase = FCurrentSession.DBAccessHelper.CurrentDatabase;
                        }
                    }
                    else
                    {
                        FParsingDatabase = FCurrentSession.ParsingDatabase;
                    }
                    IsChange = true;
                }
            }
            return IsChange;
        }

        /// <summary>
        /// False when no validator is subscribed; otherwise the host judges the names for the
        /// current mode without showing a message.
        /// </summary>
        private bool IsValid()
        {
            bool bvalue = false;
            if (this.OnActionValidate != null)
            {
                bvalue = this.OnActionValidate(FISTemplatePlanGuide, false);
            }
            return bvalue;
        }

        #region event
        /// <summary>
        /// Lazy loader run from BeforeExpand, once per node thanks to HasBeenExpanded. A schema
        /// gets its five category folders. A folder queries objects of its type in its parent
        /// schema and adds a leaf for each. A folder that ends up empty loses its expander.
        /// </summary>
        private void GetDatabaseObject(TreeListNode node)
        {
            TuningLabDBAccessHelper Accesser = FCurrentSession.DBAccessHelper;

            string databaseName = "";
            DataNode<DBObjectNodeType, TDatabaseObject> aNode = null;
            List<TDBObject> objectList = null;

            DataNode<DBObjectNodeType, TDatabaseObject> dNode = ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(node) as DataNode<DBObjectNodeType, TDatabaseObject>;
            if (dNode == null || dNode.Data.HasBeenExpanded) return;

            if (dNode.Type == DBObjectNodeType.Schema)
            {
                AddSubFunctionNodes(dNode);
                dNode.Data.HasBeenExpanded = true;
            }
            else if (dNode.Type == DBObjectNodeType.InlineFunctions)
            {
                aNode = ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(node.ParentNode) as DataNode<DBObjectNodeType, TDatabaseObject>;
                databaseName = aNode.Data.Name;

                objectList = Accesser.GetObjectsByType(FParsingDatabase, databaseName, TObjectType.InLineFunction);
                foreach (TDBObject FTDBObject in objectList)
                {
                    // Leaf payloads carry "schema.object" while the node shows only the object,
                    // e.g. procedure GetOrders in schema sales shows "GetOrders" with payload
                    // "sales.GetOrders".
                    TDatabaseObject oneObj = new TDatabaseObject(databaseName + "." + FTDBObject.Name, DBObjectNodeType.InlineFunction);
                    DataNode<DBObjectNodeType, TDatabaseObject> oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>(FTDBObject.Name, DBObjectNodeType.InlineFunction, oneObj);
                    dNode.Nodes.Add(oneNode);
                }
            }
            else if (dNode.Type == DBObjectNodeType.Procedures)
            {
                aNode = ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(node.ParentNode) as DataNode<DBObjectNodeType, TDatabaseObject>;
                databaseName = aNode.Data.Name;

                objectList = Accesser.GetObjectsByType(FParsingDatabase, databaseName, TObjectType.SqlStoreProcedure);
                foreach (TDBObject FTDBObject in objectList)
                {
                    TDatabaseObject oneObj = new TDatabaseObject(databaseName + "." + FTDBObject.Name, DBObjectNodeType.Procedure);
                    DataNode<DBObjectNodeType, TDatabaseObject> oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>(FTDBObject.Name, DBObjectNodeType.Procedure, oneObj);
                    dNode.Nodes.Add(oneNode);
                }
            }
            else if (dNode.Type == DBObjectNodeType.ScalarFunctions)
            {
                aNode = ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(node.ParentNode) as DataNode<DBObjectNodeType, TDatabaseObject>;
                databaseName = aNode.Data.Name;

                objectList = Accesser.GetObjectsByType(FParsingDatabase, databaseName, TObjectType.SqlScalarFunction);
                foreach (TDBObject FTDBObject in objectList)
                {
                    TDatabaseObject oneObj = new TDatabaseObject(databaseName + "." + FTDBObject.Name, DBObjectNodeType.ScalarFunction);
                    DataNode<DBObjectNodeType, TDatabaseObject> oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>(FTDBObject.Name, DBObjectNodeType.ScalarFunction, oneObj);
                    dNode.Nodes.Add(oneNode);
                }
            }
            else if (dNode.Type == DBObjectNodeType.TableFunctions)
            {
                aNode = ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(node.ParentNode) as DataNode<DBObjectNodeType, TDatabaseObject>;
                databaseName = aNode.Data.Name;

                objectList = Accesser.GetObjectsByType(FParsingDatabase, databaseName, TObjectType.MultiStatementTableValuedFunction);
                foreach (TDBObject FTDBObject in objectList)
                {
                    TDatabaseObject oneObj = new TDatabaseObject(databaseName + "." + FTDBObject.Name, DBObjectNodeType.TableFunction);
                    DataNode<DBObjectNodeType, TDatabaseObject> oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>(FTDBObject.Name, DBObjectNodeType.TableFunction, oneObj);
                    dNode.Nodes.Add(oneNode);
                }
            }
            else if (dNode.Type == DBObjectNodeType.Triggers)
            {
                aNode = ucPopupTreeEdit1.InnerTree.GetDataRecordByNode(node.ParentNode) as DataNode<DBObjectNodeType, TDatabaseObject>;
                databaseName = aNode.Data.Name;

                objectList = Accesser.GetObjectsByType(FParsingDatabase, databaseName, TObjectType.SqlDmlTrigger);
                foreach (TDBObject FTDBObject in objectList)
                {
                    TDatabaseObject oneObj = new TDatabaseObject(databaseName + "." + FTDBObject.Name, DBObjectNodeType.Trigger);
                    DataNode<DBObjectNodeType, TDatabaseObject> oneNode = new DataNode<DBObjectNodeType, TDatabaseObject>(FTDBObject.Name, DBObjectNodeType.Trigger, oneObj);
                    dNode.Nodes.Add(oneNode);
                }
            }

            if (dNode.Nodes.Count <= 0)
            {
                dNode.HasChildren = false;
            }
            dNode.Data.HasBeenExpanded = true;
        }
        #endregion

        #region class TDatabaseObject
        /// <summary>
        /// Payload of one tree node: its name and a flag recording whether its children have been
        /// loaded.
        /// </summary>
        class TDatabaseObject
        {
            private string FName;
            private DBObjectNodeType FType;
            private bool FHasBeenExpanded;

            public TDatabaseObject(string aName, DBObjectNodeType aType)
            {
                FName = aName;
                FType = aType;
            }

            public string Name
            {
                get { return FName; }
            }

            public bool HasBeenExpanded
            {
                get { return FHasBeenExpanded; }
                set { FHasBeenExpanded = value; }
            }

        }
        #endregion
        #region highlight batch textSQL
        /// <summary>
        /// Splits the query editor's text into statements and highlights each one light green in
        /// the batch editor, then reports the state to the host. Batch mode reports highlight
        /// success and validation together; object mode reports that a schema and an object are
        /// chosen and the names are valid; single mode always reports true.
        /// </summary>
        private void HighlightBatchTextSQL()
        {
            List<string> queryTextList = frmSyntaxViewer.SplitStringToList(this.sqlGuideQueryText);
            bool isLight = frmSyntaxViewer.HighLightSQLTextInEditorSucess(this.sqlGuideBatch, queryTextList, Color.LightGreen);
            // The "no matched query text" label can only show in batch mode with a non-empty
            // batch; every other case hides it.
            if (this.DeployPlanGuideType == PlanGuideSQLFrom.TransactSQL && !string.IsNullOrEmpty(sqlGuideBatch.SQLText))
            {
                this.lblHeardMessage.Visible = !isLight;
            }
            else
            {
                this.lblHeardMessage.Visible = false;
            }
            // A failed match clears all span indicators, so highlights left from an earlier match
            // do not stay in the batch.
            if (!isLight)
            {
                this.sqlGuideBatch.syeSQLText.Document.SpanIndicatorLayers.Clear();
            }
            if (this.OnActionIsHighlightSucess != null)
            {
                if (radTransactSQL.Checked)
                {
                    this.OnActionIsHighlightSucess(isLight && IsValid());
                }
                else if (radDatabaseObject.Checked)
                {
                    this.OnActionIsHighlightSucess(!string.IsNullOrEmpty(SchmaName) && !string.IsNullOrEmpty(ObjectName) && IsValid());
                }
                else
                {
                    this.OnActionIsHighlightSucess(true);
                }
            }
        }
        #endregion
        #region event

        /// <summary>
        /// Expanding a node fills its children first, so the tree shows them in the same expansion.
        /// </summary>
        private void ucPopupTreeEdit1_InnerTree_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            GetDatabaseObject(e.Node);
        }

        private void ucPopupTreeEdit1_AfterExpand(object sender, NodeEventArgs e)
        {
            // Brings the expander in line with the children actually loaded, e.g. a folder whose
            // query returned nothing.
            e.Node.HasChildren = (e.Node.Nodes.Count > 0);
        }

        /// <summary>
        /// Picks each node's icon from its kind: folders switch between open and closed icons with
        /// their expanded state, and the expander follows the data node's HasChildren.
        /// </summary>
        private void ucPopupTreeEdit1_GetStateImage(object sender, GetTreeStateImageEventArgs e)
        {
            object Obj = e.NodeObject;
            if (Obj != null)
            {
                DataNode<DBObjectNodeType, TDatabaseObject> FNode = Obj as DataNode<DBObjectNodeType, TDatabaseObject>;

                e.Node.HasChildren = FNode.HasChildren;

                switch (FNode.Type)
                {
                    case DBObjectNodeType.Schema:
                        e.NodeImageIndex = C_ICON_Schema;
                        return;
                    case DBObjectNodeType.InlineFunctions:
                    case DBObjectNodeType.Procedures:
                    case DBObjectNodeType.ScalarFunctions:
                    case DBObjectNodeType.TableFunctions:
                    case DBObjectNodeType.Triggers:
                        e.NodeImageIndex = (e.Node.Expanded) ? C_ICON_Unfold : C_ICON_Fold;
                        return;
                    case DBObjectNodeType.InlineFunction:
                        e.NodeImageIndex = C_ICON_InlineFunction;
                        return;
                    case DBObjectNodeType.Procedure:
                        e.NodeImageIndex = C_ICON_Procedure;
                        return;
                    case DBObjectNodeType.ScalarFunction:
                        e.NodeImageIndex = C_ICON_ScalarFunction;
                        return;
                    case DBObjectNodeType.TableFunction:
                        e.NodeImageIndex = C_ICON_TableFunction;
                        return;
                    case DBObjectNodeType.Trigger:
                        e.NodeImageIndex = C_ICON_Trigger;
                        return;
                }
            }
        }

        /// <summary>
        /// Only object leaves can be picked. For a leaf, the grandparent is its schema (leaf →
        /// category → schema), and the schema, object name and "schema.object" display text are
        /// recorded and OK is enabled. Any other node clears the display text and disables OK.
        /// </summary>
        private void ucPopupTreeEdit1_FocusedNodeChanged(object sender, FocusedTreeNodeChangedEventArgs e)
        {
            DataNode<DBObjectNodeType, TDatabaseObject> FNode = (DataNode<DBObjectNodeType, TDatabaseObject>)e.NodeObject;
            DataNode<DBObjectNodeType, TDatabaseObject> databaseNode = null;
            DataNode<DBObjectNodeType, TDatabaseObject> objectNode = null;

            if (FNode == null || FNode.Data == null)
            {
                return;
            }

            switch (FNode.Type)
            {
                case DBObjectNodeType.InlineFunction:
                case DBObjectNodeType.Procedure:
                case DBObjectNodeType.ScalarFunction:
                case DBObjectNodeType.TableFunction:
                case DBObjectNodeType.Trigger:
                    databaseNode = (sender as TreeList).GetDataRecordByNode(e.Node.ParentNode.ParentNode) as DataNode<DBObjectNodeType, TDatabaseObject>;
                    objectNode = (sender as TreeList).GetDataRecordByNode(e.Node) as DataNode<DBObjectNodeType, TDatabaseObject>;

                    FDBObjDisplayText = FNode.Data.Name;
                    FSchmaName = databaseNode.Data.Name;
                    FObjectName = objectNode.Name;

                    this.ucPopupTreeEdit1.InnerPopupEditor.CustomPopupForm.OkButton.Enabled = true;
                    break;
                default:
                    FDBObjDisplayText = "";
                    this.ucPopupTreeEdit1.InnerPopupEditor.CustomPopupForm.OkButton.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Double-click acts as OK, and only when a leaf is focused and OK is therefore enabled.
        /// </summary>
        private void ucPopupTreeEdit1_InnerTree_DoubleClick(object sender, EventArgs e)
        {
            if (ucPopupTreeEdit1.InnerPopupEditor.CustomPopupForm.OkButton.Enabled == true)
            {
                ucPopupTreeEdit1.InnerPopupEditor.CustomPopupForm.OkButton.PerformClick();
            }
        }

        /// <summary>
        /// Runs for user edits and for SQLText set in code alike, so any batch change
        /// re-highlights.
        /// </summary>
        private void sqlGuideBatch_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
        {
            HighlightBatchTextSQL();
        }

        /// <summary>
        /// The placeholder means nothing is selected, so the not-found warning is hidden. In object
        /// mode a label change asks for a rebuild and revalidates, and the label text is kept as
        /// the object name (the placeholder included; PlanGuideObjectName turns it into an empty
        /// string).
        /// </summary>
        private void lblBrowserObject_TextChanged(object sender, EventArgs e)
        {
            if (lblBrowserObject.Text == rcString.DeployBrowserObjectScript)
            {
                lblWarning.Visible = false;
            }
            if (radDatabaseObject.Checked)//user changes database object
            {
                if (this.OnAction != null)
                {
                    this.OnAction(ucLabDeloyPlanGuide.TAction.UIRebuildDeployPlanGuideScript, null);
                    FPlanGuideObjectName = lblBrowserObject.Text;
                }
                if (OnActionIsHighlightSucess != null && OnActionIsHighlightSucess != null)
                {
                    OnActionIsHighlightSucess(IsValid());
                }
            }
        }

        /// <summary>
        /// Leaving the name box, the query editor or the template-name editor asks the host to
        /// rebuild the deploy script.
        /// </summary>
        private void txtPlanGuideName_Leave(object sender, EventArgs e)
        {
            if (this.OnAction != null)
            {
                this.OnAction(ucLabDeloyPlanGuide.TAction.UIRebuildDeployPlanGuideScript, null);
            }
        }

        /// <summary>
        /// Any template-name change, whether from a rename, from UpdateAction or from the name box
        /// below, rebuilds and revalidates.
        /// </summary>
        private void lblTemplateName_TextChanged(object sender, EventArgs e)
        {
            if (this.OnAction != null)
            {
                this.OnAction(ucLabDeloyPlanGuide.TAction.UIRebuildDeployPlanGuideScript, null);
            }
            if (this.OnActionIsHighlightSucess != null)
            {
                this.OnActionIsHighlightSucess(IsValid());
            }
        }

        #region query changed & show tooltip
        private void sqlGuideQueryText_Leave(object sender, EventArgs e)
        {
            if (this.OnAction != null)
            {
                this.OnAction(ucLabDeloyPlanGuide.TAction.UIRebuildDeployPlanGuideScript, null);
            }
        }

        /// <summary>
        /// The tooltip controllers have a 600000 ms initial delay, so these hints appear through
        /// the explicit ShowHint on hover at the mouse position.
        /// </summary>
        private void picEditType_MouseHover(object sender, EventArgs e)
        {
            toltipType.ShowHint(rcString.AboutSingleSQLType, "Pre-selected Single SQL", Control.MousePosition);
        }

        private void picEditName_MouseHover(object sender, EventArgs e)
        {
            toltipName.ShowHint(rcString.AboutTemplatePlanGuide, "About Template Plan Guide", Control.MousePosition);
        }
        #endregion

        /// <summary>
        /// A read-only batch cannot have been edited, so only an editable one triggers a rebuild on
        /// leave.
        /// </summary>
        private void sqlGuideBatch_Leave(object sender, EventArgs e)
        {
            if (this.OnAction != null && !(sqlGuideBatch.ReadOnly == true))
            {
                this.OnAction(ucLabDeloyPlanGuide.TAction.UIRebuildDeployPlanGuideScript, null);
            }
        }

        //By tyhe PlanguideName TextEdit
        private void txtPlanGuideName_TextChanged(object sender, EventArgs e)
        {
            // Keeps the template name in step with the SQL guide name when both carry their
            // configured prefixes: the part after the guide prefix is put after the template
            // prefix. For example, with prefixes "T_" and "P_", typing "P_Orders" turns a template
            // name "T_Old" into "T_Orders", which raises lblTemplateName_TextChanged.
            if (this.OnActionIsHighlightSucess != null)
            {
                string templatePrefix = TParaOpt.Instance.PlanGuideTemplateNamePrefix;
                string planGuidePrefix = TParaOpt.Instance.PlanGuideNamePrefix;
                string planGuideName = this.txtPlanGuideName.Text;
                if (this.lblTemplateName.Text.StartsWith(templatePrefix) && planGuideName.StartsWith(planGuidePrefix))
                {
                    string fragName = planGuideName.Remove(0, planGuidePrefix.Length);
                    this.lblTemplateName.Text = templatePrefix + fragName;
                }
                this.OnActionIsHighlightSucess(IsValid());
            }
        }

        /// <summary>
        /// Revalidates on every keystroke in the rename box.
        /// </summary>
        private void txtTempPGName_TextChanged(object sender, EventArgs e)
        {
            if (this.OnActionIsHighlightSucess != null)
            {
                this.OnActionIsHighlightSucess(IsValid());
            }
        }
        #endregion

        #region query changed
        /// <summary>
        /// In batch and object modes a query change re-highlights against the batch, which also
        /// reports to the host; in single mode only the names are revalidated.
        /// </summary>
        private void sqlGuideQueryText_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
        {
            if (radDatabaseObject.Checked || radTransactSQL.Checked)
            {
                HighlightBatchTextSQL();
            }
            else
            {
                if (this.OnActionIsHighlightSucess != null)
                {
                    this.OnActionIsHighlightSucess(IsValid());
                }
            }
        }
        #endregion

        #region show tooltip
        private void picTransactEditType_MouseHover(object sender, EventArgs e)
        {
            toltipType.ShowHint(rcString.Deploy_OriginalFromBatchWarnMessage, "Pre-selected 'It is part of a Transact-SQL batch'", Control.MousePosition);
        }

        /// <summary>
        /// The hint names the object the SQL was sent from, formatted as "schema.object" into the
        /// message; with no session nothing is shown.
        /// </summary>
        private void picDatabaseEditType_MouseHover(object sender, EventArgs e)
        {
            string databaseObject = string.Empty;
            if (FCurrentSession != null)
            {
                databaseObject = FCurrentSession.SendSchema + "." + FCurrentSession.SendObject;
                toltipType.ShowHint(string.Format(rcString.Deploy_OriginalFromDataBaseWarnMessage, databaseObject), "Pre-selected 'It is embedded in a database object'", Control.MousePosition);
            }
        }

        /// <summary>
        /// Keeps the rename link and the editor mutually exclusive, and keeps the editor read-only
        /// while hidden.
        /// </summary>
        private void txtTempPGName_VisibleChanged(object sender, EventArgs e)
        {
            hyperEdit.Visible = !txtTempPGName.Visible;
            txtTempPGName.Properties.ReadOnly = !txtTempPGName.Visible;
        }

        private void txtTempPGName_Leave(object sender, EventArgs e)
        {
            if (this.OnAction != null)
            {
                this.OnAction(ucLabDeloyPlanGuide.TAction.UIRebuildDeployPlanGuideScript, null);
            }
        }

        #endregion
    }
}
