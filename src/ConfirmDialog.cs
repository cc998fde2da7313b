using System;
using System.Collections.Generic;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using log4net;

namespace AgentTranslate
{
    /// <summary>
    /// The Enhanced Agent Toast: a queue's chat offer with its subject and the messages so far.
    /// Accept closes it with Yes, Decline with No.
    /// </summary>
    public partial class ConfirmDialog : Form
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ConfirmDialog(string subject, List<string> messages, Conversation conversation)
        {
            InitializeComponent();
            try
            {
                lbQueue.Text = ((Contact)conversation.Properties[ConversationProperty.InvitedById]).Uri;
                lbSubject.Text = subject;
                lbMessages.Items.AddRange(messages.ToArray());
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
            }
        }

        private void ConfirmDialog_Shown(object sender, EventArgs e)
        {
            if (AppSettings.EnableSound)
                SystemSounds.Asterisk.Play();
        }
    }
}
