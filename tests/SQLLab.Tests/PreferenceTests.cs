/*
 * Checks that choices made in the lab's UI (the description page, the preferences dialog opened
 * from the editor's parameter link, and the intelligence level buttons) reach the stored
 * preferences and the toolbar captions. Each test first notes the stored value, then works the
 * shared main window on the UI thread through LabWindow and Reach. It reads the stored value back
 * through a new preference object and restores the original in finally, so later tests and the
 * user's own preferences are left as found. Dialogs are answered through Reach.AnswerDialog, and
 * each test waits until no preference dialog is left open before it checks anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Common;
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
            // The true argument lets Activator call the non-public parameterless constructor, so
            // each call builds a new object rather than returning one already in use.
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
                // Only the box for the chosen mode is checked; the other is left to the page, so
                // Choose(true, …) means Plan Control and Choose(false, …) means SQL Rewrite.
                Reach.Field<CheckEdit>(lDesc, aPlanControl ? "chkSetBaselineAsDefault" : "chkSetRewriteAsDefault").Checked = true;
                // The box means "skip the page", so checking it is expected to read back as
                // ShowCreateSessionDesc false, the reverse of the argument.
                Reach.Field<CheckEdit>(lDesc, "chkNotShowDescPage").Checked = aSkipDescriptionPage;
            });
        }

        [Fact]
        public void DescriptionPageChoicesAreReadBackAtTheNextStart()
        {
            // Read before any change, so finally can put it back; the restore negates
            // ShowCreateSessionDesc for the same reason Choose's skip flag is its reverse.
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

        [Fact]
        public void ParameterizationLinkOpensThePreferencesAndOKKeepsAChangedSetting()
        {
            // The dialog is asked to store the opposite of this value, so a change that was kept
            // can be told apart from no change.
            bool lBefore = ((TParaOpt)Activator.CreateInstance(typeof(TParaOpt), true)).AnsiSQL.Value;
            LabJobTests.PreparedSession();
            ucSQLLabTextEditor lEditor = UIThread.Run(() => LabWindow.Find<ucSQLLabSQLDetails>(LabWindow.Window).Single().SQLTextScenario);
            try
            {
                // The link's click is raised through OnClick on the UI thread; AnswerDialog
                // returns only after that call has come back with the dialog's answer.
                Reach.AnswerDialog<frmPreferenceLab>(() => Reach.Call(Reach.Field<Control>(lEditor, "hyperParameter"), "OnClick", EventArgs.Empty), aDialog =>
                {
                    // The Results node is focused first; the test then expects exactly one
                    // ucPrefOptResult among the dialog's controls.
                    aDialog.SetFocusedNode(aDialog.FindNodeByFieldValue("Caption", "Results"));
                    Reach.Field<CheckEdit>(LabWindow.Find<ucPrefOptResult>(aDialog).Single(), "chkAnsiSQL").Checked = !lBefore;
                    Reach.Field<SimpleButton>(aDialog, "btnOK").PerformClick();
                });
                // Reading back only after the dialog has gone means whatever OK did to store the
                // setting has already run.
                Assert.True(UIThread.WaitFor(() => !Application.OpenForms.OfType<frmPreferenceLab>().Any()));
                Assert.Equal(!lBefore, ((TParaOpt)Activator.CreateInstance(typeof(TParaOpt), true)).AnsiSQL.Value);
            }
            finally
            {
                // The restore goes through the shared instance and is then written out, so the
                // next new object reads the original value.
                TParaOpt.Instance.AnsiSQL.Value = lBefore;
                TParaOpt.Instance.ResSaveValuestoReg();
            }
        }

        [Fact]
        public void IntelligenceLevelButtonsOpenTheirPagesAndShowALevelChangedThere()
        {
            int lBefore = TParaIdx.Instance.IdxIntLevel;
            // Always a different level: 3 gives 4, 5 gives 4.
            int lLevel = lBefore == 5 ? 4 : lBefore + 1;
            // The buttons open these pages for a SQL Rewrite session; another test may have left a Plan Control one in front.
            LabJobTests.PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            BarButtonItem lIndexButton = Reach.Field<BarButtonItem>(lMid, "FBtnIndexIntelligence");
            BarButtonItem lOptimizerButton = Reach.Field<BarButtonItem>(lMid, "FBtnOptIntelligence");
            try
            {
                Reach.AnswerDialog<frmPreferenceLab>(() => Reach.Click(lOptimizerButton), aDialog =>
                {
                    // The parent of the focused node names the section that the button opened.
                    Assert.Equal("Optimizer", aDialog.PreferenceTree.FocusedNode.ParentNode.GetValue("Caption"));
                    Reach.Field<SimpleButton>(aDialog, "btnCancel").PerformClick();
                });
                Assert.True(UIThread.WaitFor(() => !Application.OpenForms.OfType<frmPreferenceLab>().Any()));

                Reach.AnswerDialog<frmPreferenceLab>(() => Reach.Click(lIndexButton), aDialog =>
                {
                    Assert.Equal("Index Expert", aDialog.PreferenceTree.FocusedNode.ParentNode.GetValue("Caption"));
                    Reach.Field<TrackBarControl>(LabWindow.Find<ucPrefIndexInt>(aDialog).Single(), "trbIndexIntLevel").Value = lLevel;
                    Reach.Field<SimpleButton>(aDialog, "btnOK").PerformClick();
                });
                Assert.True(UIThread.WaitFor(() => !Application.OpenForms.OfType<frmPreferenceLab>().Any()));
                // The caption shows the bare number, and the hint only has to contain it.
                Assert.Equal(lLevel.ToString(), UIThread.Run(() => lIndexButton.Caption));
                Assert.Contains(lLevel.ToString(), UIThread.Run(() => lIndexButton.Hint));
            }
            finally
            {
                TParaIdx.Instance.IdxIntLevel = lBefore;
                // Refreshes the buttons so they show the restored level again.
                UIThread.Run(() => lMid.UpdateIntelligenceLevel());
            }
        }

        [Fact]
        public void PlanControlLevelButtonOpensThePlanGuidePageAndShowsALevelKeptWithOK()
        {
            int lBefore = TParaOpt.Instance.PlanGuideIntLevel;
            string lBeforeName = TParaOpt.Instance.PlanGuideIntLevelName;
            int lLevel = lBefore == 5 ? 4 : lBefore + 1;
            LabWindow.EnsureSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabSessionTabMidUI lTabs = UIThread.Run(() => lMid.SQLLabSessionTabMideUI);
            BarButtonItem lButton = Reach.Field<BarButtonItem>(lMid, "FBtnOptIntelligence");
            // Kept so that finally can wait until the extra Plan Control session is gone.
            int lCount = UIThread.Run(() => lTabs.SessionCount);
            LabJobTests.NewSession(lTabs, "mnuNewPlanControl");
            try
            {
                // Cancel keeps the stored level, OK keeps the one chosen; the next start reads it back.
                foreach (bool lOK in new[] { false, true })
                {
                    // Different starting values, so a pair that was never set cannot compare
                    // equal.
                    decimal lQuota = 0, lShownQuota = -1;
                    Reach.AnswerDialog<frmBasePreference>(() => Reach.Click(lButton), aDialog =>
                    {
                        ucPrefPlanGuideInt lPage = LabWindow.Find<ucPrefPlanGuideInt>(aDialog).Single();
                        TrackBarControl lSlider = Reach.Field<TrackBarControl>(lPage, "tkbIntLevel");
                        // The slider moved up shows the higher level's quota in the Total Quota box.
                        lSlider.Value = 1;
                        lSlider.Value = 5;
                        // The expected quota comes from the page's own list of levels, from the
                        // entry named "5".
                        lQuota = (decimal)Reach.Field<List<IntLevel>>(lPage, "FLevels").Single(aLevel => aLevel.Name == "5").TotalQuota;
                        lShownQuota = Reach.Field<SpinEdit>(lPage, "speTotalQuota").Value;
                        lSlider.Value = lLevel;
                        Reach.Field<SimpleButton>(aDialog, lOK ? "btnOK" : "btnCancel").PerformClick();
                    });
                    Assert.Equal(lQuota, lShownQuota);
                    // Cancel runs first, while the stored level is still lBefore; OK then stores
                    // lLevel.
                    int lShown = lOK ? lLevel : lBefore;
                    Assert.Equal(lShown.ToString(), UIThread.Run(() => lButton.Caption));
                    Assert.Equal(lShown, ((TParaOpt)Activator.CreateInstance(typeof(TParaOpt), true)).PlanGuideIntLevel);
                }
            }
            finally
            {
                TParaOpt.Instance.PlanGuideIntLevel = lBefore;
                TParaOpt.Instance.PlanGuideIntLevelName = lBeforeName;
                TParaOpt.Instance.SavePlanGuideIntelligenceParams();
                // The untouched session closes without asking.
                LabJobTests.WaitUntilIdle();
                // The close button shuts the session that the test added; the wait that follows
                // holds until the count is back to where it started.
                UIThread.Run(() => Reach.Field<SimpleButton>(lTabs, "btnCloseSession").PerformClick());
                Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount));
            }
        }
    }
}
