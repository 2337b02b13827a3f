// Stand-in for the DevExpress BaseView: a view of a GridControl (the settings and events of how the grid shows
// its data). The GridControl renders its MainView through one DataGridView.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        #region Fields
        private GridControl FGridControl;
        private int FUpdateCount;
        #endregion

        #region Properties
        public string Name { get; set; }

        /// <summary>The grid control that shows this view.</summary>
        public GridControl GridControl
        {
            get { return FGridControl; }
            set { FGridControl = value; }
        }

        /// <summary>True while BeginUpdate / BeginDataUpdate / BeginSort calls are open.</summary>
        protected bool IsLocked { get { return FUpdateCount > 0; } }
        #endregion

        #region Events
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        #endregion

        #region Update locking
        public virtual void BeginUpdate()
        {
            FUpdateCount++;
        }

        public virtual void EndUpdate()
        {
            if (FUpdateCount > 0)
            {
                FUpdateCount--;
            }
            if (FUpdateCount == 0)
            {
                OnUpdateEnded();
            }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>Runs when the last open update ends: the view re-reads and re-shows its data.</summary>
        protected virtual void OnUpdateEnded()
        {
        }
        #endregion

        /// <summary>Gives the grid control showing the view the input focus.</summary>
        public bool Focus()
        {
            return FGridControl != null && FGridControl.Focus();
        }

        #region Layout
        public virtual void SaveLayoutToStream(Stream aStream)
        {
        }

        public virtual void RestoreLayoutFromStream(Stream aStream)
        {
        }
        #endregion

        #region Raising (called by the grid control)
        internal void RaiseDoubleClick(EventArgs e)
        {
            if (DoubleClick != null)
            {
                DoubleClick(this, e);
            }
        }

        internal void RaiseClick(EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }

        internal void RaiseMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null)
            {
                MouseDown(this, e);
            }
        }

        internal void RaiseMouseUp(MouseEventArgs e)
        {
            if (MouseUp != null)
            {
                MouseUp(this, e);
            }
        }

        internal void RaiseMouseMove(MouseEventArgs e)
        {
            if (MouseMove != null)
            {
                MouseMove(this, e);
            }
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(this, e);
            }
        }
        #endregion
    }
}
