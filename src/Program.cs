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

            new THostSettingsController(lMainForm);
            MainChildForm.Form = lMainForm;
            ShowMessage.OwnerForm = lMainForm;
            return lMainForm;
        }

        /// <summary>
        /// Plain stand-in for the host program's settings controller (ECMController), which the lab
        /// asks to open the tuning settings window: here that window is the lab's own preference
        /// dialog. It runs no engine work.
        /// </summary>
        private class THostSettingsController : TWinBaseController
        {
            private readonly Form FOwner;

            public THostSettingsController(Form aOwner)
                : base(TMessageLocation.ECMController, null, 0)
            {
                FOwner = aOwner;
            }

            public override object ProcessControllerRequest(object aCommand, object aMessage)
            {
                if (aCommand is WorkflowControllerCommandType && (WorkflowControllerCommandType)aCommand == WorkflowControllerCommandType.OpenTunSettingWindow)
                {
                    using (frmPreferenceLab lPreference = new frmPreferenceLab())
                    {
                        lPreference.FormBorderStyle = FormBorderStyle.FixedDialog;
                        lPreference.Text = "Preferences";
                        lPreference.ShowButtons = true;
                        lPreference.ShowDialog(FOwner);
                    }
                }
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
