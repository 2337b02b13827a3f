// Stand-in for the Actipro UIStudio Dock TabbedMdiWindow: the base of the dock windows, a panel that holds its
// controls, shown by the ToolWindowContainer that it sits in.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.ComponentModel;

namespace ActiproSoftware.UIStudio.Dock
{
    public class TabbedMdiWindow : Panel
    {
        #region Fields
        private DockManager FDockManager;
        private int FPaintSuspendCount;
        #endregion

        #region Constructor
        public TabbedMdiWindow()
        {
            Key = string.Empty;
            CanClose = DefaultableBoolean.Default;
            CanFloat = DefaultableBoolean.Default;
            IsOpen = true;
        }
        #endregion

        #region Properties
        /// <summary>The name that the dock manager and its saved layouts know this window by.</summary>
        [DefaultValue("")]
        public string Key { get; set; }

        public DefaultableBoolean CanClose { get; set; }

        public DefaultableBoolean CanFloat { get; set; }

        /// <summary>The size the window asks for when docked (kept; the container decides the real size).</summary>
        public Size DockedSize { get; set; }

        /// <summary>The dock manager that owns this window; setting it registers the window there.</summary>
        public DockManager DockManager
        {
            get { return FDockManager; }
            set
            {
                if (FDockManager == value)
                {
                    return;
                }
                if (FDockManager != null)
                {
                    FDockManager.UnregisterWindow(this);
                }
                FDockManager = value;
                if (FDockManager != null)
                {
                    FDockManager.RegisterWindow(this);
                }
            }
        }

        /// <summary>The container that shows this window (null when it sits in none).</summary>
        [Browsable(false)]
        public ToolWindowContainer TabbedMdiContainer
        {
            get { return Parent as ToolWindowContainer; }
        }

        /// <summary>True when the window is open and is the one its container shows.</summary>
        [Browsable(false)]
        public bool Active
        {
            get
            {
                ToolWindowContainer lContainer = TabbedMdiContainer;
                return IsOpen && lContainer != null && lContainer.SelectedWindow == this;
            }
        }

        /// <summary>False once the window was closed (by CloseAllActiveToolWindows or a loaded layout).</summary>
        internal bool IsOpen { get; set; }
        #endregion

        #region Methods
        /// <summary>Opens the window, makes its container show it and gives it the focus.</summary>
        public void Activate()
        {
            IsOpen = true;
            ToolWindowContainer lContainer = TabbedMdiContainer;
            if (lContainer != null)
            {
                lContainer.SelectWindow(this);
            }
            if (CanFocus)
            {
                Focus();
            }
        }

        /// <summary>Closes the window: its container stops showing it.</summary>
        internal void CloseWindow()
        {
            IsOpen = false;
            ToolWindowContainer lContainer = TabbedMdiContainer;
            if (lContainer != null)
            {
                lContainer.RefreshWindows();
            }
        }

        public void SuspendPainting()
        {
            FPaintSuspendCount++;
        }

        public void ResumePainting()
        {
            if (FPaintSuspendCount > 0)
            {
                FPaintSuspendCount--;
            }
            if (FPaintSuspendCount == 0)
            {
                Invalidate(true);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (FPaintSuspendCount == 0)
            {
                base.OnPaint(e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ToolWindowContainer lContainer = TabbedMdiContainer;
            if (lContainer != null)
            {
                lContainer.RefreshWindows();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DockManager = null;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
