/*
 * Shows the container in a ToolStripDropDown of its own. Show detaches it from its designer
 * parent, docks it inside a TCustomPopupForm frame and drops that frame down at a screen point.
 * When the drop-down closes, DropDown_Closing works out the close mode from a pending OK/Cancel
 * click, the keyboard or the close reason, lets EmptyEditClosing veto it and saves the frame size.
 * DropDown_Closed then puts the container back, hidden, into its saved parent and dock and raises
 * EmptyEditClosed. FCloseMode carries the mode from ClosePopup to Closing and from Closing to
 * Closed. The frame size is kept in a layout file as "width,height".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A popup container (the DevExpress PopupContainerControl stand-in, a panel) that can also be
    /// shown on its own: Show drops it down (a Windows Forms ToolStripDropDown, which closes on a
    /// click outside or Escape) at a point of its parent or under a grid cell, with OK and Cancel
    /// buttons when CustomPopupFormButtonStyle asks for them. Before
    /// it closes EmptyEditClosing may keep it open; then EmptyEditClosed tells how it closed
    /// (Normal = OK/commit, Cancel). The popup's size is kept in the layout file named by
    /// EditLayout.LayoutFileName.
    /// </summary>
    public class DevExpressPopupContainerControl : PopupContainerControl
    {
        #region Nested types

        /// <summary>Where the popup's size is kept between sessions.</summary>
        public class TEditLayout
        {
            /// <summary>
            /// Passed to SaveLoadLayout.LayoutFilePath; when that returns null, the size is neither
            /// loaded nor saved.
            /// </summary>
            public string LayoutFileName { get; set; }
        }

        /// <summary>The frame the container drops down in: the container, and OK/Cancel under it when asked for.</summary>
        public class TCustomPopupForm : UserControl
        {
            private readonly Button FOkButton = new Button();
            private readonly Button FCancelButton = new Button();
            private readonly Panel FButtonPanel = new Panel();
            private readonly Panel FContent = new Panel();

            /// <summary>
            /// The button row is always built but is visible only when aShowButtons is true.
            /// </summary>
            internal TCustomPopupForm(bool aShowButtons)
            {
                BorderStyle = BorderStyle.FixedSingle;
                FContent.Dock = DockStyle.Fill;
                FOkButton.Text = "OK";
                FCancelButton.Text = "Cancel";
                FButtonPanel.Dock = DockStyle.Bottom;
                FButtonPanel.Height = 30;
                FCancelButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                FOkButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                FButtonPanel.Controls.Add(FOkButton);
                FButtonPanel.Controls.Add(FCancelButton);
                FButtonPanel.Visible = aShowButtons;
                // Keeps both buttons right-aligned on each resize: Cancel 4 pixels from the right
                // edge, and OK 4 pixels to its left.
                FButtonPanel.Resize += delegate
                {
                    FCancelButton.Location = new Point(FButtonPanel.Width - FCancelButton.Width - 4, 3);
                    FOkButton.Location = new Point(FCancelButton.Left - FOkButton.Width - 4, 3);
                };
                // The button panel is added after the content, so it is docked to the bottom first
                // and the Fill content takes the rest.
                Controls.Add(FContent);
                Controls.Add(FButtonPanel);
            }

            public Button OkButton
            {
                get { return FOkButton; }
            }

            internal Button CancelButton
            {
                get { return FCancelButton; }
            }

            internal Panel Content
            {
                get { return FContent; }
            }

            internal int ButtonPanelHeight
            {
                get { return FButtonPanel.Visible ? FButtonPanel.Height : 0; }
            }
        }

        #endregion

        #region Fields
        private readonly TEditLayout FEditLayout = new TEditLayout();
        private TCustomPopupForm FCustomPopupForm;
        private ToolStripDropDown FDropDown;
        private Control FHomeParent;
        private DockStyle FHomeDock;
        /// <summary>
        /// Null while no close mode is pending; ClosePopup sets it before closing, and
        /// DropDown_Closing sets it again for DropDown_Closed to read.
        /// </summary>
        private PopupCloseMode? FCloseMode;
        #endregion

        #region Construct

        public DevExpressPopupContainerControl()
        {
            // With these defaults a click outside or a focus change closes the popup, and OK
            // starts disabled when the popup opens.
            CloseOnLostFocus = true;
            CloseOnOuterMouseClick = true;
            OkButtonDisableWhenPopup = true;
            ShowPopupCloseButton = true;
        }

        public DevExpressPopupContainerControl(IContainer aContainer)
            : this()
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// EmptyEditClosing may set Cancel to keep the popup open; EmptyEditClosed follows with the
        /// final mode.
        /// </summary>
        public event PopupContainerEditCancelEventHandler EmptyEditClosing;
        public event ClosedEventHandler EmptyEditClosed;

        #endregion

        #region Properties

        public PopupFormButtonStyle CustomPopupFormButtonStyle { get; set; }

        /// <summary>The frame the container is (or will next be) shown in; its OkButton commits.</summary>
        public TCustomPopupForm CustomPopupForm
        {
            get
            {
                // A new frame is built when none exists or the last one was disposed. The button
                // style is read only at that point, so a later change of
                // CustomPopupFormButtonStyle reaches only a newly built frame.
                if (FCustomPopupForm == null || FCustomPopupForm.IsDisposed)
                {
                    FCustomPopupForm = new TCustomPopupForm(CustomPopupFormButtonStyle == PopupFormButtonStyle.OK_Cancel);
                    // Both clicks go through ClosePopup, so DropDown_Closing sees the chosen mode
                    // rather than a close reason.
                    FCustomPopupForm.OkButton.Click += delegate { ClosePopup(PopupCloseMode.Normal); };
                    FCustomPopupForm.CancelButton.Click += delegate { ClosePopup(PopupCloseMode.Cancel); };
                }
                return FCustomPopupForm;
            }
        }

        public TEditLayout EditLayout
        {
            get { return FEditLayout; }
        }

        public bool OkButtonDisableWhenPopup { get; set; }

        public bool ShowPopupCloseButton { get; set; }

        public bool CloseOnLostFocus { get; set; }

        public bool CloseOnOuterMouseClick { get; set; }

        private bool IsShown
        {
            // True only while the drop-down of the current Show is open; DropDown_Closed clears
            // FDropDown.
            get { return FDropDown != null && !FDropDown.IsDisposed && FDropDown.Visible; }
        }

        #endregion

        #region Show and close

        /// <summary>
        /// Drops the container down with its top left corner at aLocation, a point in the client
        /// area of the container's parent (the screen when it has none).
        /// </summary>
        public void Show(Point aLocation)
        {
            // A second Show while the popup is open does nothing.
            if (IsShown)
            {
                return;
            }

            // The parent and dock are remembered so that DropDown_Closed can put the container
            // back.
            FHomeParent = Parent;
            FHomeDock = Dock;
            // aLocation is in the parent's client coordinates; with no parent it is taken as a
            // screen point.
            Point vScreen = FHomeParent != null ? FHomeParent.PointToScreen(aLocation) : aLocation;

            TCustomPopupForm vFrame = CustomPopupForm;
            // With OkButtonDisableWhenPopup set, OK starts disabled each time the popup opens.
            vFrame.OkButton.Enabled = !OkButtonDisableWhenPopup;
            // A saved size wins. Otherwise the frame takes the container's size, at least its
            // MinimumSize, plus 2 pixels for the border and ButtonPanelHeight. For example,
            // 200x150 with ButtonPanelHeight 30 gives 202x182.
            Size vSize = LoadSize();
            if (vSize.IsEmpty)
            {
                vSize = new Size(Math.Max(Width, MinimumSize.Width) + 2, Math.Max(Height, MinimumSize.Height) + vFrame.ButtonPanelHeight + 2);
            }
            vFrame.Size = vSize;

            // A control has one parent, so the container leaves its designer parent before it is
            // docked to fill the frame's content panel.
            if (FHomeParent != null)
            {
                FHomeParent.Controls.Remove(this);
            }
            Dock = DockStyle.Fill;
            vFrame.Content.Controls.Add(this);
            Visible = true;

            // The host is not auto-sized and has no margin or padding, so the drop-down wraps
            // exactly the frame's size.
            ToolStripControlHost vHost = new ToolStripControlHost(vFrame);
            vHost.AutoSize = false;
            vHost.Size = vSize;
            vHost.Margin = Padding.Empty;
            vHost.Padding = Padding.Empty;
            ToolStripDropDown vDropDown = new ToolStripDropDown();
            vDropDown.Padding = Padding.Empty;
            vDropDown.AutoSize = true;
            vDropDown.Items.Add(vHost);
            vDropDown.Closing += DropDown_Closing;
            vDropDown.Closed += DropDown_Closed;
            FDropDown = vDropDown;
            // Clears any mode left from an earlier show, so the close reason decides unless OK or
            // Cancel is clicked.
            FCloseMode = null;
            vDropDown.Show(vScreen);
        }

        /// <summary>Drops the container down under the cell of aColumn in row aRowHandle of aView.</summary>
        public void Show(GridView aView, int aRowHandle, GridColumn aColumn)
        {
            // The bounds stay empty when there is no view or no GridViewInfo, and ShowUnder then
            // places the popup at the mouse.
            Rectangle vBounds = Rectangle.Empty;
            GridViewInfo vInfo = aView == null ? null : aView.GetViewInfo() as GridViewInfo;
            if (vInfo != null)
            {
                vBounds = vInfo.GetGridCellInfo(aRowHandle, aColumn).Bounds;
            }
            ShowUnder(aView, vBounds);
        }

        /// <summary>Drops the container down under the header of aColumn in aView.</summary>
        public void Show(GridView aView, GridColumn aColumn)
        {
            Rectangle vBounds = Rectangle.Empty;
            GridViewInfo vInfo = aView == null ? null : aView.GetViewInfo() as GridViewInfo;
            if (vInfo != null)
            {
                // When aColumn is not among the column infos, the bounds stay empty.
                foreach (GridColumnInfoArgs vColumn in vInfo.ColumnsInfo)
                {
                    if (vColumn.Column == aColumn)
                    {
                        vBounds = vColumn.Bounds;
                    }
                }
            }
            ShowUnder(aView, vBounds);
        }

        /// <summary>Shows the container under aBounds of the view's grid; at the mouse when the bounds are not known.</summary>
        private void ShowUnder(GridView aView, Rectangle aBounds)
        {
            Point vScreen;
            // The popup's corner is the bottom left of the bounds, turned from grid to screen
            // coordinates; the fallback puts it 16 pixels below the mouse pointer.
            if (!aBounds.IsEmpty && aView.GridControl != null)
            {
                vScreen = aView.GridControl.PointToScreen(new Point(aBounds.Left, aBounds.Bottom));
            }
            else
            {
                vScreen = Control.MousePosition;
                vScreen.Offset(0, 16);
            }
            // Show expects a point in the parent's client area, so the screen point is converted
            // back to it.
            Show(Parent != null ? Parent.PointToClient(vScreen) : vScreen);
        }

        /// <summary>
        /// Closes the popup as the owning editor would on OK: committed (Normal). Works for a
        /// popup shown by Show and for one dropped down by an editor.
        /// </summary>
        public void ClosePopupByOwnerEdit()
        {
            // A popup opened by Show closes through ClosePopup. Otherwise the parent chain is
            // walked up to the first drop-down, which is closed as if an item were clicked, or to
            // the first modeless owned form, which is hidden.
            if (IsShown)
            {
                ClosePopup(PopupCloseMode.Normal);
                return;
            }
            Control vControl = Parent;
            while (vControl != null)
            {
                ToolStripDropDown vDropDown = vControl as ToolStripDropDown;
                if (vDropDown != null)
                {
                    vDropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
                    return;
                }
                Form vForm = vControl as Form;
                if (vForm != null && !vForm.Modal && vForm.Owner != null)
                {
                    vForm.Hide();
                    return;
                }
                vControl = vControl.Parent;
            }
        }

        /// <summary>
        /// Does nothing when the popup is not shown. The mode is stored before Close so that
        /// DropDown_Closing uses it instead of the close reason.
        /// </summary>
        private void ClosePopup(PopupCloseMode aMode)
        {
            if (IsShown)
            {
                FCloseMode = aMode;
                FDropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
            }
        }

        private void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Order of choice: a pending ClosePopup mode, then Cancel for keyboard closes such as
            // Escape, and then the close reason. For any other reason the mode is Cancel with
            // OK/Cancel buttons and Normal without them.
            PopupCloseMode vMode;
            if (FCloseMode.HasValue)
            {
                vMode = FCloseMode.Value;
            }
            else if (e.CloseReason == ToolStripDropDownCloseReason.Keyboard)
            {
                vMode = PopupCloseMode.Cancel;
            }
            else
            {
                // With CloseOnOuterMouseClick false, a click elsewhere (AppClicked) sets e.Cancel
                // and the popup stays open without either event; CloseOnLostFocus does the same
                // for AppFocusChange.
                bool vOuter = e.CloseReason == ToolStripDropDownCloseReason.AppClicked;
                if ((vOuter && !CloseOnOuterMouseClick) || (!vOuter && e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange && !CloseOnLostFocus))
                {
                    e.Cancel = true;
                    return;
                }
                vMode = CustomPopupFormButtonStyle == PopupFormButtonStyle.OK_Cancel ? PopupCloseMode.Cancel : PopupCloseMode.Normal;
            }
            // Cleared before EmptyEditClosing runs, so a vetoed close leaves no stale mode for the
            // next one.
            FCloseMode = null;

            PopupContainerEditCancelEventHandler vClosing = EmptyEditClosing;
            if (vClosing != null)
            {
                PopupContainerEditCancelEventArgs vArgs = new PopupContainerEditCancelEventArgs(vMode);
                vClosing(this, vArgs);
                if (vArgs.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Stored again only once the close goes ahead, for DropDown_Closed to report, and the
            // frame's current size is saved for the next Show.
            FCloseMode = vMode;
            SaveSize(CustomPopupForm.Size);
        }

        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // With no stored mode the close counts as Cancel.
            PopupCloseMode vMode = FCloseMode ?? PopupCloseMode.Cancel;
            FCloseMode = null;

            // the container goes back, hidden, to where the designer put it
            if (Parent != null)
            {
                // Taken out of the frame's content panel, hidden, given its old dock, and re-added
                // to the remembered parent unless that parent was disposed.
                Parent.Controls.Remove(this);
            }
            Visible = false;
            Dock = FHomeDock;
            if (FHomeParent != null && !FHomeParent.IsDisposed)
            {
                FHomeParent.Controls.Add(this);
            }
            ToolStripDropDown vDropDown = FDropDown;
            FDropDown = null;
            if (vDropDown != null)
            {
                // The drop-down is disposed later through BeginInvoke rather than inside its own
                // Closed handler.
                vDropDown.BeginInvoke((MethodInvoker)delegate { vDropDown.Dispose(); });
            }

            // Raised last, after the container is back in its parent.
            ClosedEventHandler vClosed = EmptyEditClosed;
            if (vClosed != null)
            {
                vClosed(this, new ClosedEventArgs(vMode));
            }
        }

        #endregion

        #region Layout

        private Size LoadSize()
        {
            // A missing file, text not of the form width,height, or a side of 20 pixels or less
            // gives Size.Empty; "300,18" is rejected because 18 is not over 20. IO errors while
            // reading also give Size.Empty.
            string vFile = SaveLoadLayout.LayoutFilePath(FEditLayout.LayoutFileName);
            try
            {
                if (vFile != null && File.Exists(vFile))
                {
                    string[] vParts = File.ReadAllText(vFile).Split(',');
                    int vWidth;
                    int vHeight;
                    if (vParts.Length == 2 && int.TryParse(vParts[0], out vWidth) && int.TryParse(vParts[1], out vHeight) && vWidth > 20 && vHeight > 20)
                    {
                        return new Size(vWidth, vHeight);
                    }
                }
            }
            catch (IOException)
            {
            }
            return Size.Empty;
        }

        private void SaveSize(Size aSize)
        {
            // The file is overwritten with "width,height", for example "202,182"; IO and access
            // errors are ignored so they do not stop the close.
            string vFile = SaveLoadLayout.LayoutFilePath(FEditLayout.LayoutFileName);
            if (vFile == null)
            {
                return;
            }
            try
            {
                File.WriteAllText(vFile, aSize.Width + "," + aSize.Height);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        #endregion
    }
}
