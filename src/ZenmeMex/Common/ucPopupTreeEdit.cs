/*
 * A user control that joins a panel of head buttons, a hyperlink editor and a hidden popup
 * container holding a tree list. Clicking the link shows the container just below the link and
 * focuses the tree, but only when the control is editable, in Popup style, and not cancelled by
 * QueryPopUp. Show instead places the container at a point in the parent's coordinates. Each focus
 * change in the tree stores the node's data record and raises FocusedNodeChanged with both the old
 * and the new node and record. The nested helper classes keep a reference to this control and
 * change its private fields: head button changes rebuild the panel through RefreshHead, and layout
 * settings go through ApplyLayoutFile.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A link that drops down a tree: the head (InnerHead) shows the HeadButtons (e.g. "Summary"),
    /// then InnerHyperLinkEdit shows the chosen object; clicking it (QueryPopUp may refuse) opens
    /// InnerContainer, a popup holding InnerTree (bound to DataSource). Focusing a node makes its
    /// data record the EditValue and raises FocusedNodeChanged; with OK/Cancel buttons the choice
    /// is confirmed with OK (InnerPopupEditor.CustomPopupForm.OkButton). In the Form display style
    /// the link is not shown and Show opens the tree.
    /// </summary>
    public class ucPopupTreeEdit : XtraUserControl
    {
        #region Nested types

        /// <summary>The head buttons; adding one shows it in the head.</summary>
        public class THeadButtonCollection : Collection<HeadButton>
        {
            /// <summary>
            /// The owning control, whose head panel is rebuilt after every insert, remove or clear.
            /// </summary>
            private readonly ucPopupTreeEdit FOwner;

            internal THeadButtonCollection(ucPopupTreeEdit aOwner)
            {
                FOwner = aOwner;
            }

            /// <summary>
            /// Adds the buttons one at a time, so the head is rebuilt once per button; three
            /// buttons mean three rebuilds.
            /// </summary>
            public void AddRange(HeadButton[] aButtons)
            {
                foreach (HeadButton vButton in aButtons)
                {
                    Add(vButton);
                }
            }

            /// <summary>
            /// Add and Insert both end here, so each new button is shown at once.
            /// </summary>
            protected override void InsertItem(int index, HeadButton item)
            {
                base.InsertItem(index, item);
                FOwner.RefreshHead();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                FOwner.RefreshHead();
            }

            /// <summary>
            /// Clear ends here; a rebuild with no buttons empties the panel and hides it.
            /// </summary>
            protected override void ClearItems()
            {
                base.ClearItems();
                FOwner.RefreshHead();
            }
        }

        /// <summary>Where the popup's size is kept (see DevExpressPopupContainerControl.EditLayout).</summary>
        public class TPopupTreeEditLayout
        {
            private readonly ucPopupTreeEdit FOwner;

            internal TPopupTreeEditLayout(ucPopupTreeEdit aOwner)
            {
                FOwner = aOwner;
            }

            /// <summary>
            /// Setting the name reapplies the layout, and the container only gets the name while
            /// LoadLayoutType is LoadFromManualSave.
            /// </summary>
            public string LayoutFileName
            {
                get { return FOwner.FLayoutFileName; }
                set
                {
                    FOwner.FLayoutFileName = value;
                    FOwner.ApplyLayoutFile();
                }
            }
        }

        /// <summary>The popup's settings; Closed is raised when the popup closes.</summary>
        public class TInnerPopupProperties : RepositoryItemPopupContainerEdit
        {
            /// <summary>
            /// Declared with new, so it is a separate event from the base Closed; handlers attached
            /// through this type are raised only by OnClosed, which the owner calls from the
            /// container's EmptyEditClosed.
            /// </summary>
            public new event ClosedEventHandler Closed;

            internal void OnClosed(object aSender, PopupCloseMode aMode)
            {
                // Copying to a local keeps the null check and the call on the same delegate, even
                // if a handler is removed in between.
                ClosedEventHandler vHandler = Closed;
                if (vHandler != null)
                {
                    vHandler(aSender, new ClosedEventArgs(aMode));
                }
            }
        }

        /// <summary>The drop-down part: its settings, its form (with the OK button) and where its size comes from.</summary>
        public class TInnerPopupEditor
        {
            private readonly ucPopupTreeEdit FOwner;
            /// <summary>
            /// Starts at LoadFromManualSave, so a layout file name set through PopupTreeEditLayout
            /// takes effect without touching this property.
            /// </summary>
            private TLoadLayoutType FLoadLayoutType = TLoadLayoutType.LoadFromManualSave;

            internal TInnerPopupEditor(ucPopupTreeEdit aOwner)
            {
                FOwner = aOwner;
            }

            public TInnerPopupProperties Properties
            {
                get { return FOwner.FPopupProperties; }
            }

            public DevExpressPopupContainerControl.TCustomPopupForm CustomPopupForm
            {
                get { return FOwner.FContainer.CustomPopupForm; }
            }

            /// <summary>
            /// Switching away from LoadFromManualSave clears the container's layout file name;
            /// switching back restores the stored one.
            /// </summary>
            public TLoadLayoutType LoadLayoutType
            {
                get { return FLoadLayoutType; }
                set
                {
                    FLoadLayoutType = value;
                    FOwner.ApplyLayoutFile();
                }
            }
        }

        #endregion

        #region Fields
        private readonly FlowLayoutPanel FHead = new FlowLayoutPanel();
        private readonly DevExpressHyperLinkEdit FLink = new DevExpressHyperLinkEdit();
        private readonly DevExpressPopupContainerControl FContainer = new DevExpressPopupContainerControl();
        private readonly DevExpressTreeList FTree = new DevExpressTreeList();
        private readonly TInnerPopupProperties FPopupProperties = new TInnerPopupProperties();
        /// <summary>
        /// Built in the constructor rather than here, because each one needs this as its owner.
        /// </summary>
        private readonly THeadButtonCollection FHeadButtons;
        private readonly TPopupTreeEditLayout FPopupTreeEditLayout;
        private readonly TInnerPopupEditor FPopupEditor;
        /// <summary>
        /// Kept even while LoadLayoutType ignores it, so switching the type back can reapply it.
        /// </summary>
        private string FLayoutFileName;
        /// <summary>
        /// The record of the last focused node, or null after Clear or when focus moves to no node.
        /// </summary>
        private object FEditValue;
        private bool FShowHead;
        private bool FEditable = true;
        private TDisplayStyle FDisplayStyle = TDisplayStyle.Popup;
        /// <summary>
        /// The previously focused node, passed as the old node in FocusedNodeChanged.
        /// </summary>
        private TreeListNode FLastNode;
        #endregion

        #region Construct

        public ucPopupTreeEdit()
        {
            // These must exist before anything can reach RefreshHead or ApplyLayoutFile.
            FHeadButtons = new THeadButtonCollection(this);
            FPopupTreeEditLayout = new TPopupTreeEditLayout(this);
            FPopupEditor = new TInnerPopupEditor(this);

            // Docked left and autosized, so its width follows its buttons; it starts hidden
            // because there are no buttons yet.
            FHead.Dock = DockStyle.Left;
            FHead.AutoSize = true;
            FHead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FHead.WrapContents = false;
            FHead.Visible = false;

            FLink.Dock = DockStyle.Fill;
            FLink.FontLineStyle = TFontLineStyle.UnderlineOnHover;
            // Every link click goes through OpenPopup and its Editable, DisplayStyle and
            // QueryPopUp checks.
            FLink.OpenLink += delegate { OpenPopup(); };

            FTree.Dock = DockStyle.Fill;
            FTree.BeforeFocusNode += Tree_BeforeFocusNode;
            FTree.FocusedNodeChanged += Tree_FocusedNodeChanged;
            FTree.GetStateImage += Tree_GetStateImage;
            FTree.NodeMouseClick += Tree_NodeMouseClick;
            FTree.ToolTipController = new ToolTipController();
            FTree.ToolTipController.GetActiveObjectInfo += ToolTip_GetActiveObjectInfo;

            // The container becomes the properties' popup control and is held hidden inside this
            // control until it is shown.
            FPopupProperties.PopupControl = FContainer;
            FContainer.Controls.Add(FTree);
            FContainer.Size = new Size(260, 300);
            FContainer.Visible = false;
            FContainer.EmptyEditClosed += Container_Closed;

            // FHead is added after FLink, so it is docked first and takes the left edge, and the
            // link fills what remains.
            Controls.Add(FLink);
            Controls.Add(FHead);
            Controls.Add(FContainer);
            // This height also sets the head editors' height in RefreshHead: 22 - 2 = 20.
            Height = 22;
        }

        #endregion

        #region Events

        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event FocusedTreeNodeChangedEventHandler FocusedNodeChanged;
        public event GetTreeStateImageEventHandler GetStateImage;
        public event ToolTipControllerGetActiveObjectInfoEventHandler ShowToolTipforNode;
        public event ButtonClickedEventHandler ButtonClick;
        public event CustomHeadButtonEventHandler CustomHeadButton;
        public event CancelEventHandler QueryPopUp;

        #endregion

        #region Properties

        public DevExpressTreeList InnerTree
        {
            get { return FTree; }
        }

        public DevExpressHyperLinkEdit InnerHyperLinkEdit
        {
            get { return FLink; }
        }

        public DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit InnerHyperProperties
        {
            get { return FLink.Properties; }
        }

        public DevExpressPopupContainerControl InnerContainer
        {
            get { return FContainer; }
        }

        public TInnerPopupProperties InnerPopupProperties
        {
            get { return FPopupProperties; }
        }

        public TInnerPopupEditor InnerPopupEditor
        {
            get { return FPopupEditor; }
        }

        /// <summary>The panel showing the head buttons (one HeadButtonInnerEditor each).</summary>
        public Control InnerHead
        {
            get { return FHead; }
        }

        public THeadButtonCollection HeadButtons
        {
            get { return FHeadButtons; }
        }

        public TPopupTreeEditLayout PopupTreeEditLayout
        {
            get { return FPopupTreeEditLayout; }
        }

        /// <summary>
        /// The head shows only when there are buttons; with ShowHead true and an empty list it
        /// stays hidden until a button is added.
        /// </summary>
        public bool ShowHead
        {
            get { return FShowHead; }
            set
            {
                FShowHead = value;
                FHead.Visible = value && FHeadButtons.Count > 0;
            }
        }

        /// <summary>False: the link does not open the tree.</summary>
        public bool Editable
        {
            get { return FEditable; }
            set { FEditable = value; }
        }

        /// <summary>
        /// Form style hides both the link and the head, and OpenPopup then does nothing, so Show is
        /// the only way to open the tree.
        /// </summary>
        public TDisplayStyle DisplayStyle
        {
            get { return FDisplayStyle; }
            set
            {
                FDisplayStyle = value;
                FLink.Visible = value == TDisplayStyle.Popup;
                FHead.Visible = value == TDisplayStyle.Popup && FShowHead && FHeadButtons.Count > 0;
            }
        }

        /// <summary>
        /// With OK_Cancel, clicking a node no longer closes the popup (see Tree_NodeMouseClick).
        /// </summary>
        public PopupFormButtonStyle CustomPopupFormButtonStyle
        {
            get { return FContainer.CustomPopupFormButtonStyle; }
            set { FContainer.CustomPopupFormButtonStyle = value; }
        }

        /// <summary>The data record of the chosen node.</summary>
        public object EditValue
        {
            get { return FEditValue; }
            set { FEditValue = value; }
        }

        public object DataSource
        {
            get { return FTree.DataSource; }
            set { FTree.DataSource = value; }
        }

        public object StateImageList
        {
            get { return FTree.StateImageList; }
            set { FTree.StateImageList = value; }
        }

        #endregion

        #region Methods

        /// <summary>Forgets the choice: no value, an empty link.</summary>
        public void Clear()
        {
            FEditValue = null;
            FLastNode = null;
            FLink.EditValue = string.Empty;
            FLink.Properties.Image = null;
        }

        /// <summary>Opens the tree with its top left corner at aLocation, a point in the client area of this control's parent.</summary>
        public void Show(Point aLocation)
        {
            // Without a parent, aLocation is taken to be a screen point already.
            Point vScreen = Parent != null ? Parent.PointToScreen(aLocation) : aLocation;
            ShowContainerAt(vScreen);
        }

        private void OpenPopup()
        {
            // Ignored here without raising QueryPopUp.
            if (!FEditable || FDisplayStyle != TDisplayStyle.Popup)
            {
                return;
            }
            CancelEventHandler vQuery = QueryPopUp;
            if (vQuery != null)
            {
                CancelEventArgs vArgs = new CancelEventArgs();
                vQuery(this, vArgs);
                if (vArgs.Cancel)
                {
                    return;
                }
            }
            // The screen point of the link's bottom-left corner, so the tree opens right under the
            // link.
            ShowContainerAt(FLink.PointToScreen(new Point(0, FLink.Height)));
        }

        private void ShowContainerAt(Point aScreen)
        {
            // After the constructor the container's parent is this control; the screen point is
            // turned into that parent's client coordinates.
            Control vHome = FContainer.Parent ?? this;
            FContainer.Show(vHome.PointToClient(aScreen));
            // Puts keyboard focus in the tree once it is open.
            FTree.Focus();
        }

        private void Container_Closed(object sender, ClosedEventArgs e)
        {
            // Raised again with this control as the sender.
            FPopupProperties.OnClosed(this, e.CloseMode);
        }

        internal void RefreshHead()
        {
            // Every rebuild starts from an empty panel and makes new editors for the whole list.
            FHead.Controls.Clear();
            foreach (HeadButton vButton in FHeadButtons)
            {
                HeadButtonInnerEditor vEditor = new HeadButtonInnerEditor(vButton);
                // Editors are at least 18 px high; at the default height of 22 they are 20.
                vEditor.Height = Math.Max(18, Height - 2);
                // A copy per iteration, so each editor's handler reports its own button.
                HeadButton vClicked = vButton;
                vEditor.OpenLink += delegate { HeadButton_Click(vClicked, vEditor); };
                // RefreshHead runs after every change to the list; removing before adding keeps
                // exactly one subscription per button.
                vButton.Changed -= HeadButton_Changed;
                vButton.Changed += HeadButton_Changed;
                FHead.Controls.Add(vEditor);
            }
            // The same rule the DisplayStyle setter uses.
            FHead.Visible = FShowHead && FDisplayStyle == TDisplayStyle.Popup && FHeadButtons.Count > 0;
        }

        private void HeadButton_Changed(object sender, EventArgs e)
        {
            // Every editor bound to the changed button (matched by reference) is refreshed from
            // it.
            foreach (Control vControl in FHead.Controls)
            {
                HeadButtonInnerEditor vEditor = vControl as HeadButtonInnerEditor;
                if (vEditor != null && vEditor.Button == sender)
                {
                    vEditor.Refresh((HeadButton)sender);
                }
            }
        }

        private void HeadButton_Click(HeadButton aButton, HeadButtonInnerEditor aEditor)
        {
            // ButtonClick is raised first, then CustomHeadButton, which also receives the editor
            // that was clicked.
            ButtonClickedEventHandler vClick = ButtonClick;
            if (vClick != null)
            {
                vClick(this, new ButtonClickedEventArgs(aButton));
            }
            CustomHeadButtonEventHandler vCustom = CustomHeadButton;
            if (vCustom != null)
            {
                vCustom(this, new CustomHeadButtonEventArgs(aButton, aEditor));
            }
        }

        private void ApplyLayoutFile()
        {
            // For example, with the name "tree.xml" and LoadFromManualSave the container gets
            // "tree.xml"; with any other load type it gets null.
            FContainer.EditLayout.LayoutFileName = FPopupEditor.LoadLayoutType == TLoadLayoutType.LoadFromManualSave ? FLayoutFileName : null;
        }

        #endregion

        #region Tree events

        private void Tree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            BeforeFocusNodeEventHandler vHandler = BeforeFocusNode;
            if (vHandler != null)
            {
                vHandler(this, e);
            }
        }

        private void Tree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // The old values are read before they are overwritten, so the event can report both.
            object vOldObject = FEditValue;
            TreeListNode vOldNode = FLastNode;
            FLastNode = e.Node;
            // When no node is focused, the value becomes null.
            FEditValue = e.Node == null ? null : FTree.GetDataRecordByNode(e.Node);
            FocusedTreeNodeChangedEventHandler vHandler = FocusedNodeChanged;
            if (vHandler != null)
            {
                vHandler(this, new FocusedTreeNodeChangedEventArgs(e.Node, FEditValue, vOldNode, vOldObject));
            }
        }

        private void Tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            GetTreeStateImageEventHandler vHandler = GetStateImage;
            if (vHandler != null)
            {
                // The handler receives the tree's current index, and whatever it leaves there is
                // written back; with no handler the tree's index is left as it is.
                GetTreeStateImageEventArgs vArgs = new GetTreeStateImageEventArgs(e.Node, FTree.GetDataRecordByNode(e.Node), e.NodeImageIndex);
                vHandler(this, vArgs);
                e.NodeImageIndex = vArgs.NodeImageIndex;
            }
        }

        /// <summary>Without OK/Cancel buttons, clicking a node's text chooses it and closes the popup.</summary>
        private void Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Right or middle clicks, and the OK_Cancel style, leave the popup open; there the
            // choice is confirmed with OK.
            if (e.Button != MouseButtons.Left || CustomPopupFormButtonStyle == PopupFormButtonStyle.OK_Cancel)
            {
                return;
            }
            // Clicks on the expand button, indent or empty space do not close the popup.
            TreeViewHitTestInfo vHit = FTree.HitTest(e.Location);
            if (vHit.Location == TreeViewHitTestLocations.Label || vHit.Location == TreeViewHitTestLocations.Image)
            {
                // BeginInvoke puts off the close until the current mouse message has been handled,
                // so the popup is not closed from inside the tree's own click handler.
                FTree.BeginInvoke((MethodInvoker)delegate
                {
                    FContainer.ClosePopupByOwnerEdit();
                });
            }
        }

        private void ToolTip_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // The tree's own arguments are passed on, so the handler can set the tool tip for the
            // node under the mouse.
            ToolTipControllerGetActiveObjectInfoEventHandler vHandler = ShowToolTipforNode;
            if (vHandler != null)
            {
                vHandler(this, e);
            }
        }

        #endregion
    }
}
