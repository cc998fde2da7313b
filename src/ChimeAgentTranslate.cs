/*
 * Serves as the settings form and system-tray controller. The constructor loads the controls from
 * AppSettings and keeps the form hidden unless no server is configured. Every time the form
 * becomes visible, the controls are loaded from AppSettings again. Save writes the controls back
 * into AppSettings and then calls CweRegistrations.CheckQueueMemberships. Closing only hides the
 * form, and Exit ends the app through AgentExtensionApp.KillEverything. A single conversation-list
 * form is created once and reused by the tray left-click and by the conversations menu item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Web;
using Microsoft.Lync.Controls;
using Microsoft.Lync.Model.Extensibility;
using log4net;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using LaunchContextWindow;
using Microsoft.Win32;

namespace AgentTranslate
{
    public partial class ChimeAgentTranslate : Form
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public frmChimeSessionList ActiveChimeSessionUI { get; private set; }

        private string urlExample = "http://192.168.1.82/Chime/";

        public ChimeAgentTranslate()
        {
            InitializeComponent();
            // The three sizes must be in the list before PopulateFromGlobals runs, or setting
            // SelectedItem to AppSettings.CweSize would find no matching entry.
            cbWindowSize.Items.AddRange(new object[]
                {
                    ConversationWindowExtensionSize.Large,
                    ConversationWindowExtensionSize.Medium,
                    ConversationWindowExtensionSize.Small
                });
            //populate the UI with the values from the globals...
            Visible = false;
            Hide();
            PopulateFromGlobals();

            // On a first run the server setting is null or empty, so the form opens straight onto
            // the settings instead of staying hidden in the tray.
            if (string.IsNullOrEmpty(AppSettings.ChimeServer))
                Show();


            // Because values are reloaded on every show, edits that were never saved are discarded
            // when the form is hidden and opened again.
            VisibleChanged += (sender, args) =>
                              {
                                  if (Visible)
                                      PopulateFromGlobals();
                              };

            // Created once and kept for the life of this form, so repeated tray clicks show the
            // same window rather than opening new ones.
            ActiveChimeSessionUI = new frmChimeSessionList ();
        }

        /// <summary>
        /// Copies each stored setting into its control in order, then rebuilds the queue list. If
        /// any step throws, the error is logged and shown, and the controls after it keep their
        /// previous values.
        /// </summary>
        private void PopulateFromGlobals()
        {
            try
            {


                txtChimeUrl.Text = AppSettings.ChimeServer;
                cbWindowSize.SelectedItem = AppSettings.CweSize;
                chkAutoAccept.Checked = AppSettings.AutoAcceptChats;
                // The setting is stored in milliseconds and shown in whole minutes: 300000 ms
                // shows as 5. The spinner only accepts 1 to 60, so a stored value outside 60000 to
                // 3600000 ms shows as the nearer of the two.
                nudQueueCheckInterval.Value = Math.Min(Math.Max(AppSettings.QueueCheckInterval / 60000m,
                    nudQueueCheckInterval.Minimum), nudQueueCheckInterval.Maximum);
                chkPopContextWindow.Checked = AppSettings.UseContextWindow;
                chkEnableSound.Checked = AppSettings.EnableSound;
                chkAgentToast.Checked = AppSettings.ReplacePrompt;
                txtTranslationServiceKey.Text = AppSettings.TranslationServiceKey;
                cb_IsTranslateEnabled.Checked = AppSettings.IsTranslateEnabled;
                cb_IsTranslationKeyEncrypted.Checked = AppSettings.IsTranslationKeyEncrypted;
                lblAppVersion.Text = AppSettings.AppVersionAsString();
                // This path comes from the user profile, not from a setting, and matches the
                // folder that btnViewLogs_Click opens.
                txtLogsFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\ChimeAgentAssist";

                UpdateUI();
                BuildCustomContactList();
            }
            catch (Exception err)
            {
                Log.Error("Exception in " + err.TargetSite.Name, err);
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Ties the key box to the translate checkbox. It runs after loading and again on every
        /// CheckedChanged, so the key can only be edited while translation is ticked.
        /// </summary>
        private void UpdateUI()
        {
            if (cb_IsTranslateEnabled.Checked)
            {
                txtTranslationServiceKey.Enabled = true;
            }
            else
            {
                txtTranslationServiceKey.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a new contact list on each call and replaces the hosted child. Only URIs
        /// beginning with lower-case "sip:" are kept, so "sip:queue@host" is listed while
        /// "SIP:queue@host" and "tel:123" are skipped.
        /// </summary>
        private void BuildCustomContactList()
        {
            try
            {
                var wf = new CustomContactList();
                foreach (var q in from u in AppSettings.QueueUris
                                  where u.StartsWith("sip:")
                                  select u)
                {
                    wf.Items.Add(new CustomContactListItem {Source = q});
                }

                elementHost1.Child = wf;
            }
            catch (Exception err)
            {
                Log.Error("Exception in " + err.TargetSite.Name, err);
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnExit(object sender, EventArgs e)
        {
            // Hiding the tray icon first stops a stale icon from staying in the notification area
            // after the process ends.
            _trayIcon.Visible = false;
            AgentExtensionApp.KillEverything();
        }

        /// <summary>
        /// Closing is cancelled so the form and its tray icon stay alive. Only the Exit menu item
        /// ends the app, or Windows when it logs off or shuts down.
        /// </summary>
        private void ChimeAgentApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;
            Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Only hides the form. Nothing is written back, and the next show reloads the stored
        /// values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void _trayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Tests the URL as typed, without saving it. If no URIs come back and no exception is
        /// reported, no message is shown. The translation dictionaries are requested whatever the
        /// outcome.
        /// </summary>
        private void btnTestChimeUrl_Click(object sender, EventArgs e)
        {
            Exception connectException;
            List<string> uris = AgentExtensionApp.GetQueueUrisFromServer(txtChimeUrl.Text, out connectException);
            if (uris != null)
                MessageBox.Show("Found Chime at " + txtChimeUrl.Text , "Connected Successfully with Chime!");
            else if (connectException != null)
                MessageBox.Show("Did not find Chime at " + txtChimeUrl.Text + Environment.NewLine + connectException.Message, "Unable to Connect with Chime");

            AgentExtensionApp.GetTranslationDictionaries(txtChimeUrl.Text);
        }

        /// <summary>
        /// Assigns the settings one at a time. An exception partway through leaves the earlier ones
        /// already changed. The form stays open after saving.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only whether a key is present is logged, never the key itself.
                Log.Info("Translation key before change: " + (string.IsNullOrEmpty(AppSettings.TranslationServiceKey) ? "<empty>" : "<set>"));
                AppSettings.ChimeServer = txtChimeUrl.Text;
                AppSettings.AutoAcceptChats = chkAutoAccept.Checked;
                // Minutes are turned into milliseconds: 5 in the spinner is stored as 300000, the
                // same scale PopulateFromGlobals divides by.
                AppSettings.QueueCheckInterval = (int)nudQueueCheckInterval.Value * 60000;
                // With nothing selected, the stored window size is left as it was.
                if (cbWindowSize.SelectedItem != null)
                {
                    AppSettings.CweSize = (ConversationWindowExtensionSize)cbWindowSize.SelectedItem;
                }
                AppSettings.UseContextWindow = chkPopContextWindow.Checked;
                AppSettings.EnableSound = chkEnableSound.Checked;
                AppSettings.ReplacePrompt = chkAgentToast.Checked;

                AppSettings.TranslationServiceKey = txtTranslationServiceKey.Text;
                AppSettings.IsTranslateEnabled = cb_IsTranslateEnabled.Checked;
                AppSettings.IsTranslationKeyEncrypted = cb_IsTranslationKeyEncrypted.Checked;
                Log.Info("IsTranslateEnabled: " + cb_IsTranslateEnabled.Checked.ToString());
                Log.Info("IsTranslationKeyEncrypted: " + cb_IsTranslationKeyEncrypted.Checked.ToString());
                Log.Info("Translation key after change: " + (string.IsNullOrEmpty(txtTranslationServiceKey.Text) ? "<empty>" : "<set>"));

                // This runs only after every setting above has been assigned.
                CweRegistrations.CheckQueueMemberships(null, null);
                
            }
            catch (Exception err)
            {
                Log.Error("Exception in " + err.TargetSite.Name, err);
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The designer starts the form Minimized, so calling Show alone would leave it
            // minimized. It is restored first.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Show();
            tabControl1.SelectedTab = tabPage1;
        }

        private void queuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Show();
            tabControl1.SelectedTab = tabPage2;
        }

        private void btnForceRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the call after Save, this passes the button as the sender. The list is
                // rebuilt afterwards so it reflects the current AppSettings.QueueUris.
                CweRegistrations.CheckQueueMemberships(btnForceRefresh, null);
                BuildCustomContactList();
            }
            catch (Exception err)
            {
                Log.Error("Exception in " + err.TargetSite.Name, err);
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void menuitem_about_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            var about = new chime_agent_about();
            about.ShowDialog();
            about.Dispose();
        }
        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void _trayMenu_Opening(object sender, CancelEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            var f = new frmDebug();
            f.Show();
        }

        private void viewActiveChimeConversationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveChimeSessionUI.WindowState == FormWindowState.Minimized)
                ActiveChimeSessionUI.WindowState = FormWindowState.Normal;

            ActiveChimeSessionUI.Show ();
            ActiveChimeSessionUI.RefreshConversationList();
        }

        /// <summary>
        /// Only the left button is handled. The right button opens _trayMenu through the icon's
        /// ContextMenuStrip.
        /// </summary>
        private void _trayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (ActiveChimeSessionUI.WindowState == FormWindowState.Minimized)
                    ActiveChimeSessionUI.WindowState = FormWindowState.Normal;

                ActiveChimeSessionUI.Show();
                ActiveChimeSessionUI.RefreshConversationList();
            }
        }

        private void cb_IsTranslateEnabled_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void btnViewLogs_Click(object sender, EventArgs e)
        {
            try
            {
                var filepath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                // Opens Explorer with today's log file selected, named in the pattern
                // debug-MM.dd.yyyy.log under the same folder shown in txtLogsFolder.
                Process.Start("Explorer.exe", "/select," + filepath + "\\ChimeAgentAssist\\debug-" + DateTime.Now.ToString("MM.dd.yyyy") + ".log");



            }
            catch (Exception err)
            {
                // A failure here is only logged. Unlike the other handlers, it shows no message
                // box.
                Log.Error("Exception in " + err.TargetSite.Name, err);
            }
        }
    }
}
