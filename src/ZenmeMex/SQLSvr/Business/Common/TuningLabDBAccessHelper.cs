using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// The database helper of a lab session: asks the catalog through the connection handle the
    /// engine gave the session (LabSetConnection / LabGetConnectionHandle reply). Without a handle
    /// of its own it uses the one TConnectionManager knows for the profile.
    /// </summary>
    public class TuningLabDBAccessHelper : TDBAccessHelper
    {
        private int FConnHandle = -1;

        public TuningLabDBAccessHelper(string aProfileString)
            : base(aProfileString)
        {
        }

        /// <summary>
        /// The engine's connection handle; -1 when not connected. Setting a handle tells
        /// TConnectionManager that the profile is connected.
        /// </summary>
        public int ConnHandle
        {
            get { return CurrentHandle; }
            set
            {
                if (value != FConnHandle)
                {
                    ClearCache();
                }
                FConnHandle = value;
                if (value >= 0)
                {
                    TConnectionManager.RegisterConnection(ProfileString, value);
                }
            }
        }

        protected override int CurrentHandle
        {
            get { return FConnHandle >= 0 ? FConnHandle : base.CurrentHandle; }
        }

        public override void CopyData(TDBAccessHelper aSource)
        {
            base.CopyData(aSource);
            TuningLabDBAccessHelper lSource = aSource as TuningLabDBAccessHelper;
            if (lSource != null)
            {
                FConnHandle = lSource.FConnHandle;
            }
        }
    }
}
