using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ZenmeMex.Common.Business.Concurrent;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// The lab jobs, run from the SQL Details toolbar as a user runs them: each request goes through
    /// the main mid UI, the controller and its dispatcher to the engine, and its result comes back
    /// to the page.
    /// </summary>
    public class LabJobTests
    {
        internal const string CSQL = "SELECT c.CustomerName, o.OrderDate FROM dbo.Customers c JOIN dbo.Orders o ON o.CustomerID = c.CustomerID WHERE c.Country = 'Germany'";
        private static readonly object FLock = new object();
        private static ucSQLLabSQLDetails FDetails;
        private static string FSessionID;

        /// <summary>
        /// A session connected to the engine's sample database, with the statement typed in.
        /// </summary>
        internal static ucSQLLabSQLDetails PreparedSession()
        {
            lock (FLock)
            {
                if (FDetails != null)
                {
                    // Closing a session selects the tab beside it, which may be another test's session.
                    SelectSession(FSessionID);
                    return FDetails;
                }
                LabWindow.EnsureSession();
                Form lWindow = LabWindow.Window;
                ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
                ucSQLLabSQLDetails lDetails = UIThread.Run(() => LabWindow.Find<ucSQLLabSQLDetails>(lWindow).Single());
                ConnectAndType(lDetails);
                FSessionID = UIThread.Run(() => lMid.CurrentLabSession.SessionID);
                FDetails = lDetails;
                return lDetails;
            }
        }

        /// <summary>
        /// Connects the current session to the sample database and types the statement in.
        /// </summary>
        internal static void ConnectAndType(ucSQLLabSQLDetails aDetails)
        {
            WaitUntilIdle();
            Connect("SalesDemo");
            WaitUntilIdle();
            Type(aDetails, CSQL);
            Assert.True(UIThread.WaitFor(() => aDetails.SQLTextScenario.SQLText == CSQL));
            // The typed statement is enough to generate alternatives.
            Assert.True(UIThread.WaitFor(() => new[] { "btnOptimize", "btnIndex", "btnOptimizeAndIndex", "btnAutoOptimize" }.All(b => Reach.Field<BarButtonItem>(aDetails, b).Enabled)));
            // and the Alternatives pane shows its Auto Optimize links in full.
            ZenmeMex.Common.VSFlowLayoutPanel lLinks = UIThread.Run(() => Reach.Field<ZenmeMex.Common.VSFlowLayoutPanel>(LabWindow.Find<ucScenarioExplorerMode>(aDetails).First(), "flpOptPageTop"));
            Assert.True(UIThread.WaitFor(() => lLinks.Height >= lLinks.TrueHeight));
        }

        /// <summary>
        /// Connects the current session through the toolbar's Connect dialog.
        /// </summary>
        internal static void Connect(string aDatabase)
        {
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            Reach.AnswerDialog<frmSelectConnection>(() => Reach.Click(Reach.Field<BarButtonItem>(lMid, "FBtnConnect")), aDialog =>
            {
                Reach.Field<ComboBox>(aDialog, "cboServer").Text = "lab-tests";
                Reach.Field<ComboBox>(aDialog, "cboDatabase").Text = aDatabase;
                Reach.Field<Button>(aDialog, "btnOK").PerformClick();
            });
            UIThread.Settle();
        }

        /// <summary>
        /// Waits until no job of the current session runs (a running job blocks the next by the
        /// lab's concurrency rules, as it does for a user) and the page shows what came back.
        /// </summary>
        internal static void WaitUntilIdle()
        {
            Form lWindow = LabWindow.Window;
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabBaseUI lBase = UIThread.Run(() => LabWindow.Find<ucSQLLabBaseUI>(lWindow).Single());
            List<string> lLab = new List<string> { UIThread.Run(() => lMid.CurrentLabSession.SessionID) };
            Assert.True(UIThread.WaitFor(() => SQLLabCommon.Concurrent(new TConcurrentManipulation(lBase.ConcurrentManipulation), lLab,
                TLabProcessing.CloseLab, null, ConcurrentAction.Check) == ConcurrentSearchingRtn.Allow), LabWindow.Shown());
            UIThread.Settle();
        }

        /// <summary>
        /// Types aSQL into the session's SQL editor once it takes typing (it is read-only while
        /// the session loads).
        /// </summary>
        internal static void Type(ucSQLLabSQLDetails aDetails, string aSQL)
        {
            ZenmeMex.Common.SQLTextEditorCtrl lEditor = UIThread.Run(() => aDetails.SQLTextScenario.SQLLabIndex.EditorSQLText);
            Assert.True(UIThread.WaitFor(() => !lEditor.ReadOnly), LabWindow.Shown());
            UIThread.Run(() => Reach.Type(lEditor, aSQL));
        }

        /// <summary>Clicks the tab of the session aSessionID in the session tabs.</summary>
        internal static void SelectSession(string aSessionID)
        {
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            XtraTabControl lTabs = Reach.Field<XtraTabControl>(lMid.SQLLabSessionTabMideUI, "tabSessions");
            UIThread.Run(() => lTabs.SelectedTabPage = lTabs.TabPages.Cast<XtraTabPage>().Single(p => ((TuningSession)p.Tag).SessionID == aSessionID));
            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.SessionID == aSessionID));
            WaitUntilIdle();
        }

        internal static void Click(ucSQLLabSQLDetails aDetails, string aButton)
        {
            WaitUntilIdle();
            UIThread.Run(() => Reach.Click(Reach.Field<BarButtonItem>(aDetails, aButton)));
        }

        [Fact]
        public void GetPlanShowsThePlanOfTheStatement()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Click(lDetails, "btnGetPlan");

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.OriginalScenario.HasActualPlan()), LabWindow.Shown());
            UIThread.Run(() => Assert.Contains("Orders", lMid.CurrentLabSession.OriginalScenario.SQL.PlanXML));
        }

        [Fact]
        public void OptimizeAddsJoinHintAlternatives()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Click(lDetails, "btnOptimize");

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.ScenarioList.Any(s => s.SQL.OriginalSQL.SQLText.Contains("HASH JOIN"))
                && lMid.CurrentLabSession.ScenarioList.Any(s => s.SQL.OriginalSQL.SQLText.Contains("FORCE ORDER"))), LabWindow.Shown());

            // The Alternatives pane shows each of its links whole.
            Control lTopBar = UIThread.Run(() => Reach.Field<Control>(LabWindow.Find<ucScenarioExplorerMode>(LabWindow.Window).Single(), "tlpTopBar"));
            UIThread.Run(() => Assert.All(LabWindow.Find<HyperLinkEdit>(lTopBar).Where(l => l.Visible),
                l => Assert.True(lTopBar.ClientRectangle.Contains(lTopBar.RectangleToClient(l.RectangleToScreen(l.ClientRectangle))), l.Text)));
        }

        [Fact]
        public void ASecondRewriteAsksBeforeReplacingTheEarlierAlternativesAndKeepsThemOnNo()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            Click(lDetails, "btnOptimize");
            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.ScenarioList.Count > 1), LabWindow.Shown());
            WaitUntilIdle();
            int[] lBefore = UIThread.Run(() => lMid.CurrentLabSession.ScenarioList.Select(s => s.ScenarioID).ToArray());
            int lAsked = LabWindow.Messages.Count(m => m.Contains("will be deleted"));

            // The test's message answer is not Yes, so the earlier alternatives stay.
            Click(lDetails, "btnOptimize");

            Assert.True(UIThread.WaitFor(() => LabWindow.Messages.Count(m => m.Contains("will be deleted")) > lAsked), LabWindow.Shown());
            WaitUntilIdle();
            Assert.Equal(lBefore, UIThread.Run(() => lMid.CurrentLabSession.ScenarioList.Select(s => s.ScenarioID).ToArray()));
        }

        [Fact]
        public void ExecuteAllRecordsGivesRunStatistics()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Click(lDetails, "btnExecute_All");

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.OriginalScenario.TestedAllRecords), LabWindow.Shown());
        }
    
        [Fact]
        public void TestForScalabilityHandsTheSelectedAlternativesToTheLoadTestingComponent()
        {
            ucSQLLabSQLDetails lDetails = OptimizedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            BarButtonItem lButton = Reach.Field<BarButtonItem>(lDetails, "btnTestforScalabilty");
            ZenmeMex.Common.DevExpressAdvBandedGridView lView = lDetails.ScenarioExplorerGrid.ScenarioExplorerGridView;
            Scenario[] lChosen = UIThread.Run(() => lMid.CurrentLabSession.ScenarioList.Where(s => s.GeneratedType == ZenmeMex.SQLSvr.Common.TScenarioType.Rewrite).Take(2).ToArray());

            UIThread.Run(() => lView.ClearSelection());
            Assert.False(UIThread.Run(() => lButton.Enabled));

            UIThread.Run(() =>
            {
                foreach (Scenario lScenario in lChosen)
                    lView.SelectRow(lDetails.ScenarioExplorerGrid.GetGridRowHandle(lScenario.ScenarioID));
            });
            WaitUntilIdle();
            Assert.True(UIThread.Run(() => lButton.Enabled));
            Reach.AnswerDialog<frmBMFOptions>(() => Reach.Click(lButton), aOptions => Reach.Field<Button>(aOptions, "btnOK").PerformClick());

            Form lTest = null;
            Assert.True(UIThread.WaitFor(() => (lTest = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "frmScalabilityTest")) != null), LabWindow.Shown());
            string lCommand = UIThread.Run(() => lTest.Controls[0].Text);
            UIThread.Run(() => lTest.Close());
            Assert.Contains("server lab-tests", lCommand);
            Assert.Contains("Database: SalesDemo", lCommand);
            foreach (Scenario lScenario in lChosen)
                Assert.Contains(lScenario.SQL.OriginalSQL.SQLText, lCommand);
        }

        [Fact]
        public void ConnectingToADatabaseTheServerLacksShowsTheServersError()
        {
            PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Connect("NoSuchDatabase");

            Assert.True(UIThread.WaitFor(() => LabWindow.Messages.Any(m => m.Contains("Cannot open database \"NoSuchDatabase\""))));

            // The sample database is accepted again, for the jobs that run after this one.
            Connect("SalesDemo");
            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.ConnectionProfile.Contains("SalesDemo")));
        }

        [Fact]
        public void SessionSavedOnCloseOpensAgainWithItsSQLAndAlternatives()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabSessionTabMidUI lTabs = UIThread.Run(() => lMid.SQLLabSessionTabMideUI);
            int lCount = UIThread.Run(() => lTabs.SessionCount);
            string lName = "Saved " + System.Guid.NewGuid().ToString("N");

            // A session of its own, optimized.
            NewOptimizedSession(lDetails, lTabs);
            string lID = UIThread.Run(() => lMid.CurrentLabSession.SessionID);
            string[] lScenarios = UIThread.Run(() => Navigator(lDetails.SQLTextScenario));

            // Closed, and saved under a new name in the prompt.
            Reach.AnswerDialog<frmCloseSessionRenamePrompt>(() => Reach.Field<SimpleButton>(lTabs, "btnCloseSession").PerformClick(), aPrompt =>
            {
                Reach.Field<TextBox>(aPrompt, "txtName").Text = lName;
                Reach.Field<Button>(aPrompt, "btnYes").PerformClick();
            });
            Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount), LabWindow.Shown());

            // Opened again from the saved sessions, once the session shown now has loaded.
            WaitUntilIdle();
            frmLoadLabSession lList = Reach.OpenDialog<frmLoadLabSession>(() => Reach.Field<SimpleButton>(lTabs, "btnOpenSession").PerformClick());
            OpenListed(lList, lName);

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.SessionID == lID));
            WaitUntilIdle();
            UIThread.Run(() =>
            {
                Assert.Equal(CSQL, lDetails.SQLTextScenario.SQLText);
                Assert.Equal(lScenarios, Navigator(lDetails.SQLTextScenario));
            });
            // The boxes show the opened session's database and user; a user kept over a change of
            // database shows too, though the new database's list lacks it.
            Assert.True(UIThread.WaitFor(() => Shown("FBtnDefineDatabase") == "SalesDemo" && Shown("FBtnDefineUser") == "dbo"), LabWindow.Shown());
            Pick("FBtnDefineUser", "sales_app");
            Pick("FBtnDefineDatabase", "HRDemo");
            Assert.True(UIThread.WaitFor(() => Shown("FBtnDefineDatabase") == "HRDemo" && Shown("FBtnDefineUser") == "sales_app"), LabWindow.Shown());

            // A saved session closes with no prompt; the prepared session is current again.
            UIThread.Run(() => Reach.Field<SimpleButton>(lTabs, "btnCloseSession").PerformClick());
            Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount));
        }

        /// <summary>The main toolbar's box aBox as it stands on the bar (called on the UI thread).</summary>
        private static ToolStripItem Box(string aBox)
        {
            BarEditItem lBox = Reach.Field<BarEditItem>(LabWindow.MainMidUI, aBox);
            return Reach.Field<List<ToolStripItem>>(lBox, "FEditors").Single(i => !i.IsDisposed && i.Owner != null);
        }

        private static string Shown(string aBox)
        {
            return UIThread.Run(() => Box(aBox).Text);
        }

        /// <summary>Picks aValue in the main toolbar's box aBox, as a user does.</summary>
        private static void Pick(string aBox, string aValue)
        {
            UIThread.Run(() =>
            {
                ToolStripComboBox lCombo = (ToolStripComboBox)Box(aBox);
                Assert.True(lCombo.Enabled && lCombo.Visible);
                Reach.Call(lCombo, "OnEnter", System.EventArgs.Empty);
                lCombo.SelectedIndex = lCombo.ComboBox.FindStringExact(aValue);
            });
            WaitUntilIdle();
        }

        /// <summary>Picks the session named aName in the saved sessions' list and opens it.</summary>
        private static void OpenListed(frmLoadLabSession aList, string aName)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView lRows = Reach.Field<DevExpress.XtraGrid.Views.Base.ColumnView>(aList, "grdViewOpenSession");
            SimpleButton lOpen = Reach.Field<SimpleButton>(aList, "btnOpen");
            Assert.True(UIThread.WaitFor(() => !aList.IsLoading && Enumerable.Range(0, lRows.RowCount).Any(r => ((TuningSession)lRows.GetRow(r)).Name == aName)));
            UIThread.Run(() =>
            {
                int lRow = Enumerable.Range(0, lRows.RowCount).First(r => ((TuningSession)lRows.GetRow(r)).Name == aName);
                lRows.FocusedRowHandle = lRow;
                lRows.SelectRow(lRow);
                Assert.True(lOpen.Enabled && lOpen.Visible);
                lOpen.PerformClick();
            });
        }

        [Fact]
        public void ImportedSTSFileIsListedAndOpensWithItsSQLAndDatabase()
        {
            // The session shown before has an alternative chosen in its drop-down.
            ucSQLLabSQLDetails lShown = OptimizedSession();
            UIThread.Run(() => lShown.SQLTextScenario.SelectedScenarioIndex = 1);
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabSessionTabMidUI lTabs = UIThread.Run(() => lMid.SQLLabSessionTabMideUI);
            int lCount = UIThread.Run(() => lTabs.SessionCount);
            string lSample = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Sample.sts");
            System.Xml.Linq.XElement lSts = System.Xml.Linq.XElement.Load(lSample);
            string lBad = System.IO.Path.Combine(LabWindow.LabFolder, "NotAnSTSFile.sts");
            System.IO.Directory.CreateDirectory(LabWindow.LabFolder);
            System.IO.File.WriteAllText(lBad, "not an STS file");
            frmLoadLabSession lList = Reach.OpenDialog<frmLoadLabSession>(() => Reach.Field<SimpleButton>(lTabs, "btnOpenSession").PerformClick());
            // The listing's replies come from the engine's worker: loading begins after the list shows, unless it is already over.
            UIThread.WaitFor(() => lList.IsLoading, 5);
            Assert.True(UIThread.WaitFor(() => !lList.IsLoading));

            // A file the engine cannot read: its error is shown, and the list stays as it was.
            int lRowCount = UIThread.Run(() => Reach.Field<DevExpress.XtraGrid.Views.Base.ColumnView>(lList, "grdViewOpenSession").RowCount);
            ImportSTS(lList, lBad);
            Assert.True(UIThread.WaitFor(() => LabWindow.Messages.Any(m => m.Contains("'NotAnSTSFile.sts' is not an STS file"))), LabWindow.Shown());
            Assert.Equal(lRowCount, UIThread.Run(() => Reach.Field<DevExpress.XtraGrid.Views.Base.ColumnView>(lList, "grdViewOpenSession").RowCount));

            ImportSTS(lList, lSample);
            OpenListed(lList, (string)lSts.Attribute("name"));

            Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount + 1 && lMid.CurrentLabSession.Name == (string)lSts.Attribute("name")));
            WaitUntilIdle();
            UIThread.Run(() =>
            {
                ucSQLLabSQLDetails lDetails = LabWindow.Find<ucSQLLabSQLDetails>(LabWindow.Window).Single();
                Assert.Equal(((string)lSts.Element("SQL")).Trim(), lDetails.SQLTextScenario.SQLText.Replace("\r\n", "\n"));
                Assert.Equal((string)lSts.Element("ParsingDatabase"), lMid.CurrentLabSession.ParsingDatabase);
            });
            Assert.True(UIThread.WaitFor(() => Shown("FBtnDefineDatabase") == (string)lSts.Element("ParsingDatabase")), LabWindow.Shown());
            UIThread.Run(() => Reach.Field<SimpleButton>(lTabs, "btnCloseSession").PerformClick());
            Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount));
            UIThread.Run(() => lShown.SQLTextScenario.SelectedScenarioIndex = 0);
        }

        /// <summary>
        /// Clicks the list's "Import from STS File" and picks aFile in the file dialog, as a user does.
        /// </summary>
        private static void ImportSTS(frmLoadLabSession aList, string aFile)
        {
            SimpleButton lImport = Reach.Field<SimpleButton>(aList, "btnLoadFromSTS");
            OpenFileDialog lDialog = Reach.Field<OpenFileDialog>(aList, "openFileDialogImportSTSFile");
            Assert.True(UIThread.Run(() => lImport.Enabled && lImport.Visible));
            UIThread.Begin(() => lImport.PerformClick());
            Assert.True(UIThread.WaitFor(() => Reach.Field<Form>(lDialog, "form").Visible));
            UIThread.Run(() =>
            {
                Reach.Field<ComboBox>(lDialog, "fileNameComboBox").Text = aFile;
                Reach.Field<Button>(lDialog, "openSaveButton").PerformClick();
            });
            Assert.True(UIThread.WaitFor(() => !Reach.Field<Form>(lDialog, "form").Visible && !aList.IsLoading));
            UIThread.Settle();
        }

        [Fact]
        public void SQLTypedInASessionStaysWhenANewSessionIsOpenedAndClosed()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabSessionTabMidUI lTabs = UIThread.Run(() => lMid.SQLLabSessionTabMideUI);
            int lCount = UIThread.Run(() => lTabs.SessionCount);
            const string CTyped = "SELECT o.OrderDate FROM dbo.Orders o";

            NewSession(lTabs);
            Type(lDetails, CTyped);

            // Another new session is opened and closed unused; the first one comes back with its SQL.
            NewSession(lTabs);
            UIThread.Run(() => Reach.Field<SimpleButton>(lTabs, "btnCloseSession").PerformClick());
            Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount + 1));
            WaitUntilIdle();
            Assert.Equal(CTyped, UIThread.Run(() => lDetails.SQLTextScenario.SQLText));

            // Closed without saving.
            Reach.AnswerDialog<frmCloseSessionRenamePrompt>(() => Reach.Field<SimpleButton>(lTabs, "btnCloseSession").PerformClick(),
                aPrompt => Reach.Field<Button>(aPrompt, "btnNo").PerformClick());
            Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount));
        }

        /// <summary>
        /// Opens a new session (SQL Rewrite unless aMenu names another) from the session strip's
        /// New menu and waits until it has loaded.
        /// </summary>
        internal static void NewSession(ucSQLLabSessionTabMidUI aTabs, string aMenu = "mnuNewRewrite")
        {
            WaitUntilIdle();
            int lCount = UIThread.Run(() => aTabs.SessionCount);
            UIThread.Run(() => Reach.Field<ToolStripMenuItem>(aTabs, aMenu).PerformClick());
            Assert.True(UIThread.WaitFor(() => aTabs.SessionCount == lCount + 1));
            WaitUntilIdle();
        }

        [Fact]
        public void PlanControlShowFormattedSQLTogglesBackToTheTextAsTyped()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabSessionTabMidUI lTabs = UIThread.Run(() => lMid.SQLLabSessionTabMideUI);
            int lCount = UIThread.Run(() => lTabs.SessionCount);
            BarButtonItem lFormat = Reach.Field<BarButtonItem>(lDetails, "btnFormatSQL");
            NewSession(lTabs, "mnuNewPlanControl");
            ConnectAndType(lDetails);

            foreach (bool lToFormatted in new[] { true, false })
            {
                Assert.True(UIThread.Run(() => lFormat.Enabled && lFormat.Visibility == BarItemVisibility.Always
                    && lFormat.Caption == (lToFormatted ? ucSQLLabSQLDetails.ShowFormattedSQL : ucSQLLabSQLDetails.ShowOriginalFormat)));
                Click(lDetails, "btnFormatSQL");
                Assert.True(UIThread.WaitFor(() => lFormat.Caption == (lToFormatted ? ucSQLLabSQLDetails.ShowOriginalFormat : ucSQLLabSQLDetails.ShowFormattedSQL)
                    && (lDetails.SQLTextScenario.SQLText == CSQL) != lToFormatted && lDetails.SQLTextScenario.SQLText.Contains("\n") == lToFormatted), LabWindow.Shown());
            }

            WaitUntilIdle();
            Reach.AnswerDialog<frmCloseSessionRenamePrompt>(() => Reach.Field<SimpleButton>(lTabs, "btnCloseSession").PerformClick(),
                aPrompt => Reach.Field<Button>(aPrompt, "btnNo").PerformClick());
            Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount));
        }

        /// <summary>
        /// Opens a new session, connects it to the sample database, types the statement in and
        /// waits until Optimize has listed its alternatives.
        /// </summary>
        private static void NewOptimizedSession(ucSQLLabSQLDetails aDetails, ucSQLLabSessionTabMidUI aTabs)
        {
            NewSession(aTabs);
            ConnectAndType(aDetails);
            Optimize(aDetails);
        }

        /// <summary>The scenarios listed in the editor's scenario drop-down.</summary>
        private static string[] Navigator(ucSQLLabTextEditor aEditor)
        {
            return Reach.Field<ImageComboBoxEdit>(aEditor, "icbSQLNavigator").Properties.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>Runs Optimize on the prepared session and waits until its alternatives are listed.</summary>
        internal static ucSQLLabSQLDetails OptimizedSession()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            Optimize(lDetails);
            return lDetails;
        }

        /// <summary>Runs Optimize on the current session and waits until its alternatives are listed.</summary>
        private static void Optimize(ucSQLLabSQLDetails aDetails)
        {
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            Click(aDetails, "btnOptimize");
            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.ScenarioList.Any(s => s.SQL.OriginalSQL.SQLText.Contains("HASH JOIN"))), LabWindow.Shown());
            WaitUntilIdle();
        }

        /// <summary>Clicks the session's page tab (SQL Details, Compare, Report) with the given caption.</summary>
        internal static void SelectPage(string aCaption)
        {
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            UIThread.Run(() =>
            {
                ZenmeMex.Common.TabComponent.ucSessionTabControl lTabs = Reach.Field<ZenmeMex.Common.TabComponent.ucSessionTabControl>(lMid, "tabSessionHeader");
                lTabs.SelectedPage = lTabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Text == aCaption);
            });
            UIThread.Settle();
        }

        /// <summary>The text of the report pages that the Report page's preview shows.</summary>
        private static string ReportText()
        {
            ucSQLLabResolution lResolution = UIThread.Run(() => LabWindow.Find<ucSQLLabResolution>(LabWindow.Window).Single());
            return UIThread.Run(() =>
            {
                DevExpress.XtraReports.UI.XtraReport lReport = Reach.Field<ZenmeMex.SQLSvr.Common.ucPrintControl>(lResolution, "ucPrintControl").Report;
                if (lReport == null)
                    return string.Empty;
                IEnumerable<object> lBricks = Reach.Field<System.Collections.IEnumerable>(lReport.PrintingSystem, "FPages").Cast<System.Collections.IEnumerable>().SelectMany(p => p.Cast<object>());
                return string.Join("\n", lBricks.Select(b => (string)b.GetType().GetProperty("Text").GetValue(b)));
            });
        }

        [Fact]
        public void ReportShowsTheSessionsSQLAndItsAlternatives()
        {
            // A session of its own, optimized: the report lists only the top alternatives, and
            // the other jobs add theirs to the prepared session.
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabSessionTabMidUI lTabs = UIThread.Run(() => lMid.SQLLabSessionTabMideUI);
            int lCount = UIThread.Run(() => lTabs.SessionCount);
            NewOptimizedSession(lDetails, lTabs);

            SelectPage("Report");

            Assert.True(UIThread.WaitFor(() => ReportText().Contains(CSQL) && ReportText().Contains("HASH JOIN")), ReportText());
            // The original's row shows its statement's execution statistics.
            Assert.Contains("Execution Statistics", ReportText());
            SelectPage("SQL Details");
            Reach.AnswerDialog<frmCloseSessionRenamePrompt>(() => Reach.Field<SimpleButton>(lTabs, "btnCloseSession").PerformClick(),
                aPrompt => Reach.Field<Button>(aPrompt, "btnNo").PerformClick());
            Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount));
        }

        [Fact]
        public void CompareShowsTheTwoChosenScenariosWithTheirPlans()
        {
            OptimizedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabCompareScenario lCompare = UIThread.Run(() => LabWindow.Find<ucSQLLabCompareScenario>(LabWindow.Window).Single());
            Scenario lAlternative = UIThread.Run(() => lMid.CurrentLabSession.ScenarioList.First(s => s.SQL.OriginalSQL.SQLText.Contains("HASH JOIN")));

            SelectPage("Compare");
            Choose(lCompare.LeftSQLTextAndPlan, lMid.CurrentLabSession.OriginalScenario.ScenarioID);
            Choose(lCompare.RightSQLTextAndPlan, lAlternative.ScenarioID);

            Assert.True(UIThread.WaitFor(() => lCompare.LeftSQLTextAndPlan.TextEditor.SQLText == CSQL
                && lCompare.RightSQLTextAndPlan.TextEditor.SQLText == lAlternative.SQL.OriginalSQL.SQLText
                && PlanShown(lCompare.LeftSQLTextAndPlan) && PlanShown(lCompare.RightSQLTextAndPlan)), LabWindow.Shown());
            Assert.True(UIThread.Run(() => PlanUsable(lCompare.LeftSQLTextAndPlan) && PlanUsable(lCompare.RightSQLTextAndPlan)));

            // Each layout chosen in the toolbar's Layout box is the box's caption, and shows both plans.
            foreach (string lStyle in new[] { "SQLPlanLR", "SQLPlanTB" })
            {
                string lCaption = ChooseLayout(lCompare, "rad" + lStyle);
                Assert.Equal(lStyle.EndsWith("LR") ? "SQL and Plan (Left-Right)" : "SQL and Plan (Top-Bottom)", lCaption);
                Assert.True(UIThread.WaitFor(() => PlanUsable(lCompare.LeftSQLTextAndPlan) && PlanUsable(lCompare.RightSQLTextAndPlan), 5));
            }
            SelectPage("SQL Details");
        }

        /// <summary>
        /// Drops the Compare toolbar's Layout box down, clicks the layout's button in it as a user does
        /// and gives back the box's caption.
        /// </summary>
        private static string ChooseLayout(ucSQLLabCompareScenario aCompare, string aButton)
        {
            return UIThread.Run(() =>
            {
                ToolStripTextBox lBox = LabWindow.Find<ToolStrip>(aCompare).Single(t => t.Text == "Comparison Toolbar").Items.OfType<ToolStripTextBox>().Single();
                Reach.Call(lBox.TextBox, "OnClick", System.EventArgs.Empty);
                CheckEdit lButton = Reach.Field<CheckEdit>(aCompare, aButton);
                Assert.True(lButton.Visible && lButton.Enabled);
                Reach.Call(lButton.Controls[0], "OnClick", System.EventArgs.Empty);
                ((ToolStripDropDown)lButton.TopLevelControl).Close();
                return lBox.Text;
            });
        }

        /// <summary>Picks the scenario in the side's scenario drop-down, as a user does.</summary>
        private static void Choose(ucSQLTextAndPlan aSide, int aScenarioID)
        {
            UIThread.Run(() =>
            {
                ImageComboBoxEdit lNavigator = Reach.Field<ImageComboBoxEdit>(aSide.TextEditor, "icbSQLNavigator");
                List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> lItems = lNavigator.Properties.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().ToList();
                lNavigator.SelectedIndex = lItems.FindIndex(i => ((Scenario)i.Value).ScenarioID == aScenarioID);
            });
            UIThread.Settle();
        }

        /// <summary>Whether the side's plan view shows the plan's operations on the tables.</summary>
        private static bool PlanShown(ucSQLTextAndPlan aSide)
        {
            TreeView lTree = Reach.Field<TreeView>(aSide.Plan, "trvPlan");
            return Nodes(lTree.Nodes).Any(n => n.Text.Contains("Orders"));
        }

        /// <summary>Whether the side's plan view lies within the side, big enough to read a plan in.</summary>
        private static bool PlanUsable(ucSQLTextAndPlan aSide)
        {
            System.Drawing.Rectangle lPlan = aSide.RectangleToClient(aSide.Plan.RectangleToScreen(aSide.Plan.ClientRectangle));
            return aSide.ClientRectangle.Contains(lPlan) && lPlan.Width >= 150 && lPlan.Height >= 100;
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection aNodes)
        {
            foreach (TreeNode lNode in aNodes)
            {
                yield return lNode;
                foreach (TreeNode lChild in Nodes(lNode.Nodes))
                    yield return lChild;
            }
        }
    }
}
