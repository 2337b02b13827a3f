/*
 * Shows a session's virtual indexes in a checked list and keeps the scenario's references to them,
 * sending every change through the OnIndexCommand event. A user action (a check, an uncheck or a
 * button) reaches a Do method. That method calls RunCommand, merges the returned indexes into
 * FAvailableIndexes, updates FIndexReferences, rebuilds the ListView with FillList and raises a
 * notification event. EnDisable then sets the buttons from the same state. On every rebuild the
 * check marks are derived from FIndexReferences, and the FFilling flag keeps that rebuild from
 * being read as user checks. The host pushes state in through ManageAvailableIndex,
 * IndexReferences, ScenarioID and the connection setters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The virtual indexes of a scenario. The list shows every index of the session
    /// (AvailableIndexes); an index is checked when the scenario references it (IndexReferences).
    /// Checking an index adds a reference, unchecking or Remove drops it, New creates an index,
    /// Edit changes one, Unlink detaches the scenario from it, Validate asks the engine to check
    /// the indexes again. Every change goes to the host through OnIndexCommand, which returns the
    /// indexes as the engine now has them; the list is updated from that answer and the matching
    /// notification (OnIndexAdd, OnIndexDelete, ...) is raised.
    /// </summary>
    public class ucVirtualIndex : XtraUserControl
    {
        #region Types
        /// <summary>
        /// The command sent in IndexUIEventArgument. New is sent by DoNew and ManualCreateIndex,
        /// Add by DoAdd, Modify by DoEdit and ManualCreateIndex, ModifyStatus by DoValidate, Remove
        /// by DoRemove and Unlink by DoUnlink.
        /// </summary>
        public enum TAction
        {
            New,
            Add,
            Modify,
            ModifyStatus,
            Remove,
            Unlink
        }

        public delegate void voidvoid();
        /// <summary>
        /// Receives the number of references after the add, raised only when that number grew.
        /// </summary>
        public delegate void delegate_IndexAdd(int aIndexReferencesCount);
        /// <summary>
        /// The handler answers with the indexes as they now stand; a null answer is taken as no
        /// change, and the caller leaves its references as they were.
        /// </summary>
        public delegate List<TIndexObject> IndexEventMultipleReturn(IndexUIEventArgument aArg);
        public delegate TScenarioType Delegate_GetScenarioGeneratedType(string aSessionID, int aScenarioID);
        #endregion

        #region Events
        public event voidvoid OnConnectClick;
        public event voidvoid OnUpdateIndexScript;
        public event delegate_IndexAdd OnIndexAdd;
        public event voidvoid OnIndexDelete;
        public event voidvoid OnIndexModifyUpdate;
        public event voidvoid OnIndexUnlink;
        public event voidvoid OnManageAvailableIndex;
        public event voidvoid OnValidatingIndexName;
        public event voidvoid OnTableChanged;
        public event voidvoid OnRefreshDescDetail;
        /// <summary>
        /// The one channel for commands: with no subscriber RunCommand returns null, so no index or
        /// reference is changed by New, Add, Edit, Remove, Unlink or Validate.
        /// </summary>
        public event IndexEventMultipleReturn OnIndexCommand;
        public event Delegate_GetScenarioGeneratedType OnGetScenarioGeneratedType;
        #endregion

        #region Fields
        /// <summary>
        /// Keyed by index ID, so a returned index with a known ID replaces the stored one; FillList
        /// shows the entries sorted by this key.
        /// </summary>
        private readonly Dictionary<int, TIndexObject> FAvailableIndexes = new Dictionary<int, TIndexObject>();
        /// <summary>
        /// Each entry refers to an index by ID; an ID that is not in FAvailableIndexes still counts
        /// for HasIndex but is skipped by GetReferencedIndex and never shown.
        /// </summary>
        private List<TIndexReference> FIndexReferences = new List<TIndexReference>();
        /// <summary>
        /// Only cleared here, by ClearTableList; the control adds nothing to it and hands it out
        /// through RefreshDescDetailsFailedList.
        /// </summary>
        private readonly List<string> FRefreshDescDetailsFailedList = new List<string>();
        private List<TTableObject> FRelatedTables = new List<TTableObject>();
        private TLabConnectionTablesInfos FConnectionTablesInfo;
        private TSessionUIData FSessionData;
        private TIndexOption FUIIndexOption = new TIndexOption();
        private TTablelistIndicator FTablelistIndicator;
        private string FSessionID = string.Empty;
        private int FScenarioID = -1;
        private string FConnectionProfile = string.Empty;
        private DBVersions FDBVersion;
        private bool FDisplayOnly;
        private bool FEditorReadOnly;
        /// <summary>
        /// Set by CanConnect and reset by AutoRefreshTabList when the profile changes; while false,
        /// EnDisable can show the connect link.
        /// </summary>
        private bool FConnected;
        /// <summary>
        /// True only while FillList rebuilds the items, so lvIndexes_ItemChecked ignores the check
        /// events that the rebuild itself causes.
        /// </summary>
        private bool FFilling;

        private ListView lvIndexes;
        private Panel pnlButtons;
        private Button btnNew;
        private Button btnEdit;
        private Button btnRemove;
        private Button btnUnlink;
        private Button btnValidate;
        private LinkLabel lnkConnect;
        #endregion

        public ucVirtualIndex()
        {
            InitializeComponent();
        }

        #region Properties
        public TLabConnectionTablesInfos ConnectionTablesInfo
        {
            get { return FConnectionTablesInfo; }
            set { FConnectionTablesInfo = value; }
        }

        public TSessionUIData SessionData
        {
            get { return FSessionData; }
            set { FSessionData = value; }
        }

        /// <summary>
        /// The options a new index starts with.
        /// </summary>
        public TIndexOption UIIndexOption
        {
            get { return FUIIndexOption; }
            set { FUIIndexOption = value; }
        }

        public bool DisplayOnly
        {
            get { return FDisplayOnly; }
            // Every state setter calls EnDisable, so the buttons follow the new mode at once.
            set { FDisplayOnly = value; EnDisable(); }
        }

        public bool EditorReadOnly
        {
            get { return FEditorReadOnly; }
            set { FEditorReadOnly = value; EnDisable(); }
        }

        /// <summary>
        /// Tables whose description could not be refreshed.
        /// </summary>
        public List<string> RefreshDescDetailsFailedList
        {
            get { return FRefreshDescDetailsFailedList; }
        }

        public List<TTableObject> RelatedTables
        {
            get { return FRelatedTables; }
            set
            {
                // A null list is replaced by an empty one, and OnTableChanged is raised on every
                // set, even when the same list is set again.
                FRelatedTables = value ?? new List<TTableObject>();
                if (OnTableChanged != null)
                {
                    OnTableChanged();
                }
            }
        }

        public bool HasIndex
        {
            // Counts references, not shown indexes; a reference whose index is missing from
            // AvailableIndexes still makes this true.
            get { return FIndexReferences.Count > 0; }
        }

        /// <summary>
        /// The indexes the current scenario references.
        /// </summary>
        public List<TIndexReference> IndexReferences
        {
            get { return FIndexReferences; }
            set
            {
                // Null becomes an empty list; the list is rebuilt so that the check marks follow
                // the new references.
                FIndexReferences = value ?? new List<TIndexReference>();
                FillList();
            }
        }

        /// <summary>
        /// Every index of the session, by ID.
        /// </summary>
        public Dictionary<int, TIndexObject> AvailableIndexes
        {
            get { return FAvailableIndexes; }
        }

        public string SessionID
        {
            get { return FSessionID; }
            set { FSessionID = value ?? string.Empty; }
        }

        public int ScenarioID
        {
            get { return FScenarioID; }
            // Rebuilds the list on every set; the references themselves are not changed here.
            set { FScenarioID = value; FillList(); }
        }
        #endregion

        #region Methods
        public void SetTablelistIndicator(TTablelistIndicator aIndicator, bool aMustRefreshDescDetail)
        {
            FTablelistIndicator = aIndicator;
            // A refresh is asked for only when the caller wants one, a handler is attached and the
            // scenario references at least one index; otherwise only the buttons are updated.
            if (aMustRefreshDescDetail && OnRefreshDescDetail != null && FIndexReferences.Count > 0)
            {
                OnRefreshDescDetail();
            }
            EnDisable();
        }

        public void SetConnection(string aConnProfile, DBVersions aVersion)
        {
            FConnectionProfile = aConnProfile ?? string.Empty;
            FDBVersion = aVersion;
            EnDisable();
        }

        /// <summary>
        /// The connection answers: the connect link is hidden.
        /// </summary>
        public void CanConnect()
        {
            FConnected = true;
            EnDisable();
        }

        /// <summary>
        /// A new connection: the table list is read again on the next refresh.
        /// </summary>
        public void AutoRefreshTabList(string aProfile)
        {
            // Only a different profile marks the control as not connected; setting the same
            // profile again keeps FConnected as it was.
            if (aProfile != FConnectionProfile)
            {
                FConnectionProfile = aProfile ?? string.Empty;
                FConnected = false;
            }
            ClearTableList();
            // The table list is cleared whether or not the profile changed; the description
            // refresh follows only when there are references.
            if (OnRefreshDescDetail != null && FIndexReferences.Count > 0)
            {
                OnRefreshDescDetail();
            }
        }

        public void ClearTableList()
        {
            // A new list object is assigned, so a list handed out earlier by RelatedTables keeps
            // its old contents.
            FRelatedTables = new List<TTableObject>();
            FRefreshDescDetailsFailedList.Clear();
        }

        /// <summary>
        /// Forgets the scenario's references (the session's indexes stay).
        /// </summary>
        public void Clear()
        {
            // The dictionary of indexes stays, so after the rebuild the indexes are still listed,
            // but all unchecked.
            FIndexReferences = new List<TIndexReference>();
            FillList();
        }

        public void ClearAvailableIndex()
        {
            // References are kept, so they reappear as checked once ManageAvailableIndex brings
            // the same IDs back.
            FAvailableIndexes.Clear();
            FillList();
        }

        /// <summary>
        /// The session's indexes as the engine sent them: each one replaces the index with its ID;
        /// one marked Delete is dropped, with any reference to it.
        /// </summary>
        public void ManageAvailableIndex(IEnumerable<TIndexObject> aIndexes)
        {
            if (aIndexes != null)
            {
                foreach (TIndexObject lIndex in aIndexes)
                {
                    if (lIndex == null)
                    {
                        continue;
                    }
                    // A Delete mark removes the index and every reference to it; any other action
                    // adds the index or overwrites the one with the same ID. For example, with IDs
                    // 3 and 5 stored, an incoming 5 marked Delete and a new 8 leave 3 and 8.
                    if (lIndex.UIAction == TLabSessionAndScenarioUIAction.Delete)
                    {
                        FAvailableIndexes.Remove(lIndex.ID);
                        FIndexReferences.RemoveAll(delegate(TIndexReference r) { return r.ID == lIndex.ID; });
                    }
                    else
                    {
                        FAvailableIndexes[lIndex.ID] = lIndex;
                    }
                }
            }
            // The rebuild and the notification happen even when aIndexes is null.
            FillList();
            if (OnManageAvailableIndex != null)
            {
                OnManageAvailableIndex();
            }
        }

        /// <summary>
        /// Creates an index like aIndexObject (for example one the plan reports missing) and
        /// references it from the scenario.
        /// </summary>
        public void ManualCreateIndex(TIndexObject aIndexObject)
        {
            if (aIndexObject == null)
            {
                return;
            }
            // Count before the change, so RaiseIndexAdd can tell whether a reference was really
            // added.
            int lBefore = FIndexReferences.Count;
            List<TIndexObject> lNew = RunCommand(TAction.New, null);
            if (lNew == null || lNew.Count == 0)
            {
                return;
            }
            // The first index returned by New is taken as the one just created; the work is done
            // on a clone, so the stored entry is replaced only through MergeIndexes.
            TIndexObject lCreated = lNew[0].Clone();
            int lID = lCreated.ID;
            lCreated.Assign(aIndexObject);
            // The ID is saved before Assign and written back after it, so the copy keeps the ID
            // that the New command returned, whatever Assign copies from aIndexObject.
            lCreated.ID = lID;
            // The new index must be in the dictionary before AddReference, which reads its file
            // group from there.
            MergeIndexes(lNew);
            AddReference(lID);
            // The Modify answer is merged second, so its version of the index replaces the bare
            // one from New.
            List<TIndexObject> lModified = RunCommand(TAction.Modify, lCreated);
            MergeIndexes(lModified);
            FillList();
            RaiseIndexAdd(lBefore);
        }

        /// <summary>
        /// The indexes the scenario references.
        /// </summary>
        public IEnumerable<TIndexObject> GetReferencedIndex()
        {
            List<TIndexObject> lResult = new List<TIndexObject>();
            foreach (TIndexReference lRef in FIndexReferences)
            {
                TIndexObject lIndex;
                // References are read in their own order; an ID with no known index is skipped, so
                // the result can be shorter than FIndexReferences.
                if (FAvailableIndexes.TryGetValue(lRef.ID, out lIndex))
                {
                    lResult.Add(lIndex);
                }
            }
            return lResult;
        }

        /// <summary>
        /// Enables the buttons for the state: nothing can change when display only or read only,
        /// Edit / Remove / Unlink need a chosen index.
        /// </summary>
        public void EnDisable()
        {
            // Returns quietly when the list has not been built.
            if (lvIndexes == null)
            {
                return;
            }
            bool lEditable = !FDisplayOnly && !FEditorReadOnly;
            bool lSelected = lvIndexes.SelectedItems.Count > 0;
            btnNew.Enabled = lEditable;
            btnEdit.Enabled = lEditable && lSelected;
            // Remove and Unlink apply only to a chosen index that the scenario references; a
            // chosen but unchecked index leaves them disabled.
            btnRemove.Enabled = lEditable && lSelected && IsReferenced(SelectedIndex());
            btnUnlink.Enabled = lEditable && lSelected && IsReferenced(SelectedIndex());
            btnValidate.Enabled = lEditable && FIndexReferences.Count > 0;
            lvIndexes.Enabled = !FDisplayOnly;
            // The link shows only when a profile is set, the connection has not answered yet and
            // the control can be edited. For example, profile "A" with FConnected false shows it,
            // and CanConnect hides it.
            lnkConnect.Visible = !FConnected && !FDisplayOnly && FConnectionProfile.Length > 0;
        }
        #endregion

        #region Commands
        private List<TIndexObject> RunCommand(TAction aAction, object aData)
        {
            if (OnIndexCommand == null)
            {
                return null;
            }
            // Along with the action and its data, the handler gets the reference count as it was
            // before the command.
            return OnIndexCommand(new IndexUIEventArgument(aAction, aData, FIndexReferences.Count));
        }

        private void MergeIndexes(List<TIndexObject> aIndexes)
        {
            if (aIndexes == null)
            {
                return;
            }
            foreach (TIndexObject lIndex in aIndexes)
            {
                // Entries marked Delete are skipped here, not removed; only ManageAvailableIndex
                // drops indexes from the dictionary.
                if (lIndex != null && lIndex.UIAction != TLabSessionAndScenarioUIAction.Delete)
                {
                    FAvailableIndexes[lIndex.ID] = lIndex;
                }
            }
        }

        private bool IsReferenced(TIndexObject aIndex)
        {
            return aIndex != null && FIndexReferences.Exists(delegate(TIndexReference r) { return r.ID == aIndex.ID; });
        }

        private void AddReference(int aID)
        {
            // A duplicate ID is ignored, so adding an index that is already referenced leaves the
            // count unchanged.
            if (!FIndexReferences.Exists(delegate(TIndexReference r) { return r.ID == aID; }))
            {
                TIndexObject lIndex;
                // The file group comes from the index's options; an index not in the dictionary
                // gets an empty file group.
                string lFileGroup = FAvailableIndexes.TryGetValue(aID, out lIndex) ? lIndex.Options.FileGroup : string.Empty;
                FIndexReferences.Add(new TIndexReference(aID, lFileGroup));
            }
        }

        private void RaiseIndexAdd(int aCountBefore)
        {
            // OnIndexAdd fires only when the count grew. For example, before 2 and now 3 calls
            // OnIndexAdd(3), while a duplicate leaves 2 and skips it. The script update is raised
            // either way.
            if (FIndexReferences.Count > aCountBefore && OnIndexAdd != null)
            {
                OnIndexAdd(FIndexReferences.Count);
            }
            if (OnUpdateIndexScript != null)
            {
                OnUpdateIndexScript();
            }
            EnDisable();
        }

        private TIndexObject SelectedIndex()
        {
            // MultiSelect is off, so the first selected item is the only one; its Tag is the
            // TIndexObject put there by FillList.
            return lvIndexes.SelectedItems.Count > 0 ? lvIndexes.SelectedItems[0].Tag as TIndexObject : null;
        }

        private void DoNew()
        {
            int lBefore = FIndexReferences.Count;
            List<TIndexObject> lNew = RunCommand(TAction.New, null);
            if (lNew == null || lNew.Count == 0)
            {
                return;
            }
            MergeIndexes(lNew);
            // The first returned index is taken as the new one and referenced at once, so it shows
            // up checked.
            AddReference(lNew[0].ID);
            FillList();
            RaiseIndexAdd(lBefore);
            // The new row is selected so that DoEdit, which works on the selection, opens the
            // editor for the new index.
            SelectIndex(lNew[0].ID);
            DoEdit();
        }

        private void DoAdd(TIndexObject aIndex)
        {
            int lBefore = FIndexReferences.Count;
            List<TIndexObject> lResult = RunCommand(TAction.Add, aIndex.ToIndexReference());
            // The reference is added only when the handler answered; after a null answer the
            // rebuild clears the user's check mark again.
            if (lResult != null)
            {
                MergeIndexes(lResult);
                AddReference(aIndex.ID);
            }
            FillList();
            RaiseIndexAdd(lBefore);
        }

        private void DoRemove(TIndexObject aIndex)
        {
            // Every reference with this ID is collected and sent; an index without one leaves the
            // method with no command and no event.
            List<TIndexReference> lRemove = FIndexReferences.FindAll(delegate(TIndexReference r) { return r.ID == aIndex.ID; });
            if (lRemove.Count == 0)
            {
                return;
            }
            List<TIndexObject> lResult = RunCommand(TAction.Remove, lRemove);
            // Local references are dropped only when the handler answered, but OnIndexDelete is
            // raised in both cases.
            if (lResult != null)
            {
                MergeIndexes(lResult);
                FIndexReferences.RemoveAll(delegate(TIndexReference r) { return r.ID == aIndex.ID; });
            }
            FillList();
            if (OnIndexDelete != null)
            {
                OnIndexDelete();
            }
            EnDisable();
        }

        private void DoUnlink(TIndexObject aIndex)
        {
            // Unlike DoRemove, this sends the single reference built from the index itself and
            // does not check first that the scenario references it.
            List<TIndexObject> lResult = RunCommand(TAction.Unlink, aIndex.ToIndexReference());
            if (lResult != null)
            {
                MergeIndexes(lResult);
                FIndexReferences.RemoveAll(delegate(TIndexReference r) { return r.ID == aIndex.ID; });
            }
            FillList();
            if (OnIndexUnlink != null)
            {
                OnIndexUnlink();
            }
            EnDisable();
        }

        /// <summary>
        /// Edits a copy of the chosen index in a property dialog, its key columns picked out of
        /// the table's columns beside it; OK sends it as Modify.
        /// </summary>
        private void DoEdit()
        {
            TIndexObject lIndex = SelectedIndex();
            if (lIndex == null)
            {
                return;
            }
            // The dialog works on a clone, so Cancel leaves the stored index and the list
            // unchanged.
            TIndexObject lCopy = lIndex.Clone();
            using (Form lDialog = new Form())
            {
                PropertyGrid lGrid = new PropertyGrid();
                lGrid.Dock = DockStyle.Fill;
                lGrid.SelectedObject = lCopy;
                CheckedListBox lKeys = NewKeyColumnList(lCopy.TableObject);
                Label lKeysCaption = new Label();
                lKeysCaption.Dock = DockStyle.Top;
                // With no columns to offer, the caption shows the note about connecting instead.
                lKeysCaption.Text = lKeys.Items.Count > 0 ? "Key columns" : SQLLab.rsUserIndex.Note_ToConnect;
                Panel lKeyPanel = new Panel();
                lKeyPanel.Dock = DockStyle.Right;
                lKeyPanel.Width = 180;
                lKeyPanel.Controls.Add(lKeys);
                lKeyPanel.Controls.Add(lKeysCaption);
                Panel lButtons = new Panel();
                lButtons.Dock = DockStyle.Bottom;
                lButtons.Height = 36;
                Button lOK = new Button();
                lOK.Text = "OK";
                lOK.DialogResult = DialogResult.OK;
                lOK.Location = new Point(220, 6);
                Button lCancel = new Button();
                lCancel.Text = "Cancel";
                lCancel.DialogResult = DialogResult.Cancel;
                lCancel.Location = new Point(300, 6);
                lButtons.Controls.Add(lOK);
                lButtons.Controls.Add(lCancel);
                // Controls docked in a WinForms container are laid out from the last one added
                // back to the first, so the grid, which fills, is added first and takes the space
                // the side and bottom panels leave.
                lDialog.Controls.Add(lGrid);
                lDialog.Controls.Add(lKeyPanel);
                lDialog.Controls.Add(lButtons);
                lDialog.AcceptButton = lOK;
                lDialog.CancelButton = lCancel;
                lDialog.Text = "Virtual Index " + lIndex.Name;
                lDialog.StartPosition = FormStartPosition.CenterParent;
                lDialog.Size = new Size(580, 420);
                if (lDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The key columns become the checked items in list order: the old keys that stayed
                // checked come first, followed by any newly checked catalog columns.
                lCopy.TableObject.Columns = lKeys.CheckedItems.Cast<TTableObject.TColumn>().ToList();
            }
            // OnValidatingIndexName is raised after OK and before the Modify command is sent.
            if (OnValidatingIndexName != null)
            {
                OnValidatingIndexName();
            }
            List<TIndexObject> lResult = RunCommand(TAction.Modify, lCopy);
            if (lResult != null)
            {
                MergeIndexes(lResult);
            }
            FillList();
            if (OnIndexModifyUpdate != null)
            {
                OnIndexModifyUpdate();
            }
        }

        /// <summary>
        /// The key columns of aTable first, checked, in key order; then the table's other columns
        /// as the catalog of the session's connection lists them.
        /// </summary>
        private CheckedListBox NewKeyColumnList(TTableObject aTable)
        {
            CheckedListBox lList = new CheckedListBox();
            lList.Dock = DockStyle.Fill;
            lList.CheckOnClick = true;
            // The current keys are added checked and keep their own order and sort direction.
            foreach (TTableObject.TColumn lColumn in aTable.Columns)
            {
                lList.Items.Add(lColumn, true);
            }
            if (FConnectionTablesInfo != null && FConnectionTablesInfo.DBHelper != null)
            {
                // Columns come from the catalog only when connection infos with a DB helper are
                // set; otherwise only the current keys are offered.
                foreach (DataRow lRow in FConnectionTablesInfo.DBHelper.GetColumnsInfoByTableName(aTable.Database, aTable.Schema, aTable.Name).Rows)
                {
                    string lName = Convert.ToString(lRow["COLUMN_NAME"]);
                    // Names are matched without regard to case, so a catalog column is added only
                    // when it is not already a key. For example, keys [B] and a catalog of a, b, c
                    // give B checked, with a and c unchecked.
                    if (!aTable.Columns.Exists(c => string.Equals(c.Name, lName, StringComparison.OrdinalIgnoreCase)))
                    {
                        // A catalog column starts with ascending order.
                        lList.Items.Add(new TTableObject.TColumn(lName, TColumnOrder.Asc), false);
                    }
                }
            }
            return lList;
        }

        private void DoValidate()
        {
            // Only referenced indexes that the dictionary still holds are sent; when there are
            // none, no command and no event follow.
            List<TIndexObject> lIndexes = new List<TIndexObject>(GetReferencedIndex());
            if (lIndexes.Count == 0)
            {
                return;
            }
            List<TIndexObject> lResult = RunCommand(TAction.ModifyStatus, lIndexes);
            if (lResult != null)
            {
                MergeIndexes(lResult);
            }
            FillList();
            if (OnIndexModifyUpdate != null)
            {
                OnIndexModifyUpdate();
            }
        }
        #endregion

        #region List
        private void FillList()
        {
            if (lvIndexes == null)
            {
                return;
            }
            // The selection is remembered by ID, because all items are recreated; int.MinValue
            // stands for no selection.
            int lSelectedID = SelectedIndex() != null ? SelectedIndex().ID : int.MinValue;
            FFilling = true;
            lvIndexes.BeginUpdate();
            try
            {
                lvIndexes.Items.Clear();
                List<int> lIDs = new List<int>(FAvailableIndexes.Keys);
                // Rows are sorted by ID. For example, keys 7, 2 and 5 give rows 2, 5 and 7.
                lIDs.Sort();
                foreach (int lID in lIDs)
                {
                    TIndexObject lIndex = FAvailableIndexes[lID];
                    ListViewItem lItem = new ListViewItem(lIndex.Name);
                    lItem.SubItems.Add(lIndex.TableObject != null ? lIndex.TableObject.ToString() : string.Empty);
                    lItem.SubItems.Add(lIndex.IndexType.ToString());
                    lItem.SubItems.Add(lIndex.Status == TIndexStatus.OK ? "OK" : lIndex.Status.ToString());
                    lItem.Tag = lIndex;
                    // The check mark is derived from the references, not from the user's last
                    // click.
                    lItem.Checked = IsReferenced(lIndex);
                    lItem.Selected = lID == lSelectedID;
                    lvIndexes.Items.Add(lItem);
                }
            }
            finally
            {
                lvIndexes.EndUpdate();
                // The flag is reset in finally, so an exception during the rebuild does not leave
                // check events ignored for good.
                FFilling = false;
            }
            EnDisable();
        }

        private void SelectIndex(int aID)
        {
            foreach (ListViewItem lItem in lvIndexes.Items)
            {
                // Every Tag is a TIndexObject set by FillList; this also deselects all other rows.
                lItem.Selected = ((TIndexObject)lItem.Tag).ID == aID;
            }
        }
        #endregion

        #region Event handlers
        private void lvIndexes_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (FFilling)
            {
                return;
            }
            TIndexObject lIndex = e.Item.Tag as TIndexObject;
            // A check that already matches the references is no real change, for example the one
            // FillList sets, and is ignored.
            if (lIndex == null || e.Item.Checked == IsReferenced(lIndex))
            {
                return;
            }
            if (FDisplayOnly || FEditorReadOnly)
            {
                // In a read-only mode the rebuild puts the check mark back to what the references
                // say.
                FillList();
                return;
            }
            // BeginInvoke queues the command, so it and the list rebuild run after the ListView
            // has finished raising ItemChecked, not inside that event.
            BeginInvoke(new MethodInvoker(delegate
            {
                if (e.Item.Checked)
                {
                    DoAdd(lIndex);
                }
                else
                {
                    DoRemove(lIndex);
                }
            }));
        }

        private void lvIndexes_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnDisable();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            DoNew();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DoEdit();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            TIndexObject lIndex = SelectedIndex();
            if (lIndex != null)
            {
                DoRemove(lIndex);
            }
        }

        private void btnUnlink_Click(object sender, EventArgs e)
        {
            TIndexObject lIndex = SelectedIndex();
            if (lIndex != null)
            {
                DoUnlink(lIndex);
            }
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            DoValidate();
        }

        private void lnkConnect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OnConnectClick != null)
            {
                OnConnectClick();
            }
        }
        #endregion

        #region Designer
        private Button NewButton(string aText, EventHandler aClick)
        {
            Button lButton = new Button();
            lButton.Text = aText;
            lButton.AutoSize = true;
            // With Dock Left, the button added last to pnlButtons is laid out first, so the
            // reverse order of the Add calls below puts New at the left.
            lButton.Dock = DockStyle.Left;
            lButton.Click += aClick;
            return lButton;
        }

        private void InitializeComponent()
        {
            this.lvIndexes = new ListView();
            this.pnlButtons = new Panel();
            this.lnkConnect = new LinkLabel();
            this.btnNew = NewButton("New", new EventHandler(this.btnNew_Click));
            this.btnEdit = NewButton("Edit", new EventHandler(this.btnEdit_Click));
            this.btnRemove = NewButton("Remove", new EventHandler(this.btnRemove_Click));
            this.btnUnlink = NewButton("Unlink", new EventHandler(this.btnUnlink_Click));
            this.btnValidate = NewButton("Validate", new EventHandler(this.btnValidate_Click));
            this.SuspendLayout();
            // 
            // lvIndexes
            // 
            this.lvIndexes.CheckBoxes = true;
            this.lvIndexes.Columns.Add("Index", 160);
            this.lvIndexes.Columns.Add("Table", 160);
            this.lvIndexes.Columns.Add("Type", 90);
            this.lvIndexes.Columns.Add("Status", 120);
            this.lvIndexes.Dock = DockStyle.Fill;
            this.lvIndexes.FullRowSelect = true;
            this.lvIndexes.HideSelection = false;
            this.lvIndexes.MultiSelect = false;
            this.lvIndexes.Name = "lvIndexes";
            this.lvIndexes.View = View.Details;
            this.lvIndexes.ItemChecked += new ItemCheckedEventHandler(this.lvIndexes_ItemChecked);
            this.lvIndexes.SelectedIndexChanged += new EventHandler(this.lvIndexes_SelectedIndexChanged);
            // 
            // lnkConnect
            // 
            this.lnkConnect.AutoSize = true;
            this.lnkConnect.Dock = DockStyle.Right;
            this.lnkConnect.Text = "Connect";
            this.lnkConnect.Visible = false;
            this.lnkConnect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkConnect_LinkClicked);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.lnkConnect);
            this.pnlButtons.Controls.Add(this.btnValidate);
            this.pnlButtons.Controls.Add(this.btnUnlink);
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Height = 28;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // ucVirtualIndex
            // 
            this.Controls.Add(this.lvIndexes);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ucVirtualIndex";
            this.Size = new Size(560, 300);
            this.ResumeLayout(false);
            EnDisable();
        }
        #endregion
    }
}
