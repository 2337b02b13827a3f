using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZenmeMex.Common;
using DevExpress.XtraTreeList.Nodes;

namespace ZenmeMex.SQLSvr.SQLLab
{
  public partial class ucSQLLabHints : BaseXtraUserControl
  {
    #region Event Handlers

    #region Add Index Node
    private void btnAddIndexOne_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (e.Link.OwnerItem.Tag != null)
      {
        DevExpress.XtraBars.BarSubItem parentBarSubItem = (DevExpress.XtraBars.BarSubItem)e.Link.OwnerItem.Tag;
        TTableHintSpace tbHintSpace =(TTableHintSpace)(parentBarSubItem.Tag);
        var newTableNode = this.CheckIfExsitSameTableNodeAndAddNew(tbHintSpace);

        var hintType = Hints.StringToHintType(C_INDEX);
        var newHint = this.FHintCreator.CreateHint(hintType);
        newHint.HintValueEditType = HintsEditType.None;
        newHint.HintsValue = "1";
        newHint.IndexType = THintIndexType.indexOne;
        this.AddHintsNode(newTableNode, newHint);
        return;
      }

      this.AddIndexItem("1", HintsEditType.None, THintIndexType.indexOne);
    }

    private bool IsExistIndexID(int aID, TTableHintSpace aTbSpace)
    {
      bool result = false;
      foreach (Hints hint in aTbSpace.HintList)
      {
        if (hint.HintPosMark == aID)
        {
          result = true;
        }
      }
      return result;
    }

    private bool IsExistVariableID(int aID, TQueryHintSpace qrySpace)
    {
      bool result = false;
      foreach (Hints hint in qrySpace.HintList)
      {
        if (hint.HintPosMark == aID)
        {
          result = true;
        }
      }
      return result;
    }

    private int GenarateIndexGroupId(TTableHintSpace tbHintSpace)
    {
      Random ranIndexIDFirst = new Random(int.MaxValue);
      int intIndexIDFirst = ranIndexIDFirst.Next();
      //check whether the this id has been exist.
      while (IsExistIndexID(intIndexIDFirst, tbHintSpace))
      {
        intIndexIDFirst = ranIndexIDFirst.Next();
      }
      return intIndexIDFirst;
    }

    private int GenarateVariableGroupId(TQueryHintSpace qrySpace)
    {
      Random ranIndexIDFirst = new Random(int.MaxValue);
      int intIndexIDFirst = ranIndexIDFirst.Next();
      //check whether the this id has be exist.
      while (IsExistVariableID(intIndexIDFirst, qrySpace))
      {
        intIndexIDFirst = ranIndexIDFirst.Next();
      }
      return intIndexIDFirst;
    }

    private void btnAddIndexVar_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (e.Link.OwnerItem.Tag != null)
      {
        BarSubItem parentBarSubItem = (BarSubItem)e.Link.OwnerItem.Tag;
        TTableHintSpace tbHintSpace = (TTableHintSpace)(parentBarSubItem.Tag);
        var newTableNode = this.CheckIfExsitSameTableNodeAndAddNew(tbHintSpace);

        var hintType = Hints.StringToHintType(C_INDEX);
        var newHint = this.FHintCreator.CreateHint(hintType);
        newHint.HintValueEditType = HintsEditType.HyperLink;
        newHint.HintsValue = rcString.C_ClickAddIndex;
        newHint.IndexType = THintIndexType.indexVar;

        this.AddHintsNode(newTableNode, newHint);

        SetOKbuttonEnDisable();
        return;
      }

