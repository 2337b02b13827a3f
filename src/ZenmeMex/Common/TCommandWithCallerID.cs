namespace ZenmeMex.Common
{
    /// <summary>
    /// A command together with the id of the user control that sent it, so the reply can be
    /// routed back to that control.
    /// </summary>
    public class TCommandWithCallerID
    {
        private readonly object FActionCommand;
        private readonly object FUserControlID;

        public TCommandWithCallerID(object aActionCommand, object aUserControlID)
        {
            FActionCommand = aActionCommand;
            FUserControlID = aUserControlID;
        }

        public object ActionCommand
        {
            get { return FActionCommand; }
        }

        public object UserControlID
        {
            get { return FUserControlID; }
        }

        public override string ToString()
        {
            return (FActionCommand == null ? "" : FActionCommand.ToString()) + " -> " + (FUserControlID == null ? "" : FUserControlID.ToString());
        }
    }
}
