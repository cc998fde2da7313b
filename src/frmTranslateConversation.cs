/*
 * Runs one instant-message conversation window that translates in both directions through the
 * chime_translate_wrapper. On load it copies app settings into a ConversationMetaData instance,
 * fills the language list, works out which remote participant is the queue side and which is the
 * seeker, and subscribes to each remote participant's received-message event. Incoming text goes
 * from that event through MessageReceivedAsText, which records the original and then appends the
 * original plus its translation to the translated pane through Invoke. Outgoing text is run
 * through a per-language-pair custom dictionary and translated into the preview box, and the
 * preview box's text is what gets sent. Closing the form unsubscribes the handlers, and a timer
 * can replay sample messages along the incoming path.
 */
using Microsoft.Lync.Model.Conversation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Linq;
using System.Web;
using LaunchContextWindow;
using Microsoft.Lync.Controls;
using System.Runtime.InteropServices;

namespace AgentTranslate
{
    public partial class frmTranslateConversation : Form
    {
        /// <summary>
        /// Logger named after this form's type and shared by all instances.
        /// </summary>
        private  static readonly log4net.ILog Log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Translation client from Factory, used both to translate text and to supply the
        /// name-to-code language table.
        /// </summary>
        private chime_translate_wrapper _chimeTranslateWrapper;
        /// <summary>
        /// Per-window copy of the two languages, the participant URIs and the preview and send-both
        /// flags; UpdateUI and both translation paths read from it.
        /// </summary>
        private ConversationMetaData _conversationMetaData;
        /// <summary>
        /// Sample lines replayed by the simulate timer; its length of 7 sets where
        /// seedGetSampleMessage wraps back to the start.
        /// </summary>
        private string[] _sampleMessageArray = new string[7];
        /// <summary>
        /// Counts simulate timer ticks; after it is incremented on a tick, the sample shown is the
        /// one at this value minus one.
        /// </summary>
        private int _seedSampleIndex = 0;
        private bool _isSimulateOn = false;
       
        /// <summary>
        /// Must be set before the form loads, because Load reads its participants;
        /// CleanUpAndShutDown clears it, and after that SendMessageToGuest returns false.
        /// </summary>
        public Conversation Conversation { get; set; }

        public frmTranslateConversation()
        {
            // Construction errors are logged and written into the translated pane rather than
            // thrown, so the caller still gets a form.
            try
            {
                InitializeComponent();
                _conversationMetaData = new ConversationMetaData();
                _chimeTranslateWrapper = Factory.GetChimeTranslateWrapper();
           }
            catch (Exception ex)
            {
                Log.Error("Error processing frmTranslateConversation", ex);
                DisplayWarningMessage(ex.Message);
            }
        }

        private void frmTranslateConversation_Load(object sender, EventArgs e)
        {
            // The order matters: settings set my language code first, the combo must hold the
            // language names before its text is set, and the queue-side URI must be known before
            // its preferred language is looked up. UpdateUI runs last so the title and status
            // strip reflect all of it.
            try
            {
                LoadConversationSettings();
                LoadLanguagesToUI();
                GetParticipantInformation();
                SetOtherUserLanguageName(AppSettings.GetPreferredLanguage(_conversationMetaData.ParticipantOtherSip));
                WireUpMessageListener();
                UpdateUI();
                this.ActiveControl = rtAgentReplyArea;
            }
            catch (Exception ex)
            {
                Log.Error("Error processing frmTranslateConversation_Load", ex);
                DisplayWarningMessage(ex.Message);
            }
         }

        /// <summary>
        /// Copies the app-wide defaults into this conversation; it runs again after the options
        /// dialog closes so changes apply to an open window. My language code becomes "" when the
        /// default name is not in the wrapper's table.
        /// </summary>
        public bool LoadConversationSettings()
        {
            _conversationMetaData.SetMyLanguageName(AppSettings.MyDefaultLanguage);
            string languageCode = GetLanguageCode(AppSettings.MyDefaultLanguage);
            _conversationMetaData.SetMyLanguageCode(languageCode);
            _conversationMetaData.IsShowTranslationPreview = AppSettings.IsShowTranslationPreview;
            _conversationMetaData.IsSendOriginalAndTranslation = AppSettings.IsSendOriginalAndTranslation;
            return true;
        }

