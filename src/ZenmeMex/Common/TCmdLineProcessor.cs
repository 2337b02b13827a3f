using System;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Sends data back to the tool that started the SQL Lab. The calling tool's window hooks
    /// OnReturnSQL while it is open; with no window hooked there is nobody to send to.
    /// </summary>
    public static class TCmdLineProcessor
    {
        public static event Action<QAITReturnDataRequest> OnReturnSQL;

        public static bool IsRebarWindowExists(QAITReturnDataRequest aData)
        {
            return OnReturnSQL != null;
        }

        public static void ReturnSQL(QAITReturnDataRequest aData)
        {
            Action<QAITReturnDataRequest> lHandler = OnReturnSQL;
            if (lHandler != null)
            {
                lHandler(aData);
            }
        }
    }
}
