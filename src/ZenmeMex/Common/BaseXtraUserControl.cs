using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common.Business;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The base of the program's leaf controls. AfterFirstLoaded runs once, right after the first
    /// Load (when the handlers of Load have run); UseCustomFont is called by CustomFontUtil with
    /// the font of the type the control subscribed to. When Windows Forms scales the control for
    /// the screen's text size, CustomScaleControl follows, so sizes set in code can be scaled by
    /// QAutoScaleFactor, the scale applied so far (1.0 when none).
    /// </summary>
    public class BaseXtraUserControl : XtraUserControl
    {
        #region Fields
        private bool FFirstLoaded;
        private SizeF FAutoScaleFactor = new SizeF(1f, 1f);
        #endregion

        #region Properties

        /// <summary>The scale Windows Forms applied to this control so far (1.0, 1.0 when none).</summary>
        public SizeF QAutoScaleFactor
        {
            get { return FAutoScaleFactor; }
        }

        /// <summary>True from the first Load on (already while AfterFirstLoaded runs).</summary>
        protected bool IsLoaded
        {
            get { return FFirstLoaded; }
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

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (factor.Width > 0 && factor.Height > 0 && (factor.Width != 1f || factor.Height != 1f))
            {
                FAutoScaleFactor = new SizeF(FAutoScaleFactor.Width * factor.Width, FAutoScaleFactor.Height * factor.Height);
                CustomScaleControl(factor, specified);
            }
        }

        /// <summary>
        /// Called after Windows Forms scaled the control by aFactor, for the sizes the designer
        /// does not scale.
        /// </summary>
        protected virtual void CustomScaleControl(SizeF aFactor, BoundsSpecified aSpecified)
        {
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
