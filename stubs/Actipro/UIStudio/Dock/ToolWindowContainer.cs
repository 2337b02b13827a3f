// Stand-in for the Actipro UIStudio Dock ToolWindowContainer: a panel docked where the code docks it that shows
// one of its tool windows at a time, with a caption bar (the shown window's Text) on top and, when it holds more
// than one open window, a tab strip at the bottom to switch between them. Docked at the top or bottom, it makes
// room (up to half its parent's height) for the least height its shown window asks for (AutoScrollMinSize), as
// the user would drag the splitter of the real control.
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
        private int FDesignedHeight = -1;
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
                lWindow.Layout += Window_Layout;
                RefreshWindows();
            }
        }

        /// <summary>
        /// A top or bottom container takes the height its shown window asks for (AutoScrollMinSize) and half its
        /// designed room again, never less than its designed height nor more than half its parent's height.
        /// </summary>
        private void Window_Layout(object sender, LayoutEventArgs e)
        {
            TabbedMdiWindow lWindow = sender as TabbedMdiWindow;
            if (lWindow != FSelectedWindow || (Dock != DockStyle.Bottom && Dock != DockStyle.Top) || Parent == null || !lWindow.AutoScroll)
            {
                return;
            }
            if (FDesignedHeight < 0)
            {
                FDesignedHeight = Height;
            }
            // the least size shows the window's fixed part and one row: half the designed room again shows rows
            int lChrome = Height - lWindow.ClientSize.Height;
            int lWanted = lChrome + lWindow.AutoScrollMinSize.Height + (FDesignedHeight - lChrome) / 2;
            int lHeight = Math.Max(FDesignedHeight, Math.Min(lWanted, Parent.ClientSize.Height / 2));
            if (lHeight != Height)
            {
                Height = lHeight;
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            TabbedMdiWindow lWindow = e.Control as TabbedMdiWindow;
            if (lWindow != null && FWindows.Remove(lWindow))
            {
                lWindow.Layout -= Window_Layout;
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