        /// <summary>
        /// The participant count includes the local user, so two or more means at least one remote
        /// party exists; with fewer, the URIs in the metadata are left as they were. The queue-side
        /// URI becomes the key for the stored preferred language, and the seeker URI is shown at
        /// the top and in the title.
        /// </summary>
        public bool GetParticipantInformation()
        {
            int counts = Conversation.Participants.Count;

            lbParticipantCount.Text = "" + counts;
            if (counts >= 2)
            {
                string queueSip = "";
                string seekerSip = "";

                GetOtherParticipantSip(out queueSip, out seekerSip);
                lbSubjectText.Text = seekerSip; 
                _conversationMetaData.ParticipantOtherSip = queueSip;
                _conversationMetaData.SeekerSip = seekerSip;
            }
           
            return true;
        }

        /// <summary>
        /// Sets only the language name; the code is set by cb_seekerLanguage_SelectedIndexChanged,
        /// which resolves it from the name through GetLanguageCode.
        /// </summary>
        public bool SetOtherUserLanguageName(string userLanguageName)
        {
            cb_seekerLanguage.Text = userLanguageName;
            _conversationMetaData.SetSeekerLanguageName(userLanguageName);
            return true;
        }

        /// <summary>
        /// Splits the remote (non-self) participants into a queue side and a seeker. Example: with
        /// participants Q, listed in QueueUris, and S, not listed, queueSip is Q and seekerSip is
        /// S. With no queue URIs configured or no match, queueSip falls back to the last remote
        /// participant, and seekerSip keeps the unmatched participant if one was found or else
        /// equals queueSip.
        /// </summary>
        public void GetOtherParticipantSip(out string queueSip, out string seekerSip)
        {
         string otherParticipant = "";
         seekerSip = "";
           
            if (AppSettings.QueueUris != null )
            {
                if (AppSettings.QueueUris.Count > 0)
                {
                    // Only queue URIs that start with "sip:" are compared, ignoring case. A
                    // participant that matches a queue URI becomes the queue side; one that
                    // matches none is recorded as seekerSip, and the last such participant wins.
                    foreach (Participant myParticipant in Conversation.Participants.Where(p => !p.IsSelf))
                    {
                        if (AppSettings.QueueUris.Where(u => u.StartsWith("sip:"))
                            .Any(uri => myParticipant.Contact.Uri.ToString().ToLower().Equals(uri.ToLower())))
                        {
                            otherParticipant = myParticipant.Contact.Uri.ToString();
                        }
                        else
                        {
                            seekerSip = myParticipant.Contact.Uri.ToString();
                        }
                    }
                }
            }
                
            // No participant matched a queue URI, so any remote participant is taken; the loop
            // leaves the last one.
            if (String.IsNullOrWhiteSpace(otherParticipant))
            {
                foreach (Participant myParticipant in Conversation.Participants.Where(p => !p.IsSelf))
                {
                    otherParticipant = myParticipant.Contact.Uri.ToString();
                }
            }
            if (String.IsNullOrWhiteSpace(otherParticipant))
            {
                foreach (Participant myParticipant in Conversation.Participants.Where(p => !p.IsSelf))
                {
                    otherParticipant = myParticipant.Contact.Uri.ToString();
                }
            }
           
                // finally - got it down to one now - set it out
            queueSip = otherParticipant;
            // When every remote participant matched a queue URI, or none was classified, both out
            // values carry the same URI.
            if (String.IsNullOrWhiteSpace(seekerSip))
            {
                seekerSip = queueSip;
            }
        }
            

        /// <summary>
        /// Subscribes one handler per remote participant's instant message modality, so messages
        /// from each remote party arrive here. It must run only once per form: a second call would
        /// add the handler again and every message would be shown and translated twice.
        /// CleanUpAndShutDown removes the same handler.
        /// </summary>
        public void WireUpMessageListener()
        {
            foreach (Participant myParticipant in Conversation.Participants.Where(p => !p.IsSelf))
            {
                if (myParticipant.Modalities != null)
                {
                    var im = (InstantMessageModality)myParticipant.Modalities[ModalityTypes.InstantMessage];

                    im.InstantMessageReceived += InstantMessageModality_MessageReceived;
                }
            }
        }

