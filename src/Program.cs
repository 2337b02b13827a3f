using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.MessageBox;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The start: a main window that hosts the SQL Lab's base control, with its status bar below.
    /// The base control creates its own controller when it loads.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] aArgs)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form lMainForm = CreateMainWindow();
            lMainForm.Shown += delegate { SendRequestToLab(aArgs); };
            Application.Run(lMainForm);
        }

        /// <summary>
        /// Builds the main window with the SQL Lab in it and makes it the owner of the program's
        /// dialogs and messages.
        /// </summary>
        internal static Form CreateMainWindow()
        {
            Form lMainForm = new Form();
            lMainForm.Text = "SQL Lab";
            lMainForm.Size = new Size(1280, 860);
            lMainForm.StartPosition = FormStartPosition.CenterScreen;

            PanelControl lStatusPanel = new PanelControl();
            lStatusPanel.Dock = DockStyle.Bottom;
            lStatusPanel.Height = 26;

            ucSQLLabBaseUI lSQLLab = new ucSQLLabBaseUI();
            lSQLLab.Dock = DockStyle.Fill;

            lMainForm.Controls.Add(lSQLLab);
            lMainForm.Controls.Add(lStatusPanel);
            lSQLLab.StartStatusBar(lStatusPanel);
            AddLayoutMenu(lMainForm, lSQLLab);

            FHost = new THostSettingsController(TMessageLocation.ECMController, lMainForm, lSQLLab);
            new THostSettingsController(TMessageLocation.TBLSQL00000Msg, lMainForm, lSQLLab);
            MainChildForm.Form = lMainForm;
            ShowMessage.OwnerForm = lMainForm;
            return lMainForm;
        }

        #region Request from a calling tool

        /// <summary>The host's controller, through which a calling tool's request reaches the lab.</summary>
        private static THostSettingsController FHost;

        private static readonly Dictionary<string, QAITAction> CQAITActions = new Dictionary<string, QAITAction>(StringComparer.OrdinalIgnoreCase)
        {
            { "Optimize", QAITAction.RequestForOptimizationOnly },
            { "Rewrite", QAITAction.RequestWithRewriteSQLOption },
            { "Index", QAITAction.RequestWithIndexRecomendationOption },
            { "RewriteAndIndex", QAITAction.RequestWithRewriteAndIndexOption },
            { "AutoOptimize", QAITAction.RequestWithAutoOptimizationOption }
        };

        /// <summary>
        /// Hands the request a calling tool names on the command line to the lab controller, as
        /// the host does: action, connection profile, SQL file and, when the caller waits for the
        /// SQL back, where Send Back writes it ("-" for standard output). GetPlan goes to the lab
        /// as ad hoc SQL; the other actions (CQAITActions) as a QAIT request. No arguments, no
        /// request.
        /// </summary>
        internal static void SendRequestToLab(string[] aArgs)
        {
            if (aArgs == null || aArgs.Length < 3)
            {
                return;
            }
            ConnectionProfile lProfile = ConnectionProfile.Parse(aArgs[1]);
            string lSQL = File.ReadAllText(aArgs[2]);
            if (string.Equals(aArgs[0], "GetPlan", StringComparison.OrdinalIgnoreCase))
            {
                WFSSQLToLab lToLab = new WFSSQLToLab();
                lToLab.SQLText = lSQL;
                lToLab.ConnectionProfile = lProfile.ProfileString;
                lToLab.SetDatabase = lProfile.CurrentDatabase;
                lToLab.SetSchema = lProfile.CurrentSchema;
                FHost.ExecuteInControllerImmediately(TMessageLocation.TBL_SQLLAB_Msg, WorkflowControllerCommandType.CmdOptimizeSQLLabFromAdhoc, lToLab);
                return;
            }
            QAITRequest lRequest = new QAITRequest();
            lRequest.Action = CQAITActions[aArgs[0]];
            lRequest.CallFrom = TBaseCommon.ProductModule.AdHoc;
            lRequest.RequestData = lSQL;
            lRequest.ConnProfile = lProfile;
            lRequest.LabModuleID = aArgs[2];
            lRequest.WithReturnHandle = aArgs.Length > 3;
            if (lRequest.WithReturnHandle)
            {
                string lTarget = aArgs[3];
                TCmdLineProcessor.OnReturnSQL += aData => WriteReturnedSQL(aData, lTarget);
            }
            FHost.ExecuteInControllerImmediately(TMessageLocation.TBL_SQLLAB_Msg, WorkflowControllerCommandType.CmdOptimizeMessageFromQAIT, lRequest);
        }

        /// <summary>
        /// The calling tool's side of Send Back: the SQL text of the returned data goes to standard
        /// output ("-") or replaces the content of the file aTarget.
        /// </summary>
        private static void WriteReturnedSQL(QAITReturnDataRequest aData, string aTarget)
        {
            string lSQL = XElement.Parse(aData.ReturnData).Element("SQLText").Value;
            if (aTarget == "-")
            {
                Console.Out.WriteLine(lSQL);
            }
            else
            {
                File.WriteAllText(aTarget, lSQL);
            }
        }

        #endregion

        /// <summary>
        /// The host's window layout: the lab's layout is loaded when the window opens and saved when
        /// it closes, and a small menu saves, loads or resets it.
        /// </summary>
        private static void AddLayoutMenu(Form aMainForm, ucSQLLabBaseUI aSQLLab)
        {
            aMainForm.Shown += delegate { aSQLLab.LoadLayout(); };
            aMainForm.FormClosing += delegate { aSQLLab.SaveLayout(); };
            ToolStripMenuItem lLayout = new ToolStripMenuItem("Layout");
            lLayout.DropDownItems.Add("Save Layout", null, delegate { aSQLLab.SaveLayout(); });
            lLayout.DropDownItems.Add("Load Layout", null, delegate { aSQLLab.LoadLayout(); });
            lLayout.DropDownItems.Add("Reset Layout", null, delegate { aSQLLab.ResetDefaultLayout(); });
            MenuStrip lMenu = new MenuStrip();
            lMenu.Items.Add(lLayout);
            aMainForm.Controls.Add(lMenu);
            aMainForm.MainMenuStrip = lMenu;
        }

        /// <summary>
        /// Plain stand-in for the host program's settings controller (ECMController) and its
        /// workflow controller (TBLSQL00000Msg), which the lab asks to open the tuning settings
        /// window and the optimizer, index and plan control intelligence levels: here each is the
        /// lab's own preference dialog, at the page of that level, and plan control's is the
        /// host's plan guide intelligence page in a dialog of its own. The level buttons then show
        /// the stored levels. It runs no engine work.
        /// </summary>
        private class THostSettingsController : TWinBaseController
        {
            private readonly Form FOwner;
            private readonly ucSQLLabBaseUI FSQLLab;

            public THostSettingsController(TMessageLocation aMessageLocation, Form aOwner, ucSQLLabBaseUI aSQLLab)
                : base(aMessageLocation, null, 0)
            {
                FOwner = aOwner;
                FSQLLab = aSQLLab;
            }

            public override object ProcessControllerRequest(object aCommand, object aMessage)
            {
                // The lab sends these commands boxed either as the enum or as an Int32.
                if (!(aCommand is WorkflowControllerCommandType || aCommand is int))
                {
                    return null;
                }
                frmPreferenceLab.DisplayLabLevel lLevel;
                switch ((WorkflowControllerCommandType)aCommand)
                {
                    case WorkflowControllerCommandType.OpenTunSettingWindow:
                        lLevel = frmPreferenceLab.DisplayLabLevel.TuningLab;
                        break;
                    case WorkflowControllerCommandType.CmdOpenOptimizeSQLWorkflow:
                        lLevel = frmPreferenceLab.DisplayLabLevel.Optimizer;
                        break;
                    case WorkflowControllerCommandType.CmdOpenPlanControlWorkflow:
                        ShowPlanGuideIntelligence();
                        FSQLLab.UpdateILevel();
                        return null;
                    case WorkflowControllerCommandType.CmdOpenIndexWorkflow:
                        lLevel = frmPreferenceLab.DisplayLabLevel.IndexExpert;
                        break;
                    default:
                        return null;
                }
                using (frmPreferenceLab lPreference = new frmPreferenceLab(lLevel))
                {
                    lPreference.FormBorderStyle = FormBorderStyle.FixedDialog;
                    lPreference.Text = "Preferences";
                    lPreference.ShowButtons = true;
                    lPreference.ShowDialog(FOwner);
                }
                FSQLLab.UpdateILevel();
                return null;
            }

            /// <summary>
            /// The host's plan guide intelligence page, alone in a plain preference dialog: OK
            /// validates and saves it, Cancel keeps the stored level.
            /// </summary>
            private void ShowPlanGuideIntelligence()
            {
                ucPrefPlanGuideInt lPage = new ucPrefPlanGuideInt();
                // The page counts a level as changed (and so saves it) only while someone listens.
                lPage.LevelChange = delegate { };
                using (frmBasePreference lDialog = new frmBasePreference())
                {
                    lDialog.LoadTree("0|Plan Control Intelligence|");
                    lDialog.FirstNode.Tag = lPage;
                    lDialog.SetFocusedNode(lDialog.FirstNode);
                    lDialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                    lDialog.ClientSize = new Size(672, 488);
                    lDialog.ShowButtons = true;
                    lDialog.ShowDialog(FOwner);
                }
            }

            public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM()
            {
                return new TSQLTuningBaseCOMWrapper[0];
            }

            public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType)
            {
                return string.Empty;
            }
        }
    }
}
