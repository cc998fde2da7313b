using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Lync.Model.Conversation;
using log4net;

namespace AgentTranslate
{
    /// <summary>
    /// The client's current conversations; opens the translation window for one.
    /// </summary>
    public partial class frmChimeSessionList : Form
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public frmChimeSessionList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The client calls this from its own threads, so the work is passed to the window's thread.
        /// Before the window has a handle there is no list to show.
        /// </summary>
        public void RefreshConversationList()
        {
            try
            {
                if (!IsHandleCreated)
                    return;

                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(RefreshConversationList));
                    return;
                }

                lbConversations.Items.Clear();
                foreach (Conversation conversation in AgentExtensionApp.LyncClient.ConversationManager.Conversations)
                {
                    lbConversations.Items.Add(new ConversationDetails
                    {
                        Subject = conversation.Properties[ConversationProperty.Subject]?.ToString(),
                        Participants = conversation.Participants,
                        Conversation = conversation
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
            }
        }

        private void btTranslate_Click(object sender, EventArgs e)
        {
            try
            {
                var details = lbConversations.SelectedItem as ConversationDetails;
                if (details == null)
                    return;

                var translateWindow = new frmTranslateConversation { Conversation = details.Conversation };
                translateWindow.Show();
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
            }
        }

        /// <summary>
        /// The main form keeps this window and shows it again, so closing only hides it.
        /// </summary>
        private void frmChimeSessionList_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            e.Cancel = true;
        }
    }
}
