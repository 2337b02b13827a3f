/*
 * Combines an image combo box that lists the scenarios of one tuning session with the SQL editor
 * and index panel hosted in ucLabIndex, plus a strip of cursor, parameterization, temp-table and
 * SQL-origin links. Assigning a different session through CurrentTuningSession clears the control
 * and hooks the session's scenario list, so list resets and changes redraw the navigator icons.
 * UpdateActions then recomputes the button states and the editor's read-only flag. Callers fill
 * the navigator with NavigatorRefillItem, NavigatorAddItem and NavigatorRemoveItem, which keep the
 * items in the order given by ScenariosNavigatorCompare. Choosing an item records its ID for the
 * session, pushes it to ucLabIndex and raises OnSelectedSecnarioChanged, while many other user
 * actions and inner-editor events are passed to the host through this control's events.
 * UpdateActions is held off while LoadingLab or LoadingDetail is true and runs again when either
 * flag is cleared.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.MessageBox;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.SQLLab.Plan_Guide;

#endregion

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// State shared across the members: FCurrentSession is the session on show, FSelectScenario
    /// caches the scenario last resolved by GetSelectedScenario, and every navigator item carries a
    /// Scenario object as its value, which SelectedScenarioID, NavigatorAddItem and
    /// RefreshIconForBestScenario read back.
    /// </summary>
    public class ucSQLLabTextEditor : BaseXtraUserControl
    {
        /// <summary>
        /// The values follow the order in which InitializeComponent adds the navigator buttons
        /// (Navigator combo, First, Previous, Next, Last, SQL Classification, Open, Restart).
        /// Casting a button's Index to this enum, or an enum value to int, therefore names the same
        /// button, and Buttons[5], [6] and [7] elsewhere are SQLInfo, Open and Restart.
        /// </summary>
        public enum TButtonIndex
        {
            NavgivateSQL,
            First,
            Previous,
            Next,
            Last,
            SQLInfo,
            Open,
            Restart
        }

        /// <summary>
        /// The TextInputString getter uses this value: Unknow and UserInput replace the stored
        /// string with resource text, while LoadFile keeps the stored file path and also keeps
        /// FFileFullPath in step with it.
        /// </summary>
        public enum TTextInputTypes
        {
            Unknow,
            LoadFile,
            UserInput
        }
        
        #region - PopContainControlIcon for parameterization

        /// <summary>
        /// Positions in iglImageList, whose keys InitializeComponent sets in this same order, from
        /// Parameterizable_On at 0 to ParameterizableUnknown_Off at 5. RefreshParameterizationIcon
        /// and the Load handler pick the parameterization picture with these positions.
        /// </summary>
        private const int C_IconIndex_Parameterizable_On = 0;

        private const int C_IconIndex_Parameterizable_Off = 1;

        private const int C_IconIndex_Unparameterizable_On = 2;

        private const int C_IconIndex_Unparameterizable_Off = 3;
        private const int C_IconIndex_ParameterizableUnknown_On = 4;
        private const int C_IconIndex_ParameterizableUnknown_Off = 5;

        #endregion
        private string FOldTextBeforeClear = string.Empty;
        /// <summary>
        /// Replaced only through SetFCurrentSession, which also moves the ListChanged subscription
        /// from the old scenario list to the new one; many members return early or do nothing while
        /// it is null.
        /// </summary>
        private TuningSession FCurrentSession;
        /// <summary>
        /// Refreshed by GetSelectedScenario and by the SelectedScenario setter.
        /// SelectedScenarioType and CursorSettingIsEnabled read it without refreshing it, so they
        /// reflect the last lookup.
        /// </summary>
        private Scenario FSelectScenario;
        /// <summary>
        /// While this flag or FLoadingLab is true, UpdateActions does nothing. Clearing either flag
        /// through its property runs UpdateActions again.
        /// </summary>
        private bool FLoadingDetail;
        private bool FLoadingLab;
        /// <summary>
        /// Holds a file path when the input type is LoadFile. The TextInputString getter overwrites
        /// it with resource text for the other input types.
        /// </summary>
        private string FTextInputString = string.Empty;
        /// <summary>
        /// Seeds the save dialog. It is kept equal to FTextInputString while the input type is
        /// LoadFile and is emptied by Clear.
        /// </summary>
        private string FFileFullPath = string.Empty;

        private bool FIsDeleteIng;
        private int FDeleteCount;
        /// <summary>
        /// When false, UpdateActions leaves EditorReadOnly and the Open button as they are.
        /// ReadOnlyWithNoAllowCheck clears it and CanWriteWithAllowAndCheck sets it again.
        /// </summary>
        private bool FCheckReadOnly = true;
        private TTextInputTypes FTextInputType;
        /// <summary>
        /// True after text is set through the SQLText property or after a navigator switch. It is
        /// cleared by key presses, undo or redo, cut or drag, paste or drop, and opening a file, so
        /// hosts can tell user edits from loads done by code.
        /// </summary>
        private bool FIsSQLChangeByProgram = true;
        /// <summary>
        /// Maps a session ID to the ScenarioID last selected in that session. Navigator changes
        /// write it and GetPreviouslySelectedIDOrOriginal reads it back, so each session keeps its
        /// own selection.
        /// </summary>
        private Dictionary<string, int> FDictSelectedIDOfEachSession = new Dictionary<string, int>(0);

        /// <summary>
        /// Only when this is true does ShowSQLTextMessageForPlanControl show the message panel, and
        /// only then does the Load handler attach the clipboard check for invalid characters.
        /// </summary>
        private bool FIsContainedInSQLDetails;

        public delegate List<Scenario> delegate_ReturnScenarioList_NoArgument();

        private delegate void delegate_AddItem(Scenario aSce);

        private delegate void delegate_SetCurrentSession(TuningSession value);

        public delegate void voidvoid();

        public delegate void InputTypeChangedEventHandler();

        public delegate void SQLInformationDispEventHanlder();

        public delegate void SQLTextChangedEventHandler(object sender, object aItem);

        public delegate void delegate_ObjectBoolArgument(object send, bool aValue);

        public delegate void delegate_ReturnVoid_NoArgument();

        public delegate void ISQLNavigatorCtrlEventHandler(TuningSession aTune);

        public event SQLInformationDispEventHanlder FSQLInformationDisp;

        public delegate void SQLEditorReadOnlyChangedEventHandler(bool bolReadOnly);

        public event ISQLNavigatorCtrlEventHandler OnSelectedSecnarioChanged;

        public event SQLTextChangedEventHandler OnSQLTextChanged;

        public event delegate_ReturnVoid_NoArgument OnCreateTempTable;

        public event delegate_ReturnVoid_NoArgument OnOpenOptionWindow;


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(null)]
        public ucSQLLabIndex SQLLabIndex
        {
            get
            {
                return this.ucLabIndex;
            }
        }
        [Browsable(false)]
        public ImageComboBoxEdit SQLNavigator
        {
            get
            {
                return this.icbSQLNavigator;
            }
        }

        [Category("Behavior"), Browsable(true), DefaultValue(true),
        Description("Set PanelSQLNavigator Visibility")
        ]
        public bool SQLNavigatorVisible
        {
            get { return this.icbSQLNavigator.Visible; }
            set
            {
                this.icbSQLNavigator.Visible = value;

                Refresh();
            }
        }

        [Category("Behavior"), Browsable(true), DefaultValue(true),
        Description("Set Cursor and Temp Panel Visibility")
        ]
        public bool CursorAndTempPanelVisible
        {
            get { return this.pnlSetCusor.Visible; }
            set
            {
                this.pnlSetCusor.Visible = value;

                Refresh();
            }
        } 

        /// <summary>
        /// get the Scenario which is currently showed, dose not depend on current-practice-Scenario
        /// set FSelectScenario
        /// </summary>
        [Browsable(false), DefaultValue(null)]
        public Scenario SelectedScenario
        {
            // The getter is more than a read: GetSelectedScenario looks the scenario up again in
            // the session and writes the editor's current text into it. The setter only stores the
            // value, and the next getter call replaces it whenever a session is set.
            get { return GetSelectedScenario(); }
            set  { FSelectScenario = value; }
        }

        [Browsable(false)]
        public int SelectedScenarioID
        {
            get
            {
                // -1 means no scenario, either because the navigator is empty or because nothing
                // is selected. The cast works because AddItem, NavigatorRefillItem and
                // NavigatorAddItem store Scenario objects as item values.
                int rtn = -1;
                if (icbSQLNavigator.Properties.Items.Count > 0 && icbSQLNavigator.EditValue != null)
                {
                  rtn = (icbSQLNavigator.EditValue as Scenario).ScenarioID;
                }
                return rtn;
            }
        }

        //指出当前显示的Scenario的类型
        [Browsable(false)]
        public TScenarioType SelectedScenarioType
        {
            get
            {
                // Reads the cached FSelectScenario without refreshing it. It returns TST_NONE when
                // no session is set, and CheckWhetherContentFixed treats TST_NONE as editable.
                if (FCurrentSession != null && FSelectScenario != null)
                {
                    return FSelectScenario.GeneratedType;
                }

                return TScenarioType.TST_NONE;
            }
        }

        [Browsable(false)]
        public string SQLFromText
        {
            set { hleSQLFrom.Text = value; }
        }
        

    [Category("Appearance"),Description("Set Editor Text"), Browsable(true)]
        public string SQLText
        {
            get 
            {
              return ucLabIndex.SQLText;
            }
            set
            {
                CheckAndSetDefaultEmptyText();
                ucLabIndex.SQLText = value;
                // reset change by program status
                IsSQLChangeByProgram = true;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string IndexScirpt
        {
          get
          {
            return ucLabIndex.IndexScript;
          }
        }


        [Category("Behavior"), Browsable(true), DefaultValue(true),
        Description("SetBtnOpenAndClassVisible")]
        public bool SetBtnOpenAndClassVisible
        {
          get
          {
            // Buttons 5 and 6 are SQLInfo and Open. The getter is true only when both are visible,
            // and the setter shows or hides the two together.
            return this.icbSQLNavigator.Properties.Buttons[5].Visible
                   && this.icbSQLNavigator.Properties.Buttons[6].Visible;
          }
          set
          {
            if (this.icbSQLNavigator.Properties.Buttons[6] != null)
            {
              this.icbSQLNavigator.Properties.Buttons[5].Visible = value;
              this.icbSQLNavigator.Properties.Buttons[6].Visible = value;
            }
          }
        }

        [Category("Behavior"), Browsable(true), DefaultValue(false),
        Description("Set Editor Document ReadOnly")]
        public bool EditorReadOnly
        {
            get
            {
                return ucLabIndex.EditorReadOnly;
            }
            set { ucLabIndex.EditorReadOnly = value; }
        }


        /// <summary>
        /// Allow check the editor document's readonly when 
        /// the editor document value changed.
        /// </summary>
        [Browsable(true), DefaultValue(true), Category("Behavior"),
        Description("Allow check the editor document's readonly when the editor document value changed.")]
        public bool CheckReadOnly
        {
            get
            {
                return FCheckReadOnly;
            }
            set
            {
                FCheckReadOnly = value;
            }
        }

        [Browsable(false), DefaultValue(null)]
        public TuningSession CurrentTuningSession
        {
            get { return FCurrentSession; }
            set
            {
                // Before the handle exists the switch runs directly. Afterwards Invoke makes the
                // switch run on the UI thread and blocks until it is done.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_SetCurrentSession(SetFCurrentSession), new object[] { value });
                }
                else
                {
                    SetFCurrentSession(value);
                }
            }
        }

        [Browsable(false)]
        public string OldTextBeforeClear
        {
            get { return FOldTextBeforeClear; }
        }

        public SyntaxEditor Editor
        {
            get { return this.ucLabIndex.EditorSQLText.syeSQLText; }
        }

        public SyntaxEditor EditorIndexScript
        {
            get { return this.ucLabIndex.EditorIndexScript.syeSQLText; }
        }

        public List<string> RefreshDescDetailsFailedList
        {
            get
            {
                return ucLabIndex.RefreshDescDetailsFailedList;
            }
        }

        [Browsable(false), DefaultValue(null)]
        public Dictionary<string, int> DictSelectedIDOfEachSession
        {
            get { return FDictSelectedIDOfEachSession; }
            set { FDictSelectedIDOfEachSession = value; }
        }

        [Browsable(false)]
        public TTextInputTypes TextInputType
        {
            get
            {
                return FTextInputType;
            }
            set
            {
                // Switching to LoadFile copies the FTextInputString field itself, not the getter's
                // result, into FFileFullPath. Subscribers of OnInputTypeChanged are notified after
                // both fields are set.
                FTextInputType = value;
                if (FTextInputType == TTextInputTypes.LoadFile)
                    FFileFullPath = FTextInputString;
                if (OnInputTypeChanged != null)
                    this.OnInputTypeChanged();
            }
        }

        [Browsable(false)]
        public string TextInputString
        {
            get
            {
                // The stored value is replaced here for Unknow and UserInput, so a string written
                // by the setter survives reads only in LoadFile mode.
                switch (TextInputType)
                {
                    case TTextInputTypes.Unknow:
                        FTextInputString = rcString.NoSQLText;
                        break;
                    case TTextInputTypes.UserInput:
                        FTextInputString = rcString.SQLDescription;
                        break;
                }

                return FTextInputString;
            }
            set
            {
                FTextInputString = value;
                // The save path follows the input string only in LoadFile mode. If the string is
                // set first and the type afterwards, the TextInputType setter copies it instead,
                // so either order gives the same path.
                if (TextInputType == TTextInputTypes.LoadFile)
                    FFileFullPath = FTextInputString;
            }
        }

        internal bool OpenButtonVisible
        {
            // Index 6 is the Open button in TButtonIndex order.
            get { return this.icbSQLNavigator.Properties.Buttons[6].Visible; }
            set { this.icbSQLNavigator.Properties.Buttons[6].Visible = value; }
        }

        public bool IsDeleteIng
	    {
		    get { return FIsDeleteIng;}
		    set { FIsDeleteIng = value;}
	    }

        public int DeleteCount
	    {
		    get { return FDeleteCount;}
		    set { FDeleteCount = value;}
	    }
      
        [Browsable(false), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TIndexReference> IndexReferences
        {
          get
          {
            return this.ucLabIndex.IndexReferences;
          }
          set
          {
            this.ucLabIndex.IndexReferences = value;
          }
        }

        #region temp

        public int ScenarioID
        {
            set
            {
                ucLabIndex.ScenarioID = value;
            }

        }

        public string SessionID
        {
            set
            {
                ucLabIndex.SessionID = value;
            }

        }
        #endregion

        #region navigator

        [Browsable(false)]
        private RepositoryItemImageComboBox Properties { get { return icbSQLNavigator.Properties; } }

        [Browsable(false)]
        private EditorButtonCollection Buttons { get { return Properties.Buttons; } }

        [Browsable(false)]
        private ImageComboBoxItemCollection Items { get { return Properties.Items; } }

        [Browsable(false)]
        public int SelectedScenarioIndex
        {
            get { return icbSQLNavigator.SelectedIndex; }

            // Indexes at or past the item count are ignored, so assigning to an empty navigator
            // changes nothing.
            set { if (Items.Count > value) icbSQLNavigator.SelectedIndex = value; }
        }
         

        /// <summary>
        /// Update the available table info list
        /// </summary>
        public List<TTableObject> RelatedTables
        {
            set
            {
                ucLabIndex.RelatedTables = value;
            }
        }

        [Browsable(false), DefaultValue(true)]
        public bool IsSQLChangeByProgram
        {
            get
            {
                return FIsSQLChangeByProgram;
            }
            set
            {
                FIsSQLChangeByProgram = value;
            }
        }

        /// <summary>
        /// While the detail is loading, set it to true; when it is set back to false, the actions are updated
        /// </summary>
        internal bool LoadingDetail
        {
            get
            {
                return FLoadingDetail;
            }
            set
            {
                // Setting true only records the flag. Setting false runs UpdateActions, through
                // Invoke on the UI thread once the handle exists, and UpdateActions still does
                // nothing while LoadingLab is true.
                FLoadingDetail = value;
                if (!FLoadingDetail)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(new MethodInvoker(
                            delegate
                            {
                                UpdateActions(FCurrentSession);
                            }
                            ));
                    }
                    else
                    {
                        UpdateActions(FCurrentSession);
                    }
                }
            }
        }

        /// <summary>
        /// When doing something on your work(not yet finished), set it tobe true to make properties setting do nothing
        /// When your done, set it to false, it well refresh the controls(if it's needd)
        /// </summary>
        internal bool LoadingLab
        {
            get
            {
                return FLoadingLab;
            }
            set
            {
                // Same pattern as LoadingDetail. Setting false runs UpdateActions, which does
                // nothing while LoadingDetail is still true, so the last of the two flags to clear
                // is the one that takes effect.
                FLoadingLab = value;
                if (!FLoadingLab)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(new MethodInvoker(delegate
                                                          {
                                                              UpdateActions(FCurrentSession);
                                                          }
                                        ));
                    }
                    else
                    {
                        UpdateActions(FCurrentSession);
                    }
                }
            }
        }

        /// <summary>
        /// Is the SQL of the scenario is parameterizable or not
        /// </summary>
        [DefaultValue(null), Browsable(false)]
        public System.Nullable<bool> Parameterizable
        {
            get { return FParameterizable; }
            set
            {
                // Redraws the parameterization picture at run time. At design time only the value
                // is stored.
                FParameterizable = value;
                if (!DesignMode)
                    RefreshParameterizationIcon();
            }
        }
        private System.Nullable<bool> FParameterizable = null;

        [Browsable(false), DefaultValue(null)]
        public System.Nullable<bool> OrgIsFromDBObjOrInBatch
        {
            get { return FOrgIsFromDBObjOrInBatch; }
            set { FOrgIsFromDBObjOrInBatch = value; }
        }
        private System.Nullable<bool> FOrgIsFromDBObjOrInBatch = null;

        [Browsable(false), DefaultValue(true)]
        internal bool OpenEnabled
        {
            // Reports whether the Open button, index 6, is enabled. UpdateActions sets that state
            // from the editor's read-only result.
            get { return Buttons[6].Enabled; }
        }

        [Browsable(true), DefaultValue(false)]
        public bool IsContainedInSQLDetails
        {
            get { return FIsContainedInSQLDetails; }
            set
            {
                // Setting false hides the message panel at once. Setting true leaves its
                // visibility to ShowSQLTextMessageForPlanControl.
                FIsContainedInSQLDetails = value;
                if (!FIsContainedInSQLDetails)
                    pnlSQLTextMsg.Visible = false;
            }
        }

        [Browsable(true), DefaultValue(false)]
        public bool PlanControlSQLMsgRichTextVisible
        {
            set
            {
                pnlSQLTextMsg.Visible = value;
            }
        }

        #region navigator Event delegate
        public delegate_ReturnScenarioList_NoArgument GivenScenarioOrder;


        public event CloseUpEventHandler NavigatorPopupClosing;

        #endregion

        #endregion

        public event TConcurrentManipulation FConcurrentManipulation;

        public event delegate_ReturnVoid_NoArgument RestartLabKeepOriginal;

        public event delegate_ReturnVoid_NoArgument RestartLabClearOriginal;
        
        public event InputTypeChangedEventHandler OnInputTypeChanged;

        public event ZenmeMex.SQLSvr.SQLLab.Plan_Guide.delegate_RefreshTableIndexes OnTableIndexs;

        public event voidvoid OnConnectClick;

        public event voidvoid OnGetPlanClick;

        public event delegate_ObjectBoolArgument OnCursorSettingClick;

        public event delegate_ObjectBoolArgument OnchedtUseCursorEditValueChanged;

        public event ucSQLLabIndex.IndexEventMultipleReturn OnIndexCommand;

        public event PlanGuideChangedHandler OnPlanGuideChanged;

        public event voidvoid OnRefreshDescDetail;

        /// <summary>
        /// Notify the parent form that editor changed
        /// sometimes you only want to things when the editor
        /// text changed by user, in this situation you need 
        /// to let every one know what's happend
        /// </summary>
        public event voidvoid OnEditorEditValueChanged;

        public event delegate_GeneralProcWithObjPara OnScenarioDropDownListItemChanged;

        public event voidvoid ShowUnformattedOriginalSQL;

        public ucSQLLabTextEditor()
        {
            // Wires the inner editor so typing, undo or redo, cut, paste and drops clear
            // IsSQLChangeByProgram, and so text changes raise OnSQLTextChanged. The ucLabIndex
            // events are re-raised through this control's own events. The CustomFontUtil
            // subscription made here is paired with the Unsubscribe call in Dispose.
            InitializeComponent();
            sqlSendObjectScript.AttachCommonPopup(true);
            ucLabIndex.EditorSQLText.DocumentTextChanged += new DocumentModificationEventHandler(sqlEditor_DocumentTextChanged);
            ucLabIndex.EditorSQLText.BeforePopupButtonClick += new BeforePopupButtonClickEventHandler(sqlEditor_BeforePopupButtonClick);
            ucLabIndex.EditorSQLText.syeSQLText.KeyDown += new KeyEventHandler(syeSQLText_KeyDown);
            ucLabIndex.EditorSQLText.syeSQLText.CutCopyDrag += new CutCopyDragEventHandler(syeSQLText_CutCopyDrag);
            ucLabIndex.EditorSQLText.syeSQLText.DocumentUndoRedoStateChanged += new UndoRedoStateChangedEventHandler(syeSQLText_DocumentUndoRedoStateChanged);
            ucLabIndex.EditorSQLText.syeSQLText.PasteDragDrop += new PasteDragDropEventHandler(syeSQLText_PasteDragDrop);
            icbSQLNavigator.CloseUp += new CloseUpEventHandler(icbSQLNavigator_CloseUp);
            ucLabIndex.OnConnectClick += new ucSQLLabIndex.voidvoid(ucSQLLabIndex1_OnConnectClick);
            ucLabIndex.OnIndexCommand += new ucSQLLabIndex.IndexEventMultipleReturn(ucSQLLabIndex1_OnIndexCommand);
            ucLabIndex.OnGetPlanClick += new ucSQLLabIndex.voidvoid(ucSQLLabIndex1_OnGetPlanClick);
            ucLabIndex.OnPlanGuideChanged += new PlanGuideChangedHandler(ucLabIndex_OnPlanGuideChanged);
            ucLabIndex.OnUpdateIndexs += new ZenmeMex.SQLSvr.SQLLab.Plan_Guide.delegate_RefreshTableIndexes(ucLabIndex_OnUpdateIndexs);
            ucLabIndex.EditorSQLText.syeSQLText.KeyDown += new KeyEventHandler(syeSQLText_KeyDown);
            ucLabIndex.EditorSQLText.syeSQLText.DocumentChanged += new EventHandler(syeSQLText_DocumentChanged);
            ucLabIndex.EditorSQLText.syeSQLText.PasteDragDrop += new PasteDragDropEventHandler(syeSQLText_PasteDragDrop);
            icbSQLNavigator.MouseMove += new MouseEventHandler(icbSQLNavigator_MouseMove);
            CustomFontUtil.Subscribe(CustomFontUserType.SQLEditor, this);
        }

        protected override void Dispose(bool disposing)
        {
            // The font subscription is removed first, on every Dispose call, whether disposing is
            // true or false.
            CustomFontUtil.Unsubscribe(this);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region temp

        public void ManageAvailableIndex(IEnumerable<TIndexObject> ios)
        {
            ucLabIndex.ManageAvailableIndex(ios);
        }

        public void ManualCreateIndex(TIndexObject aIndexObject)
        {
            ucLabIndex.ManualCreateIndex(aIndexObject);
        }

        public void SetUIMode(LabMode aLabMode, TScenarioType aType)
        {
            ucLabIndex.SetUIMode(aLabMode, aType);
        }

        public void SetConnection(string aConnProfile, DBVersions aVersion)
        {
            ucLabIndex.SetConnection(aConnProfile, aVersion);
            // When a session is set, the connection's table info uses that session's
            // DBAccessHelper. CanConnect applies the same rule.
            if (FCurrentSession != null)
            {
                ucLabIndex.ConnectionTablesInfo.DBHelper = FCurrentSession.DBAccessHelper;
            }
        }

        private void ucSQLLabIndex1_OnConnectClick()
        {
            if (OnConnectClick != null)
            {
                this.OnConnectClick();
            }
        }

        [Browsable(false), DefaultValue(false)]
        public void SetTablelistIndicator(ZenmeMex.SQLSvr.Common.TTablelistIndicator indicator, bool aMustRefreshDescDetail)
        {
            ucLabIndex.SetTablelistIndicator(indicator, aMustRefreshDescDetail);
        }
         

        #endregion

        public void RefreshParameterizationIcon()
        {
            // The picture depends on three inputs: the auto-parameterization option (isOn),
            // whether the original SQL came from a database object or batch, and Parameterizable.
            // For example, origin true, Parameterizable true and the option on give
            // Unparameterizable_On at index 2. Origin null, Parameterizable null and the option
            // off give ParameterizableUnknown_Off at index 5.
            bool isOn = false; // is the option of auto-param is on
            if (TParaOpt.Instance != null)
            {
                isOn = TParaOpt.Instance.PlanGuideEnableAutoParam.Value;
            }
            // A null origin flag is treated the same as false, meaning the SQL did not come from
            // an object or batch.
            if ( (OrgIsFromDBObjOrInBatch.HasValue==false) || (OrgIsFromDBObjOrInBatch.Value == false) )
            {
                if (Parameterizable.HasValue)
                {
                    if (Parameterizable.Value)
                    {
                        if (isOn)
                        {
                            //on
                            picParameter.Image = iglImageList.Images[C_IconIndex_Parameterizable_On];
                        }
                        else
                        {
                            //off
                            picParameter.Image = iglImageList.Images[C_IconIndex_Parameterizable_Off];
                        }
                    }
                    else
                    {
                        if (isOn)
                        {
                            //on
                            picParameter.Image = iglImageList.Images[C_IconIndex_Unparameterizable_On];
                        }
                        else
                        {
                            //off
                            picParameter.Image = iglImageList.Images[C_IconIndex_Unparameterizable_Off];
                        }
                    }
                }
                else
                {
                    if (isOn)
                    {
                        //on
                        picParameter.Image = iglImageList.Images[C_IconIndex_ParameterizableUnknown_On];
                    }
                    else
                    {
                        //off
                        picParameter.Image = iglImageList.Images[C_IconIndex_ParameterizableUnknown_Off];
                    }
                }
            }
            else
            { 
                // SQL from a database object or batch is shown as unparameterizable once
                // parameterizability is known, even when Parameterizable is true.
                if (Parameterizable.HasValue)
                {
                    if (isOn)
                    {
                        //on
                    picParameter.Image = iglImageList.Images[C_IconIndex_Unparameterizable_On];
                    }
                    else
                    {
                        //off
                        picParameter.Image = iglImageList.Images[C_IconIndex_Unparameterizable_Off];
                    }
                }
                else
                {
                    if (isOn)
                    {
                        //on
                        picParameter.Image = iglImageList.Images[C_IconIndex_ParameterizableUnknown_On];
                    }
                    else
                    {
                        //off
                        picParameter.Image = iglImageList.Images[C_IconIndex_ParameterizableUnknown_Off];
                    }

                }
            }
        }

        /// <summary>
        /// To check whether the content is allowed to edit 
        /// </summary> 
        private bool CheckWhetherContentFixed()
        {
            // Starts as read-only, and only the cases below can clear it. With no
            // FConcurrentManipulation subscriber, user-defined and original scenarios stay
            // read-only. TST_NONE, returned when there is no session or scenario, falls to the
            // default case and is editable.
            bool isReadOnly = true;
            switch (SelectedScenarioType)
            {
                case TScenarioType.TST_GENERATED_BY_USER: // user-defined-scenario can be modified when it is not being edited concurrently
                    // FCurrentSession is not null here, because SelectedScenarioType reports a
                    // real type only when a session is set.
                    if (LabMode.PlanReview==FCurrentSession.Mode)
                    {
                        //you can not add userdefined except in labmode
                        return true;
                    }
                   if (FConcurrentManipulation != null)
                   {
                       // Editable only when the concurrency check finds no EditUserDefinedScenario
                       // operation under this session-and-scenario key.
                       isReadOnly = !(SQLLabCommon.Concurrent(FConcurrentManipulation, SQLLabCommon.ToKey(FCurrentSession, SelectedScenarioID),
                     TLabProcessing.EditUserDefinedScenario, null, ConcurrentAction.Exist) == ConcurrentSearchingRtn.NoFounded);
                   }
                    break;
                case TScenarioType.TST_GENERATED_BY_EM: // expert-mode-generated-scenario can NOT be modified
                    isReadOnly = true;
                    break;
                case TScenarioType.TST_GENERATED_BY_QO: // optimizer-generated-scenario can NOT be modified
                    isReadOnly = true;
                    break;
                case TScenarioType.TST_GENERATED_BY_BE: // Original-scenario can be modified only while it is the only scenario
                    // The original scenario is editable only while it is the only item in the
                    // navigator and no EditScenario operation is found for its key. Once other
                    // scenarios exist, it becomes fixed.
                    if (icbSQLNavigator.Properties.Items.Count == 1)
                    {
                        if (FConcurrentManipulation != null)
                        {
                            isReadOnly = !(SQLLabCommon.Concurrent(FConcurrentManipulation, SQLLabCommon.ToKey(FCurrentSession, SelectedScenarioID),
                          TLabProcessing.EditScenario, null, ConcurrentAction.Exist) == ConcurrentSearchingRtn.NoFounded);
                        }
                    }
                    break;
                default:
                    isReadOnly = false;
                    break;
            }
            return isReadOnly;
        }
        
        /// <summary>
        /// Only the navigator takes the new font, and calls made after disposal are ignored.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font newFont) 
        {
            if(!this.IsDisposed)
            {
                icbSQLNavigator.Font = newFont;
            }
        }

        /// <summary>
        /// Sorts the original (BE) scenario first, then EM, QO and user-defined scenarios, each of
        /// these three groups in ascending ScenarioID order; any other type sorts after them. Two
        /// originals compare equal whatever their IDs, and a null on either side also gives 0.
        /// Example: USER 7, BE 1, QO 3, EM 5, EM 2 sorts to BE 1, EM 2, EM 5, QO 3, USER 7.
        /// </summary>
        private sealed class ScenariosNavigatorCompare : IComparer<Scenario>
        {
            private ScenariosNavigatorCompare(){}

            /// <summary>
            /// The private constructor leaves this shared instance as the only comparer. Every
            /// navigator sort uses it, and so does the merge in NavigatorAddItem, so items and
            /// incoming lists agree on order.
            /// </summary>
            public static readonly ScenariosNavigatorCompare Instance = new ScenariosNavigatorCompare();

            #region IComparer<Scenario> Members

            public int Compare(Scenario aSource, Scenario aWith)
            {
                Scenario lSou = aSource as Scenario;
                Scenario lWit = aWith as Scenario;
                if (lSou == null || lWit == null) return 0;
                if (lSou.GeneratedType == TScenarioType.TST_GENERATED_BY_BE) {
                    if (lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_BE)
                        return 0;
                    else return -1;
                }
                else if (lSou.GeneratedType == TScenarioType.TST_GENERATED_BY_EM) {
                    if (lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_BE)
                        return 1;
                    else if (lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_EM) {
                        if (lSou.ScenarioID < lWit.ScenarioID)
                            return -1;
                        else if (lSou.ScenarioID > lWit.ScenarioID)
                            return 1;
                        else
                            return 0;
                    }
                    else return -1;
                }
                else if (lSou.GeneratedType == TScenarioType.TST_GENERATED_BY_QO) {
                    if (lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_BE || lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_EM)
                        return 1;
                    else if (lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_QO) {
                        if (lSou.ScenarioID < lWit.ScenarioID)
                            return -1;
                        else if (lSou.ScenarioID > lWit.ScenarioID)
                            return 1;
                        else
                            return 0;
                    }
                    else return -1;

                }
                else if (lSou.GeneratedType == TScenarioType.TST_GENERATED_BY_USER) {
                    if (lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_BE || lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_EM ||
                        lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_QO)
                        return 1;
                    else if (lWit.GeneratedType == TScenarioType.TST_GENERATED_BY_USER) {
                        if (lSou.ScenarioID < lWit.ScenarioID)
                            return -1;
                        else if (lSou.ScenarioID > lWit.ScenarioID)
                            return 1;
                        else
                            return 0;
                    }
                    else return -1;
                }
                else
                    return 1;
            }

            #endregion
        }

        private System.ComponentModel.IContainer components;
        public DevExpress.XtraEditors.ImageComboBoxEdit icbSQLNavigator;

        private System.Windows.Forms.ImageList iglSQLTextScenario;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnSimple;
        private BarButtonItem btnForce;
        private BarButtonItem btnAuto;
        private BarButtonItem btnKeepOriginal;
        private BarButtonItem btnClearOriginal;
        private PopupMenu popupMenu1;
        private ucSQLLabIndex ucLabIndex;
        private ToolTipController toolTipController1;
        
        private System.Windows.Forms.TableLayoutPanel tlpCursor;
        private DevExpressHyperLinkEdit hleTempTable;
        private DevExpressRichTextEdit richEdtTextMsg;             
        private PanelControl pnlSQLTextMsg;
        private PanelControl pnlWarningIcon;
        private LabelControl lblOptionsWarningIcon;
        private PanelControl pnlSetCusor;
        private DevExpressHyperLinkEdit hyperParameter;
        private DevExpressHyperLinkEdit hleSQLFrom;
        private DevExpressPopupContainerControl popContainerSQLText;
        private SQLTextEditorCtrl sqlSendObjectScript;
        private LabelControl lblPopHeaderMessage;
        private System.Windows.Forms.TableLayoutPanel tblSetCusor;
        private DevExpress.XtraEditors.CheckEdit chedtUseCursor;
        private DevExpressHyperLinkEdit hleCursorSetting;
        private System.Windows.Forms.TableLayoutPanel tlpParameter;
        private DevExpress.XtraEditors.PictureEdit picParameter;       
        private System.Windows.Forms.ImageList iglImageList;
        private static Point EmptyLabelOffset = new Point(3, 3);

        /// <summary>
        /// A null or empty tip is built from scratch. It gets a title item indented 6 when a title
        /// is given, and a content item indented 12 under a title or 6 without one; an empty string
        /// adds no item. An existing tip is reused, and only the text of its items is overwritten,
        /// with none added or removed. Example: MouseMove passes a null title and "Simple SQL",
        /// giving one content item at indent 6.
        /// </summary>
        private SuperToolTip RefreshSuperToolTip(SuperToolTip aSuperToolTip, String aTitle, String aContent)
        {
            ToolTipTitleItem lTitleItem = null;
            ToolTipItem lItem = null;
            if (aSuperToolTip == null || aSuperToolTip.IsEmpty)
            {
                aSuperToolTip = new SuperToolTip();
                if (!string.IsNullOrEmpty(aTitle))
                {
                    lTitleItem = new ToolTipTitleItem();
                    lTitleItem.LeftIndent = 6;
                    lTitleItem.Text = aTitle;
                    aSuperToolTip.Items.Add(lTitleItem);
                }
                if (!string.IsNullOrEmpty(aContent))
                {
                    lItem = new ToolTipItem();
                    if (lTitleItem != null)
                        lItem.LeftIndent = 12;
                    else
                        lItem.LeftIndent = 6;
                    lItem.Text = aContent;
                    aSuperToolTip.Items.Add(lItem);
                }
            }
            else
            {
                foreach (BaseToolTipItem item in aSuperToolTip.Items)
                {
                    if (item is ToolTipTitleItem)
                    {
                        lTitleItem = item as ToolTipTitleItem;
                        lTitleItem.Text = aTitle;
                    }
                    else if (item is ToolTipItem)
                    {
                        lItem = item as ToolTipItem;
                        lItem.Text = aContent;
                    }
                }
            }
            return aSuperToolTip;
        }
        
        /// <summary>
        /// Get and set the currentSeleced Scenario 
        /// </summary>
        /// <returns></returns>
        private Scenario GetSelectedScenario()
        {
            // Looks FSelectScenario up again from the session by the navigator's ScenarioID, then
            // stores the editor's current text as that scenario's AlternativeSQL. Without a
            // session, the previously cached scenario is updated instead.
            if (FCurrentSession != null)
            {
                FSelectScenario = FCurrentSession.GetScenarioById(SelectedScenarioID);
            }
            if (FSelectScenario != null)
            {
                // TSQLText is a value type, since a default instance is written to directly. The
                // AlternativeSQL assigned below therefore holds only the editor text, with every
                // other field at its default.
                TSQLText lTempTSQLText = default(TSQLText);
                lTempTSQLText.SQLText = ucLabIndex.EditorSQLText.SQLText;

                //Store current SQLText in scenario into FSelectScenario.SQL.AlternativeSQL.
                if (FCurrentSession != null && FCurrentSession.Mode == LabMode.SQLLab)
                {
                    if (FSelectScenario.SQL.AlternativeSQL.SQLText != lTempTSQLText.SQLText)
                    {
                        // When the text changed and the table list is Auto or Manual, the
                        // scenario's entry in RefreshDescDetailsFailedList is dropped. The key is
                        // the session ID followed by the scenario ID, so session "S1" and scenario
                        // 3 give "S13".
                        if (FSelectScenario.TablelistIndicator == TTablelistIndicator.Auto || FSelectScenario.TablelistIndicator == TTablelistIndicator.Manual)
                        {
                            if (ucLabIndex.RefreshDescDetailsFailedList.Contains(FCurrentSession.SessionID + FSelectScenario.ScenarioID.ToString()))
                            {
                                    ucLabIndex.RefreshDescDetailsFailedList.Remove(FCurrentSession.SessionID + FSelectScenario.ScenarioID.ToString());
                                }
                        }
                    }
                }
                FSelectScenario.SQL.AlternativeSQL = lTempTSQLText;
            }
            return FSelectScenario;
        }
        /// <summary>
        /// Return the last scenarioId or 0 for original scebario
        /// </summary>
        private int GetPreviouslySelectedIDOrOriginal()
        {
            int rtn = 0;
            // TryGetValue leaves rtn at 0 when the session has no entry. Math.Max turns a stored
            // -1 (nothing selected) into 0, the original scenario. This needs a non-null
            // FCurrentSession.
            DictSelectedIDOfEachSession.TryGetValue(FCurrentSession.SessionID, out rtn);
            return Math.Max(0, rtn);
        }

        private int ChooseIcon(Scenario scenario)
        {
            // The session's best scenario gets a trophy unless it is the original: BestImageTrophy
            // when it has a parameterization type, otherwise BestImageIndex. Other scenarios get
            // an icon by type, and -1 means the item shows no image. The value becomes the item's
            // ImageIndex into iglSQLTextScenario, and a session must be set.
            Scenario best = FCurrentSession.GetBestScerio();
            if (best != null && best.ScenarioID == scenario.ScenarioID && scenario.GeneratedType != TScenarioType.TST_GENERATED_BY_BE)
            {
                if (best.ParameterType != TParameterizationType.NotAssigned) // parameterizable
                {
                    return (int)TScenarioImage.BestImageTrophy;
                }
                else
                {
                    return (int)TScenarioImage.BestImageIndex;
                }
            }

            switch (scenario.GeneratedType)
            {
                case TScenarioType.TST_GENERATED_BY_BE:

                    // Original SQL shows its classification when it has one. With no
                    // classification, or an unlisted classification type, it falls back to
                    // OrgImageIndex.
                    if (scenario.SQL != null && scenario.SQL.Classification != null)
                    {
                        switch (scenario.SQL.ClassificationType)
                        {
                            case TClassificationType.SQL_COMPLEX:
                                return (int)TScenarioImage.ComplexIndex;
                            case TClassificationType.SQL_SIMPLE:
                                return (int)TScenarioImage.SimpleIndex;
                            case TClassificationType.SQL_INVALID:
                                return (int)TScenarioImage.InvalidIndex;
                            case TClassificationType.SQL_PROBLEMATIC:
                                return (int)TScenarioImage.ProblematicIndex;
                            default:
                                return (int)TScenarioImage.OrgImageIndex;
                        }
                    }
                    return (int)TScenarioImage.OrgImageIndex;

                case TScenarioType.TST_GENERATED_BY_USER:
                case TScenarioType.TST_GENERATED_BY_EM:
                    if (scenario.ParameterType != TParameterizationType.NotAssigned) // parameterizable
                    {
                        return (int)TScenarioImage.Parameterized;
                    }
                    else
                    {
                        return -1;
                    }
                case TScenarioType.TST_GENERATED_BY_QO:
                    return -1;
                default:
                    return -1;
            }
        }

        #region miscellaneous
        /// <summary>
        /// Clear the editor and remove all the scenario names
        /// </summary>
        private void Clear()
        {
            // Empties the file path, the details, the editor text, the navigator items and the
            // selection. SetFCurrentSession calls this when the session instance changes.
            FFileFullPath = string.Empty;
            ClearDetail();
            ucLabIndex.EditorSQLText.SQLText = string.Empty;
            icbSQLNavigator.Properties.Items.Clear();
            ClearEditValue();
        }

        public void ClearDetail()
        {
            ucLabIndex.Clear();
        }

        /// <summary>
        /// Clear the editor value but left the items
        /// </summary>
        internal void ClearEditValue()
        {
            icbSQLNavigator.EditValue = null;
        }

        private void ShowDialogForSave()
        {
            string lFileName = string.IsNullOrEmpty(FFileFullPath) ? FFileFullPath : Path.GetFileName(FFileFullPath);
            string lDirectory = string.IsNullOrEmpty(FFileFullPath) ? FFileFullPath : Path.GetDirectoryName(FFileFullPath);
            lDirectory = TCommonPopupActions.ShowSaveFileDialog("SQL Text File", TCommonPopupActions.FilterDocuments, lFileName, lDirectory);
            // The dialog's result, held in lDirectory, is the full path of the file to write. An
            // empty result writes nothing.
            if (!string.IsNullOrEmpty(lDirectory))
            {
                // The document is saved as UTF-8 with the default line terminator.
                ucLabIndex.EditorSQLText.syeSQLText.Document.SaveFile(lDirectory, Encoding.UTF8, LineTerminator.Default);
            }
        }
        #endregion

        #region public
        /// <summary>
        /// A nesting counter rather than a flag, so Begin and End pairs can nest. ChangeScenario
        /// uses it to ignore selection changes raised while it is already handling one.
        /// </summary>
        private int FIsSelectedSecnarioChanging = 0;
        public bool IsSelectedSecnarioChanging
        {
            get{return FIsSelectedSecnarioChanging > 0;}
        }

        public void BeginSelectedSecnarioChanging()
        {
            ++FIsSelectedSecnarioChanging;
        }

        public void EndSelectedSecnarioChanging()
        {
            // An End without a matching Begin throws, which keeps the counter from going negative.
            if(FIsSelectedSecnarioChanging == 0)
                throw new InvalidOperationException("Calling EndSelectedSecnarioChanging before call BeginSelectedSecnarioChanging.");
             --FIsSelectedSecnarioChanging;
        }

        /// <summary>
        /// Private utility functon, call when the navigator item changed
        /// </summary>
        private void ChangeScenario(object sender)
        {
            // Runs only at the outermost level, so a selection change made by an
            // OnSelectedSecnarioChanged handler does not recurse. The ID comes from
            // DictSelectedIDOfEachSession, which icbSQLNavigator_EditValueChanged writes just
            // before calling this.
            if (!IsSelectedSecnarioChanging)
            {
                BeginSelectedSecnarioChanging();
                try
                {
                    if (OnSelectedSecnarioChanged != null && FCurrentSession != null)
                    {
                        int lSelectedId = GetPreviouslySelectedIDOrOriginal();
                        ScenarioID = lSelectedId;
                        OnSelectedSecnarioChanged(FCurrentSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(lSelectedId)));
                    }
                }
                finally
                {
                    // The counter is released even if a handler throws, so later selection changes
                    // are still handled.
                    EndSelectedSecnarioChanging();
                }
            }
        }

        private void SetFCurrentSession(TuningSession value)
        {
            // The ListChanged handler is removed first, even when the same session is set again,
            // so the += below never leaves two subscriptions on one list.
            if (FCurrentSession != null)
            {
                FCurrentSession.ScenarioList.ListChanged -= ScenarioList_ListChanged;
            }

            // A different instance replaces the session, gives its UI data (created on first use)
            // to ucLabIndex, and clears the navigator and editor. The same instance is passed to
            // UpdateTunSession instead.
            if (!object.ReferenceEquals(FCurrentSession, value))
            {
                FCurrentSession = value;
                if (FCurrentSession != null)
                    ucLabIndex.SessionData = FCurrentSession.SessionUIData ?? (FCurrentSession.SessionUIData = new TSessionUIData());
                Clear();
            }
            else
            {
                FCurrentSession.UpdateTunSession(value);
            }
            // A session with an empty SessionID gets no ListChanged subscription and no
            // UpdateActions call.
            if (FCurrentSession != null && FCurrentSession.SessionID != string.Empty)
            {
                FCurrentSession.ScenarioList.ListChanged += ScenarioList_ListChanged;
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), new object[] { FCurrentSession });
                }
            }

            // Runs for every assignment, including null, so the plan-review message follows the
            // session.
            ShowSQLTextMessageForPlanControl();
        }

        private void ChangeNavigatorItem(object aO)
        {
            int lSelectedIndex = icbSQLNavigator.SelectedIndex != -1 ? icbSQLNavigator.SelectedIndex : GetSelecteIndexByScenarioID(GetPreviouslySelectedIDOrOriginal());
            ListChangedEventArgs lE = aO as ListChangedEventArgs;
            if (lE != null && icbSQLNavigator.Properties.Items.Count > lE.NewIndex && FCurrentSession.ScenarioList.Count > lE.NewIndex)
            {
                icbSQLNavigator.SuspendLayout();
                Scenario lScenario = FCurrentSession.ScenarioList[lE.NewIndex];
                //'lE.NewIndex' is not necessarily equal to the index of item to be changed in icbSQLNavigator.Properties.Items.
                int lIndex = GetSelecteIndexByScenarioID(lScenario.ScenarioID);
                if (lIndex > -1 && icbSQLNavigator.Properties.Items.Count > lIndex)
                {
                    if (icbSQLNavigator.Properties.Items[lIndex].Description != lScenario.ScenarioNameForNavigator(FCurrentSession.Mode))
                        icbSQLNavigator.Properties.Items[lIndex].Description = lScenario.ScenarioNameForNavigator(FCurrentSession.Mode);
                    if((int)((ImageComboBoxItem)icbSQLNavigator.Properties.Items[lIndex]).Value != lScenario.ScenarioID )
                        ((ImageComboBoxItem)icbSQLNavigator.Properties.Items[lIndex]).Value = lScenario.ScenarioID;
                    int lIconIndex = this.ChooseIcon(lScenario);
                    if (icbSQLNavigator.Properties.Items[lIndex].ImageIndex != lIconIndex)
                        icbSQLNavigator.Properties.Items[lIndex].ImageIndex = lIconIndex;
                }
                if (icbSQLNavigator.SelectedIndex != lSelectedIndex)
                    icbSQLNavigator.SelectedIndex = lSelectedIndex;
                icbSQLNavigator.ResumeLayout();
            }
        }

        private void AddItem(Scenario aSce)
        {
            // The item's value is the Scenario itself and its text depends on the session's mode,
            // so FCurrentSession must be set. NavigatorAddItem posts this through BeginInvoke when
            // called off the UI thread.
            icbSQLNavigator.Properties.Items.Add(new ImageComboBoxItem(aSce.ScenarioNameForNavigator(FCurrentSession.Mode), aSce, ChooseIcon(aSce)));
        }

        internal void AddRightClickMenuItemOnTop(BarItem aBtn, bool aShowBreakline)
        {
            ucLabIndex.EditorSQLText.AddRightClickMenuItemOnTop(aBtn, aShowBreakline, 0);
        }

        internal void KeepOriginal()
        {
            if (RestartLabKeepOriginal != null)
            {
                this.RestartLabKeepOriginal();
            }
        }

        internal void ClearOriginal()
        {
            if (RestartLabClearOriginal != null)
            {
                this.RestartLabClearOriginal();
            }
        }

        internal void Restartable(bool allow)
        {
            // Index 7 is the Restart button, which opens the keep-or-clear-original menu.
            icbSQLNavigator.Properties.Buttons[(int)TButtonIndex.Restart].Visible = allow;
        }

        internal void CheckAndSetDefaultEmptyText()
        {
        }

        /// <summary>
        /// Call when new scenario add
        /// </summary>
        internal void NavigatorRefillItem(List<Scenario> aScenarios)
        {
            // Replaces all items in comparer order inside one BeginUpdate/EndUpdate pair. The
            // caller's list is sorted in place, and FCurrentSession must be set.
            Items.BeginUpdate();

            Items.Clear();
            aScenarios.Sort(ScenariosNavigatorCompare.Instance);
            for (int i = 0; i < aScenarios.Count; i++)
            {
                Items.Add(new ImageComboBoxItem(aScenarios[i].ScenarioNameForNavigator(FCurrentSession.Mode), aScenarios[i], ChooseIcon(aScenarios[i])));
            }
            Items.EndUpdate();
        }

        /// <summary>
        /// Call when new scenario add
        /// </summary>
		internal void NavigatorAddItem(List<Scenario> aScenariosToAdd)
        {
            // Does nothing without a session or a list. The caller's list is sorted in place so it
            // can be merged with the items, which are already in the same order.
            if (aScenariosToAdd != null && FCurrentSession != null)
            {
                aScenariosToAdd.Sort(ScenariosNavigatorCompare.Instance);
                // Only a navigator that was empty before the call gets its first item selected
                // afterwards.
                bool AutoSelecIsNeeded = icbSQLNavigator.Properties.Items.Count == 0;
                int j = 0;
                // Merges two sorted sequences, with j walking the existing items and i the new
                // scenarios. Equal entries (same type and ID, or two originals) are updated in
                // place. A new scenario that sorts before item j is inserted at j; otherwise only
                // j moves on, and leftovers are appended. Example: items BE, EM 2, QO 3 plus new
                // EM 2, USER 9: BE sorts before EM 2 so j moves, EM 2 is updated, QO 3 sorts
                // before USER 9 so j moves, and USER 9 is appended.
                for (int i = 0; i < aScenariosToAdd.Count; )
                {
                    Scenario lSce = aScenariosToAdd[i];
                    if (j < icbSQLNavigator.Properties.Items.Count)
                    {
                        if (ScenariosNavigatorCompare.Instance.Compare(icbSQLNavigator.Properties.Items[j].Value as Scenario, lSce) == 0)
                        {
                            icbSQLNavigator.Properties.Items[j].Description = lSce.ScenarioNameForNavigator(FCurrentSession.Mode);
                            ((ImageComboBoxItem)icbSQLNavigator.Properties.Items[j]).Value = lSce;
                            icbSQLNavigator.Properties.Items[j].ImageIndex = ChooseIcon(lSce);
                            ++i;
                        }
                        else if (ScenariosNavigatorCompare.Instance.Compare(icbSQLNavigator.Properties.Items[j].Value as Scenario, lSce) > 0)
                        {
                            // After Insert, the item that was at j moves to j+1, so the ++j below
                            // points at it again for the next comparison.
                            icbSQLNavigator.Properties.Items.Insert(j, new ImageComboBoxItem(lSce.ScenarioNameForNavigator(FCurrentSession.Mode), lSce, ChooseIcon(lSce)));
                            ++i;
                        }
                        ++j;
                    }
                    else
                    {
                        // Off the UI thread, appends are posted with BeginInvoke, so they may land
                        // after this method returns; the first-item selection below is posted the
                        // same way and runs after them.
                        if (icbSQLNavigator.InvokeRequired)
                        {
                            this.icbSQLNavigator.BeginInvoke(new delegate_AddItem(AddItem), new object[] { lSce });
                        }
                        else
                        {
                            AddItem(lSce);
                        }
                        ++i;
                    }
                }
                if (AutoSelecIsNeeded)
                {
                    if (icbSQLNavigator.InvokeRequired)
                    {
                        icbSQLNavigator.BeginInvoke(new delegate_GeneralProc(NavigatorShowFirstScenario));
                    }
                    else
                    {
                        NavigatorShowFirstScenario();
                    }
                }
                if (OnScenarioDropDownListItemChanged != null)
                {
                    // Handlers receive the navigator control itself; NavigatorRemoveItem raises
                    // the same event.
                    this.OnScenarioDropDownListItemChanged(icbSQLNavigator);
                }
            }
        }

        public void SetCursorAndTempTablePanelVisible(bool aVisible)
        {
            pnlSetCusor.Visible = aVisible;
        }

        internal void NavigatorRemoveItem(List<Scenario> aScenariosToRemove)
        {
            if (aScenariosToRemove != null && FCurrentSession != null)
            {
                // Items are scanned from the last index down, so a removal does not shift the
                // indexes still to be visited. A match is found with IndexOf on the removal list,
                // so an item is removed only when its value equals one of the passed scenarios.
                aScenariosToRemove.Sort(ScenariosNavigatorCompare.Instance);
                aScenariosToRemove.Reverse();
                Items.BeginUpdate();
                int jj;
                for (int i = icbSQLNavigator.Properties.Items.Count - 1; i >= 0; --i)
                {
                    jj = aScenariosToRemove.IndexOf(icbSQLNavigator.Properties.Items[i].Value as Scenario);
                    if (jj >= 0)
                    {
                        //To sync the icbSQLNavigator with the fragment in the List<Scenario>
                        this.Invoke(
                            new MethodInvoker(
                                delegate
                                    {
                                        // Invoke blocks until the removal has run, so the loop
                                        // variable captured here still holds the index being
                                        // removed.
                                        icbSQLNavigator.Properties.Items.RemoveAt(
                                            i);
                                    }));
                    }
                }
                Items.EndUpdate();
                if (OnScenarioDropDownListItemChanged != null)
                {
                    this.OnScenarioDropDownListItemChanged(icbSQLNavigator);
                }
            }

        }

        /// <summary>
        /// The function is used to show the first item to the editor
        /// </summary>
        internal void NavigatorShowFirstScenario()
        {
            // Setting EditValue raises icbSQLNavigator_EditValueChanged, which records the
            // selection for the session and raises OnSelectedSecnarioChanged.
            if (icbSQLNavigator.Properties.Items.Count > 0)
            {
                icbSQLNavigator.EditValue = icbSQLNavigator.Properties.Items[0].Value;
            }
        }

        /// <summary>
        /// To change more than one glyph item, call begin__() first and than end__(), AVOID HUGE CALLS TO REFRESH
        /// </summary>
        public void BeginChange()
        {
            // Suspends layout and item updates on the control and the navigator. Each call needs a
            // matching EndChange, which resumes them in reverse order; RefreshIconForBestScenario
            // wraps its loop in this pair.
            if (icbSQLNavigator != null && icbSQLNavigator != null && icbSQLNavigator.Properties != null && icbSQLNavigator.Properties.Items != null)
            {
                this.SuspendLayout();
                icbSQLNavigator.SuspendLayout();
                icbSQLNavigator.Properties.BeginUpdate();
                icbSQLNavigator.Properties.Items.BeginUpdate();
            }
        }

        public void EndChange()
        {
            if (icbSQLNavigator != null && icbSQLNavigator != null && icbSQLNavigator.Properties != null && icbSQLNavigator.Properties.Items != null)
            {
                icbSQLNavigator.Properties.Items.EndUpdate();
                icbSQLNavigator.Properties.EndUpdate();
                icbSQLNavigator.ResumeLayout();
                this.ResumeLayout();
            }
        }

        #endregion

        #region new teditor

        public void SetPopupMenuItems(bool aShowUnDo)
        {
            // Shows every editing command except Open, with undo and redo controlled by aShowUnDo.
            // Open and Save chosen from the editor popup are handled by
            // sqlEditor_BeforePopupButtonClick.
            MenuPopup lM = new MenuPopup();
            lM.ShowOpenButton = false;
            lM.ShowUndoRedoButton = aShowUnDo;
            lM.ShowCopyButton = true;
            lM.ShowCutButton = true;
            lM.ShowPasteButton = true;
            lM.ShowDeleteButton = true;
            lM.ShowSelectAllButton = true;
            lM.ShowSaveButton = true;
            lM.ShowPrintButton = true;
            ucLabIndex.EditorSQLText.AttachCommonPopup(lM);
        }

        public void SetDefaultPopupMenuItems(bool aIsReadOnly)
        {
            ucLabIndex.EditorSQLText.AttachCommonPopup(aIsReadOnly);
        }

        #endregion

        #region temp
        public void UpdateActions(TuningSession aTuningSession)
        {
            // Does nothing while either loading flag is set, without a session, for a session
            // other than the current one, or when the current session has no scenarios.
            if (FLoadingDetail == false && FLoadingLab == false && aTuningSession != null && FCurrentSession != null)
            {
                if (FCurrentSession.SessionID == aTuningSession.SessionID)
                {
                    if (FCurrentSession.ScenarioList.Count > 0)
                    {
                        // The navigation buttons follow the position. With 3 items and index 2
                        // selected, First and Previous are enabled and Next and Last are disabled;
                        // with index -1, all four are disabled.
                        icbSQLNavigator.Properties.Buttons[(int)TButtonIndex.First].Enabled = icbSQLNavigator.SelectedIndex > 0;

                        icbSQLNavigator.Properties.Buttons[(int)TButtonIndex.Previous].Enabled = icbSQLNavigator.SelectedIndex > 0;

                        icbSQLNavigator.Properties.Buttons[(int)TButtonIndex.Next].Enabled =
                            icbSQLNavigator.SelectedIndex >= 0 &&
                            icbSQLNavigator.SelectedIndex < icbSQLNavigator.Properties.Items.Count - 1;

                        icbSQLNavigator.Properties.Buttons[(int)TButtonIndex.Last].Enabled =
                            icbSQLNavigator.SelectedIndex >= 0 &&
                            icbSQLNavigator.SelectedIndex < icbSQLNavigator.Properties.Items.Count - 1;

                        // The SQL Classification button works only for the original scenario.
                        icbSQLNavigator.Properties.Buttons[(int)TButtonIndex.SQLInfo].Enabled =
                            icbSQLNavigator.SelectedIndex >= 0 && SelectedScenarioType == TScenarioType.TST_GENERATED_BY_BE;

                        // Restart and its two menu items need editor text or more than one
                        // scenario.
                        bool haveData = !string.IsNullOrEmpty(ucLabIndex.EditorSQLText.SQLText) || FCurrentSession.ScenarioList.Count > 1;
                        Buttons[(int)TButtonIndex.Restart].Enabled = haveData;
                        btnKeepOriginal.Enabled = haveData;
                        btnClearOriginal.Enabled = haveData;


                        // Skipped after ReadOnlyWithNoAllowCheck, so a read-only state forced
                        // there is not overwritten.
                        if (CheckReadOnly == true)
                        {
                            // In practice this comes from the selection and
                            // CheckWhetherContentFixed, since the outer check already requires
                            // both loading flags to be false.
                            bool isRadOnly = icbSQLNavigator.SelectedIndex < 0
                                                            || FLoadingDetail == true
                                                            || FLoadingLab == true
                                             || CheckWhetherContentFixed()
                                ;


                            // Plan review forces read-only when the SQL is shown formatted or came
                            // from a database object or batch, whatever isRadOnly says.
                            if (FCurrentSession.Mode == LabMode.PlanReview
                                && (FCurrentSession.UIFormatAction == FormatAction.GetFormattedSQL || FCurrentSession.OrgIsFromDBObjOrInBatch == true)
                                )
                                EditorReadOnly = true;
                            else
                                EditorReadOnly = isRadOnly;

                            // Open is disabled for object or batch SQL in plan review; otherwise
                            // it is enabled exactly when the text is editable.
                            if (FCurrentSession.Mode == LabMode.PlanReview
                                && FCurrentSession.OrgIsFromDBObjOrInBatch == true)
                                icbSQLNavigator.Properties.Buttons[(int)TButtonIndex.Open].Enabled = false;
                            else
                                icbSQLNavigator.Properties.Buttons[(int)TButtonIndex.Open].Enabled = (isRadOnly == false);

                        }

                        // UI mode and parameterization state, the index panel, a repaint, and then
                        // the cursor options follow the new state.
                        UpdateUIComponent(FCurrentSession);
                        ucLabIndex.EnDisable();
                        icbSQLNavigator.Refresh();

                        // To update turning option cursor setting commandindlink IsEnabled oder IsEnabled
                        SetCursorSettingEnabled();
                    }
                }
            }
        }

        public void UpdateUIComponent(TuningSession aSession)
        {
            if (aSession != null)
            {
                // SetUIMode is skipped until a scenario type is known. The origin flag is set
                // before Parameterizable because that setter redraws the picture from both values.
                if (SelectedScenarioType != TScenarioType.TST_NONE)
                {
                    SetUIMode(aSession.Mode, SelectedScenarioType);
                }
                FOrgIsFromDBObjOrInBatch = aSession.OrgIsFromDBObjOrInBatch;
                Parameterizable = aSession.Parameterizable;
            }
        }

        public void ReadOnlyWithNoAllowCheck()
        {
            // Turns off the read-only recomputation in UpdateActions, then locks the editor.
            // CanWriteWithAllowAndCheck undoes both.
            CheckReadOnly = false;
            EditorReadOnly = true;
        }

        //Check again 
        public void CanWriteWithAllowAndCheck()
        {
            CheckReadOnly = true;
            // Recomputes at once from the scenario type and the concurrency check, instead of
            // waiting for the next UpdateActions.
            EditorReadOnly = CheckWhetherContentFixed();
        }

        #endregion

        /// <summary>
        /// Update back color for Navigator
        /// </summary>
        /// <param name="aColor"></param>
        public void SetBackColor(Color aColor)
        {
            icbSQLNavigator.BackColor = aColor;
        }

        public void ReturnIndexsUpdate(TuningSession aSession)
        {
            this.SQLLabIndex.ReturnIndexsUpdate(aSession);
        }

        public void RefreshIconForBestScenario()
        {
            // Each item's icon is recomputed from the scenario the session holds for that item's
            // ID, so a change of best scenario shows up. Items whose ID the session no longer has
            // keep their icon.
            if (FCurrentSession == null)
            {
                return;
            }
            BeginChange();
            for (int i = 0; i < icbSQLNavigator.Properties.Items.Count; ++i)
            {
                if (((ImageComboBoxItem)icbSQLNavigator.Properties.Items[i]).Value != null)
                {
                    int lScenarioID = (((ImageComboBoxItem)icbSQLNavigator.Properties.Items[i]).Value as Scenario).ScenarioID;
                    Scenario lScenario = FCurrentSession.GetScenarioById(lScenarioID);
                    if (lScenario != null)
                    {
                        icbSQLNavigator.Properties.Items[i].ImageIndex = ChooseIcon(lScenario);
                    }
                }
            }
            EndChange();
        }

        public void ShowDialogForOpen()
        {
            string lFileName = TCommonPopupActions.ShowOpenFileDialog("Open SQL Text File", TCommonPopupActions.FilterDocuments);
            if (!string.IsNullOrEmpty(lFileName))
            {
                // The flag is cleared before loading so the opened text counts as a user change.
                // Going through the SQLText property instead of ucLabIndex.SQLText would set the
                // flag back to true.
                IsSQLChangeByProgram = false;
                string temSQLText = TCommon.ReadAllText(lFileName);
                // Text containing invalid characters is rejected with an error message, and the
                // editor is left unchanged.
                if (TCommon.CheckStringHasInvalidCharacters(temSQLText))
                {
                    ShowMessage.Error(rcString.InvalidCharactersError_OpenFile, MessageBoxButtons.OK);
                }
                else
                {
                ucLabIndex.SQLText = temSQLText;
            }
        }
        }

        public void SetSelecteIndexByScenarioID(int aScenarioId)
        {
            // Because the lookup returns 0 for an unknown ID, an unknown ID selects the first
            // item. With no items, 0 is not at most -1, so nothing changes.
            int lIndex = GetSelecteIndexByScenarioID(aScenarioId);
            if (lIndex != icbSQLNavigator.SelectedIndex && lIndex <= icbSQLNavigator.Properties.Items.Count - 1)
                icbSQLNavigator.SelectedIndex = lIndex;
        }

        public int GetSelecteIndexByScenarioID(int aScenarioId)
        {
                // A linear scan by ScenarioID. It returns 0, the first position, when no item
                // matches.
                for (int i = 0; i < icbSQLNavigator.Properties.Items.Count; ++i)
                {
                    if (aScenarioId == (icbSQLNavigator.Properties.Items[i].Value as Scenario).ScenarioID)
                    {
                        return i;
                    }
                }
            return 0;
        }

        #region connection
        public void CanConnect()
        {
            ucLabIndex.CanConnect();
            ucLabIndex.EnDisable();
            if (FCurrentSession != null)
            {
                ucLabIndex.ConnectionTablesInfo.DBHelper = FCurrentSession.DBAccessHelper;
            }
        }

        public void SetConnectionTablesInfo(TLabConnectionTablesInfos aConnectionTablesInfos)
        {
            ucLabIndex.ConnectionTablesInfo = aConnectionTablesInfos;
        }

        public void ClearAvailableIndex()
        {
            ucLabIndex.ClearAvailableIndex();
        }
        #endregion

        #region Supply some bool parameter for ucSQLLabtextEditor to decide if it's to be enabled

        public bool IsSQLTextBlank
        {
            get { return ucLabIndex.IsSQLTextBlank; }
        }

        #endregion

        /// <summary>
        /// Controll the SQL from builder label visible
        /// </summary>
        public bool SQLFromVisible
        {
            set { hleSQLFrom.Visible = value; }
        }

        private void ucSQLLabIndex1_OnRefreshDescDetail()
        {
            if (OnRefreshDescDetail != null)
            {
                this.OnRefreshDescDetail();
            }
        }

        public void ShowIndexTab()
        {
            ucLabIndex.ShowIndexTab();
        }

        public void VisiblePameterORCursorSetting(LabMode aMode)
        {
            // SQL Lab shows the cursor option and hides parameterization, plan review does the
            // opposite, and other modes leave both as they are.
            switch (aMode)
            {
                case LabMode.SQLLab:
                    {
                        tlpCursor.Visible = true;
                        tlpParameter.Visible = false;
                        break;
                    }
                case LabMode.PlanReview:
                    {
                        tlpCursor.Visible = false;
                        tlpParameter.Visible = true;
                        break;
                    }
            }
        }

        public void UpdateTempTableText(string aText)
        {
            hleTempTable.EditValue = aText;
        }

        private void ucSQLLabIndex1_OnBaselineOptionsChanged()
        {
        }

        private void hleTempTable_Click(object sender, EventArgs e)
        {
            if (OnCreateTempTable != null)
            {
                this.OnCreateTempTable();
            }
        }

        private void SetCursorSettingEnabled()
        {
            // The Settings link is enabled only when the checkbox is enabled and checked.
            chedtUseCursor.Enabled = CursorSettingIsEnabled();
            hleCursorSetting.Enabled = chedtUseCursor.Enabled && chedtUseCursor.Checked;
        }

        private bool CursorSettingIsEnabled()
        {
            // Defaults to enabled, which covers no session, a mode other than SQL Lab, or no
            // cached scenario; only SQL Lab with a cached scenario applies the type rules below.
            bool rtnBoolean = true;
            if (this.FCurrentSession != null && this.FCurrentSession.Mode == LabMode.SQLLab && this.FSelectScenario != null)
            {//current session is not null and cuurent session's mode is Sql Lab mode and the selectscenario is not null.
                if (this.FSelectScenario.GeneratedType == TScenarioType.TST_GENERATED_BY_USER)
                {//if the selectscenario's generator type is user type, the cursor setting is enabled
                    rtnBoolean = true;
                }
                else if (this.FSelectScenario.GeneratedType == TScenarioType.TST_GENERATED_BY_BE)
                {//if the selectscenario is the original one, 
                //we should check whether the session's scenariolist have other scenario which's generator type is QO or EM.
                    foreach (var scenario in FCurrentSession.ScenarioList)
                    {
                        if (scenario.GeneratedType == TScenarioType.TST_GENERATED_BY_QO || scenario.GeneratedType == TScenarioType.TST_GENERATED_BY_EM)
                        {//if the scenario's generator type is QO or EM, current chedtcursor and hlecursorsetting are not enabled.
                            rtnBoolean = false;
                            break;
                        }                        
                    }
                }
                else
                {//if the selectscenario's generator type is neither user type nor original, current chedtcursor and hlecursorsetting are not enabled
                    rtnBoolean = false;
                }                
            }
            return rtnBoolean;
        }

        public void FormatTemplateSQLToAddHyperLink(Scenario aUpdateScenario)
        {
            ucLabIndex.FormatTemplateSQLToAddHyperLink(aUpdateScenario);
        }

        public void Return_CursorUpdated(object aItem)
        {
            // Updates for other sessions are ignored. The cursor entry is looked up for the
            // selected scenario; no list, no entry or a false bolCursor all clear the checkbox.
            TuningSession ltuning = aItem as TuningSession;

            if (ltuning.SessionID != this.FCurrentSession.SessionID) return;
            TCursorInfo lCursorInfo = null;
            if (ltuning.CursorList != null && ltuning.CursorList.Count > 0)
            {
                lCursorInfo = ltuning.CursorList.GetCursorByScenarioID(SelectedScenarioID);
            }

            if (lCursorInfo != null && lCursorInfo.bolCursor == true)
            {
                // EditValueChanged is detached around the assignment so this update does not raise
                // OnchedtUseCursorEditValueChanged. CheckedChanged stays attached and still
                // updates the Settings link.
                chedtUseCursor.EditValueChanged -= new EventHandler(chedtUseCursor_EditValueChanged);
                chedtUseCursor.Checked = true;
                chedtUseCursor.EditValueChanged += new EventHandler(chedtUseCursor_EditValueChanged);
            }
            else
            {
                chedtUseCursor.EditValueChanged -= new EventHandler(chedtUseCursor_EditValueChanged);
                chedtUseCursor.Checked = false;
                chedtUseCursor.EditValueChanged += new EventHandler(chedtUseCursor_EditValueChanged);
            }
        }

        private void chedtUseCursor_CheckedChanged(object sender, EventArgs e)
        {
            // The link follows the check state here, without the checkbox-enabled test made in
            // SetCursorSettingEnabled.
            hleCursorSetting.Enabled = chedtUseCursor.Checked;
        }

        #region Code called to tackle data from friend
        public void UpdatechedtUseCursorSetting(Boolean aValue)
        {
            // Unlike Return_CursorUpdated, this leaves EditValueChanged attached, so a change of
            // value is reported to OnchedtUseCursorEditValueChanged subscribers.
            chedtUseCursor.Checked = aValue;
        }

        public int ButtonClick(ButtonPressedEventArgs e)
        {
            // Only indexes 1 to 4 (First, Previous, Next, Last) are replayed through PerformClick,
            // which runs the navigator's ButtonClick handler. The index selected afterwards is
            // returned.
            switch (e.Button.Index)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    icbSQLNavigator.PerformClick(e.Button);
                    break;
            }
            return SelectedScenarioIndex;
        }
        #endregion

        private void ScenarioList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A Reset empties the navigator, through BeginInvoke when off the UI thread. Every
            // change type then recomputes the item icons, which is skipped until the handle
            // exists.
            switch (e.ListChangedType)
            {
                case ListChangedType.Reset:
                    if (icbSQLNavigator.InvokeRequired)
                    {
                        this.BeginInvoke(new delegate_GeneralProc(icbSQLNavigator_Clear));
                    }
                    else
                    {
                        icbSQLNavigator.Properties.Items.Clear();
                    }
                    break;
            }
            if (this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new delegate_GeneralProc(RefreshIconForBestScenario));
                }
                else
                {
                    RefreshIconForBestScenario();
                }
            }
        }

        private void syeSQLText_DocumentChanged(object sender, EventArgs e)
        {
            CheckAndSetDefaultEmptyText();
        }

        private void syeSQLText_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key press counts as a user edit, even one that leaves the text unchanged.
            IsSQLChangeByProgram = false;
        }

        private void syeSQLText_DocumentUndoRedoStateChanged(object sender, UndoRedoStateChangedEventArgs e)
        {
            if (e.ChangeType == UndoRedoStateChangeType.Redo || e.ChangeType == UndoRedoStateChangeType.Undo)
            {
                IsSQLChangeByProgram = false;
            }
        }

        private void syeSQLText_CutCopyDrag(object sender, CutCopyDragEventArgs e)
        {
            // Copy leaves the text unchanged, so only cut and drag clear the flag.
            if (e.Source != CutCopyDragSource.Copy)
            {
                IsSQLChangeByProgram = false;
            }
        }

        private void syeSQLText_PasteDragDrop(object sender, PasteDragDropEventArgs e)
        {
            IsSQLChangeByProgram = false;
        }

        private void syeSQLText_LostFocus(object sender, EventArgs e)
        {
            CheckAndSetDefaultEmptyText();
        }

        private void sqlEditor_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
        {
            // GetSelectedScenario also stores the new text as the scenario's AlternativeSQL before
            // handlers see it.
            if (OnSQLTextChanged != null)
            {
                this.OnSQLTextChanged(this, GetSelectedScenario());
            }
        }

        private void sqlEditor_BeforePopupButtonClick(object sender, PopupButtonClickEventArgs e)
        {
            // Open and Save from the editor's popup are cancelled and replaced by this control's
            // own dialogs, which use FFileFullPath and the invalid-character check.
            if (e.EditorAction == TCommonPopupActions.Editor.EditorActions.Open)
            {
                e.Cancel = true;
                ShowDialogForOpen();
            }
            else if (e.EditorAction == TCommonPopupActions.Editor.EditorActions.Save)
            {
                e.Cancel = true;
                ShowDialogForSave();
            }
        }

        private void icbSQLNavigator_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (NavigatorPopupClosing != null)
            {
                this.NavigatorPopupClosing(sender, e);
            }
        }

        private void icbSQLNavigator_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // First and Last jump directly, while Previous and Next stop at the ends. Changing
            // SelectedIndex raises EditValueChanged, which performs the scenario switch.
            switch ((TButtonIndex)e.Button.Index)
            {
                case TButtonIndex.Open:
                    ShowDialogForOpen();
                    break;
                case TButtonIndex.NavgivateSQL:
                    icbSQLNavigator.ShowPopup();
                    break;
                case TButtonIndex.First:
                    icbSQLNavigator.SelectedIndex = 0;
                    break;
                case TButtonIndex.Previous:
                    if (icbSQLNavigator.SelectedIndex != 0)
                        icbSQLNavigator.SelectedIndex = icbSQLNavigator.SelectedIndex - 1;
                    break;
                case TButtonIndex.Next:
                    if (icbSQLNavigator.SelectedIndex != icbSQLNavigator.Properties.Items.Count - 1)
                        icbSQLNavigator.SelectedIndex = icbSQLNavigator.SelectedIndex + 1;
                    break;
                case TButtonIndex.Last:
                    icbSQLNavigator.SelectedIndex = icbSQLNavigator.Properties.Items.Count - 1;
                    break;
                case TButtonIndex.SQLInfo:
                    if (FSQLInformationDisp != null)
                    {
                        this.FSQLInformationDisp();
                    }
                    break;
                case TButtonIndex.Restart:
                    // Opens the Restart Session menu at the mouse position; its two items raise
                    // RestartLabKeepOriginal and RestartLabClearOriginal.
                    popupMenu1.ShowPopup(System.Windows.Forms.Control.MousePosition);
                    break;
            }

            // For the four navigation buttons, the ID now selected is stored for the session again
            // after the switch.
            switch ((TButtonIndex)e.Button.Index)
            {
                case TButtonIndex.First:
                case TButtonIndex.Previous:
                case TButtonIndex.Next:
                case TButtonIndex.Last:
                    DictSelectedIDOfEachSession[FCurrentSession.SessionID] = SelectedScenarioID;
                    break;
            }
        }

        private void icbSQLNavigator_EditValueChanged(object sender, EventArgs e)
        {
            // The flag is set before the switch, so text changes made while it is handled are
            // reported as made by code.
            IsSQLChangeByProgram = true;
            GetSelectedScenario();
            if (icbSQLNavigator.SelectedIndex != -1)
            {
                Scenario lScenario = icbSQLNavigator.Properties.Items[icbSQLNavigator.SelectedIndex].Value as Scenario;
                // The ID must be stored before ChangeScenario, which reads it back through
                // GetPreviouslySelectedIDOrOriginal.
                DictSelectedIDOfEachSession[FCurrentSession.SessionID] = lScenario.ScenarioID;
                ChangeScenario(sender);
                CheckAndSetDefaultEmptyText();
            }
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), new object[] { FCurrentSession });
            }
            if (OnEditorEditValueChanged != null)
            {
                this.OnEditorEditValueChanged();
            }
        }

        private void icbSQLNavigator_MouseMove(object sender, MouseEventArgs e)
        {
            ImageComboBoxEdit lEdit = sender as ImageComboBoxEdit;
            if (lEdit == null || lEdit.EditValue == null)
            {
                return;
            }
            Point lCursorPosition = System.Windows.Forms.Cursor.Position;
            // Shows a tip only while the pointer is over the selected item's icon. The icon's
            // place is found by adding up the widths of the visible left-side buttons, using the
            // image width when a button's Width is -1, then taking a 25 by 25 box 5 pixels further
            // right. Example: one visible left button with a 16-pixel image puts the box at x 21
            // to 46.
            int lLeftButtonsWidth = 0;
            int lTop = lEdit.Top;
            for (int i = 0; i < lEdit.Properties.Buttons.Count; i++)
            {
                EditorButton lButton = lEdit.Properties.Buttons[i];
                if (lButton.IsLeft && lButton.Visible)
                {
                    if (lButton.Width != -1)
                        lLeftButtonsWidth += lButton.Width;
                    else
                        lLeftButtonsWidth += lButton.Image.Size.Width;
                }
            }
            Rectangle lIconArea = lEdit.RectangleToScreen(new Rectangle(lLeftButtonsWidth + 5, lTop, 25, 25));
            if (lIconArea.Contains(lCursorPosition))
            {
                string lTip = string.Empty;
                if (lEdit.SelectedItem != null)
                {
                    // Only original-SQL icons get text; best, alternative, user and index icons
                    // give an empty tip, as does any image index with no case.
                    switch ((TScenarioImage)((ImageComboBoxItem)lEdit.SelectedItem).ImageIndex)
                    {
                        case TScenarioImage.NotBestImageIndex:
                        case TScenarioImage.BestImageIndex:
                        case TScenarioImage.AltImageIndex:
                        case TScenarioImage.UsrImageIndex:
                        case TScenarioImage.IdxImageIndex:
                            lTip = "";
                            break;
                        case TScenarioImage.OrgImageIndex:
                            lTip = "Original SQL";
                            break;
                        case TScenarioImage.SimpleIndex:
                            lTip = "Simple SQL";
                            break;
                        case TScenarioImage.ComplexIndex:
                            lTip = "Complex SQL";
                            break;
                        case TScenarioImage.InvalidIndex:
                            lTip = "Invalid SQL";
                            break;
                        case TScenarioImage.ProblematicIndex:
                            lTip = "Problematic SQL";
                            break;
                    }
                }
                lEdit.SuperTip = RefreshSuperToolTip(lEdit.SuperTip, null, lTip);
            }
            else
            {
                // Outside the icon box the tip is removed.
                lEdit.SuperTip = null;
            }
        }

        private void icbSQLNavigator_Clear()
        {
            icbSQLNavigator.Properties.Items.Clear();
        }

        private void ucSQLLabTextEditor_Load(object sender, EventArgs e)
        {
            // Applies at run time only. The clipboard invalid-character check is attached when the
            // control sits in SQL details, and the parameterization picture starts in the unknown
            // state for the current option.
            if (!DesignMode)
            {
                if (IsContainedInSQLDetails)
                {
                    ucLabIndex.EditorSQLText.syeSQLText.CheckTextFromClipboardHasInvalidCharacters += new delegeate_bool(ucLabIndex.EditorSQLText.CheckClipBoardHasInvalidCharacters);
                }
                if (TParaOpt.Instance.PlanGuideEnableAutoParam.Value)
                {
                    picParameter.Image = iglImageList.Images[C_IconIndex_ParameterizableUnknown_On];
                }
                else
                {
                    picParameter.Image = iglImageList.Images[C_IconIndex_ParameterizableUnknown_Off];
                }
            }
        }

        private void btnClearOriginal_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClearOriginal();
        }

        private void btnKeepOriginal_ItemClick(object sender, ItemClickEventArgs e)
        {
            KeepOriginal();
        }

        private void lblForDefaultEmptyText_MouseDown(object sender, MouseEventArgs e)
        {
            ucLabIndex.EditorSQLText.syeSQLText.Focus();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        private void ucSQLLabIndex1_OnGetPlanClick()
        {
            if (OnGetPlanClick != null)
            {
                this.OnGetPlanClick();
            }
        }

        private object ucLabIndex_OnPlanGuideChanged(object sender, PlanGuideChangedArgument e)
        {
            // Returns the subscriber's result, or null when there is no subscriber; the
            // index-command forwarder below follows the same rule.
            if (OnPlanGuideChanged != null)
            {
                return this.OnPlanGuideChanged(sender, e);
            }
            return null;
        }

        private void ucLabIndex_OnUpdateIndexs(string aTableName)
        {
            if (OnTableIndexs != null)
            {
                this.OnTableIndexs(aTableName);
            }
        }

        private List<TIndexObject> ucSQLLabIndex1_OnIndexCommand(IndexUIEventArgument arg)
        {
            if (OnIndexCommand != null)
            {
                return this.OnIndexCommand(arg);
            }
            return null;
        }


        private void hleCursorSetting_Click(object sender, EventArgs e)
        {
            if (OnCursorSettingClick != null)
            {
                this.OnCursorSettingClick(sender, chedtUseCursor.Checked);
            }
        }

        private void chedtUseCursor_EditValueChanged(object sender, EventArgs e)
        {
            if (OnchedtUseCursorEditValueChanged != null)
            {
                this.OnchedtUseCursorEditValueChanged(sender, chedtUseCursor.Checked);
            }
        }
        private void richEdtTextMsg_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            if (ShowUnformattedOriginalSQL != null)
            {
                // Any link clicked in the message box raises ShowUnformattedOriginalSQL.
                ShowUnformattedOriginalSQL();
            }
        }

        internal void ShowSQLTextMessageForPlanControl()
        {
            // Outside SQL details the panel is always hidden. Inside, it shows only in plan review
            // when the SQL is displayed formatted, which also locks the editor; otherwise it is
            // hidden, and the editor is unlocked when the session has at most one scenario.
            if (IsContainedInSQLDetails == true)
            {
                if (FCurrentSession == null || FCurrentSession.Mode != LabMode.PlanReview)
                {
                    pnlSQLTextMsg.Visible = false;
                    return;
                }

                if (FCurrentSession.UIFormatAction == FormatAction.GetFormattedSQL)
                {
                        richEdtTextMsg.RtfFormatWithLink(rcString.FormattedOrgSQL_RTF_OnlyOriginalSQL,
                                                         new RichEditLink("here", "Link2"));
                    
                    pnlSQLTextMsg.Visible = true;
                    EditorReadOnly = true;
                    return;
                }

                pnlSQLTextMsg.Visible = false;

                if (FCurrentSession.ScenarioList.Count <= 1)
                {
                    EditorReadOnly = false;
                }
            }
            else
            {
                pnlSQLTextMsg.Visible = false;
            }
        }

        private void pnlSQLTextMsg_Paint(object sender, PaintEventArgs e)
        {
        // Draws the left, top and right edges in silver and leaves the bottom open, so the panel
        // joins the editor below.
        ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
        Color.Silver, 1, ButtonBorderStyle.Solid, 
        Color.Silver, 1, ButtonBorderStyle.Solid, 
        Color.Silver, 1, ButtonBorderStyle.Solid,
        Color.Transparent, 0,  ButtonBorderStyle.None);
        }

        private void pnlSetCusor_Paint(object sender, PaintEventArgs e)
        {
            // Draws only the left and right edges.
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
              Color.Silver, 1, ButtonBorderStyle.Solid,
              Color.Transparent, 0, ButtonBorderStyle.None,
              Color.Silver, 1, ButtonBorderStyle.Solid,
              Color.Transparent, 0, ButtonBorderStyle.None);
        }

        private void richEdtTextMsg_SizeChanged(object sender, EventArgs e)
        {
            // The panel's height follows the text box. The box's MaximumSize caps its height at
            // 200, so at that height scroll bars are turned on and below it they are off; the RTF
            // message is then rebuilt.
            pnlSQLTextMsg.Height = richEdtTextMsg.Height;
            if (FCurrentSession != null && FCurrentSession.UIFormatAction == FormatAction.GetFormattedSQL )
            {
                if (richEdtTextMsg.Height >= 200)
                {
                    richEdtTextMsg.ScrollBars = RichTextBoxScrollBars.Both;
                }
                else
                {
                    richEdtTextMsg.ScrollBars = RichTextBoxScrollBars.None;
                }
                richEdtTextMsg.RtfFormatWithLink(rcString.FormattedOrgSQL_RTF_OnlyOriginalSQL,
                                                 new RichEditLink("here", "Link2"));
            }
        }

        private void hyperParameter_MouseEnter(object sender, EventArgs e)
        {
            // Shared with picParameter. The tip tests for unknown parameterizability before the
            // object or batch origin, and both orders show the unknown state when Parameterizable
            // is null. Example: Parameterizable false, origin false and the option on give
            // Unparameterizable_AutoEnabled. The custom font is switched off while hovering and
            // restored on leave.
            hyperParameter.Properties.Appearance.Options.UseFont = false;
            bool isOn = false; // is the option of auto-param is on
            if (TParaOpt.Instance != null)
            {
                isOn = TParaOpt.Instance.PlanGuideEnableAutoParam.Value;
            }

            string strToolTip = "";
            if (Parameterizable.HasValue == false)
            {
                if (isOn)
                {
                    strToolTip = rcString.ParameterizabilityUnknown_AutoEnabled;
                }
                else
                {
                    strToolTip = rcString.ParameterizabilityUnknown_AutoDisabled;
                }
            }
            else if (OrgIsFromDBObjOrInBatch == true)
            {
                strToolTip = rcString.Parameterization_OrgIsFromDBObjOrInBatch;
            }
            else if (Parameterizable.Value == true)
            {
                if (isOn)
                {
                    strToolTip = rcString.Parameterizable_AutoEnabled;
                }
                else
                {
                    strToolTip = rcString.Parameterizable_AutoDisabled;
                }
            }
            else // not Parameterizable
            {
                if (isOn)
                {
                    strToolTip = rcString.Unparameterizable_AutoEnabled;
                }
                else
                {
                    strToolTip = rcString.Unparameterizable_AutoDisabled;
                }
            }
            toolTipController1.ShowHint(strToolTip);
        }

        private void hyperParameter_MouseLeave(object sender, EventArgs e)
        {
            hyperParameter.Properties.Appearance.Options.UseFont = true;
            toolTipController1.HideHint();
        }

        private void hleTempTable_MouseEnter(object sender, EventArgs e)
        {
            toolTipController1.ShowHint("Click here to manage temp tables");
        }

        private void hleTempTable_MouseLeave(object sender, EventArgs e)
        {
            toolTipController1.HideHint();
        }

        private void hleSQLFrom_MouseEnter(object sender, EventArgs e)
        {
            if (FCurrentSession != null)
            {
                string strToolTip = null;
                // No tip for None, single SQL or unlisted origins. Batches, database objects and
                // triggers share one text.
                switch (FCurrentSession.OrgFromType)
                {
                    case SendSQLFrom.None:
                    case SendSQLFrom.SingleSQL:
                        return;
                    case SendSQLFrom.TransactBatch:
                        strToolTip = rcString.OriginalFromToolTipText;
                        break;
                    case SendSQLFrom.DatabaseObject:
                    case SendSQLFrom.TriggerSQL:
                        strToolTip = rcString.OriginalFromToolTipText;
                        break;
                    default:
                        return;

                }
                toolTipController1.ShowHint(strToolTip);
            }
        }

        private void hleSQLFrom_MouseLeave(object sender, EventArgs e)
        {
            if (FCurrentSession != null)
            {
                toolTipController1.HideHint();
            }
        }

        private void hleSQLFrom_Click(object sender, EventArgs e)
        {
            if (FCurrentSession != null)
            {
                // Sets the popup header by origin, with None keeping the previous header. The
                // session's batch or object script is then loaded into the read-only popup editor,
                // and the main editor's SQL, split by SplitStringToList, is highlighted in it in
                // light green.
                switch (FCurrentSession.OrgFromType)
                {
                    case SendSQLFrom.None:
                        break;
                    case SendSQLFrom.TransactBatch:
                        lblPopHeaderMessage.Text = "Transact - SQL Batch Script";
                        break;
                    case SendSQLFrom.DatabaseObject:
                    case SendSQLFrom.TriggerSQL:
                        string fromobject = this.FCurrentSession.SendSchema + "." + this.FCurrentSession.SendObject;
                        lblPopHeaderMessage.Text = string.Format(rcString.OriginalFromDatabasePopControlHeader, fromobject);
                        break;

                }
                sqlSendObjectScript.SQLText = FCurrentSession.SendBatchObjectScript;
                List<string> lLstSqlText = frmSyntaxViewer.SplitStringToList(ucLabIndex.EditorSQLText);
                frmSyntaxViewer.HighLightSQLTextInEditorSucess(sqlSendObjectScript, lLstSqlText, Color.LightGreen);
                // The popup opens just under the link, moved down by the height of pnlSetCusor and
                // right by 3 pixels.
                popContainerSQLText.Show(new Point(hleSQLFrom.Left + 3, hleSQLFrom.Bottom + this.pnlSetCusor.Height));
            }
        }

        private void hyperParameter_Click(object sender, System.EventArgs e)
        {
            if (OnOpenOptionWindow != null)
            {
                OnOpenOptionWindow();
            }           
        }    

        /// <summary>
        /// Builds the layout from top to bottom: navigator combo, the cursor, parameter, temp-table
        /// and origin strip in pnlSetCusor, the plan-review message panel, and ucLabIndex filling
        /// the rest. Navigator buttons are added in TButtonIndex order, with SQL Classification and
        /// Restart hidden at first. iglSQLTextScenario supplies the item icons and iglImageList the
        /// six parameterization pictures indexed by the C_IconIndex constants.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabTextEditor));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.icbSQLNavigator = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.iglSQLTextScenario = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnSimple = new DevExpress.XtraBars.BarButtonItem();
            this.btnForce = new DevExpress.XtraBars.BarButtonItem();
            this.btnAuto = new DevExpress.XtraBars.BarButtonItem();
            this.btnKeepOriginal = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearOriginal = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ucLabIndex = new ucSQLLabIndex();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.tlpCursor = new System.Windows.Forms.TableLayoutPanel();
            this.chedtUseCursor = new DevExpress.XtraEditors.CheckEdit();
            this.hleCursorSetting = new ZenmeMex.Common.DevExpressHyperLinkEdit(this.components);
            this.hyperParameter = new ZenmeMex.Common.DevExpressHyperLinkEdit(this.components);
            this.hleTempTable = new ZenmeMex.Common.DevExpressHyperLinkEdit(this.components);
            this.hleSQLFrom = new ZenmeMex.Common.DevExpressHyperLinkEdit(this.components);
            this.popContainerSQLText = new ZenmeMex.Common.DevExpressPopupContainerControl(this.components);
            this.sqlSendObjectScript = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.lblPopHeaderMessage = new DevExpress.XtraEditors.LabelControl();
            this.richEdtTextMsg = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.pnlSQLTextMsg = new DevExpress.XtraEditors.PanelControl();
            this.pnlWarningIcon = new DevExpress.XtraEditors.PanelControl();
            this.lblOptionsWarningIcon = new DevExpress.XtraEditors.LabelControl();
            this.pnlSetCusor = new DevExpress.XtraEditors.PanelControl();
            this.tblSetCusor = new System.Windows.Forms.TableLayoutPanel();
            this.tlpParameter = new System.Windows.Forms.TableLayoutPanel();
            this.picParameter = new DevExpress.XtraEditors.PictureEdit();
            this.iglImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.icbSQLNavigator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.tlpCursor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chedtUseCursor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleCursorSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperParameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleTempTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleSQLFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popContainerSQLText)).BeginInit();
            this.popContainerSQLText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLTextMsg)).BeginInit();
            this.pnlSQLTextMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarningIcon)).BeginInit();
            this.pnlWarningIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSetCusor)).BeginInit();
            this.pnlSetCusor.SuspendLayout();
            this.tblSetCusor.SuspendLayout();
            this.tlpParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picParameter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // icbSQLNavigator
            // 
            this.icbSQLNavigator.Dock = System.Windows.Forms.DockStyle.Top;
            this.icbSQLNavigator.Location = new System.Drawing.Point(0, 0);
            this.icbSQLNavigator.Name = "icbSQLNavigator";
            this.icbSQLNavigator.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.icbSQLNavigator.Properties.Appearance.Options.UseBackColor = true;
            this.icbSQLNavigator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "Navigator", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "First", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_SQLNav_First, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "First", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Previous", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_SQLNav_Priev, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "Previous", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Next", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_SQLNav_Next, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "Next", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Last", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_SQLNav_Last, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "Last", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "SQL Classification", -1, true, false, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_SQLInfo, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "SQL classification and information", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Open", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_open, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, "Open", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Restart", -1, true, false, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_Restart, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, "Clear Optimization Results", null, null, false)});
            this.icbSQLNavigator.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.icbSQLNavigator.Properties.SmallImages = this.iglSQLTextScenario;
            this.icbSQLNavigator.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.icbSQLNavigator_Properties_ButtonClick);
            this.icbSQLNavigator.Size = new System.Drawing.Size(775, 22);
            this.icbSQLNavigator.TabIndex = 0;
            this.icbSQLNavigator.EditValueChanged += new System.EventHandler(this.icbSQLNavigator_EditValueChanged);
            // 
            // iglSQLTextScenario
            // 
            this.iglSQLTextScenario.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglSQLTextScenario.ImageStream")));
            this.iglSQLTextScenario.TransparentColor = System.Drawing.Color.Transparent;
            this.iglSQLTextScenario.Images.SetKeyName(0, "first2.png");
            this.iglSQLTextScenario.Images.SetKeyName(1, "last2.png");
            this.iglSQLTextScenario.Images.SetKeyName(2, "next2.png");
            this.iglSQLTextScenario.Images.SetKeyName(3, "prev2.png");
            this.iglSQLTextScenario.Images.SetKeyName(4, "Original.png");
            this.iglSQLTextScenario.Images.SetKeyName(5, "qso_trophy_16.png");
            this.iglSQLTextScenario.Images.SetKeyName(6, "qso_Alternatives.png");
            this.iglSQLTextScenario.Images.SetKeyName(7, "qso_UserDefine.png");
            this.iglSQLTextScenario.Images.SetKeyName(8, "IndexGenerate.png");
            this.iglSQLTextScenario.Images.SetKeyName(9, "qso_SQLClassificationSimple.png");
            this.iglSQLTextScenario.Images.SetKeyName(10, "qso_SQLClassificationComplex.png");
            this.iglSQLTextScenario.Images.SetKeyName(11, "qso_SQLClassificationInvalid.png");
            this.iglSQLTextScenario.Images.SetKeyName(12, "qso_SQLClassificationProblematic.png");
            this.iglSQLTextScenario.Images.SetKeyName(13, "qso_trophy_parameterization16.png");
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSimple,
            this.btnForce,
            this.btnAuto,
            this.btnKeepOriginal,
            this.btnClearOriginal});
            this.barManager1.MaxItemId = 10;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(775, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 319);
            this.barDockControlBottom.Size = new System.Drawing.Size(775, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 319);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(775, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 319);
            // 
            // btnSimple
            // 
            this.btnSimple.Caption = "Simple";
            this.btnSimple.Id = 5;
            this.btnSimple.Name = "btnSimple";
            // 
            // btnForce
            // 
            this.btnForce.Caption = "Forced";
            this.btnForce.Id = 6;
            this.btnForce.Name = "btnForce";
            // 
            // btnAuto
            // 
            this.btnAuto.Caption = "Auto";
            this.btnAuto.Id = 7;
            this.btnAuto.Name = "btnAuto";
            // 
            // btnKeepOriginal
            // 
            this.btnKeepOriginal.Caption = "Keep Original Scenario";
            this.btnKeepOriginal.Id = 8;
            this.btnKeepOriginal.Name = "btnKeepOriginal";
            this.btnKeepOriginal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeepOriginal_ItemClick);
            // 
            // btnClearOriginal
            // 
            this.btnClearOriginal.Caption = "Clear Original Scenario";
            this.btnClearOriginal.Id = 9;
            this.btnClearOriginal.Name = "btnClearOriginal";
            this.btnClearOriginal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClearOriginal_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnKeepOriginal),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearOriginal)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.MenuCaption = "Restart Session";
            this.popupMenu1.Name = "popupMenu1";
            // 
            // ucLabIndex
            // 
            this.ucLabIndex.CurrentLabMode = LabMode.SQLLab;
            this.ucLabIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLabIndex.EditorReadOnly = false;
            this.ucLabIndex.Location = new System.Drawing.Point(0, 68);
            this.ucLabIndex.Name = "ucLabIndex";
            this.ucLabIndex.Size = new System.Drawing.Size(775, 251);
            this.ucLabIndex.SQLText = "";
            this.ucLabIndex.TabIndex = 9;
            this.ucLabIndex.OnRefreshDescDetail += new ucSQLLabIndex.voidvoid(this.ucSQLLabIndex1_OnRefreshDescDetail);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 60000;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // tlpCursor
            // 
            this.tlpCursor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpCursor.AutoSize = true;
            this.tlpCursor.BackColor = System.Drawing.Color.Transparent;
            this.tlpCursor.ColumnCount = 2;
            this.tlpCursor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCursor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCursor.Controls.Add(this.chedtUseCursor, 0, 0);
            this.tlpCursor.Controls.Add(this.hleCursorSetting, 1, 0);
            this.tlpCursor.Location = new System.Drawing.Point(3, 3);
            this.tlpCursor.Name = "tlpCursor";
            this.tlpCursor.RowCount = 1;
            this.tlpCursor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCursor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpCursor.Size = new System.Drawing.Size(165, 18);
            this.tlpCursor.TabIndex = 8;
            // 
            // chedtUseCursor
            // 
            this.chedtUseCursor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chedtUseCursor.Location = new System.Drawing.Point(0, 0);
            this.chedtUseCursor.Margin = new System.Windows.Forms.Padding(0);
            this.chedtUseCursor.Name = "chedtUseCursor";
            this.chedtUseCursor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chedtUseCursor.Properties.Appearance.Options.UseFont = true;
            this.chedtUseCursor.Properties.AutoHeight = false;
            this.chedtUseCursor.Properties.Caption = "Optimize for Cursor";
            this.chedtUseCursor.Size = new System.Drawing.Size(118, 18);
            this.chedtUseCursor.TabIndex = 1;
            this.chedtUseCursor.ToolTipController = this.toolTipController1;
            this.chedtUseCursor.EditValueChanged += new System.EventHandler(this.chedtUseCursor_EditValueChanged);
            this.chedtUseCursor.CheckedChanged += new System.EventHandler(this.chedtUseCursor_CheckedChanged);
            // 
            // hleCursorSetting
            // 
            this.hleCursorSetting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hleCursorSetting.AutoSize = true;
            this.hleCursorSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleCursorSetting.EditValue = "Settings";
            this.hleCursorSetting.Enabled = false;
            this.hleCursorSetting.Location = new System.Drawing.Point(118, 0);
            this.hleCursorSetting.Margin = new System.Windows.Forms.Padding(0);
            this.hleCursorSetting.Name = "hleCursorSetting";
            this.hleCursorSetting.Properties.AllowFocused = false;
            this.hleCursorSetting.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleCursorSetting.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hleCursorSetting.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.hleCursorSetting.Properties.Appearance.Options.UseBackColor = true;
            this.hleCursorSetting.Properties.Appearance.Options.UseFont = true;
            this.hleCursorSetting.Properties.Appearance.Options.UseForeColor = true;
            this.hleCursorSetting.Properties.AutoHeight = false;
            this.hleCursorSetting.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleCursorSetting.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hleCursorSetting.Size = new System.Drawing.Size(47, 18);
            toolTipItem1.Text = "Click here for cursor setting";
            superToolTip1.Items.Add(toolTipItem1);
            this.hleCursorSetting.SuperTip = superToolTip1;
            this.hleCursorSetting.TabIndex = 6;
            this.hleCursorSetting.ToolTip = "Click here for cursor setting";
            this.hleCursorSetting.ToolTipController = this.toolTipController1;
            this.hleCursorSetting.UnderLineForeColor = System.Drawing.Color.Blue;
            this.hleCursorSetting.Click += new System.EventHandler(this.hleCursorSetting_Click);
            // 
            // hyperParameter
            // 
            this.hyperParameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hyperParameter.AutoSize = true;
            this.hyperParameter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperParameter.EditValue = "Parameterization";
            this.hyperParameter.Location = new System.Drawing.Point(21, 3);
            this.hyperParameter.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.hyperParameter.Name = "hyperParameter";
            this.hyperParameter.Properties.AllowFocused = false;
            this.hyperParameter.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperParameter.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hyperParameter.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.hyperParameter.Properties.Appearance.Options.UseBackColor = true;
            this.hyperParameter.Properties.Appearance.Options.UseFont = true;
            this.hyperParameter.Properties.Appearance.Options.UseForeColor = true;
            this.hyperParameter.Properties.AutoHeight = false;
            this.hyperParameter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperParameter.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hyperParameter.Size = new System.Drawing.Size(89, 18);
            this.hyperParameter.TabIndex = 12;
            this.hyperParameter.ToolTipController = this.toolTipController1;
            this.hyperParameter.UnderLineForeColor = System.Drawing.Color.Blue;
            this.hyperParameter.MouseEnter += new System.EventHandler(this.hyperParameter_MouseEnter);
            this.hyperParameter.MouseLeave += new System.EventHandler(this.hyperParameter_MouseLeave);
            this.hyperParameter.Click += new System.EventHandler(this.hyperParameter_Click);
            // 
            // hleTempTable
            // 
            this.hleTempTable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hleTempTable.AutoSize = true;
            this.hleTempTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleTempTable.EditValue = "Temp Tables [Empty]";
            this.hleTempTable.Location = new System.Drawing.Point(287, 3);
            this.hleTempTable.Name = "hleTempTable";
            this.hleTempTable.Properties.AllowFocused = false;
            this.hleTempTable.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleTempTable.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.hleTempTable.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("hleTempTable.Properties.Appearance.Image")));
            this.hleTempTable.Properties.Appearance.Options.UseBackColor = true;
            this.hleTempTable.Properties.Appearance.Options.UseFont = true;
            this.hleTempTable.Properties.Appearance.Options.UseForeColor = true;
            this.hleTempTable.Properties.Appearance.Options.UseImage = true;
            this.hleTempTable.Properties.Appearance.Options.UseTextOptions = true;
            this.hleTempTable.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.hleTempTable.Properties.AutoHeight = false;
            this.hleTempTable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleTempTable.Properties.Image = rcImages.Temp_Table;
            this.hleTempTable.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hleTempTable.Size = new System.Drawing.Size(127, 18);
            this.hleTempTable.TabIndex = 7;
            this.hleTempTable.ToolTipController = this.toolTipController1;
            this.hleTempTable.UnderLineForeColor = System.Drawing.Color.Blue;
            this.hleTempTable.MouseEnter += new System.EventHandler(this.hleTempTable_MouseEnter);
            this.hleTempTable.MouseLeave += new System.EventHandler(this.hleTempTable_MouseLeave);
            this.hleTempTable.Click += new System.EventHandler(this.hleTempTable_Click);
            // 
            // hleSQLFrom
            // 
            this.hleSQLFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hleSQLFrom.AutoSize = true;
            this.hleSQLFrom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleSQLFrom.EditValue = "Transact-SQL Batch";
            this.hleSQLFrom.Location = new System.Drawing.Point(420, 3);
            this.hleSQLFrom.Name = "hleSQLFrom";
            this.hleSQLFrom.Properties.AllowFocused = false;
            this.hleSQLFrom.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleSQLFrom.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.hleSQLFrom.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("hleSQLFrom.Properties.Appearance.Image")));
            this.hleSQLFrom.Properties.Appearance.Options.UseBackColor = true;
            this.hleSQLFrom.Properties.Appearance.Options.UseFont = true;
            this.hleSQLFrom.Properties.Appearance.Options.UseForeColor = true;
            this.hleSQLFrom.Properties.Appearance.Options.UseImage = true;
            this.hleSQLFrom.Properties.Appearance.Options.UseTextOptions = true;
            this.hleSQLFrom.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.hleSQLFrom.Properties.AutoHeight = false;
            this.hleSQLFrom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleSQLFrom.Properties.Image = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_Information;
            this.hleSQLFrom.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hleSQLFrom.Size = new System.Drawing.Size(121, 18);
            this.hleSQLFrom.TabIndex = 10;
            this.hleSQLFrom.ToolTipController = this.toolTipController1;
            this.hleSQLFrom.UnderLineForeColor = System.Drawing.Color.Blue;
            this.hleSQLFrom.Visible = false;
            this.hleSQLFrom.MouseEnter += new System.EventHandler(this.hleSQLFrom_MouseEnter);
            this.hleSQLFrom.MouseLeave += new System.EventHandler(this.hleSQLFrom_MouseLeave);
            this.hleSQLFrom.Click += new System.EventHandler(this.hleSQLFrom_Click);
            // 
            // popContainerSQLText
            // 
            this.popContainerSQLText.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.popContainerSQLText.Appearance.Options.UseBackColor = true;
            this.popContainerSQLText.Controls.Add(this.sqlSendObjectScript);
            this.popContainerSQLText.Controls.Add(this.lblPopHeaderMessage);
            this.popContainerSQLText.Location = new System.Drawing.Point(0, 73);
            this.popContainerSQLText.Name = "popContainerSQLText";
            this.popContainerSQLText.Size = new System.Drawing.Size(385, 231);
            this.popContainerSQLText.TabIndex = 12;
            // 
            // sqlSendObjectScript
            // 
            this.sqlSendObjectScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlSendObjectScript.Location = new System.Drawing.Point(0, 16);
            this.sqlSendObjectScript.Modified = false;
            this.sqlSendObjectScript.Name = "sqlSendObjectScript";
            this.sqlSendObjectScript.ReadOnly = true;
            this.sqlSendObjectScript.ShowMenuBar = false;
            this.sqlSendObjectScript.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlSendObjectScript.ShowOptimizeBatchMenuItem = false;
            this.sqlSendObjectScript.ShowOptimizeGroupMenuItem = false;
            this.sqlSendObjectScript.ShowOptimizeInQueueBtn = false;
            this.sqlSendObjectScript.ShowOptimizeInSQLabBtn = false;
            this.sqlSendObjectScript.ShowSavetoRepositoryBtn = false;
            this.sqlSendObjectScript.ShowToolBar = false;
            this.sqlSendObjectScript.Size = new System.Drawing.Size(385, 215);
            this.sqlSendObjectScript.SQLText = "";
            this.sqlSendObjectScript.TabIndex = 0;
            // 
            // lblPopHeaderMessage
            // 
            this.lblPopHeaderMessage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPopHeaderMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPopHeaderMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPopHeaderMessage.Location = new System.Drawing.Point(0, 0);
            this.lblPopHeaderMessage.Name = "lblPopHeaderMessage";
            this.lblPopHeaderMessage.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblPopHeaderMessage.Size = new System.Drawing.Size(385, 16);
            this.lblPopHeaderMessage.TabIndex = 1;
            this.lblPopHeaderMessage.Text = "Transact-SQL Batch Script";
            // 
            // richEdtTextMsg
            // 
            this.richEdtTextMsg.AutoSize = true;
            this.richEdtTextMsg.AutoSizeMode = RichEditAutoSizeMode.Vertical;
            this.richEdtTextMsg.BackColor = System.Drawing.SystemColors.Info;
            this.richEdtTextMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richEdtTextMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.richEdtTextMsg.Location = new System.Drawing.Point(22, 1);
            this.richEdtTextMsg.MaximumSize = new System.Drawing.Size(0, 200);
            this.richEdtTextMsg.Name = "richEdtTextMsg";
            this.richEdtTextMsg.RowHeightMargin = 4;
            this.richEdtTextMsg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richEdtTextMsg.Size = new System.Drawing.Size(752, 17);
            this.richEdtTextMsg.TabIndex = 29;
            this.richEdtTextMsg.Text = "current displaying SQL is formatted for easy reading, click here to switch back to original format view";
            this.richEdtTextMsg.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richEdtTextMsg_LinkClicked);
            this.richEdtTextMsg.SizeChanged += new System.EventHandler(this.richEdtTextMsg_SizeChanged);
            // 
            // pnlSQLTextMsg
            // 
            this.pnlSQLTextMsg.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.pnlSQLTextMsg.Appearance.Options.UseBackColor = true;
            this.pnlSQLTextMsg.AutoSize = true;
            this.pnlSQLTextMsg.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSQLTextMsg.Controls.Add(this.richEdtTextMsg);
            this.pnlSQLTextMsg.Controls.Add(this.pnlWarningIcon);
            this.pnlSQLTextMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSQLTextMsg.Location = new System.Drawing.Point(0, 46);
            this.pnlSQLTextMsg.MinimumSize = new System.Drawing.Size(0, 22);
            this.pnlSQLTextMsg.Name = "pnlSQLTextMsg";
            this.pnlSQLTextMsg.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.pnlSQLTextMsg.Size = new System.Drawing.Size(775, 22);
            this.pnlSQLTextMsg.TabIndex = 34;
            this.pnlSQLTextMsg.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSQLTextMsg_Paint);
            // 
            // pnlWarningIcon
            // 
            this.pnlWarningIcon.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.pnlWarningIcon.Appearance.Options.UseBackColor = true;
            this.pnlWarningIcon.AutoSize = true;
            this.pnlWarningIcon.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlWarningIcon.Controls.Add(this.lblOptionsWarningIcon);
            this.pnlWarningIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlWarningIcon.Location = new System.Drawing.Point(1, 1);
            this.pnlWarningIcon.Name = "pnlWarningIcon";
            this.pnlWarningIcon.Size = new System.Drawing.Size(21, 21);
            this.pnlWarningIcon.TabIndex = 30;
            // 
            // lblOptionsWarningIcon
            // 
            this.lblOptionsWarningIcon.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOptionsWarningIcon.Appearance.Image = rcImages.qso_warning_16;
            this.lblOptionsWarningIcon.Appearance.ImageIndex = 17;
            this.lblOptionsWarningIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOptionsWarningIcon.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblOptionsWarningIcon.Location = new System.Drawing.Point(0, 0);
            this.lblOptionsWarningIcon.Name = "lblOptionsWarningIcon";
            this.lblOptionsWarningIcon.Size = new System.Drawing.Size(21, 20);
            this.lblOptionsWarningIcon.TabIndex = 0;
            // 
            // pnlSetCusor
            // 
            this.pnlSetCusor.AutoSize = true;
            this.pnlSetCusor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSetCusor.Controls.Add(this.tblSetCusor);
            this.pnlSetCusor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSetCusor.Location = new System.Drawing.Point(0, 22);
            this.pnlSetCusor.Name = "pnlSetCusor";
            this.pnlSetCusor.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlSetCusor.Size = new System.Drawing.Size(775, 24);
            this.pnlSetCusor.TabIndex = 39;
            this.pnlSetCusor.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSetCusor_Paint);
            // 
            // tblSetCusor
            // 
            this.tblSetCusor.AutoSize = true;
            this.tblSetCusor.BackColor = System.Drawing.Color.White;
            this.tblSetCusor.ColumnCount = 5;
            this.tblSetCusor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSetCusor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSetCusor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSetCusor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSetCusor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSetCusor.Controls.Add(this.hleSQLFrom, 3, 0);
            this.tblSetCusor.Controls.Add(this.hleTempTable, 2, 0);
            this.tblSetCusor.Controls.Add(this.tlpCursor, 0, 0);
            this.tblSetCusor.Controls.Add(this.tlpParameter, 1, 0);
            this.tblSetCusor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSetCusor.Location = new System.Drawing.Point(1, 0);
            this.tblSetCusor.Margin = new System.Windows.Forms.Padding(0);
            this.tblSetCusor.Name = "tblSetCusor";
            this.tblSetCusor.RowCount = 1;
            this.tblSetCusor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSetCusor.Size = new System.Drawing.Size(773, 24);
            this.tblSetCusor.TabIndex = 11;
            // 
            // tlpParameter
            // 
            this.tlpParameter.AutoSize = true;
            this.tlpParameter.ColumnCount = 2;
            this.tlpParameter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpParameter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpParameter.Controls.Add(this.picParameter, 0, 0);
            this.tlpParameter.Controls.Add(this.hyperParameter, 1, 0);
            this.tlpParameter.Location = new System.Drawing.Point(171, 0);
            this.tlpParameter.Margin = new System.Windows.Forms.Padding(0);
            this.tlpParameter.Name = "tlpParameter";
            this.tlpParameter.RowCount = 1;
            this.tlpParameter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpParameter.Size = new System.Drawing.Size(113, 24);
            this.tlpParameter.TabIndex = 13;
            // 
            // picParameter
            // 
            this.picParameter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picParameter.Location = new System.Drawing.Point(3, 3);
            this.picParameter.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.picParameter.MenuManager = this.barManager1;
            this.picParameter.Name = "picParameter";
            this.picParameter.Properties.AllowFocused = false;
            this.picParameter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picParameter.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.picParameter.Properties.ShowMenu = false;
            this.picParameter.Size = new System.Drawing.Size(18, 18);
            this.picParameter.TabIndex = 0;
            this.picParameter.ToolTipController = this.toolTipController1;
            this.picParameter.MouseEnter += new System.EventHandler(this.hyperParameter_MouseEnter);
            this.picParameter.MouseLeave += new System.EventHandler(this.hyperParameter_MouseLeave);
            this.picParameter.Click += new System.EventHandler(this.hyperParameter_Click);
            // 
            // iglImageList
            // 
            this.iglImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglImageList.ImageStream")));
            this.iglImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.iglImageList.Images.SetKeyName(0, "Parameterizable_On.png");
            this.iglImageList.Images.SetKeyName(1, "Parameterizable_Off.png");
            this.iglImageList.Images.SetKeyName(2, "Unparameterizable_On.png");
            this.iglImageList.Images.SetKeyName(3, "Unparameterizable_Off.png");
            this.iglImageList.Images.SetKeyName(4, "ParameterizableUnknown_On.png");
            this.iglImageList.Images.SetKeyName(5, "ParameterizableUnknown_Off.png");
            // 
            // ucSQLLabTextEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popContainerSQLText);
            this.Controls.Add(this.ucLabIndex);
            this.Controls.Add(this.pnlSQLTextMsg);
            this.Controls.Add(this.pnlSetCusor);
            this.Controls.Add(this.icbSQLNavigator);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucSQLLabTextEditor";
            this.Size = new System.Drawing.Size(775, 319);
            this.Load += new System.EventHandler(this.ucSQLLabTextEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.icbSQLNavigator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.tlpCursor.ResumeLayout(false);
            this.tlpCursor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chedtUseCursor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleCursorSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperParameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleTempTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleSQLFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popContainerSQLText)).EndInit();
            this.popContainerSQLText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLTextMsg)).EndInit();
            this.pnlSQLTextMsg.ResumeLayout(false);
            this.pnlSQLTextMsg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarningIcon)).EndInit();
            this.pnlWarningIcon.ResumeLayout(false);
            this.pnlWarningIcon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSetCusor)).EndInit();
            this.pnlSetCusor.ResumeLayout(false);
            this.pnlSetCusor.PerformLayout();
            this.tblSetCusor.ResumeLayout(false);
            this.tblSetCusor.PerformLayout();
            this.tlpParameter.ResumeLayout(false);
            this.tlpParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picParameter.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
