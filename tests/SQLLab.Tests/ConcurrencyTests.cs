/*
 * Checks the lab's concurrency rules through the rule table registered on the lab's single base
 * control, asking SQLLabCommon.Concurrent about keys. A one-element key names a lab, and a
 * two-element key names a scenario within it. WriteDepend records a running job, Check asks
 * without recording, and DeleteKeyOnSuccess removes the record. Each test removes what it
 * recorded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZenmeMex.Common.Business.Concurrent;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// The lab's concurrency rules, as ucSQLLabBaseUI registers them when it loads.
    /// </summary>
    public class ConcurrencyTests
    {
        /// <summary>
        /// Finds the one base control in the lab window on the UI thread and wraps its registered
        /// rules.
        /// </summary>
        private static TConcurrentManipulation LabRules()
        {
            Form lWindow = LabWindow.Window;
            ucSQLLabBaseUI lBase = UIThread.Run(() => LabWindow.Find<ucSQLLabBaseUI>(lWindow).Single());
            return new TConcurrentManipulation(lBase.ConcurrentManipulation);
        }

        [Fact]
        public void ClosingALabWaitsForItsOptimizeOnlyUntilTheOptimizeEnds()
        {
            TConcurrentManipulation lRules = LabRules();
            List<string> lLab = new List<string> { "TuningRulesA" };
            List<string> lOtherLab = new List<string> { "TuningRulesB" };

            // Optimize is recorded on lab A. Closing A is then rejected, while closing the other
            // lab's key is allowed.
            Assert.Equal(ConcurrentSearchingRtn.Allow, SQLLabCommon.Concurrent(lRules, lLab, TLabProcessing.Optimize, null, ConcurrentAction.WriteDepend));
            Assert.Equal(ConcurrentSearchingRtn.Reject, SQLLabCommon.Concurrent(lRules, lLab, TLabProcessing.CloseLab, null, ConcurrentAction.Check));
            Assert.Equal(ConcurrentSearchingRtn.Allow, SQLLabCommon.Concurrent(lRules, lOtherLab, TLabProcessing.CloseLab, null, ConcurrentAction.Check));

            // Removing the Optimize record makes the same close allowed again.
            SQLLabCommon.Concurrent(lRules, lLab, TLabProcessing.Optimize, null, ConcurrentAction.DeleteKeyOnSuccess);
            Assert.Equal(ConcurrentSearchingRtn.Allow, SQLLabCommon.Concurrent(lRules, lLab, TLabProcessing.CloseLab, null, ConcurrentAction.Check));
        }

        [Fact]
        public void WorkOnTheWholeLabMeetsWorkOnOneOfItsScenarios()
        {
            TConcurrentManipulation lRules = LabRules();
            // The scenario key starts with the lab's key, so Execute on scenario 2 blocks closing
            // the whole lab.
            List<string> lScenario = new List<string> { "TuningRulesC", "2" };
            List<string> lLab = new List<string> { "TuningRulesC" };

            Assert.Equal(ConcurrentSearchingRtn.Allow, SQLLabCommon.Concurrent(lRules, lScenario, TLabProcessing.Execute, null, ConcurrentAction.WriteDepend));
            Assert.Equal(ConcurrentSearchingRtn.Reject, SQLLabCommon.Concurrent(lRules, lLab, TLabProcessing.CloseLab, null, ConcurrentAction.Check));
            // Removes the Execute record so later checks on this lab are not rejected.
            SQLLabCommon.Concurrent(lRules, lScenario, TLabProcessing.Execute, null, ConcurrentAction.DeleteKeyOnSuccess);
        }
    }
}
