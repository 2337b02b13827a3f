// Stand-in for the DevExpress RepositoryItem: the settings of an editor, shared by a standalone editor
// (its Properties) and by grid columns and bar items that edit through it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        #region Fields
        private readonly AppearanceObject FAppearance = new AppearanceObject();
        private readonly AppearanceObject FAppearanceFocused = new AppearanceObject();
        private readonly AppearanceObject FAppearanceDisabled = new AppearanceObject();
        private readonly AppearanceObject FAppearanceReadOnly = new AppearanceObject();
        private readonly UserLookAndFeel FLookAndFeel = new UserLookAndFeel();
        private bool FReadOnly;
        private string FNullText;
        private BorderStyles FBorderStyle = BorderStyles.Default;
        private int FUpdateCount;
        #endregion

        public RepositoryItem()
        {
            AutoHeight = true;
            AllowFocused = true;
            FAppearance.Changed += delegate { OnPropertiesChanged(); };
        }

        #region Properties
        public string Name { get; set; }
        public AppearanceObject Appearance { get { return FAppearance; } }
        public AppearanceObject AppearanceFocused { get { return FAppearanceFocused; } }
        public AppearanceObject AppearanceDisabled { get { return FAppearanceDisabled; } }
        public AppearanceObject AppearanceReadOnly { get { return FAppearanceReadOnly; } }
        public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }
        public bool AutoHeight { get; set; }
        public bool AllowFocused { get; set; }
        public string NullText
        {
            get { return FNullText; }
            set { FNullText = value; OnPropertiesChanged(); }
        }

        public bool UseParentBackground { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public bool ReadOnly
        {
            get { return FReadOnly; }
            set { FReadOnly = value; OnPropertiesChanged(); }
        }

        public BorderStyles BorderStyle
        {
            get { return FBorderStyle; }
            set { FBorderStyle = value; OnPropertiesChanged(); }
        }
        #endregion

        #region Events
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Leave;
        public event EventHandler Click;
        public event EventHandler Modified;

        /// <summary>Raised to the editor that shows these settings when they change.</summary>
        internal event EventHandler PropertiesChanged;
        #endregion

        #region Methods
        public void BeginUpdate()
        {
            FUpdateCount++;
        }

        public void EndUpdate()
        {
            if (FUpdateCount > 0)
            {
                FUpdateCount--;
            }
            OnPropertiesChanged();
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        protected void OnPropertiesChanged()
        {
            if (FUpdateCount == 0 && PropertiesChanged != null)
            {
                PropertiesChanged(this, EventArgs.Empty);
            }
        }

        internal void RaiseEditValueChanged(object aSender)
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(aSender, EventArgs.Empty);
            }
            if (Modified != null)
            {
                // Modified is raised here after every EditValueChanged, whatever changed the
                // value; DevExpress raises Modified for changes the user makes.
                Modified(aSender, EventArgs.Empty);
            }
        }

        internal bool RaiseEditValueChanging(object aSender, object aOldValue, object aNewValue)
        {
            if (EditValueChanging == null)
            {
                return true;
            }
            ChangingEventArgs vArgs = new ChangingEventArgs(aOldValue, aNewValue);
            EditValueChanging(aSender, vArgs);
            return !vArgs.Cancel;
        }

        internal void RaiseKeyPress(object aSender, KeyPressEventArgs e)
        {
            if (KeyPress != null)
            {
                KeyPress(aSender, e);
            }
        }

        internal void RaiseLeave(object aSender)
        {
            if (Leave != null)
            {
                Leave(aSender, EventArgs.Empty);
            }
        }

        internal void RaiseClick(object aSender)
        {
            if (Click != null)
            {
                Click(aSender, EventArgs.Empty);
            }
        }

        /// <summary>An editor of these settings, the sender of their events when a grid cell is edited (null: none).</summary>
        internal virtual BaseEdit CreateEditor()
        {
            // Settings classes that do not override this get null here, whereas each DevExpress
            // repository item creates an editor of its own kind.
            return null;
        }

        /// <summary>The text a cell or bar item shows for a value edited through these settings.</summary>
        internal virtual string GetDisplayText(object aValue)
        {
            if (aValue == null || aValue is DBNull)
            {
                return NullText ?? string.Empty;
            }
            // Values become text through Convert.ToString alone here, while DevExpress applies the
            // item's display format first.
            return Convert.ToString(aValue);
        }
        #endregion
    }
}
