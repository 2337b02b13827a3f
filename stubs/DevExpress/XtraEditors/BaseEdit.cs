// Stand-in for the DevExpress BaseEdit: the base of the editors; a control hosting the Windows Forms control
// that does the editing (a TextBox, ComboBox, CheckBox, ...), with the editor's settings in Properties and its
// value in EditValue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control, ISupportInitialize
    {
        #region Fields
        private readonly RepositoryItem FProperties;
        private Control FInner;
        private object FEditValue;
        private ToolTipController FToolTipController;
        private readonly ToolTip FPlainToolTip = new ToolTip();
        private string FToolTip;
        private SuperToolTip FSuperTip;
        /// <summary>True while the editor writes a value into its inner control (no value event back).</summary>
        protected bool FUpdatingInner;
        #endregion

        public BaseEdit()
        {
            FProperties = CreateProperties();
            FProperties.PropertiesChanged += delegate { ApplyProperties(); };
            SetInnerControl(CreateInnerControl());
            Size = new Size(100, 20);
        }

        #region Properties
        public RepositoryItem Properties { get { return FProperties; } }

        public virtual object EditValue
        {
            get { return FEditValue; }
            set
            {
                if (Equals(FEditValue, value))
                {
                    return;
                }
                if (!FProperties.RaiseEditValueChanging(this, FEditValue, value))
                {
                    return;
                }
                FEditValue = value;
                FUpdatingInner = true;
                try
                {
                    ShowValue(value);
                }
                finally
                {
                    FUpdatingInner = false;
                }
                OnEditValueChanged();
            }
        }

        public override string Text
        {
            get { return FInner.Text; }
            set { FInner.Text = value; }
        }

        /// <summary>
        /// Both are only stored and never read in this stub. In DevExpress, a style controller
        /// supplies the editor's appearance and a menu manager supplies its context menus.
        /// </summary>
        public object StyleController { get; set; }
        public object MenuManager { get; set; }

        public string ToolTip
        {
            get { return FToolTip; }
            set { FToolTip = value; UpdatePlainToolTip(); }
        }

        public SuperToolTip SuperTip
        {
            get { return FSuperTip; }
            set { FSuperTip = value; UpdatePlainToolTip(); }
        }

        public ToolTipController ToolTipController
        {
            get { return FToolTipController; }
            set
            {
                if (FToolTipController != null)
                {
                    FToolTipController.Detach(FInner);
                }
                FToolTipController = value;
                if (value != null)
                {
                    value.Attach(this, FInner);
                }
            }
        }

        /// <summary>The Windows Forms control that does the editing.</summary>
        protected Control InnerControl { get { return FInner; } }
        #endregion

        #region Events
        public event EventHandler EditValueChanged;
        public event DevExpress.XtraEditors.Controls.ChangingEventHandler EditValueChanging
        {
            add { FProperties.EditValueChanging += value; }
            remove { FProperties.EditValueChanging -= value; }
        }
        #endregion

        #region Overridables
        protected virtual RepositoryItem CreateProperties()
        {
            return new RepositoryItem();
        }

        protected virtual Control CreateInnerControl()
        {
            return new TextBox();
        }

        /// <summary>Shows a value set through EditValue in the inner control.</summary>
        protected virtual void ShowValue(object aValue)
        {
            FInner.Text = aValue == null || aValue is DBNull ? string.Empty : Convert.ToString(aValue);
        }

        /// <summary>Copies the settings in Properties onto the inner control.</summary>
        protected virtual void ApplyProperties()
        {
            FProperties.Appearance.ApplyTo(FInner);
        }

        /// <summary>The user clicked the inner control: raises Click.</summary>
        protected virtual void OnInnerClick()
        {
            OnClick(EventArgs.Empty);
            FProperties.RaiseClick(this);
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, EventArgs.Empty);
            }
            FProperties.RaiseEditValueChanged(this);
        }

        public void BeginInit()
        {
            FProperties.BeginInit();
        }

        public void EndInit()
        {
            FProperties.EndInit();
        }

        /// <summary>Handles a key as if the user pressed it in the editor.</summary>
        public virtual void SendKey(KeyEventArgs aKey)
        {
            OnKeyDown(aKey);
        }
        #endregion

        #region Helpers
        /// <summary>Takes a value the user entered in the inner control.</summary>
        protected void TakeValue(object aValue)
        {
            if (FUpdatingInner || Equals(FEditValue, aValue))
            {
                return;
            }
            if (!FProperties.RaiseEditValueChanging(this, FEditValue, aValue))
            {
                FUpdatingInner = true;
                try
                {
                    ShowValue(FEditValue);
                }
                finally
                {
                    FUpdatingInner = false;
                }
                return;
            }
            FEditValue = aValue;
            OnEditValueChanged();
        }

        /// <summary>Replaces the inner control (an editor whose style changes the kind of control).</summary>
        protected void SetInnerControl(Control aInner)
        {
            if (FInner != null)
            {
                if (FToolTipController != null)
                {
                    FToolTipController.Detach(FInner);
                }
                Controls.Remove(FInner);
                FInner.Dispose();
            }
            FInner = aInner;
            if (FToolTipController != null)
            {
                FToolTipController.Attach(this, FInner);
            }
            FInner.Dock = DockStyle.Fill;
            FInner.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            FInner.Click += delegate { OnInnerClick(); };
            FInner.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
            FInner.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(Translate(e)); };
            FInner.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(Translate(e)); };
            FInner.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(Translate(e)); };
            FInner.MouseEnter += delegate { OnMouseEnter(EventArgs.Empty); };
            FInner.MouseLeave += delegate { OnMouseLeave(EventArgs.Empty); };
            FInner.MouseHover += delegate { OnMouseHover(EventArgs.Empty); };
            FInner.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            FInner.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            FInner.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); FProperties.RaiseKeyPress(this, e); };
            FInner.Leave += delegate { FProperties.RaiseLeave(this); };
            Controls.Add(FInner);
            UpdatePlainToolTip();
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            Point vPoint = PointToClient(FInner.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, vPoint.X, vPoint.Y, e.Delta);
        }

        private void UpdatePlainToolTip()
        {
            // This stub shows a SuperTip as plain text in a Windows Forms ToolTip, and only when
            // ToolTip is empty. DevExpress shows a super tip as a formatted tooltip through its
            // tooltip controller.
            string vText = FToolTip;
            if (string.IsNullOrEmpty(vText) && FSuperTip != null)
            {
                vText = FSuperTip.ToText();
            }
            FPlainToolTip.SetToolTip(FInner, vText);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            FInner.Focus();
        }
        #endregion
    }
}