      this.AddIndexItem(rcString.C_ClickAddIndex, HintsEditType.HyperLink, THintIndexType.indexVar);
    }

    private void popOptimize_EmptyEditClosing(object sender, PopupContainerEditCancelEventArgs e)
    {
      switch (e.CloseMode)
      {
        case DevExpress.XtraEditors.PopupCloseMode.Normal:
          if (!this.ucHintsVariable1.ValidateSelectBindVar())
          {
            e.Cancel = true;
          }
          break;
        default:
          break;
      }
    }
    #endregion

    #region AddSpatialWinMaxCells Node

    private void tblSpatialWinMaxCells_ItemClick(object sender, ItemClickEventArgs e)
    {
      TreeListNode tNode = this.treeListHints.FocusedNode;
      if (tNode == null)
        return;

      string text = e.Item.Caption;
      DevExpress.XtraTreeList.Nodes.TreeListNode curNode = this.treeListHints.FindNodeByID(tNode.Id);
      Hints hint = (Hints)this.treeListHints.GetDataRecordByNode(curNode);
      hint.HintsName = text;
      hint.HintsValue = "1";
      hint.ConvertEditorByHints(hint);

      curNode.Selected = true;
      curNode.SetValue(this.treeColHints.FieldName, hint.HintsName);
      curNode.SetValue(this.treeColHintsValue.FieldName, hint.HintsValue);
      SetOKbuttonEnDisable();
    }

    private void btnAddSpaticalWinMaxCells_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (e.Link.OwnerItem != null)
      {
        TTableHintSpace tbHintSpace = (TTableHintSpace)e.Link.OwnerItem.Tag;
        var newTableNode = this.CheckIfExsitSameTableNodeAndAddNew(tbHintSpace);
        var hintType = Hints.StringToHintType(e.Item.Caption);

        this.AddHintsNode(newTableNode, this.FHintCreator.CreateHint(hintType, "1"));
      }
      else
      {
        var hintType = Hints.StringToHintType(e.Item.Caption);
        this.AddHintsNode(this.FHintCreator.CreateHint(hintType, "1"), this.FNodes);
      }
    }
    #endregion

    #region ForceSeek Index

    private void btnForceSeekIndex_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.ModifyForceSeekItem(rcString.C_ClickAddIndex, true);
    }

    private void btnForceSeek_ItemClick(object sender, ItemClickEventArgs e)
    {
      TreeListNode tNode = this.treeListHints.FocusedNode;
      if (tNode == null)
        return;

      this.ModifyForceSeekItem(String.Empty, false);
    }

    private void btnAddForceSeek_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (e.Link.OwnerItem.Tag != null)
      {
        DevExpress.XtraBars.BarSubItem parentBarSubItem = (DevExpress.XtraBars.BarSubItem)e.Link.OwnerItem.Tag;
        TTableHintSpace tbHintSpace = (TTableHintSpace)(parentBarSubItem.Tag);
        var newTableNode = this.CheckIfExsitSameTableNodeAndAddNew(tbHintSpace);
        var hintType = Hints.StringToHintType(this.barSubAddForceSeek.Caption);
        this.AddHintsNode(newTableNode, this.FHintCreator.CreateHint(hintType));
        return;
      }

      this.AddForceSeekItem(String.Empty, false);
    }

    private void btnAddForceSeekIndex_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (e.Link.OwnerItem.Tag != null)
      {
        DevExpress.XtraBars.BarSubItem parentBarSubItem = (DevExpress.XtraBars.BarSubItem)e.Link.OwnerItem.Tag;
        TTableHintSpace tbHintSpace = (TTableHintSpace)(parentBarSubItem.Tag);
        var newTableNode = this.CheckIfExsitSameTableNodeAndAddNew(tbHintSpace);
        var hintType = Hints.StringToHintType(this.barSubAddForceSeek.Caption);
        var hint = this.FHintCreator.CreateHint(hintType);
        hint.HintValueEditType = HintsEditType.HyperLink;
        hint.HintsValue = rcString.C_ClickAddIndex;
        this.AddHintsNode(newTableNode, hint);
        SetOKbuttonEnDisable();
        return;
      }

      this.AddForceSeekItem(rcString.C_ClickAddIndex, true);
    }

    private void popForceSeekIndex_EmptyEditClosing(object sender, PopupContainerEditCancelEventArgs e)
    {
      switch (e.CloseMode)
      {
        case DevExpress.XtraEditors.PopupCloseMode.Normal:
          if (!this.ucForceSeekIndex.IsSelectValueValidate())
          {
            e.Cancel = true;
          }
          break;
        default:
          break;
      }
    }

    private void popForceSeekIndex_EmptyEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
    {
      switch (e.CloseMode)
      {
        case DevExpress.XtraEditors.PopupCloseMode.Normal:
          TreeListNode tNode = this.treeListHints.FocusedNode;
          if (tNode == null)
            return;

          DevExpress.XtraTreeList.Nodes.TreeListNode curNode = this.treeListHints.FindNodeByID(tNode.Id);
          Hints hint = (Hints)this.treeListHints.GetDataRecordByNode(curNode);
          string hintsFormattedString = this.ucForceSeekIndex.GetHintsFormattedString();
          hint.HintsValue = String.IsNullOrEmpty(hintsFormattedString) ? rcString.C_ClickAddIndex : hintsFormattedString;

          Dictionary<string, List<string>> selectColumn = this.ucForceSeekIndex.GetSelectColumn();
          if (selectColumn.Count > 0)
          {
            string indexName = String.Empty;
            foreach (string key in selectColumn.Keys)
            {
              indexName = key;
              break;
            }
            hint.FSelectIndexForSeek = indexName;
            hint.HintsKey = indexName;
            hint.FSelectColumn = selectColumn[indexName];
          }
          curNode.SetValue(this.treeColHintsValue.FieldName, hint.HintsValue);
          SetOKbuttonEnDisable();
          break;
        default:
          break;
      }
    }
    #endregion
    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
