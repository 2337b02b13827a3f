// Stand-in for the DevExpress XtraTabControl: a Windows Forms TabControl whose TabPages keep hidden pages
// too (PageVisible), with SelectedPageChanging/SelectedPageChanged and a header that can be hidden.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        #region Fields
        private readonly XtraTabPageCollection FPages;
        private readonly AppearanceObject FAppearance = new AppearanceObject();
        private DefaultBoolean FShowTabHeader = DefaultBoolean.Default;
        private TabHeaderLocation FHeaderLocation = TabHeaderLocation.Top;
        private XtraTabPage FLastPage;
        private bool FSyncing;
        private object FImageList;
        #endregion

        public XtraTabControl()
        {
            FPages = new XtraTabPageCollection(this);
        }

        #region Properties
        public new XtraTabPageCollection TabPages { get { return FPages; } }
        /// <summary>
        /// Only stored: nothing here reads this AppearanceObject, so its settings change nothing
        /// drawn, unlike DevExpress, which paints the tabs with it.
        /// </summary>
        public new AppearanceObject Appearance { get { return FAppearance; } }
        /// <summary>
        /// BorderStyle, BorderStylePage, HeaderButtons and PaintStyleName are kept but never read,
        /// so they leave the look unchanged, unlike DevExpress, where they style the control.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public string PaintStyleName { get; set; }

        /// <summary>An ImageCollection or ImageList for the page images.</summary>
        public new object ImageList
        {
            get { return FImageList; }
            set
            {
                FImageList = value;
                // Only a Windows Forms ImageList reaches the tab strip, so an ImageCollection is
                // kept but shows no images, unlike DevExpress, which draws page images from
                // either.
                base.ImageList = value as ImageList;
            }
        }

        public TabHeaderLocation HeaderLocation
        {
            get { return FHeaderLocation; }
            set
            {
                FHeaderLocation = value;
                Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : TabAlignment.Top;
            }
        }

        public DefaultBoolean ShowTabHeader
        {
            get { return FShowTabHeader; }
            set
            {
                FShowTabHeader = value;
                if (value == DefaultBoolean.False)
                {
                    base.Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
                else
                {
                    base.Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                    ItemSize = Size.Empty;
                }
            }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return base.SelectedTab as XtraTabPage; }
            set
            {
                if (value != null && value.PageVisible && base.TabPages.Contains(value))
                {
                    // Mono's TabControl takes the focus when code changes its page; the real
                    // control leaves the focus where it was.
                    Control vFocused = ContainsFocus ? null : FindFocused(FindForm());
                    base.SelectedTab = value;
                    if (vFocused != null && !vFocused.Focused && vFocused.CanFocus)
                    {
                        vFocused.Focus();
                    }
                }
            }
        }

        /// <summary>The index in TabPages (hidden pages included) of the selected page.</summary>
        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : FPages.IndexOf(SelectedTabPage); }
            set
            {
                if (value >= 0 && value < FPages.Count)
                {
                    SelectedTabPage = FPages[value];
                }
            }
        }
        #endregion

        #region Events
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Empty, like EndInit below: changes made between the two apply at once, unlike
        /// DevExpress, which holds its updates until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        private static Control FindFocused(Control aRoot)
        {
            if (aRoot == null || !aRoot.ContainsFocus)
            {
                return null;
            }
            if (aRoot.Focused)
            {
                return aRoot;
            }
            foreach (Control vChild in aRoot.Controls)
            {
                Control vFound = FindFocused(vChild);
                if (vFound != null)
                {
                    return vFound;
                }
            }
            return null;
        }

        /// <summary>Makes the Windows Forms tab strip show the visible pages of TabPages, in order.</summary>
        internal void SyncPages()
        {
            XtraTabPage vSelected = SelectedTabPage;
            FSyncing = true;
            try
            {
                SuspendLayout();
                int vIndex = 0;
                foreach (XtraTabPage vPage in FPages)
                {
                    if (!vPage.PageVisible)
                    {
                        continue;
                    }
                    int vAt = base.TabPages.IndexOf(vPage);
                    if (vAt != vIndex)
                    {
                        if (vAt >= 0)
                        {
                            base.TabPages.Remove(vPage);
                        }
                        base.TabPages.Insert(vIndex, vPage);
                    }
                    vIndex++;
                }
                while (base.TabPages.Count > vIndex)
                {
                    base.TabPages.RemoveAt(base.TabPages.Count - 1);
                }
                // Every page, hidden or not yet shown, and the controls on it keep window handles,
                // as the pages of the real control do, so that Invoke and IsHandleCreated on the
                // controls it holds behave as on a page that was shown.
                if (IsHandleCreated)
                {
                    foreach (XtraTabPage vPage in FPages)
                    {
                        CreateHandles(vPage);
                    }
                }
                ResumeLayout();
            }
            finally
            {
                FSyncing = false;
            }
            if (vSelected != null && vSelected.PageVisible && base.TabPages.Contains(vSelected))
            {
                base.SelectedTab = vSelected;
            }
            OnPageMaybeChanged();
        }

        /// <summary>A page added straight to Controls joins TabPages too.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            XtraTabPage vPage = e.Control as XtraTabPage;
            if (!FSyncing && vPage != null && !FPages.Contains(vPage))
            {
                FPages.Add(vPage);
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (FSyncing || e.Action != TabControlAction.Selecting)
            {
                return;
            }
            TabPageChangingEventArgs vArgs = new TabPageChangingEventArgs(FLastPage, e.TabPage as XtraTabPage);
            if (SelectedPageChanging != null && vArgs.Page != FLastPage)
            {
                SelectedPageChanging(this, vArgs);
                e.Cancel = vArgs.Cancel;
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (XtraTabPage vPage in FPages)
            {
                CreateHandles(vPage);
            }
        }

        private static void CreateHandles(Control aControl)
        {
            if (!aControl.IsHandleCreated)
            {
                System.IntPtr vHandle = aControl.Handle;
            }
            foreach (Control vChild in aControl.Controls)
            {
                CreateHandles(vChild);
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!FSyncing)
            {
                OnPageMaybeChanged();
            }
        }

        private void OnPageMaybeChanged()
        {
            XtraTabPage vPage = SelectedTabPage;
            if (vPage == FLastPage)
            {
                return;
            }
            XtraTabPage vPrev = FLastPage;
            FLastPage = vPage;
            // as with the real control, the controls of the page shown have their windows by the
            // time SelectedPageChanged is raised
            if (vPage != null && IsHandleCreated)
            {
                ((Control)vPage).Visible = true;
                vPage.CreateControl();
            }
            if (SelectedPageChanged != null)
            {
                SelectedPageChanged(this, new TabPageChangedEventArgs(vPrev, vPage));
            }
        }
        #endregion
    }
}
