using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.MessageBox;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The start: a main window that hosts the SQL Lab's base control, with its status bar below.
    /// The base control creates its own controller when it loads.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainWindow());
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

            new THostSettingsController(TMessageLocation.ECMController, lMainForm, lSQLLab);
            new THostSettingsController(TMessageLocation.TBLSQL00000Msg, lMainForm, lSQLLab);
            MainChildForm.Form = lMainForm;
            ShowMessage.OwnerForm = lMainForm;
            return lMainForm;
        }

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
        /// lab's own preference dialog, at the page of that level (the dialog has no plan control
        /// page, so plan control opens the optimizer's). The level buttons then show the stored
        /// levels. It runs no engine work.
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
                    case WorkflowControllerCommandType.CmdOpenPlanControlWorkflow:
                        lLevel = frmPreferenceLab.DisplayLabLevel.Optimizer;
                        break;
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
