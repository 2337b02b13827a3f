using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Business.Common;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    public class PreferenceTests
    {
        /// <summary>
        /// The lab's preferences as the next start of the program reads them.
        /// </summary>
        private static TParaSQLab ReadAtNextStart()
        {
            return (TParaSQLab)Activator.CreateInstance(typeof(TParaSQLab), true);
        }

        /// <summary>
        /// Chooses on the description page, as a user does.
        /// </summary>
        private static void Choose(bool aPlanControl, bool aSkipDescriptionPage)
        {
            Form lWindow = LabWindow.Window;
            UIThread.Run(() =>
            {
                ucSQLLabDesc lDesc = LabWindow.Find<ucSQLLabDesc>(lWindow).Single();
                Reach.Field<CheckEdit>(lDesc, aPlanControl ? "chkSetBaselineAsDefault" : "chkSetRewriteAsDefault").Checked = true;
                Reach.Field<CheckEdit>(lDesc, "chkNotShowDescPage").Checked = aSkipDescriptionPage;
            });
        }

        [Fact]
        public void DescriptionPageChoicesAreReadBackAtTheNextStart()
        {
            TParaSQLab lBefore = ReadAtNextStart();
            try
            {
                Choose(true, true);
                TParaSQLab lNextStart = ReadAtNextStart();
                Assert.Equal(LabMode.PlanControl, lNextStart.DefaultCreateTuningSessionMode);
                Assert.False(lNextStart.ShowCreateSessionDesc);

                Choose(false, false);
                lNextStart = ReadAtNextStart();
                Assert.Equal(LabMode.SQLRewrite, lNextStart.DefaultCreateTuningSessionMode);
                Assert.True(lNextStart.ShowCreateSessionDesc);
            }
            finally
            {
                // The preferences are the user's own (Mono keeps them under ~/.mono/registry).
                Choose(lBefore.DefaultCreateTuningSessionMode == LabMode.PlanControl, !lBefore.ShowCreateSessionDesc);
            }
        }
    }
}
