using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.DevExpressCtrls;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The font of each kind of text (CustomFontUserType: fixed-width for SQL text, the UI font
    /// for the rest), and the controls that show each kind. A subscriber gets the font of its kind
    /// when it subscribes: controls and reports through their UseCustomFont, grid views as their
    /// row font. Subscribers are held weakly and dropped on Unsubscribe (in their Dispose).
    /// </summary>
    public static class CustomFontUtil
    {
        #region Fields
        private static readonly object FLock = new object();
        private static readonly Dictionary<CustomFontUserType, Font> FFonts = new Dictionary<CustomFontUserType, Font>();
        private static readonly List<KeyValuePair<CustomFontUserType, WeakReference>> FSubscribers = new List<KeyValuePair<CustomFontUserType, WeakReference>>();
        #endregion

        #region Methods

        /// <summary>
        /// The font for aType: the SQL text kinds use a fixed-width font, the others the UI font.
        /// </summary>
        public static Font GetFont(CustomFontUserType aType)
        {
            lock (FLock)
            {
                Font vFont;
                if (!FFonts.TryGetValue(aType, out vFont))
                {
                    switch (aType)
                    {
                        case CustomFontUserType.SQLEditor:
                        case CustomFontUserType.GeneralSQLTextbox:
                        case CustomFontUserType.WorkAreaSQLTextbox:
                            vFont = new Font(FontFamily.GenericMonospace, 9.75f, FontStyle.Regular, GraphicsUnit.Point);
                            break;
                        default:
                            vFont = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
                            break;
                    }
                    FFonts[aType] = vFont;
                }
                return vFont;
            }
        }

        public static void Subscribe(CustomFontUserType aType, BaseXtraUserControl aControl)
        {
            Add(aType, aControl);
            aControl.UseCustomFont(aType, GetFont(aType));
        }

        public static void Subscribe(CustomFontUserType aType, DevExpressXtraReport aReport)
        {
            Add(aType, aReport);
            aReport.UseCustomFont(aType, GetFont(aType));
        }

        public static void Subscribe(CustomFontUserType aType, GridView aView)
        {
            Add(aType, aView);
            ApplyToView(aView, GetFont(aType));
        }

        public static void Unsubscribe(object aSubscriber)
        {
            lock (FLock)
            {
                FSubscribers.RemoveAll(delegate(KeyValuePair<CustomFontUserType, WeakReference> aPair)
                {
                    object vTarget = aPair.Value.Target;
                    return vTarget == null || vTarget == aSubscriber;
                });
            }
        }

        private static void Add(CustomFontUserType aType, object aSubscriber)
        {
            if (aSubscriber == null)
            {
                throw new ArgumentNullException("aSubscriber");
            }
            lock (FLock)
            {
                FSubscribers.Add(new KeyValuePair<CustomFontUserType, WeakReference>(aType, new WeakReference(aSubscriber)));
            }
        }

        private static void ApplyToView(GridView aView, Font aFont)
        {
            aView.Appearance.Row.Font = aFont;
            aView.Appearance.Row.Options.UseFont = true;
        }

        #endregion
    }
}
