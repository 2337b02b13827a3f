// Stand-in for the DevExpress ButtonEdit: a text editor with the buttons of Properties.Buttons beside it
// (Windows Forms Buttons on a strip at the right); clicking one raises ButtonClick / ButtonPressed.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel FButtonStrip = new FlowLayoutPanel();

        public ButtonEdit()
        {
            FButtonStrip.Dock = DockStyle.Right;
            FButtonStrip.AutoSize = true;
            FButtonStrip.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FButtonStrip.WrapContents = false;
            FButtonStrip.Margin = Padding.Empty;
            FButtonStrip.Padding = Padding.Empty;
            Controls.Add(FButtonStrip);
            Properties.Buttons.Changed += delegate { BuildButtons(); };
            BuildButtons();
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }


        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        /// <summary>Acts as if the user clicked an editor button.</summary>
        public void PerformClick(EditorButton aButton)
        {
            if (aButton != null)
            {
                OnEditorButtonClick(aButton);
            }
        }

        /// <summary>True for a button the inner control already draws itself (a combo box's arrow).</summary>
        protected virtual bool IsBuiltInButton(EditorButton aButton)
        {
            return false;
        }

        /// <summary>Called when a built-in button is used, or a drop-down button is clicked.</summary>
        protected virtual void OnEditorButtonClick(EditorButton aButton)
        {
            Properties.RaiseButtonClick(this, aButton);
        }

        private void BuildButtons()
        {
            if (FButtonStrip == null)
            {
                return;
            }
            FButtonStrip.SuspendLayout();
            while (FButtonStrip.Controls.Count > 0)
            {
                Control vOld = FButtonStrip.Controls[0];
                FButtonStrip.Controls.RemoveAt(0);
                vOld.Dispose();
            }
            foreach (EditorButton vButton in Properties.Buttons)
            {
                if (!vButton.Visible || IsBuiltInButton(vButton))
                {
                    continue;
                }
                Button vWin = new Button();
                vWin.Margin = Padding.Empty;
                vWin.FlatStyle = FlatStyle.Flat;
                vWin.FlatAppearance.BorderSize = 0;
                vWin.Image = vButton.Image;
                vWin.Text = vButton.Image == null ? vButton.DisplayText : string.Empty;
                vWin.Enabled = vButton.Enabled;
                vWin.Size = new Size(vButton.Width > 0 ? vButton.Width : 20, 18);
                EditorButton vTarget = vButton;
                vWin.Click += delegate { OnEditorButtonClick(vTarget); };
                FButtonStrip.Controls.Add(vWin);
            }
            FButtonStrip.ResumeLayout();
            FButtonStrip.Visible = FButtonStrip.Controls.Count > 0;
        }
    }
}