        /// <summary>
        /// Exceptions are logged and swallowed here so none propagate back out of the messaging
        /// client's event.
        /// </summary>
        private void InstantMessageModality_MessageReceived(object o, MessageSentEventArgs args)
        {
            try
            {
                Log.Info("Text Received");
                MessageReceivedAsText(args.Text);
            }
            catch (Exception ex)
            {
                Log.Error("Error processing InstantMessageModality_MessageReceived", ex);
            }
        }

        /// <summary>
        /// Shared by real incoming messages and the simulate timer. Invoke runs the list update on
        /// the UI thread and waits for it; the translation below runs even when that update failed.
        /// </summary>
        private void MessageReceivedAsText(string newMessage)
        {
            try
            {
                lb_messagesReceived.Invoke(new MethodInvoker(() =>
                {
                    lb_messagesReceived.Items.Add(newMessage);
                }));
            }
            catch (Exception ex)
            {
                // catch whatever error with a message so that we can still translate if original message
                // view no longer shown
                Log.Error("Exception in frmTranslateConversation:MessageReceivedAsText - probably the form is gone", ex);
            }

            TranslateIncomingMessage(newMessage);
        }

        /// <summary>
        /// Translates from the seeker's language to mine and appends two lines to the translated
        /// pane, e.g. "Hola" and then "  Hello" indented two spaces. The text is trimmed only for
        /// display; the untrimmed text is what gets translated. Any exception, including a failed
        /// translation, returns false.
        /// </summary>
        private bool TranslateIncomingMessage(string newMessage)
        {
            string fromLanguageCode = _conversationMetaData.GetSeekerLanguageCode();
            string toLanguageCode = _conversationMetaData.GetMyLanguageCode();
            bool bSuccess = false;
             
            try
            {
                string textNewTranslation = _chimeTranslateWrapper.translateText(fromLanguageCode, toLanguageCode, newMessage);
                newMessage = newMessage.Trim();
                textNewTranslation = textNewTranslation.Trim();
                // we need to use an Invoke here to be able to update the UI
                rtTranslatedMessage.Invoke(new MethodInvoker(delegate
                {
                    rtTranslatedMessage.AppendText(newMessage + "\n");
                    rtTranslatedMessage.AppendText("  " + textNewTranslation + "\n");
                    rtTranslatedMessage.ScrollToCaret();
                }));
            }
            catch (Exception ex)
            {
                // catch whatever error with a message so that we can still translate if translated message
                // view no longer shown
                Log.Error("Exception in frmTranslateConversation:TranslateIncomingMessage - probably the form is gone", ex);
                return false;
            }

            bSuccess = true;
            return bSuccess; 
        }

        /// <summary>
        /// Rebuilds every visible indicator from the metadata, so it is called after any change of
        /// language, options or simulation. The title reads seeker URI, my language, "To", the
        /// seeker's language, then the queue URI in brackets, e.g. "S - English To German [Q] ".
        /// </summary>
        private bool UpdateUI()
        {
            stripLabelYourLanguage.Text = "Your language:  " + _conversationMetaData.GetMyLanguageName();
            stripLabelOtherLanguage.Text = "Other language: " + _conversationMetaData.GetSeekerLanguageName();
            stripPreviewStatus.Text = "Preview: " + _conversationMetaData.IsShowTranslationPreview.ToString();
            stripLabelSendOriginal.Text = "Send both " + _conversationMetaData.IsSendOriginalAndTranslation.ToString();
            stripLableAppVersion.Text = AppSettings.AppVersionAsString();
            lbYourDefaultLanguage.Text = _conversationMetaData.GetMyLanguageName();
            var myTitle = _conversationMetaData.SeekerSip + " - " + _conversationMetaData.GetMyLanguageName() + " To "
                + _conversationMetaData.GetSeekerLanguageName() + " [" + _conversationMetaData.ParticipantOtherSip + "] "; 
           
            this.Text = myTitle;

            // Preview mode restores the two-box layout and makes Enter trigger Translate instead
            // of Send.
            if (_conversationMetaData.IsShowTranslationPreview)
            {
                bt_Send.Text = "Send";
                rtReplyPreview.Show();
                btTranslateAgent.Show();
                lb_ReplyPreview.Show();
                this.AcceptButton = btTranslateAgent; 
                rtAgentReplyArea.Width = 362;
                bt_Send.Location = new Point(385, 359);
            }

            // Without preview the reply box takes the form's width less 45 pixels, Send moves into
            // the Translate button's place, and Enter sends directly.
            if (!_conversationMetaData.IsShowTranslationPreview)
            {
                rtReplyPreview.Hide();
                btTranslateAgent.Hide();
                lb_ReplyPreview.Hide();
                rtAgentReplyArea.Width = this.Width - 45;
                bt_Send.Location = btTranslateAgent.Location;
                this.AcceptButton = bt_Send;
            }

            // This check runs on every UpdateUI call, so the warning is appended again each time
            // the UI refreshes while translation is off.
            if (!AppSettings.IsTranslateEnabled)
            {
                string myMessage =
                    "** Warning: The translation service is not turned on ** \n" +
                    "Please enable the translation service using the Settings menu option (right click on the icon) \n" +
                    "you will also need to apply a translation key \n" +
                    "Please contact support@vendor.example for your translation key.\n ";

                DisplayWarningMessage(myMessage);
            }
            return true;
        }

