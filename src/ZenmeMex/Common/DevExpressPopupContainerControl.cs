using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A popup container (the DevExpress PopupContainerControl stand-in, a panel) that can also be
    /// shown on its own: Show(point) drops it down in a small borderless form at that point of its
    /// parent, with OK and Cancel buttons when CustomPopupFormButtonStyle asks for them. Before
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
            public string LayoutFileName { get; set; }
        }

        /// <summary>The form the container drops down in.</summary>
        public class TCustomPopupForm : Form
        {
            private readonly Button FOkButton = new Button();
            private readonly Button FCancelButton = new Button();
            private readonly Panel FButtonPanel = new Panel();

            internal TCustomPopupForm(bool aShowButtons, bool aShowCloseButton)
            {
                FormBorderStyle = aShowCloseButton ? FormBorderStyle.SizableToolWindow : FormBorderStyle.None;
                ControlBox = aShowCloseButton;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                KeyPreview = true;
                Text = string.Empty;

                FOkButton.Text = "OK";
                FOkButton.Click += delegate { ClosePopup(DialogResult.OK); };
                FCancelButton.Text = "Cancel";
                FCancelButton.Click += delegate { ClosePopup(DialogResult.Cancel); };
                FButtonPanel.Dock = DockStyle.Bottom;
                FButtonPanel.Height = 30;
                FCancelButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                FOkButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                FButtonPanel.Controls.Add(FOkButton);
                FButtonPanel.Controls.Add(FCancelButton);
                FButtonPanel.Visible = aShowButtons;
                FButtonPanel.Resize += delegate
                {
                    FCancelButton.Location = new Point(FButtonPanel.Width - FCancelButton.Width - 4, 3);
                    FOkButton.Location = new Point(FCancelButton.Left - FOkButton.Width - 4, 3);
                };
                Controls.Add(FButtonPanel);
                AcceptButton = aShowButtons ? FOkButton : null;
                CancelButton = FCancelButton;
            }

            /// <summary>Closes the popup with aResult (OK = committed).</summary>
            internal void ClosePopup(DialogResult aResult)
            {
                if (!IsDisposed && Visible)
                {
                    DialogResult = aResult;
                    Close();
                }
            }

            public Button OkButton
            {
                get { return FOkButton; }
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
        private Control FHomeParent;
        private bool FClosing;
        #endregion

        #region Construct

        public DevExpressPopupContainerControl()
        {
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

        public event PopupContainerEditCancelEventHandler EmptyEditClosing;
        public event ClosedEventHandler EmptyEditClosed;

        #endregion

        #region Properties

        public PopupFormButtonStyle CustomPopupFormButtonStyle { get; set; }

        /// <summary>The form the container is (or will next be) shown in.</summary>
        public TCustomPopupForm CustomPopupForm
        {
            get
            {
                if (FCustomPopupForm == null || FCustomPopupForm.IsDisposed)
                {
                    bool vButtons = CustomPopupFormButtonStyle == PopupFormButtonStyle.OK_Cancel;
                    FCustomPopupForm = new TCustomPopupForm(vButtons, ShowPopupCloseButton && vButtons);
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

        #endregion

        #region Show and close

        /// <summary>
        /// Drops the container down with its top left corner at aLocation, a point in the client
        /// area of the container's parent (the screen when it has none).
        /// </summary>
        public void Show(Point aLocation)
        {
            if (FCustomPopupForm != null && !FCustomPopupForm.IsDisposed && FCustomPopupForm.Visible)
            {
                return;
            }

            FHomeParent = Parent;
            Point vScreen = FHomeParent != null ? FHomeParent.PointToScreen(aLocation) : aLocation;
            TCustomPopupForm vForm = CustomPopupForm;
            vForm.OkButton.Enabled = !OkButtonDisableWhenPopup;

            Size vSize = LoadSize();
            if (vSize.IsEmpty)
            {
                vSize = new Size(Math.Max(Width, MinimumSize.Width), Math.Max(Height, MinimumSize.Height) + vForm.ButtonPanelHeight);
            }
            vForm.ClientSize = vSize;
            Rectangle vArea = Screen.FromPoint(vScreen).WorkingArea;
            vForm.Location = new Point(Math.Max(vArea.Left, Math.Min(vScreen.X, vArea.Right - vForm.Width)), Math.Max(vArea.Top, Math.Min(vScreen.Y, vArea.Bottom - vForm.Height)));

            Dock = DockStyle.Fill;
            vForm.Controls.Add(this);
            BringToFront();
            Visible = true;

            vForm.FormClosing += PopupForm_FormClosing;
            vForm.FormClosed += PopupForm_FormClosed;
            vForm.Deactivate += PopupForm_Deactivate;
            vForm.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    vForm.ClosePopup(DialogResult.Cancel);
                }
            };

            Form vOwner = FHomeParent != null ? FHomeParent.FindForm() : null;
            if (vOwner != null)
            {
                vForm.Show(vOwner);
            }
            else
            {
                vForm.Show();
            }
        }

        /// <summary>
        /// Closes the popup as the owning editor would on OK: committed (Normal). Works for a
        /// popup shown by Show and for one dropped down by an editor.
        /// </summary>
        public void ClosePopupByOwnerEdit()
        {
            if (FCustomPopupForm != null && !FCustomPopupForm.IsDisposed && FCustomPopupForm.Visible)
            {
                FCustomPopupForm.ClosePopup(DialogResult.OK);
                return;
            }
            Form vHost = FindForm();
            if (vHost != null && vHost != FHomeParent && vHost.Owner != null && !vHost.Modal)
            {
                vHost.Hide();
                return;
            }
            ToolStripDropDown vDropDown = FindDropDown();
            if (vDropDown != null)
            {
                vDropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
            }
        }

        private ToolStripDropDown FindDropDown()
        {
            Control vControl = Parent;
            while (vControl != null)
            {
                ToolStripDropDown vDropDown = vControl as ToolStripDropDown;
                if (vDropDown != null)
                {
                    return vDropDown;
                }
                vControl = vControl.Parent;
            }
            return null;
        }

        private void PopupForm_Deactivate(object sender, EventArgs e)
        {
            if ((CloseOnLostFocus || CloseOnOuterMouseClick) && !FClosing)
            {
                TCustomPopupForm vForm = (TCustomPopupForm)sender;
                // a modal dialog opened from the popup does not close it
                if (vForm.OwnedForms.Length == 0 && Form.ActiveForm != null && Form.ActiveForm.Modal)
                {
                    return;
                }
                vForm.BeginInvoke((MethodInvoker)delegate
                {
                    if (!vForm.IsDisposed && vForm.Visible && !vForm.ContainsFocus)
                    {
                        vForm.ClosePopup(CustomPopupFormButtonStyle == PopupFormButtonStyle.OK_Cancel ? DialogResult.Cancel : DialogResult.OK);
                    }
                });
            }
        }

        private void PopupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            TCustomPopupForm vForm = (TCustomPopupForm)sender;
            PopupCloseMode vMode = CloseModeOf(vForm);
            PopupContainerEditCancelEventHandler vClosing = EmptyEditClosing;
            if (vClosing != null)
            {
                PopupContainerEditCancelEventArgs vArgs = new PopupContainerEditCancelEventArgs(vMode);
                FClosing = true;
                try
                {
                    vClosing(this, vArgs);
                }
                finally
                {
                    FClosing = false;
                }
                if (vArgs.Cancel && (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None))
                {
                    e.Cancel = true;
                    vForm.DialogResult = DialogResult.None;
                    return;
                }
            }
            SaveSize(vForm.ClientSize);
        }

        private void PopupForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            TCustomPopupForm vForm = (TCustomPopupForm)sender;
            PopupCloseMode vMode = CloseModeOf(vForm);

            // the container goes back, hidden, to where the designer put it
            vForm.Controls.Remove(this);
            Visible = false;
            Dock = DockStyle.None;
            if (FHomeParent != null && !FHomeParent.IsDisposed)
            {
                FHomeParent.Controls.Add(this);
            }

            ClosedEventHandler vClosed = EmptyEditClosed;
            if (vClosed != null)
            {
                vClosed(this, new ClosedEventArgs(vMode));
            }
        }

        private PopupCloseMode CloseModeOf(TCustomPopupForm aForm)
        {
            if (aForm.DialogResult == DialogResult.OK)
            {
                return PopupCloseMode.Normal;
            }
            if (aForm.DialogResult == DialogResult.Cancel || CustomPopupFormButtonStyle == PopupFormButtonStyle.OK_Cancel)
            {
                return PopupCloseMode.Cancel;
            }
            return PopupCloseMode.Normal;
        }

        #endregion

        #region Layout

        private Size LoadSize()
        {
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
