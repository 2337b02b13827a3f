/*
 * Handles the menu, mouse, popup and tooltip events of a hints tree. Each row is a Hints record,
 * and it sits either at the top level, under the query root FRootNode, or under a per-table group
 * record registered in FAlreadyAddTableHints. Add handlers build a record through FHintCreator and
 * pass it to AddHintsNode, while change handlers rewrite the focused record's name, value and
 * editor and then copy name and value into the tree's two columns. A left click on a value cell
 * opens the index, optimize-for or FORCESEEK popup, seeded from the table or query hint space.
 * When that popup closes normally, its handler stores the picked rows back on the record, and most
 * edits end with a call to SetOKbuttonEnDisable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Utils;
using System.ComponentModel;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using ZenmeMex.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ZenmeMex.SQLSvr.SQLLab.Plan_Guide;
using System.Drawing.Drawing2D;

namespace ZenmeMex.SQLSvr.SQLLab {

    public partial class ucSQLLabHints : BaseXtraUserControl {

        #region Event and private methods

        /// <summary>
        /// Removes the focused row's record from its owner. A child row is taken out of its parent
        /// group when that parent is a registered table group, and out of FRootNode otherwise. A
        /// top-level row is dropped from FNodes together with its children and its table
        /// registration; if it is not a table group, FRootNode is reset to null.
        /// </summary>
        private void btnRemoveHints_ItemClick(object sender, ItemClickEventArgs e) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            // The record is read before removal because its type decides at the end whether the OK
            // button state is rechecked.
            Hints selectedHint = (Hints)treeListHints.GetDataRecordByNode(treeListHints.FindNodeByID(anode.Id));
            TreeListNode parentNode = treeListHints.FindNodeByID(anode.Id).ParentNode;
            if (parentNode != null) {
                Hints parentHint = (Hints)treeListHints.GetDataRecordByNode(parentNode);
                // A parent that is not one of the registered group records is taken to be the
                // query root, so the hint is removed from FRootNode's children.
                if (FAlreadyAddTableHints.ContainsValue(parentHint))
                    parentHint.Nodes.Remove(selectedHint);
                else
                    FRootNode.Nodes.Remove(selectedHint);
            }
            else {
                Hints removeHint = (Hints)treeListHints.GetDataRecordByNode(anode);
                // Children are cleared before the row leaves FNodes, so the removed group no
                // longer holds any hints.
                removeHint.Nodes.Clear();
                FNodes.Remove(removeHint);
                if (FAlreadyAddTableHints.ContainsValue(removeHint)){
                    TTableHintSpace thisKey = null;
                    // The map is keyed by table space, so the key is found by scanning for the
                    // entry whose value is this exact record. The ContainsValue check above means
                    // an entry holding this record is expected.
                    foreach (TTableHintSpace k in FAlreadyAddTableHints.Keys) {
                        if (FAlreadyAddTableHints[k] == removeHint) {
                            thisKey = k;
                            break;
                        }
                    }
                    FAlreadyAddTableHints.Remove(thisKey);
                }
                else
                    FRootNode = null;
            }
            // Removing any other kind of hint leaves the OK button state as it was.
            if (selectedHint.HintTypeAndConvertHintsName == THintType.htIndex || selectedHint.HintTypeAndConvertHintsName == THintType.htOptimizeFor)
                SetOKbuttonEnDisable();
        }

        /// <summary>
        /// Renames the focused hint to the clicked item's caption and empties its value, then
        /// refreshes its editor and both tree cells.
        /// </summary>
        private void tblFastRow_ItemClick(object sender, ItemClickEventArgs e) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            string name = e.Item.Caption;
            TreeListNode node = treeListHints.FindNodeByID(anode.Id);
            Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
            hint.HintsName = name;
            hint.HintsValue = string.Empty;
            // ConvertEditorByHints runs after the name and value are set, so it works from the new
            // ones. The SetValue calls then mirror the record into the node's cells so the visible
            // row matches it.
            hint.ConvertEditorByHints(hint);
            node.Selected = true;
            node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
            node.SetValue(treeColHints.FieldName, hint.HintsName);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// Same as the rename handler above, except the caption gets the C_GROUP suffix.
        /// BtnAddGroupQueryHints builds the same name from the same caption, so one caption under
        /// the group, union and join submenus yields three distinct hint names.
        /// </summary>
        private void tblSubGroupMenu_ItemClick(object sender, ItemClickEventArgs e) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            string name = e.Item.Caption + C_GROUP;
            TreeListNode node = treeListHints.FindNodeByID(anode.Id);
            Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
            hint.HintsName = name;
            hint.HintsValue = string.Empty;
            hint.ConvertEditorByHints(hint);
            node.Selected = true;
            node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
            node.SetValue(treeColHints.FieldName, hint.HintsName);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// C_UNION variant of the rename handler.
        /// </summary>
        private void tblSubUnionMenu_ItemClick(object sender, ItemClickEventArgs e) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            string name = e.Item.Caption + C_UNION;
            TreeListNode node = treeListHints.FindNodeByID(anode.Id);
            Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
            hint.HintsName = name;
            hint.HintsValue = string.Empty;
            hint.ConvertEditorByHints(hint);
            node.Selected = true;
            node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
            node.SetValue(treeColHints.FieldName, hint.HintsName);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// C_JOIN variant of the rename handler.
        /// </summary>
        private void tblSubJoinMenu_ItemClick(object sender, ItemClickEventArgs e) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            string name = e.Item.Caption + C_JOIN;
            TreeListNode node = treeListHints.FindNodeByID(anode.Id);
            Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
            hint.HintsName = name;
            hint.HintsValue = string.Empty;
            hint.ConvertEditorByHints(hint);
            node.Selected = true;
            node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
            node.SetValue(treeColHints.FieldName, hint.HintsName);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// Switches the focused hint to optimize-for with variables. The name comes from the
        /// barSubOptimizeFor submenu rather than the clicked item. The old variable selection is
        /// cleared so no earlier picks are merged into the variable popup later, and the type is
        /// set before ConvertEditorByHints picks the editor.
        /// </summary>
        private void qryOptimizeForVar_ItemClick(object sender, ItemClickEventArgs e) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            string name = barSubOptimizeFor.Caption;
            TreeListNode node = treeListHints.FindNodeByID(anode.Id);
            Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
            hint.SelectVariable.Clear();
            hint.HintsName = name;
            hint.HintTypeAndConvertHintsName = THintType.htOptimizeFor;
            hint.HintsValue = string.Empty;
            hint.ConvertEditorByHints(hint);
            node.Selected = true;
            node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
            node.SetValue(treeColHints.FieldName, hint.HintsName);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// Switches the focused hint to optimize-for UNKNOWN, with the submenu caption as name and
        /// the clicked item's caption as value. This handler sets HintType, where the variable
        /// handler above sets HintTypeAndConvertHintsName.
        /// </summary>
        private void qryOptimizeUnknow_ItemClick(object sender, ItemClickEventArgs e) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            string name = barSubOptimizeFor.Caption;
            TreeListNode node = treeListHints.FindNodeByID(anode.Id);
            Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
            hint.HintsName = name;
            hint.HintType = THintType.htOptimizeForUnKnown;
            hint.HintsValue = e.Item.Caption;
            hint.ConvertEditorByHints(hint);  
            node.Selected = true;
            node.SetValue(treeColHints.FieldName, hint.HintsName);
            node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// A left click on the focused row opens the editor that matches the clicked cell. Nothing
        /// happens when there is no focus or when the focused row is the query root.
        /// </summary>
        private void treeListHints_MouseDown(object sender, MouseEventArgs e) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            Hints selectedNode = (Hints)treeListHints.GetDataRecordByNode(treeListHints.FindNodeByID(anode.Id));
            if (selectedNode == FRootNode)
                return;
            TreeListHitInfo info;
            info = treeListHints.CalcHitInfo(e.Location);
            // A click on any row other than the focused one is ignored, since every branch below
            // acts on the focused record.
            if (info.Node != anode)
                return;
            if (info.HitInfoType == HitInfoType.Cell)
                if (e.Button == MouseButtons.Left) {
                    #region add new hint
                    if (info.Column == treeColHints ) {
                        // The popup opens under the cell's lower-left corner, converted to screen
                        // coordinates.
                        Point pt = new Point(info.Bounds.Left, info.Bounds.Bottom);
                        switch (FHintsType) {
                        case HintsType.TableHints:
                            popUptableHints.ShowPopup(treeListHints.PointToScreen(pt));
                            break;
                        case HintsType.QueryHints:
                            // In query mode, a row under the root gets the query hint menu, a row
                            // under a table group gets the table hint menu, and a top-level row
                            // gets no menu.
                            TreeListNode parentNode = anode.ParentNode;
                            if (parentNode != null) {
                                Hints parentHint = (Hints)treeListHints.GetDataRecordByNode(parentNode);
                                if (parentHint != FRootNode)
                                    popUptableHints.ShowPopup(treeListHints.PointToScreen(pt));
                                else
                                    popUpqueryHints.ShowPopup(treeListHints.PointToScreen(pt));
                            }
                            break;
                        }
                    }
                    #endregion

                    if (info.Column == treeColHintsValue) {
                        // Unlike the hints column, this point is not converted to screen
                        // coordinates; it is the cell corner offset by the tree's Left and Top
                        // inside its container.
                        Point pt = new Point(info.Bounds.Left + treeListHints.Left, info.Bounds.Bottom + treeListHints.Top);
                        #region HintsEditorType = HyperLink && HintsType = htIndex
                        if (selectedNode.HintTypeAndConvertHintsName == THintType.htIndex && selectedNode.HintValueEditType == HintsEditType.HyperLink) {
                            // When the editor works on a single table, FNodes is that table's
                            // space. Otherwise the space is found by matching the parent row's
                            // record against the registered groups.
                            if (FNodes is TTableHintSpace) {
                                TTableHintSpace aTableHint = FNodes as TTableHintSpace;
                                // MergeIndexList folds the hint's saved index picks into the
                                // table's index list before that list becomes the popup's source.
                                aTableHint.MergeIndexList(selectedNode.SelectIndex);
                                ucHintsIndex1.SetDataSource(aTableHint.IndexList);
                                ucHintsIndex1.CurrentTableHints = aTableHint;
                                ucHintsIndex1.SetTabelNameAndResetSelectIndex(aTableHint.TableAlias);
                            }
                            else {
                                TreeListNode parentNode = anode.ParentNode;
                                Hints parentHint = (Hints)treeListHints.GetDataRecordByNode(parentNode);
                                TTableHintSpace thisKey = null;
                                foreach (TTableHintSpace k in FAlreadyAddTableHints.Keys) {
                                    if (FAlreadyAddTableHints[k] == parentHint) {
                                        thisKey = k;
                                        break;
                                    }
                                }
                                if (thisKey != null) {
                                    thisKey.MergeIndexList(selectedNode.SelectIndex);
                                    ucHintsIndex1.SetDataSource(thisKey.IndexList);
                                    ucHintsIndex1.CurrentTableHints = thisKey;
                                    ucHintsIndex1.SetTabelNameAndResetSelectIndex(thisKey.GetUIDisplayTableName());
                                }
                            }
                            ucHintsIndex1.CurrentScenario = FCurrentScenario;
                            popIndex.Show(pt);
                            // Returning here keeps the later value-column branches from running
                            // for the same click.
                            return;
                        }
                        #endregion

                        #region HintsEditorType = HyperLink && HintsType = htOptimizeFor

                        if (selectedNode.HintTypeAndConvertHintsName == THintType.htOptimizeFor && selectedNode.HintValueEditType == HintsEditType.HyperLink) {
                                // Only a query hint space holds the variable list, so the popup's
                                // source is refreshed from it, with the hint's saved picks merged
                                // in.
                                if (FNodes is TQueryHintSpace) {
                                    TQueryHintSpace aQueryHint = FNodes as TQueryHintSpace;
                                    aQueryHint.MergeVaribleList(selectedNode.SelectVariable);
                                    ucHintsVariable1.SetDataSource(aQueryHint.VariableList);
                                }
                                // Errors left on the variables from an earlier edit are cleared on
                                // every row before the popup shows.
                                BindingList<HintsVariable> bl =ucHintsVariable1.CurrentDataSource;
                                foreach (HintsVariable va in bl) {
                                    va.ClearErrors();
                                }
                                ucHintsVariable1.SetSelectVarText();
                                ucHintsVariable1.CurrentScenario = FCurrentScenario;
                                popOptimize.Show(pt);
                                return;
                        }
                        #endregion

                        #region HintsEditorType = HyperLink && HintsType = htForceSeek

                        // FORCESEEK uses the same table lookup as the index branch. It then sends
                        // the table's index list and the hint's saved index and column picks to
                        // the seek popup, but only when a table space was found.
                        if (selectedNode.HintTypeAndConvertHintsName == THintType.htForceSeek && selectedNode.HintValueEditType == HintsEditType.HyperLink) {
                            TTableHintSpace thisKey = null;
                            if (FNodes is TTableHintSpace) {
                                thisKey = FNodes as TTableHintSpace;
                                ucForceSeekIndex.CurrentTableName = thisKey.TableAlias;
                            }
                            else {
                                TreeListNode parentNode = anode.ParentNode;
                                Hints parentHint = (Hints)treeListHints.GetDataRecordByNode(parentNode);
                                foreach (TTableHintSpace k in FAlreadyAddTableHints.Keys) {
                                    if (FAlreadyAddTableHints[k] == parentHint) {
                                        thisKey = k;
                                        break;
                                    }
                                }
                                // The table name is set only when the parent group is registered.
                                if (thisKey != null)
                                    ucForceSeekIndex.CurrentTableName = thisKey.GetUIDisplayTableName();
                            }
                            if (thisKey != null) {
                                ucForceSeekIndex.CurrentTableHints = thisKey;
                                ucForceSeekIndex.CurrentScenario = FCurrentScenario;
                                ucForceSeekIndex.SetIndexsSource(thisKey.IndexList);
                                ucForceSeekIndex.SetSelectIndex(selectedNode.FSelectIndexForSeek);
                                ucForceSeekIndex.SetSelectColumn(selectedNode.FSelectColumn);                                
                            }
                            // A value still equal to the click-to-add text means nothing has been
                            // chosen yet, so the popup's data is cleared before it opens.
                            if (selectedNode.HintsValue==rcString.C_ClickAddIndex)
                                ucForceSeekIndex.ClearAllData();
                            popForceSeekIndex.Show(pt);
                        }
                        #endregion
                    }
                }
        }

        /// <summary>
        /// Writes the index popup's result back only when the popup closed normally; any other
        /// close mode leaves the record unchanged. An empty formatted string falls back to the
        /// click-to-add text, and SelectIndex is rebuilt from the Clone() of each row still marked
        /// Selected.
        /// </summary>
        private void popIndex_EmptyEditClosed(object sender, ClosedEventArgs e) {
            switch (e.CloseMode) {
            case PopupCloseMode.Normal:
                TreeListNode anode = treeListHints.FocusedNode;
                if (anode == null)
                    return;
                TreeListNode node = treeListHints.FindNodeByID(anode.Id);
                Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
                string hintString = ucHintsIndex1.SourceToStringWithHintFormat();
                hint.HintsValue = string.IsNullOrEmpty(hintString) ? rcString.C_ClickAddIndex : hintString;
                hint.SelectIndex.Clear();
                foreach (HintsIndex va in ucHintsIndex1.CurrentDataSource) {
                    if (va.Selected)
                        hint.SelectIndex.Add(va.Clone());
                }
                node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
                SetOKbuttonEnDisable();
                break;
            default:
                return;
            }
        }

        /// <summary>
        /// Does the same write-back for the variable popup, then calls SetHintsKeyAndValue to split
        /// the value into key and variable value. When no variable is picked, the value becomes the
        /// click-to-add text.
        /// </summary>
        private void popOptimize_EmptyEditClosed(object sender, ClosedEventArgs e) {
            switch (e.CloseMode) {
            case PopupCloseMode.Normal:
                TreeListNode anode = treeListHints.FocusedNode;
                if (anode == null)
                    return;
                TreeListNode node = treeListHints.FindNodeByID(anode.Id);
                Hints selectedHint = (Hints)treeListHints.GetDataRecordByNode(node);
                string itemText = ucHintsVariable1.SourceToStringWithHintFormat();
                selectedHint.SelectVariable.Clear();
                foreach (HintsVariable item in ucHintsVariable1.CurrentDataSource) {
                    if (item.Selected)
                        selectedHint.SelectVariable.Add(item.Clone());
                }
                selectedHint.HintsValue = string.IsNullOrEmpty(itemText) ? rcString.C_ClickAddVariable : itemText;
                SetHintsKeyAndValue(selectedHint, selectedHint.HintsValue);
                node.SetValue(treeColHintsValue.FieldName, selectedHint.HintsValue);
                SetOKbuttonEnDisable();
                break;
            default:
                break;
            }
        
        }

        private void SetHintsKeyAndValue(Hints aNode, string aVariableValue) {
            string variableValue = aVariableValue.Trim();
            if (variableValue.Contains("UNKNOWN") && variableValue.Contains(" ") && !variableValue.Contains("=")) {
                aNode.HintsKey = variableValue.Substring(0, aVariableValue.IndexOf(" "));
                aNode.HintsVaribleValue = variableValue.Substring(aVariableValue.IndexOf(" ") + 1, aVariableValue.Length - aVariableValue.IndexOf(" ") - 1);
            }
            else {
                if (variableValue.Contains("=")) {
                    aNode.HintsKey = variableValue.Substring(0, aVariableValue.IndexOf("="));
                    aNode.HintsVaribleValue = variableValue.Substring(aVariableValue.IndexOf("=") + 1, aVariableValue.Length - aVariableValue.IndexOf("=") - 1);
                }
            }
        }

        /// <summary>
        /// Returns the registered group record whose table has the same UI display name as the
        /// given space, or null when none does. Matching by name rather than by reference lets a
        /// separate space object for the same table find its group, and the first match wins.
        /// </summary>
        private Hints ExsitCurrentTableHints(TTableHintSpace atableHints) {
            Hints result = null;
            foreach (TTableHintSpace k in  FAlreadyAddTableHints.Keys) {
                if (atableHints.GetUIDisplayTableName() == k.GetUIDisplayTableName()) {
                    result = FAlreadyAddTableHints[k];
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Adds a table hint whose type is parsed from the clicked caption. When the item sits in a
        /// submenu, that submenu's Tag carries the table space, and the new hint goes under the
        /// group record returned by CheckIfExsitSameTableNodeAndAddNew. Otherwise the hint is added
        /// with FNodes.
        /// </summary>
        private void BtnAddTableHints(object sender, ItemClickEventArgs e) {
            if (e.Link.OwnerItem != null) {
                TTableHintSpace aTableHints = (TTableHintSpace)e.Link.OwnerItem.Tag;
                Hints parentHint = CheckIfExsitSameTableNodeAndAddNew(aTableHints);
                THintType aType = Hints.StringToHintType(e.Item.Caption);
                AddHintsNode(parentHint, FHintCreator.CreateHint(aType));
            }
            else {
                THintType aType = Hints.StringToHintType(e.Item.Caption);
                AddHintsNode(FHintCreator.CreateHint(aType), FNodes);
            }
        }
        
        /// <summary>
        /// Adds a query hint whose type is parsed from the clicked caption.
        /// </summary>
        private void BtnAddQueryHints(object sender, ItemClickEventArgs e) {
            THintType aType = Hints.StringToHintType(e.Item.Caption);
            AddHintsNode(FHintCreator.CreateHint(aType), FNodes);
        }
         
        /// <summary>
        /// The caption plus C_GROUP is parsed as the type name, the same name
        /// tblSubGroupMenu_ItemClick gives when it changes an existing hint.
        /// </summary>
        private void BtnAddGroupQueryHints(object sender, ItemClickEventArgs e) {
            string ahintTypeName = e.Item.Caption + C_GROUP;
            THintType aType = Hints.StringToHintType(ahintTypeName);
            AddHintsNode(FHintCreator.CreateHint(aType), FNodes);
        }

        private void BtnAddUnionQueryHints(object sender, ItemClickEventArgs e) {
            string ahintTypeName = e.Item.Caption + C_UNION;
            THintType aType = Hints.StringToHintType(ahintTypeName);
            AddHintsNode(FHintCreator.CreateHint(aType), FNodes);
        }

        private void BtnAddJoinQueryHints(object sender, ItemClickEventArgs e) {
            string ahintTypeName = e.Item.Caption + C_JOIN;
            THintType aType = Hints.StringToHintType(ahintTypeName);
            AddHintsNode(FHintCreator.CreateHint(aType), FNodes);
        }

        /// <summary>
        /// The hint is created as optimize-for with "UNKNOWN", then retyped to
        /// htOptimizeForUnKnown. It takes the submenu caption as name and the clicked caption as
        /// value, and it has no value editor, so clicking its value opens none of the popups in the
        /// mouse handler.
        /// </summary>
        private void BtnAddOptimizeUnknownQueryHints(object sender, ItemClickEventArgs e) {
            Hints aNode = FHintCreator.CreateHint(THintType.htOptimizeFor, "UNKNOWN");
            string ahint = btnAddOptimizeSub.Caption;
            aNode.HintsName = ahint;
            aNode.HintType = THintType.htOptimizeForUnKnown;
            aNode.HintsValue = e.Item.Caption;
            aNode.HintValueEditType = HintsEditType.None;
            AddHintsNode(aNode, FNodes);
        }

        /// <summary>
        /// The new optimize-for hint starts with the click-to-add text as its value, which the
        /// tooltip reports as invalid until variables are picked. For that reason the OK button
        /// state is rechecked here.
        /// </summary>
        private void btnAddOptimizeVariables_ItemClick(object sender, ItemClickEventArgs e) {
            string ahintTypeName = btnAddOptimizeSub.Caption;
            THintType aType = Hints.StringToHintType(ahintTypeName);
            AddHintsNode(FHintCreator.CreateHint(aType, rcString.C_ClickAddVariable), FNodes);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// Renames the focused hint to the clicked caption and resets its value to "0".
        /// </summary>
        private void queryHintWithValue(object sender, ItemClickEventArgs e) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            string name = e.Item.Caption;
            TreeListNode node = treeListHints.FindNodeByID(anode.Id);
            Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
            hint.HintsName = name;
            hint.HintsValue = "0";
            hint.ConvertEditorByHints(hint);
            node.Selected = true;
            node.SetValue(treeColHints.FieldName, hint.HintsName);
            node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// Adds a hint of the clicked type with "0" as its starting value.
        /// </summary>
        private void BtnAddQueryHintsWithValue(object sender, ItemClickEventArgs e) {
            THintType aType = Hints.StringToHintType(e.Item.Caption);
            AddHintsNode(FHintCreator.CreateHint(aType, "0"), FNodes);
        }

        /// <summary>
        /// Table index variant of BtnAddTableHints that also rechecks the OK button.
        /// </summary>
        private void BtnAddTableHintsIndex(object sender, ItemClickEventArgs e) {
            BtnAddTableHints(sender, e);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// Shows an invalid-value tooltip over a value cell whose hyperlink-edited hint still holds
        /// a click-to-add text. The variable text gets the optimize-for message and the index text
        /// the general one. Any other position or value leaves e.Info unset.
        /// </summary>
        private void toolTipHints_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
            ToolTipControlInfo info = null;
            TreeListHitInfo hit = treeListHints.CalcHitInfo(e.ControlMousePosition);
            if (hit.Node == null)
                return;
            if (hit.Column != treeColHintsValue)
                return;
            // Only the leading C_ValidImgWith pixels of the cell count. For a cell starting at
            // X=100, a pointer at 100 qualifies and one at 100 + C_ValidImgWith does not.
            if (e.ControlMousePosition.X < hit.Bounds.X || e.ControlMousePosition.X >= hit.Bounds.X + C_ValidImgWith)
                return;
            // Here to determine is or not match the image位置
            TreeListNode aNode = hit.Node;
            if (aNode == null)
                return;
            Hints selectedNode = (Hints)treeListHints.GetDataRecordByNode(treeListHints.FindNodeByID(aNode.Id));
            THintType aHintType = selectedNode.HintTypeAndConvertHintsName;
            if ( selectedNode.HintValueEditType == HintsEditType.HyperLink) {
                if (selectedNode.HintsValue == rcString.C_ClickAddVariable)
                    info = new ToolTipControlInfo(selectedNode, rcString.HintOptimizeForInvalid);
                else if(selectedNode.HintsValue == rcString.C_ClickAddIndex)
                    info = new ToolTipControlInfo(selectedNode, rcString.HintsInvalid);
            }
            if (info != null)
                e.Info = info;
        }

        /// <summary>
        /// Turns the focused hint into an index hint with the given value and index type, and drops
        /// its saved index picks. HintValueEditType is set after ConvertEditorByHints, so the
        /// caller's edit type replaces whatever that call chose; tblIndex_ItemClick relies on this
        /// to get a hyperlink that opens the index popup.
        /// </summary>
        private void ModifyIndexItem(string ahintvalue,HintsEditType aValueEditorType,THintIndexType aIndexType) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            string name = barSubItemIndex.Caption;
            TreeListNode node = treeListHints.FindNodeByID(anode.Id);
            Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
            hint.HintsName = name;
            hint.HintsValue = ahintvalue;
            hint.IndexType = aIndexType;
            hint.SelectIndex.Clear();
            hint.ConvertEditorByHints(hint);
            hint.HintValueEditType = aValueEditorType;
            node.Selected = true;
            node.SetValue(treeColHints.FieldName, hint.HintsName);
            node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// Turns the focused hint into FORCESEEK. With an argument, the value is the given text and
        /// the cell becomes a hyperlink that opens the seek popup; without one, the value is
        /// emptied and no editor is used. Both settings come after ConvertEditorByHints, so they
        /// override it.
        /// </summary>
        private void ModifyForceSeekItem(string ahintvalue, bool aWithArgument) {
            TreeListNode anode = treeListHints.FocusedNode;
            if (anode == null)
                return;
            string name = barSubForceSeek.Caption;
            TreeListNode node = treeListHints.FindNodeByID(anode.Id);
            Hints hint = (Hints)treeListHints.GetDataRecordByNode(node);
            hint.HintsName = name;
            hint.ConvertEditorByHints(hint);
            if (aWithArgument) {
                hint.HintsValue = ahintvalue;
                hint.HintValueEditType = HintsEditType.HyperLink;
            }
            else {
                hint.HintsValue = string.Empty;
                hint.HintValueEditType = HintsEditType.None;
            }
            node.Selected = true;
            node.SetValue(treeColHints.FieldName, hint.HintsName);
            node.SetValue(treeColHintsValue.FieldName, hint.HintsValue);
            SetOKbuttonEnDisable();
        }
  
        /// <summary>
        /// Fixed value "1" with no value editor.
        /// </summary>
        private void btnIndexOne_ItemClick(object sender, ItemClickEventArgs e) {
            ModifyIndexItem("1", HintsEditType.None, THintIndexType.indexOne);
        }

        /// <summary>
        /// Fixed value "0" with no value editor.
        /// </summary>
        private void btnIndexZero_ItemClick(object sender, ItemClickEventArgs e) {
            ModifyIndexItem("0", HintsEditType.None, THintIndexType.indexZero);
        }

        /// <summary>
        /// The variable index starts with the click-to-add text and a hyperlink value, so the next
        /// click on that value opens the index popup.
        /// </summary>
        private void tblIndex_ItemClick(object sender, ItemClickEventArgs e) {
            ModifyIndexItem(rcString.C_ClickAddIndex, HintsEditType.HyperLink, THintIndexType.indexVar);
        }

        /// <summary>
        /// Adds a new index hint with FNodes, with its type parsed from the barSubAddIndex caption.
        /// Only the variable index type is followed by an OK button recheck.
        /// </summary>
        private void AddIndexItem(string ahintvalue, HintsEditType aValueEditorType, THintIndexType aIndexType) {
            THintType aType = Hints.StringToHintType(barSubAddIndex.Caption);
            Hints aNewNode = FHintCreator.CreateHint(aType);
            aNewNode.HintValueEditType = aValueEditorType;
            aNewNode.HintsValue = ahintvalue;
            aNewNode.IndexType = aIndexType;
            AddHintsNode(aNewNode, FNodes);
            if (aIndexType == THintIndexType.indexVar)
                SetOKbuttonEnDisable();
        }

        /// <summary>
        /// Adds a FORCESEEK hint with FNodes. It is hyperlink-edited with the given value when an
        /// argument is wanted, and empty with no editor otherwise.
        /// </summary>
        private void AddForceSeekItem(string ahintvalue, bool aWithArgument) {
            THintType aType = Hints.StringToHintType(barSubForceSeek.Caption);
            Hints aNewNode = FHintCreator.CreateHint(aType);
            if (aWithArgument) {
                aNewNode.HintsValue = ahintvalue;
                aNewNode.HintValueEditType = HintsEditType.HyperLink;
            }
            else {
                aNewNode.HintValueEditType = HintsEditType.None;
                aNewNode.HintsValue = string.Empty;
            }
            AddHintsNode(aNewNode, FNodes);
            SetOKbuttonEnDisable();
        }

        /// <summary>
        /// The owner submenu's Tag holds another bar submenu, whose own Tag holds the table space.
        /// With it, an index hint with value "0" is added under that table's group record; without
        /// a Tag, the hint goes to FNodes through AddIndexItem.
        /// </summary>
        private void btnAddIndexZero_ItemClick(object sender, ItemClickEventArgs e) {
            if (e.Link.OwnerItem.Tag != null) {
                BarSubItem anode = (BarSubItem)e.Link.OwnerItem.Tag;
                TTableHintSpace aTableHints = (TTableHintSpace)anode.Tag;
                Hints parentHint = CheckIfExsitSameTableNodeAndAddNew(aTableHints);
                THintType aType = Hints.StringToHintType(C_INDEX);
                Hints aNewNode = FHintCreator.CreateHint(aType);
                aNewNode.HintValueEditType = HintsEditType.None;
                aNewNode.HintsValue = "0";
                aNewNode.IndexType = THintIndexType.indexZero;
                AddHintsNode(parentHint, aNewNode);
            }
            else {
                AddIndexItem("0", HintsEditType.None, THintIndexType.indexZero);
            }
        }

        #endregion
    }
}
