// Stand-in for the DevExpress BarAndDockingController: shared look settings of bars (kept, not painted).
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarAndDockingController : Component, ISupportInitialize
    {
        #region Fields
        private readonly BarAppearances FAppearancesBar = new BarAppearances();
        private readonly BarProperties FPropertiesBar = new BarProperties();
        private readonly UserLookAndFeel FLookAndFeel = new UserLookAndFeel();
        #endregion

        /// <summary>
        /// Only this constructor exists here; DevExpress also offers a parameterless one.
        /// </summary>
        public BarAndDockingController(IContainer aContainer)
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
        }

        #region Properties
        public BarAppearances AppearancesBar { get { return FAppearancesBar; } }
        public BarProperties PropertiesBar { get { return FPropertiesBar; } }
        public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }
        #endregion

        #region Methods
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
        #endregion

        #region Nested types
        /// <summary>The AppearancesBar settings: the appearance of a bar.</summary>
        public class BarAppearances
        {
            private readonly AppearanceObject FBar = new AppearanceObject();

            public AppearanceObject Bar { get { return FBar; } }
        }

        /// <summary>The PropertiesBar settings.</summary>
        public class BarProperties
        {
            public bool AllowLinkLighting { get; set; }
        }
        #endregion
    }
}
