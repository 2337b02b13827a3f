using System.Windows.Forms;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Joins controls to topics of the help file through a HelpProvider, so that F1 on the control
    /// opens its topic. Without a help file the provider's namespace is empty and F1 shows nothing.
    /// </summary>
    public static class THelpFile
    {
        public static void AssignHelpTopic(HelpProvider aProvider, Control aControl, HelpTopics aTopic)
        {
            if (aProvider == null || aControl == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(aProvider.HelpNamespace))
            {
                aProvider.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            }
            aProvider.SetHelpNavigator(aControl, HelpNavigator.TopicId);
            aProvider.SetHelpKeyword(aControl, ((int)aTopic).ToString());
            aProvider.SetShowHelp(aControl, !string.IsNullOrEmpty(aProvider.HelpNamespace));
        }
    }
}
