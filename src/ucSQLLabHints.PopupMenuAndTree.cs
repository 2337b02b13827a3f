/*
 * Builds and maintains the hints editing UI: it fills a table-hints submenu under the query hints
 * menu from the current scenario's table hints, and shows or hides version-specific menu items
 * while loading a matching grid layout. It builds the tree data as a root node plus the hints of a
 * hint space. It handles tree list drawing, cursor, per-cell editor choice and editor
 * cancellation. SetOKbuttonEnDisable scans the root's children and the table nodes in
 * FAlreadyAddTableHints for placeholder values and raises OnEnDisableOKbutton. State shared across
 * these methods includes FRootNode, FNodes, FCurrentScenario and FDBversions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

namespace ZenmeMex.SQLSvr.SQLLab
{
	/// <summary>
	/// 用于SQL Lab的Hints的对象编辑界面
	/// 
	/// Parent窗口必须设置ucHintsVariable１中的DataSource属性
	/// 
	/// </summary>
	public partial class ucSQLLabHints : BaseXtraUserControl
	{
		/// <summary>
		/// 添加Table Hints到Query Hints的按钮菜单上
		/// </summary>
		/// <param name="aBase"></param>
		private void AddTableHintsToQueryHintsPopup(TBaseHintSpace aBase)
		{
			// Only a query hint space gets the table hints submenu; any other hint space disables
			// it.
			if (aBase is TQueryHintSpace)
			{
				// Only these four versions build the submenu; any other version disables it.
				if (FDBversions == DBVersions.SQL2005SP4 || FDBversions == DBVersions.SQL2008 ||
					FDBversions == DBVersions.SQL2008SP1 || FDBversions == DBVersions.SQL2008SP2 )
				{
					// With no current scenario, Enabled is left as it was and the generated menu
					// items are not rebuilt.
					if (FCurrentScenario != null)
					{
						barSubTableHints.Enabled = true;
						/* 先删除所有菜单按钮，完了后再添加 */
						for (int i = barAutoAddPopup.ItemLinks.Count - 1; i >= 0; i--)
							barAutoAddPopup.ItemLinks[i].Item.Dispose();
						// Persisted link info and live links are both cleared, so neither still
						// refers to the disposed items.
						barAutoAddPopup.LinksPersistInfo.Clear();
						barAutoAddPopup.ItemLinks.Clear();

						// One submenu is built per table hint in the scenario's query hint list;
						// an empty list adds none.
						for (int i = 0; i < FCurrentScenario.HintAltObject.QueryHint.TableHintsList.Count; i++)
						{
							BarSubItem lvSubItem = new BarSubItem();
							lvSubItem.Id = barManager1.GetNewItemId();
							lvSubItem.Caption = FCurrentScenario.HintAltObject.QueryHint.TableHintsList[i].GetUIDisplayTableName();
							// The Tag holds a cloned TTableHintSpace, and the index and force seek
							// submenus below store lvSubItem in their own Tag, linking them back
							// to this table.
							lvSubItem.Tag = (TTableHintSpace)FCurrentScenario.HintAltObject.QueryHint.TableHintsList[i].Clone();
							// Every generated item is added to barAutoAddPopup, which makes it one
							// of the items the loop at the top of the next call disposes.
							barAutoAddPopup.AddItem(lvSubItem);


							// The index submenu and its three buttons reuse the captions and click
							// handlers of the design-time barSubAddIndex, btnAddIndexZero,
							// btnAddIndexOne and btnAddIndexVar items.
							BarSubItem lvSubItemIndex = new BarSubItem();
							lvSubItemIndex.Caption = barSubAddIndex.Caption;
							lvSubItemIndex.Tag = lvSubItem;
							barAutoAddPopup.AddItem(lvSubItemIndex);
							BarButtonItem lvChildItemuleZero = new BarButtonItem();
							lvChildItemuleZero.Caption = btnAddIndexZero.Caption;
							lvChildItemuleZero.ItemClick += new ItemClickEventHandler(btnAddIndexZero_ItemClick);
							barAutoAddPopup.AddItem(lvChildItemuleZero);

							BarButtonItem lvChildItemuleOne = new BarButtonItem();
							lvChildItemuleOne.Caption = btnAddIndexOne.Caption;
							lvChildItemuleOne.ItemClick += new ItemClickEventHandler(btnAddIndexOne_ItemClick);
							barAutoAddPopup.AddItem(lvChildItemuleOne);

							BarButtonItem lvChildItemuleVar = new BarButtonItem();
							lvChildItemuleVar.Caption = btnAddIndexVar.Caption;
							lvChildItemuleVar.ItemClick += new ItemClickEventHandler(btnAddIndexVar_ItemClick);
							barAutoAddPopup.AddItem(lvChildItemuleVar);

							lvSubItemIndex.AddItem(lvChildItemuleZero);
							lvSubItemIndex.AddItem(lvChildItemuleOne);
							// AddItem returns the link, which is the object that carries
							// BeginGroup.
							BarItemLink barLink = lvSubItemIndex.AddItem(lvChildItemuleVar);
							barLink.BeginGroup = true;
							// The live link gets BeginGroup, and its persisted info too when that
							// list holds it. Index 2 is the third link added above, the variable
							// entry, so the separator sits above it.
							if (lvSubItemIndex.LinksPersistInfo.Count > 2)
								lvSubItemIndex.LinksPersistInfo[2].BeginGroup = true;

							BarSubItem lvSubItemForceSeek = new BarSubItem();
							lvSubItemForceSeek.Caption = barSubAddForceSeek.Caption;
							lvSubItemForceSeek.Tag = lvSubItem;
							barAutoAddPopup.AddItem(lvSubItemForceSeek);
							BarButtonItem btnChildAddForceSeek = new BarButtonItem();
							btnChildAddForceSeek.Caption = btnAddForceSeek.Caption;
							btnChildAddForceSeek.ItemClick += new ItemClickEventHandler(btnAddForceSeek_ItemClick);
							barAutoAddPopup.AddItem(btnChildAddForceSeek);
							lvSubItemForceSeek.AddItem(btnChildAddForceSeek);
							// The index form of FORCESEEK is added only for SQL2008 and
							// SQL2008SP1; SQL2005SP4 and SQL2008SP2 get only the plain button,
							// matching the visibility InitPopupMenu sets.
							if (FDBversions == DBVersions.SQL2008 || FDBversions == DBVersions.SQL2008SP1)
							{
								BarButtonItem btnChildAddForceSeekIndex = new BarButtonItem();
								btnChildAddForceSeekIndex.Caption = btnAddForceSeekIndex.Caption;
								btnChildAddForceSeekIndex.ItemClick += new ItemClickEventHandler(btnAddForceSeekIndex_ItemClick);
								barAutoAddPopup.AddItem(btnChildAddForceSeekIndex);
								lvSubItemForceSeek.AddItem(btnChildAddForceSeekIndex);
							}

                            // These design-time buttons are not added to barAutoAddPopup, so they
                            // are linked into every table submenu and are never disposed by the
                            // clearing loop.
                            lvSubItem.ItemLinks.AddRange(new BarItem[] {
                                btnAddNoExpand, lvSubItemIndex,
                                btnAddFastFirstRow, lvSubItemForceSeek, btnAddHoldLock,
                                btnAddNoLock, btnAddNoWait, btnAddPageLock, 
                                btnAddRecommitted, btnAddReadComLock, btnAddReadPast, btnAddReadUncommitted,
                                btnAddRepeatableRead, btnAddRowLock, btnAddSeriablizable, btnAddTabLock,
                                btnAddTaglockx, btnAddXLOCK, btnAddKeepidentity, btnAddKeepDefaults,
								btnAddIgnoreConstraints, btnAddIgnoreTriggers, btnAddUplock});
							// SQL2008 adds the force scan button.
							if (FDBversions == DBVersions.SQL2008)
							{
								lvSubItem.ItemLinks.Add(btnAddForceScan);
							}

							// SQL2008SP1 adds force scan and the spatial window max cells button,
							// the only version with both.
							if (FDBversions == DBVersions.SQL2008SP1)
							{
								lvSubItem.ItemLinks.Add(btnAddForceScan);
								lvSubItem.ItemLinks.Add(btnAddSpaticalWinMaxCells);
							}
							// Each table submenu is appended under barSubTableHints.
							barSubTableHints.ItemLinks.Add(lvSubItem);
						}
					}
				}
				else
				{
					// Versions outside the four listed above disable the table hints submenu.
					barSubTableHints.Enabled = false;
				}
			}
			else
			{
				barSubTableHints.Enabled = false;
			}
		}

		/// <summary>
		/// 绑定Popup菜单中的值
		/// </summary>
		private void InitPopupMenu(DBVersions aVersion)
		{
			// The layout XML files loaded below are read through this resource manager.
			var lvManager = rcLayouts.ResourceManager;

			/* 给菜单栏赋值之后，执行相应的布局设置，在ucSQLLab画面统一布局*/

			switch (aVersion)
			{
				// Older versions, Other and SQLAZURE12 hide every newer hint item and load the
				// 2005 grid layout; a version not named in any case changes no visibility and
				// loads no layout.
				case DBVersions.SQL2000:
				case DBVersions.SQL2005:
				case DBVersions.SQL2005SP2:
				case DBVersions.SQL2005SP3:
				case DBVersions.Other:
                case DBVersions.SQLAZURE12:
					{
						qryOptimizeUnknow.Visibility = BarItemVisibility.Never;
						btnAddOptimizeUnknown.Visibility = BarItemVisibility.Never;

						btnAddForceScan.Visibility = BarItemVisibility.Never;
						tblForceScan.Visibility = BarItemVisibility.Never;
						qryIgnoreNonClustEredColIndex.Visibility = BarItemVisibility.Never;
						btnAddIgnoreNonClustedIndex.Visibility = BarItemVisibility.Never;
						tblSpatialWinMaxCells.Visibility = BarItemVisibility.Never;
						btnAddSpaticalWinMaxCells.Visibility = BarItemVisibility.Never;

						btnAddForceSeekIndex.Visibility = BarItemVisibility.Never;
						btnForceSeek.Visibility = BarItemVisibility.Never;
						btnAddForceSeek.Visibility = BarItemVisibility.Never;
						btnForceSeekIndex.Visibility = BarItemVisibility.Never;
						btnAddForceSeekIndex.Visibility = BarItemVisibility.Never;
						barSubForceSeek.Visibility = BarItemVisibility.Never;
						barSubAddForceSeek.Visibility = BarItemVisibility.Never;

						SaveLoadLayout.LoadGridView(lvManager, ucHintsVariable1.HintsVariableGrid, "HintsVarialbe2005.xml");
						break;
					}
				// SQL2005SP4 and SQL2008SP2 show OPTIMIZE FOR UNKNOWN and the plain force seek
				// items but hide force scan, qryIgnoreNonClustEredColIndex, spatial and force seek
				// index items.
				case DBVersions.SQL2005SP4:
				case DBVersions.SQL2008SP2:
					{
						qryOptimizeUnknow.Visibility = BarItemVisibility.Always;
						btnAddOptimizeUnknown.Visibility = BarItemVisibility.Always;

						btnAddForceScan.Visibility = BarItemVisibility.Never;
						tblForceScan.Visibility = BarItemVisibility.Never;
						qryIgnoreNonClustEredColIndex.Visibility = BarItemVisibility.Never;
						btnAddIgnoreNonClustedIndex.Visibility = BarItemVisibility.Never;
						tblSpatialWinMaxCells.Visibility = BarItemVisibility.Never;
						btnAddSpaticalWinMaxCells.Visibility = BarItemVisibility.Never;

						btnForceSeek.Visibility = BarItemVisibility.Always;
						btnAddForceSeek.Visibility = BarItemVisibility.Always;
						btnAddForceSeekIndex.Visibility = BarItemVisibility.Never;
						btnForceSeekIndex.Visibility = BarItemVisibility.Never;
						barSubForceSeek.Visibility = BarItemVisibility.Always;
						barSubAddForceSeek.Visibility = BarItemVisibility.Always;

						SaveLoadLayout.LoadGridView(lvManager, ucHintsVariable1.HintsVariableGrid, "HintVariable2008.xml");
						break;
					}
				// SQL2008 adds the force scan and force seek index items but keeps
				// qryIgnoreNonClustEredColIndex and the spatial items hidden.
				case DBVersions.SQL2008:
					{
						qryOptimizeUnknow.Visibility = BarItemVisibility.Always;
						btnAddOptimizeUnknown.Visibility = BarItemVisibility.Always;

						btnAddForceScan.Visibility = BarItemVisibility.Always;
						tblForceScan.Visibility = BarItemVisibility.Always;
						qryIgnoreNonClustEredColIndex.Visibility = BarItemVisibility.Never;
						btnAddIgnoreNonClustedIndex.Visibility = BarItemVisibility.Never;
						tblSpatialWinMaxCells.Visibility = BarItemVisibility.Never;
						btnAddSpaticalWinMaxCells.Visibility = BarItemVisibility.Never;

						btnForceSeek.Visibility = BarItemVisibility.Always;
						btnAddForceSeek.Visibility = BarItemVisibility.Always;
						btnAddForceSeekIndex.Visibility = BarItemVisibility.Always;
						btnForceSeekIndex.Visibility = BarItemVisibility.Always;
						barSubForceSeek.Visibility = BarItemVisibility.Always;
						barSubAddForceSeek.Visibility = BarItemVisibility.Always;

						SaveLoadLayout.LoadGridView(lvManager, ucHintsVariable1.HintsVariableGrid, "HintVariable2008.xml");
						break;
					}
				// SQL2008SP1 sets every item this switch touches to Always.
				case DBVersions.SQL2008SP1:
					{
						qryOptimizeUnknow.Visibility = BarItemVisibility.Always;
						btnAddOptimizeUnknown.Visibility = BarItemVisibility.Always;

						btnAddForceScan.Visibility = BarItemVisibility.Always;
						tblForceScan.Visibility = BarItemVisibility.Always;
						qryIgnoreNonClustEredColIndex.Visibility = BarItemVisibility.Always;
						btnAddIgnoreNonClustedIndex.Visibility = BarItemVisibility.Always;
						tblSpatialWinMaxCells.Visibility = BarItemVisibility.Always;
						btnAddSpaticalWinMaxCells.Visibility = BarItemVisibility.Always;

						btnForceSeek.Visibility = BarItemVisibility.Always;
						btnAddForceSeek.Visibility = BarItemVisibility.Always;
						btnAddForceSeekIndex.Visibility = BarItemVisibility.Always;
						btnForceSeekIndex.Visibility = BarItemVisibility.Always;
						barSubForceSeek.Visibility = BarItemVisibility.Always;
						barSubAddForceSeek.Visibility = BarItemVisibility.Always;

						SaveLoadLayout.LoadGridView(lvManager, ucHintsVariable1.HintsVariableGrid, "HintVariable2008.xml");
						break;
					}
			}
		}

		/// <summary>
		/// 修改OK按钮是否可用
		/// </summary>
		
		private void SetOKbuttonEnDisable()
		{

			// First pass over the root's direct children: an index or optimize-for hint still
			// holding C_ClickAddIndex or C_ClickAddVariable is unfinished, so OK is disabled.
			for (int i = 0; i < FRootNode.Nodes.Count; i++)
			{
				// The cast result is used without a null check, so every child of the root must be
				// a Hints.
				var lvCurrentHint = FRootNode.Nodes[i] as Hints;
				if (lvCurrentHint.HintTypeAndConvertHintsName == THintType.htIndex
					|| lvCurrentHint.HintTypeAndConvertHintsName == THintType.htOptimizeFor)
				{
					if (lvCurrentHint.HintsValue == rcString.C_ClickAddIndex
						|| lvCurrentHint.HintsValue == rcString.C_ClickAddVariable)
					{
						// OnEnDisableOKbutton may have no subscriber, in which case nothing is
						// notified.
						if (OnEnDisableOKbutton != null)
							OnEnDisableOKbutton(false);
						return;
					}
				}
			}

			// Second pass over the child hints of each table node; for example, one table whose
			// index hint still reads C_ClickAddIndex sends false and returns at that first match.
			foreach (var lvTable in FAlreadyAddTableHints.Values)
			{
				foreach (Hints lvChildHintsNode in lvTable.Nodes)
				{
					if (lvChildHintsNode.HintTypeAndConvertHintsName == THintType.htIndex
						|| lvChildHintsNode.HintTypeAndConvertHintsName == THintType.htOptimizeFor)
					{
						if (lvChildHintsNode.HintsValue == rcString.C_ClickAddIndex
							|| lvChildHintsNode.HintsValue == rcString.C_ClickAddVariable)
						{
							if (OnEnDisableOKbutton != null)
								OnEnDisableOKbutton(false);

							return;
						}
					}
				}

			}
			// Reached only when no placeholder was found anywhere, including when there are no
			// hints at all, so OK is enabled.
			if (OnEnDisableOKbutton != null)
				OnEnDisableOKbutton(true);
		}

		/// <summary>
		/// 选择指定的行
		/// </summary>
		/// <param name="aRow"></param>
		private void SelectNodeByRow(int aRow)
		{
			// The index counts visible rows, so nodes inside collapsed parents are skipped; when
			// no node is returned, focus stays where it was.
			var lvNode = treeListHints.GetNodeByVisibleIndex(aRow);

			if (lvNode != null)
			{
				treeListHints.SetFocusedNode(lvNode);
			}
		}

		/// <summary>
		/// 当窗口触发ShowLoad事件的时候,触发
		/// </summary>
		private void InitializeTreeNode(HintsType aHintType, TBaseHintSpace aBase)
		{
			// FNodes starts as a clone of aBase and gets the new root appended, while the loop
			// below walks the original aBase.
			FNodes = aBase.Clone();
			FRootNode = new Hints();
			FRootNode.Type = aHintType;

			switch (aHintType)
			{
				case HintsType.TableHints:
					{
						// The table case requires aBase to be a TTableHintSpace; for an alias t1
						// the root reads TABLE HINTS - t1.
						FTableName = (aBase as TTableHintSpace).TableAlias;
						FRootNode.HintsName = "TABLE HINTS - " + FTableName;
						break;
					}
				case HintsType.QueryHints:
					{
						FRootNode.HintsName = "QUERY HINTS";
						break;
					}
			}
			// The root has no editor for name or value, which treeListHints_CustomNodeCellEdit and
			// treeListHints_ShowingEditor rely on.
			FRootNode.HintValueEditType = HintsEditType.None;
			FRootNode.HintNameEditType = HintsEditType.None;

			FNodes.Add(FRootNode);

			foreach (Hints lvNode in aBase)
			{
				AddHintsNode(lvNode, aBase);
			}
			// Data is bound only after all hint nodes have been added.
			SetDataSoucre();

		}

		private void treeListHints_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
		{	
			if (e.Column == treeColHints)
			{
				// The drawn node is mapped by its id back to its Hints record; the root's name is
				// drawn black and every other name blue.
				Hints lvNode = treeListHints.GetDataRecordByNode(treeListHints.FindNodeByID(e.Node.Id)) as Hints;

				if (lvNode == FRootNode)
				{
					e.Appearance.ForeColor = Color.Black;
				}
				else
				{
					e.EditViewInfo.Item.Appearance.ForeColor = Color.Blue;
				}
			}
			else if (e.Column == treeColHintsValue)
			{
				// Value text is black unless the cell uses a hyperlink editor, which is drawn
				// blue.
				e.Appearance.ForeColor = Color.Black;
				if (e.EditViewInfo.Item is DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit)
				{
					e.EditViewInfo.Item.Appearance.ForeColor = Color.Blue;
				}
			}
		}

		private void treeListHints_MouseMove(object sender, MouseEventArgs e)
		{
			DevExpress.XtraTreeList.TreeList lvTree = sender as DevExpress.XtraTreeList.TreeList;
			// Hit testing decides the cursor from the node and column under the mouse.
			var lvNode = lvTree.CalcHitInfo(e.Location);
			if (lvNode.Node != null)
			{
				if (lvNode.Column == treeColHints)
				{
					// When the hit node equals its own RootNode in the name column, the cursor
					// resets to default; other name cells leave the cursor unchanged.
					if (lvNode.Node == lvNode.Node.RootNode)
					{
						Cursor = System.Windows.Forms.Cursors.Default;
						return;
					}
				}
				else if (lvNode.Column == treeColHintsValue)
				{
					var lvCurrentNode = lvNode.Node;
					if (lvCurrentNode != null)
					{
						Hints lvHints = treeListHints.GetDataRecordByNode(treeListHints.FindNodeByID(lvCurrentNode.Id)) as Hints;
						// Only hyperlink value cells show the hand cursor.
						if (lvHints.HintValueEditType == HintsEditType.HyperLink)
						{
							Cursor = System.Windows.Forms.Cursors.Hand;
						}
						else
						{
							Cursor = System.Windows.Forms.Cursors.Default;
						}
					}
				}
			}
			else
			{
				// Outside any node the cursor always resets to default.
				Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void treeListHints_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
		{

			// A null record leaves the cell's default editor in place for either column.
			var lvHints = treeListHints.GetDataRecordByNode(treeListHints.FindNodeByID(e.Node.Id)) as Hints;
			if (e.Column == treeColHints)
			{
				if (lvHints != null)
				{
					switch (lvHints.HintNameEditType)
					{
						case HintsEditType.None:
							{
								e.RepositoryItem = null;
								break;
							}
						case HintsEditType.HyperLink:
							{
								e.RepositoryItem = HyperLinkItemColorBlue;
								break;
							}
						case HintsEditType.ComboBoxEdit:
							{
								e.RepositoryItem = ComboBoxItem;
								break;
							}
						case HintsEditType.TextEdit:
							{
								e.RepositoryItem = TextEditItem;
								break;
							}
						case HintsEditType.SpinEdit:
							{
								e.RepositoryItem = FastSpinEdit;
								break;
							}
					}
				}
			}
			else if (e.Column == treeColHintsValue)
			{
				if (lvHints != null)
				{

					switch (lvHints.HintValueEditType)
					{
						case HintsEditType.None:
							{
								e.RepositoryItem = null;
								break;
							}
						case HintsEditType.HyperLink:
							{
								// The focused row always gets the plain blue hyperlink; unfocused
								// rows still holding a placeholder value get the icon variant.
								if (treeListHints.FocusedNode != null &&
									treeListHints.FocusedNode.Id == e.Node.Id)
								{
									e.RepositoryItem = HyperLinkItemColorBlue;
								}
								else
								{
									if (lvHints.HintsValue == rcString.C_ClickAddIndex
									|| lvHints.HintsValue == rcString.C_ClickAddVariable)
									{
										e.RepositoryItem = HyperLinkItemColorBlueIcon;
									}
									else
									{
										e.RepositoryItem = HyperLinkItemColorBlue;
									}
								}
								break;
							}
						case HintsEditType.ComboBoxEdit:
							{
								e.RepositoryItem = ComboBoxItem;
								break;
							}
						case HintsEditType.TextEdit:
							{
								e.RepositoryItem = TextEditItem;
								break;
							}
						case HintsEditType.SpinEdit:
							{
								// The spin editor is chosen by hint type; a SpinEdit hint of any
								// other type keeps the default editor.
								if (lvHints.HintTypeAndConvertHintsName == THintType.htFastNumRow)
								{
									e.RepositoryItem = FastSpinEdit;
								}
								else if (lvHints.HintTypeAndConvertHintsName == THintType.htMAXDOP)
								{
									e.RepositoryItem = MaxDropSpinEdit;
								}
								else if (lvHints.HintTypeAndConvertHintsName == THintType.htMaxRecursion)
								{
									e.RepositoryItem = CursorSpinEdit;
								}
								else if (lvHints.HintTypeAndConvertHintsName == THintType.htSpatialWindowMaxCells)
								{
									e.RepositoryItem = spatialWindowMaxCell;
								}

								break;
							}
					}
				}
			}
		}

		private void treeListHints_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A focused node is assumed here, since FocusedNode is dereferenced without a check.
			var lvNode = treeListHints.GetDataRecordByNode(treeListHints.FindNodeByID(treeListHints.FocusedNode.Id)) as Hints;
			// The root and any hint with no value editor are never edited in place.
			if (lvNode == FRootNode || lvNode.HintValueEditType == HintsEditType.None)
			{
				e.Cancel = true;
			}
			// Index, optimize-for and force seek hints are also never edited in place, whatever
			// their edit type.
			if (lvNode.HintTypeAndConvertHintsName == THintType.htIndex
				|| lvNode.HintTypeAndConvertHintsName == THintType.htOptimizeFor || lvNode.HintTypeAndConvertHintsName == THintType.htForceSeek)
			{
				e.Cancel = true;
			}
		}

		private void btnAddHints_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The drop-down opens one pixel left of and below the link: a link with Left 100 and
			// Bottom 40 opens the popup at (99, 41).
			btnAddHints.DropDownControl.ShowPopup(barManager1, new System.Drawing.Point(e.Link.ScreenBounds.Left - 1, e.Link.ScreenBounds.Bottom + 1));
		}
	}
}
