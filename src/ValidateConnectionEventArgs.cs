using System;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Lets the owner of frmSelectConnection refuse a chosen connection: set Validation to false
    /// and give the reason in Message.
    /// </summary>
    public class ValidateConnectionEventArgs : EventArgs
    {
        private readonly ConnectionProfile FConnProfile;
        private bool FValidation = true;
        private string FMessage = string.Empty;

        public ValidateConnectionEventArgs(ConnectionProfile aConnProfile)
        {
            FConnProfile = aConnProfile;
        }

        /// <summary>
        /// The chosen connection (server version and edition are known once it is connected).
        /// </summary>
        public ConnectionProfile ConnProfile
        {
            get { return FConnProfile; }
        }

        public bool Validation
        {
            get { return FValidation; }
            set { FValidation = value; }
        }

        public string Message
        {
            get { return FMessage; }
            set { FMessage = value ?? string.Empty; }
        }
    }
}