        /// <summary>
        /// Writes straight to the translated pane without Invoke, so it must be called on the UI
        /// thread; each caller here is a form or control event or runs from one.
        /// </summary>
        private bool DisplayWarningMessage(string myMessage)
        {
            rtTranslatedMessage.AppendText(myMessage + "\n");
            rtTranslatedMessage.ScrollToCaret();
            return true;
        }

        /// <summary>
        /// Fills the preview box with the text that will be sent: the translation first, then the
        /// original indented two spaces when send-both is on, e.g. "Hola\n  Hello\n". Because
        /// bt_Sent_Click sends the preview box text, this layout is exactly what the other party
        /// receives.
        /// </summary>
        private bool DisplayPreviewSend(string origReply, string translatedReply)
        {
            try
            {
                rtReplyPreview.Clear();
                rtReplyPreview.AppendText(translatedReply);
                rtReplyPreview.AppendText("\n");

                if (_conversationMetaData.IsSendOriginalAndTranslation)
                {
                    rtReplyPreview.AppendText("  " + origReply);
                    rtReplyPreview.AppendText("\n");
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error in DisplayPreviewSend: ", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts an asynchronous send on the conversation's instant message modality, with no
        /// callback and the text itself as state, so true means the send was started, not that it
        /// arrived. Returns false when the conversation is gone, the text is null, or starting the
        /// send throws.
        /// </summary>
        private bool SendMessageToGuest(string translatedMessage)
        {
            if (this.Conversation == null)
            {
                return false;
            }

            if (translatedMessage == null)
            {
                return false;
            }

            var im = (InstantMessageModality)this.Conversation.Modalities[ModalityTypes.InstantMessage];

            try
            {
                im.BeginSendMessage(translatedMessage, null, translatedMessage);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Translates the reply box from my language to the seeker's and puts the result in the
        /// preview. The custom dictionary is applied to the text that gets translated, while the
        /// preview shows the reply box's unmodified text as the original. A null translation
        /// returns false and leaves the preview as it was; an exception also writes a warning into
        /// the translated pane.
        /// </summary>
        public bool TranslateReplyToPreview()
        {
            try
            {
                // Only this code is upper-cased, so with codes "en" and "de" the pair passed on is
                // "en_DE"; ApplyCustomTranslationDictionary lower-cases the whole pair to "en_de"
                // before the lookup.
                var toLanguageCode = _conversationMetaData.GetSeekerLanguageCode().ToUpper();
                string fromLanguageCode = _conversationMetaData.GetMyLanguageCode();
                // get the text out of the textbox
                string originalReply = rtAgentReplyArea.Text;

                // apply custom translations before language translation
                originalReply = ApplyCustomTranslationDictionary(fromLanguageCode + "_" + toLanguageCode, originalReply);

                string newTranslation = _chimeTranslateWrapper.translateText(fromLanguageCode, toLanguageCode,
                    originalReply);
                if (newTranslation != null)
                {
                    DisplayPreviewSend(rtAgentReplyArea.Text, newTranslation);
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // send a message to the UI that we had an error
                DisplayWarningMessage("Error in translation request - the message was not translated or sent.  The translation key=" + AppSettings.TranslationServiceKey);
                Log.Error("Error in TranslateReplyToPreview: ", ex);
                return false;
            }

            return true;
        }
        
		//This function uses a dictionary keyed by "fromLanguage_toLanguage" e.g. "EN_JA"
        //Index into the dictionary to get the custom translation dictionary for that language pair
        //Search the message for each key of the translation dictionary, if found replace with its value
        private string ApplyCustomTranslationDictionary(string languagePair, string message)
        {
            // The lookup key is the trimmed, lower-cased pair. Each matching key is replaced
            // wherever it occurs, ignoring case, and entries are applied in the dictionary's
            // enumeration order, so a later key can match text inserted by an earlier value. An
            // exception returns the message with the replacements done so far.
            try
            {
                if (AppSettings.TranslationDictionaries.ContainsKey(languagePair.Trim().ToLower()))
                {
                    Log.Info("Message: " + message);

                    Dictionary<string, string> customDictionary = AppSettings.TranslationDictionaries[languagePair.Trim().ToLower()];

                    foreach (var entry in customDictionary)
                    {
                        // Case-insensitive pre-check; when it fails the Regex is not run for that
                        // entry.
                        if (message.ToLower().Contains(entry.Key.ToLower()))
                        {
                            // The key is escaped so it matches literally, but the value is a Regex
                            // replacement pattern, so "$" sequences in it are treated as
                            // substitutions.
                            message = Regex.Replace(message, Regex.Escape(entry.Key), entry.Value, RegexOptions.IgnoreCase);
                        }
                    }

                    Log.Info("Message after applying custom translation dictionary: " + message);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error in ApplyCustomTranslationDictionary: ", ex);
            }
            return message;
        }

        /// <summary>
        /// Adds only the language names, in the table's sorted key order; the codes are resolved
        /// later by GetLanguageCode.
        /// </summary>
        private bool LoadLanguagesToUI()
        {
            SortedDictionary<string, string> langsAll =  _chimeTranslateWrapper.getLanguageCodesAndTitles();
            int totalSize = langsAll.Count;
            for (int i = 0; i < totalSize; i++)
            {
                cb_seekerLanguage.Items.Add(langsAll.ElementAt(i).Key);
            }
            return true;
        }

        /// <summary>
        /// Scans the name-to-code table, fetched again from the wrapper on each call, for an exact,
        /// case-sensitive name match. Returns "" when the name is not found, e.g. a name typed into
        /// the combo that is not in the list.
        /// </summary>
        private string GetLanguageCode(string selectedLanguage)
        {
            SortedDictionary<string, string> langsAll = _chimeTranslateWrapper.getLanguageCodesAndTitles();
            int totalSize = langsAll.Count;
            string languageCode = "";
            for (int i = 0; i < totalSize; i++)
            {
                string languageName = langsAll.ElementAt(i).Key;
                if (selectedLanguage == languageName)
                {
                    languageCode = langsAll.ElementAt(i).Value;
                }
            }
            return languageCode;
        }

        /// <summary>
        /// Runs when the form closes. The two steps have separate try blocks so the timer is still
        /// stopped and the references cleared even if unsubscribing throws. Always returns true.
        /// </summary>
        public bool CleanUpAndShutDown()
        {
            Log.Info("CleanUpAndShutdown where we will unwind the listeners and clean up");
            // unwire messasge received listener
            try
            {
                if (this.Conversation != null)
                {

                    if (this.Conversation.Participants.Count > 0)
                    {
                        foreach (Participant myParticipant in this.Conversation.Participants.Where(p => !p.IsSelf))
                        {
                            if (myParticipant.Modalities != null)
                            {
                                var im = (InstantMessageModality) myParticipant.Modalities[ModalityTypes.InstantMessage];
                                im.InstantMessageReceived -= InstantMessageModality_MessageReceived;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Exception in frmTranslateConversation:CleanUpAndShutDown - in unwiring IM listeners", ex);
            }
            try
            {
                this.Conversation = null;
                // Stopped before being released so no further tick replays a sample after close.
                this.seedTimer.Enabled = false;
                this.seedTimer = null;
            }
            catch (Exception ex)
            {
                Log.Error("Exception in frmTranslateConversation:CleanUpAndShutDown - in clearing S4B Conversation and seedTimer", ex);
            }
            bool bSuccess = true;
            return bSuccess;
        }
        /// <summary>
        /// Selecting an original message translates it again and appends the result, so the
        /// translated pane gains a new pair rather than replacing earlier text.
        /// </summary>
        private void lb_messagesReceived_SelectedIndexChanged(object sender, EventArgs e)
        {
            string messageText = lb_messagesReceived.SelectedItem.ToString();
            TranslateIncomingMessage(messageText);
        }

        /// <summary>
        /// Handler of the Translate button, which is also the Enter key's target while preview is
        /// on.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            TranslateReplyToPreview();
        }


        /// <summary>
        /// Puts the caret after the last character of the reply box and focuses it; failures are
        /// only logged.
        /// </summary>
        public void SetCaretToMessageEntry()
        {
            try
            {
                this.rtAgentReplyArea.SelectionStart = this.rtAgentReplyArea.Text.Length;
                this.rtAgentReplyArea.Focus();
            }
            catch (Exception ex)
            {
                Log.Error("Unable to set caret",ex);
            }
        }

        /// <summary>
        /// Without preview, the reply is translated here and read back from the hidden preview box;
        /// when that translation fails, nothing is sent and the reply stays. With preview on,
        /// whatever text is in the preview box is sent as it stands. Either way it includes the
        /// original line when "send both" is on.
        /// </summary>
        private void bt_Sent_Click(object sender, EventArgs e)
        {
            try
            {
                string translatedMessage = "";
                bool bSuccess = false;

                // translate what the agent wants to say to the client
                if (!_conversationMetaData.IsShowTranslationPreview)
                {
                    if (!TranslateReplyToPreview())
                        return;
                    translatedMessage = rtReplyPreview.Text;
                }

                if (_conversationMetaData.IsShowTranslationPreview)
                {
                    translatedMessage = rtReplyPreview.Text;
                }

                // send the message
                bSuccess = SendMessageToGuest(translatedMessage);

                // On success both boxes are emptied for the next reply; on failure the reply and
                // the preview remain so the agent can retry.
                if (bSuccess)
                {
                    rtReplyPreview.Clear();
                    rtAgentReplyArea.Clear();
                    this.rtAgentReplyArea.SelectionStart = this.rtAgentReplyArea.Text.Length;
                    this.rtAgentReplyArea.Focus();
                }

            }
            catch (Exception ex)
            {
                Log.Error("Error in bt_Sent_Click: ", ex);
            }
        }

        /// <summary>
        /// Resolves the chosen name to a code, stores both, and saves the name through AppSettings
        /// under the queue-side URI, the same key Load passes to GetPreferredLanguage. A name not
        /// in the list gives an empty code.
        /// </summary>
        private void cb_seekerLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                var value = cb_seekerLanguage.Text;
                var languageCode = GetLanguageCode(value);
                _conversationMetaData.SetSeekerLanguageCode(languageCode);
                _conversationMetaData.SetSeekerLanguageName(value);
                AppSettings.SetPreferredLanguage(_conversationMetaData.ParticipantOtherSip, value);
                UpdateUI();
            }
            catch (Exception ex)
            {
                Log.Error("Error in cb_seekerLanguage_SelectedIndexChanged: ", ex);
            }
        }

        /// <summary>
        /// Shows the options form modally; Dispose is called explicitly because a form shown with
        /// ShowDialog is not disposed when it closes. Afterwards the settings are reloaded and the
        /// UI refreshed so changes apply to this window. Errors are logged and true is returned
        /// regardless.
        /// </summary>
        public bool ShowOptionsDialog()
        {
            try
            {
                Form frmOptions = new frmTranslateOptions();
                frmOptions.ShowDialog();
                frmOptions.Dispose();
                LoadConversationSettings();
                UpdateUI();
            }
            catch (Exception ex)
            {
                Log.Error("Error in ShowOptionsDialog: ", ex);
            }
            return true;
        }
        private void btSettings_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog();
        }

        private void defaultSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog();
        }

        private void bt_refreshLanguages_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Toggles the simulation: turning it on loads the sample lines and starts a two-second
        /// timer, turning it off stops the timer. _seedSampleIndex is not reset, so restarting
        /// continues from where it stopped.
        /// </summary>
        private void simulateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // turn simulating on or turn it off 
            if (!_isSimulateOn)
            {
                SeedData_Start();
                _isSimulateOn = true;
                simulateToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                SeedData_Stop();
                _isSimulateOn = false;
                simulateToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            UpdateUI();
        }

        /// <summary>
        /// Each status strip label, like the default-language label and the settings menu item,
        /// opens the same options dialog.
        /// </summary>
        private void stripPreviewStatus_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog();
        }
        #region "SeedingMessages"
        private void SeedData_Stop()
        {
            this.seedTimer.Enabled = false;
        }

        /// <summary>
        /// Loading the samples also sets the combo text to a fixed language name before the timer
        /// starts.
        /// </summary>
        private void SeedData_Start()
        {
            seedLoadGermanSamples();
            Seed_CreateTimer(2);  
        }

        /// <summary>
        /// Clamps the period to 2 to 60 seconds before converting to milliseconds, e.g. 2 gives
        /// 2000 and 90 gives 60000.
        /// </summary>
        private void Seed_CreateTimer( int numSeconds)
        {
            if (numSeconds > 60)
            {
                numSeconds = 60;
            }
            if (numSeconds < 2)
            {
                numSeconds = 2;
            }
            int interval = numSeconds * 1000;
            seedTimer.Interval = interval;
            this.seedTimer.Enabled = true;
            
        }

        /// <summary>
        /// The Windows Forms timer ticks on the UI thread; each sample goes through
        /// MessageReceivedAsText, the same path as a real incoming message, so the translation
        /// pipeline can be exercised without a remote party.
        /// </summary>
        private void seedTimer_Tick(object sender, EventArgs e)
        {
            _seedSampleIndex = _seedSampleIndex + 1;
            string myMessage = seedGetSampleMessage(_seedSampleIndex - 1);
            MessageReceivedAsText(myMessage);
        }

        /// <summary>
        /// Refills all seven slots each time simulation starts.
        /// </summary>
        private bool seedLoadGermanSamples()
        {
            cb_seekerLanguage.Text = "German";
            lb_subject.Text = "Jonas Beispiel";

            _sampleMessageArray[0] = "Hallo, ich möchte mein Passwort zurücksetzen bitte";
            _sampleMessageArray[1] = "Ich kann nicht scheinen, Sie zu verstehen";
            _sampleMessageArray[2] = "Dank... es ist mein Outlook-Passwort und ich lebe in Heidelberg";
            _sampleMessageArray[3] = "Ich sollte alle eingestellt werden.. Vielen Dank für Ihre Hilfe";
            _sampleMessageArray[4] = "Einen schönen Tag noch";
            _sampleMessageArray[5] = "Sie auch... bye";
            _sampleMessageArray[6] = "last german message...now looping";
            return true;
        }

        /// <summary>
        /// Wraps when the index reaches the array length. Trace: ticks one to seven return entries
        /// 0 to 6; on the eighth tick the index is 7, so the counter is reset to 0 and entry 0 is
        /// returned; the ninth tick increments the counter to 1 and returns entry 0 again, then
        /// entries continue from 1.
        /// </summary>
        private string seedGetSampleMessage(int index)
        {
            if (index >= _sampleMessageArray.Count())
            {
                _seedSampleIndex = 0;
                index = 0;
            }
            string myString = _sampleMessageArray[index];
            return myString;
        }
        #endregion

        private void stripLabelSendOriginal_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog();
        }

        private void stripLabelYourLanguage_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog();
        }

        private void stripLabelOtherLanguage_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog();
        }

        /// <summary>
        /// Closing always runs CleanUpAndShutDown, which unwires the listeners and stops the timer.
        /// </summary>
        private void frmTranslateConversation_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.CleanUpAndShutDown();
        }

        private void bt_ShowOptions_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog();
        }

        private void lbYourDefaultLanguage_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog();
        }

        
    }
}
