// Stand-in for the Actipro UIStudio Dock ToolWindowContainer: a panel docked where the code docks it that shows
// one of its tool windows at a time, with a caption bar (the shown window's Text) on top and, when it holds more
// than one open window, a tab strip at the bottom to switch between them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public class ToolWindowContainer : Panel
    {
        #region Fields
        private readonly Label FCaption;
        private readonly ToolStrip FTabs;
        private readonly List<TabbedMdiWindow> FWindows = new List<TabbedMdiWindow>();
        private TabbedMdiWindow FSelectedWindow;
        private bool FRefreshing;
        #endregion

        #region Constructor
        public ToolWindowContainer()
        {
            FCaption = new Label();
            FCaption.Dock = DockStyle.Top;
            FCaption.Height = 20;
            FCaption.TextAlign = ContentAlignment.MiddleLeft;
            FCaption.BackColor = SystemColors.InactiveCaption;
            FCaption.ForeColor = SystemColors.InactiveCaptionText;
            FTabs = new ToolStrip();
            FTabs.Dock = DockStyle.Bottom;
            FTabs.GripStyle = ToolStripGripStyle.Hidden;
            FTabs.Visible = false;
            FTabs.Font = FCaption.Font;
            Controls.Add(FCaption);
            Controls.Add(FTabs);
        }
        #endregion

        #region Properties
        public DockManager DockManager { get; set; }

        /// <summary>The window this container shows.</summary>
        internal TabbedMdiWindow SelectedWindow
        {
            get { return FSelectedWindow; }
        }
        #endregion

        #region Methods
        internal void SelectWindow(TabbedMdiWindow aWindow)
        {
            if (FWindows.Contains(aWindow))
            {
                FSelectedWindow = aWindow;
            }
            RefreshWindows();
        }

        /// <summary>Shows the selected open window, hides the others and rebuilds the caption and the tabs.</summary>
        internal void RefreshWindows()
        {
            if (FRefreshing)
            {
                return;
            }
            FRefreshing = true;
            try
            {
                List<TabbedMdiWindow> lOpen = FWindows.FindAll(w => w.IsOpen);
                if (FSelectedWindow == null || !lOpen.Contains(FSelectedWindow))
                {
                    FSelectedWindow = lOpen.Count > 0 ? lOpen[0] : null;
                }
                foreach (TabbedMdiWindow lWindow in FWindows)
                {
                    lWindow.Visible = lWindow == FSelectedWindow;
                }
                if (FSelectedWindow != null)
                {
                    FSelectedWindow.BringToFront();
                }
                FCaption.Text = FSelectedWindow != null ? FSelectedWindow.Text : string.Empty;

                FTabs.Items.Clear();
                foreach (TabbedMdiWindow lWindow in lOpen)
                {
                    TabbedMdiWindow lTarget = lWindow;
                    ToolStripButton lButton = new ToolStripButton(lWindow.Text);
                    lButton.Checked = lWindow == FSelectedWindow;
                    lButton.Click += (s, e) => lTarget.Activate();
                    FTabs.Items.Add(lButton);
                }
                FTabs.Visible = lOpen.Count > 1;
                Visible = lOpen.Count > 0;
            }
            finally
            {
                FRefreshing = false;
            }
        }

        /// <summary>
        /// The real dock manager creates the controls of every tool window up front, so each one has
        /// loaded even while another window of the same container is shown.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (TabbedMdiWindow lWindow in FWindows.ToArray())
            {
                if (!lWindow.Created && lWindow.IsOpen)
                {
                    lWindow.Visible = true;
                    lWindow.Visible = lWindow == FSelectedWindow;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            TabbedMdiWindow lWindow = e.Control as TabbedMdiWindow;
            if (lWindow != null && !FWindows.Contains(lWindow))
            {
                FWindows.Add(lWindow);
                lWindow.Dock = DockStyle.Fill;
                RefreshWindows();
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            TabbedMdiWindow lWindow = e.Control as TabbedMdiWindow;
            if (lWindow != null && FWindows.Remove(lWindow))
            {
                if (FSelectedWindow == lWindow)
                {
                    FSelectedWindow = null;
                }
                RefreshWindows();
            }
        }
        #endregion
    }
}
