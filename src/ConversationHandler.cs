/*
 * Reacts to the Lync client's conversation-added and conversation-removed events. A new
 * conversation is acted on only when it is active and was started by a contact whose URI is in the
 * configured queue list. A two-party, non-conference chat with prompt replacement enabled has its
 * Lync UI hidden and its incoming text collected. A second later it gets a modal Yes/No dialog,
 * whose answer is sent as "y" or "n" before the chat is ended. Other queue chats can have the
 * toast auto-clicked and the queue's extensibility window, looked up through CweRegistrations,
 * opened when the conversation window appears. Each method logs and swallows its own exceptions,
 * so a failure never reaches the Lync event source.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using log4net;

namespace AgentTranslate
{
    internal static class ConversationHandler
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly Regex SubjectRegex = new Regex(@"\[(.+)\]");

        public static void OnConversationRemoved(object sender, ConversationManagerEventArgs eventArgs)
        {
            // The list is refreshed for every removal, with no filtering by state or inviter.
            AgentExtensionApp.Form.ActiveChimeSessionUI.RefreshConversationList();
        }

        public static void OnConversationAdded(object sender, ConversationManagerEventArgs eventArgs)
        {
            try
            {
                // The refresh comes before the inactive check, so the list updates even for
                // conversations that are otherwise ignored.
                AgentExtensionApp.Form.ActiveChimeSessionUI.RefreshConversationList();
                var conversation = eventArgs.Conversation;
                if (conversation.State == ConversationState.Inactive)
                {
                    return;
                }

                Log.Info("Conversation added");

                // The "as" cast yields null when the property is missing or not a Contact, and
                // NotAChimeQueue treats null as not a queue.
                var invitedBy = conversation.Properties[ConversationProperty.InvitedById] as Contact;
                if (NotAChimeQueue(invitedBy))
                    return;

                var subject = conversation.Properties[ConversationProperty.Subject].ToString();
                Log.Info("Subject: " + subject);
                // All three conditions must hold: the setting is on, the subject has no bracketed
                // text and is not empty, and there are exactly two participants. For example, the
                // subject "Help [Sales]" counts as a conference and falls through to the steps
                // below.
                if (AppSettings.ReplacePrompt && !IsConference(subject) && conversation.Participants.Count == 2)
                {
                    SuppressUI(conversation);
                    return;
                }

                // Auto-accept and the context window are reached only when the prompt path above
                // did not run.
                if (AppSettings.AutoAcceptChats)
                    AutoAcceptToast();

                if (AppSettings.UseContextWindow)
                    PopExtensionWindow(conversation);
                else
                    Log.Debug("Not opening context window");
            }
            catch (Exception e)
            {
                // TargetSite names the method that actually threw, which may be a Lync API method
                // rather than this handler.
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }

        /// <summary>
        /// Accepts the IM modality, hides the toast and the conversation window, buffers incoming
        /// messages, and schedules ShowPrompt.
        /// </summary>
        private static void SuppressUI(Conversation c)
        {
            try
            {
                // This list is captured by the handler below and later passed to ShowPrompt, so
                // both see the same instance.
                var messages = new System.Collections.Generic.List<string>();
                var im = (InstantMessageModality)c.Modalities[ModalityTypes.InstantMessage];
                try
                {
                    // A failed Accept is only logged; hiding the windows and scheduling the prompt
                    // still go ahead.
                    im.Accept();
                }
                catch (Exception e)
                {
                    Log.Error("Exception in " + e.TargetSite.Name, e);
                }

                // One handler is attached to the conversation's own modality and to each
                // participant's, so text from either side is appended to the same list.
                EventHandler<MessageSentEventArgs> messageHandler = (o, args) => { messages.Add(args.Text); };

                im.InstantMessageReceived += messageHandler;
                foreach (var participant in c.Participants)
                {
                    ((InstantMessageModality)participant.Modalities[ModalityTypes.InstantMessage]).InstantMessageReceived +=
                        messageHandler;
                }

                // In ShowWindowAsync, command 0 is the Win32 SW_HIDE, so an open toast is hidden
                // instead of closed.
                var toastHandle = NativeMethods.FindWindow("LyncToastWindowClass", null);
                if (toastHandle != IntPtr.Zero)
                    NativeMethods.ShowWindowAsync(toastHandle, 0);

                var cw = AgentExtensionApp.Automation.GetConversationWindow(c);
                // Lync may show the window again later, so it is hidden again on every transition
                // to Shown, not just once.
                cw.StateChanged += (sender, args) =>
                {
                    if (args.NewState == Microsoft.Lync.Model.Extensibility.ConversationWindowState.Shown)
                        NativeMethods.ShowWindowAsync(cw.Handle, 0);
                };

                // The prompt runs in a continuation after one second, not inside this event call,
                // and gets whatever messages had arrived by then.
                Task.Delay(1000)
                    .ContinueWith(task => ShowPrompt(c, im, cw, messages));
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }

        /// <summary>
        /// Blocks its continuation thread on a modal dialog, then replies to the chat and tears
        /// down the window and conversation.
        /// </summary>
        private static void ShowPrompt(Conversation c,
            InstantMessageModality im,
            Microsoft.Lync.Model.Extensibility.ConversationWindow cw,
            System.Collections.Generic.List<string> messages)
        {
            try
            {
                var subject = c.Properties[ConversationProperty.Subject].ToString();
                var window = new ConfirmDialog(subject, messages, c)
                {
                    TopMost = true
                };
                var dialogResult = window.ShowDialog();

                // The cleanup waits two seconds, closes the window only if it is shown, and ends
                // the conversation only if it is not already terminated.
                Func<Task> cleanup = () => Task.Delay(TimeSpan.FromSeconds(2))
                    .ContinueWith(task =>
                    {
                        try
                        {
                            //Lync somehow lured the window back into a maximized state
                            if (cw.State == Microsoft.Lync.Model.Extensibility.ConversationWindowState.Shown)
                            {
                                cw.Close();
                            }

                            if (c.State != ConversationState.Terminated)
                            {
                                c.End();
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Error("Exception in " + e.TargetSite.Name, e);
                        }
                    });

                // After the send completes, the conversation is ended at once. The delayed cleanup
                // then finds it terminated and usually only closes the window.
                AsyncCallback endCallback = result =>
                {
                    try
                    {
                        im.EndSendMessage(result);
                        cleanup();
                        c.End();
                    }
                    catch (Exception e)
                    {
                        Log.Error("Exception in " + e.TargetSite.Name, e);
                    }
                };

                // Yes sends "y" and No sends "n". Any other result, such as closing the dialog,
                // sends nothing and only runs the cleanup.
                if (dialogResult == DialogResult.Yes)
                {
                    // The modality is passed as the async state, but the callback uses the
                    // captured im instead.
                    im.BeginSendMessage("y", endCallback, im);
                }
                else if (dialogResult == DialogResult.No)
                {
                    im.BeginSendMessage("n", endCallback, im);
                }
                else
                {
                    cleanup();
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }

        /// <summary>
        /// Resolves the app id for the inviting queue before subscribing, then opens that
        /// extensibility window each time the conversation window becomes Shown.
        /// </summary>
        private static void PopExtensionWindow(Conversation c)
        {
            try
            {
                // GetAppIdFor indexes the registration dictionary directly, so a queue with no
                // registration throws here, is logged below, and no window is opened.
                var applicationId =
                    CweRegistrations.GetAppIdFor(
                        ((Contact) c.Properties[ConversationProperty.InvitedById]).Uri);

                var cw = AgentExtensionApp.Automation.GetConversationWindow(c);
                NativeMethods.BringWindowToTop(cw.Handle);
                Log.Info("Got conversation window");
                cw.StateChanged +=
                    (sender, args) =>
                    {
                        try
                        {
                            Log.DebugFormat("CW {0} -> {1}", args.OldState, args.NewState);
                            // Each transition to Shown starts a fresh open request, so a window
                            // shown twice triggers two opens.
                            if (args.NewState == Microsoft.Lync.Model.Extensibility.ConversationWindowState.Shown)
                            {
                                try
                                {
                                    Log.Info("Opening extensibility window " + applicationId);
                                    cw.BeginOpenExtensibilityWindow(applicationId,
                                        ar =>
                                        {
                                            try
                                            {
                                                // Errors from the asynchronous open surface only
                                                // here, in EndOpenExtensibilityWindow, and are
                                                // logged.
                                                cw.EndOpenExtensibilityWindow(ar);
                                                Log.Info("Opened extensibility window " + applicationId);
                                            }
                                            catch (Exception e)
                                            {
                                                Log.Error("Exception in " + e.TargetSite.Name, e);
                                            }
                                        }, null);
                                }
                                catch (Exception e)
                                {
                                    Log.Error("Exception in " + e.TargetSite.Name, e);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Error("Exception in " + e.TargetSite.Name, e);
                        }
                    };
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }

        /// <summary>
        /// The pattern needs at least one character between brackets, so "Help [Team]" gives true,
        /// "[]" gives false, and "Help" gives false. An empty subject also counts as a conference,
        /// and any exception yields false.
        /// </summary>
        private static bool IsConference(string subject)
        {
            try
            {
                var match = SubjectRegex.Match(subject);
                return match.Success || string.IsNullOrEmpty(subject);
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
            return false;
        }

        /// <summary>
        /// Returns true when there is no inviter or when its URI is not in QueueUris. The
        /// comparison ignores case, so "SIP:Sales@domain" matches "sip:sales@domain". If an
        /// exception occurs, it returns false, which lets processing continue.
        /// </summary>
        private static bool NotAChimeQueue(Contact inviter)
        {
            try
            {
                if (inviter != null)
                {
                    Log.Debug("invited by: " + inviter.Uri);
                    if (!AppSettings.QueueUris.Contains(inviter.Uri, StringComparer.InvariantCultureIgnoreCase))
                        return true;
                }
                else
                {
                    Log.Error("inviter is null!");
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
            return false;
        }


        /// <summary>
        /// Does nothing when no toast window exists; otherwise it clicks a fixed spot in it.
        /// </summary>
        private static void AutoAcceptToast()
        {
            try
            {
                var toastWindowHandle = NativeMethods.FindWindow("LyncToastWindowClass", null);
                if (toastWindowHandle == IntPtr.Zero)
                    return;
                Log.Debug("ToastWindowHandle: " + toastWindowHandle);
                // The offset (5, 5) is handed to ClickOnPoint together with the toast handle.
                var toastClickPoint = new System.Drawing.Point(5, 5);
                Log.Debug("Trying to click on toast at " + toastClickPoint);
                NativeMethods.ClickOnPoint(toastWindowHandle, toastClickPoint);
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }
    }
}
