using System;
using System.Drawing;
using DevExpress.XtraEditors;
using ZenmeMex.Common.Business;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The base of the program's leaf controls. AfterFirstLoaded runs once, right after the first
    /// Load (when the handlers of Load have run); UseCustomFont is called by CustomFontUtil with
    /// the font of the type the control subscribed to; QAutoScaleFactor is the screen's scale
    /// against 96 DPI, for sizes set in code.
    /// </summary>
    public class BaseXtraUserControl : XtraUserControl
    {
        #region Fields
        private bool FFirstLoaded;
        #endregion

        #region Properties

        public SizeF QAutoScaleFactor
        {
            get { return ZenmeMex.MessageBox.DPI.SystemScaleFactor; }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!FFirstLoaded)
            {
                FFirstLoaded = true;
                AfterFirstLoaded();
            }
        }

        /// <summary>Runs once after the first load.</summary>
        protected virtual void AfterFirstLoaded()
        {
        }

        /// <summary>
        /// The font of a type this control subscribed to (CustomFontUtil.Subscribe) is aFont now.
        /// The base uses it for the whole control.
        /// </summary>
        public virtual void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
            if (!IsDisposed && aFont != null)
            {
                Font = aFont;
            }
        }

        #endregion
    }
}
