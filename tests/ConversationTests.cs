/*
 * Drives the program's handling of incoming chats through the client's commands, which are called
 * directly on the test thread, and checks the outcome in the lines the client prints and in the
 * forms the program opens. Each test notes Output.Length as a mark first, so only lines printed
 * after it are examined. Conversation numbers are read back from the client's lines rather than
 * assumed, because the client is shared with the other test class. Forms are read and clicked
 * through Ui on the thread that owns them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static AgentTranslate.Tests.ProgramFixture;

namespace AgentTranslate.Tests
{
    /// <summary>
    /// Joins the Program collection, so it shares one running program with StartAndTrayTests and
    /// never runs in parallel with it.
    /// </summary>
    [Collection("Program")]
    public class ConversationTests
    {
        /// <summary>
        /// StartAndTrayTests expects this queue URI to be registered at start; here it both invites
        /// to the chats and joins them.
        /// </summary>
        private const string Queue = "sip:helpdesk@example.com";
        private readonly ProgramFixture _program;

        public ConversationTests(ProgramFixture program)
        {
            _program = program;
        }

        /// <summary>The client's "chat" command; hands back the new conversation's number.</summary>
        private string Chat(string arguments)
        {
            // The arguments are the inviter, a comma-separated participant list and an optional
            // subject that runs to the end of the line; the client puts itself first in the
            // participant list.
            int mark = _program.Output.Length;
            Client.Command("chat " + arguments);
            // The client prints "conversation N added" only after the ConversationAdded handlers
            // return, so the program has already reacted when this returns; from "conversation 3
            // added" it gives "3".
            return _program.WaitForLine(mark, l => l.StartsWith("conversation "))
                .First(l => l.StartsWith("conversation ")).Split(' ')[1];
        }

        private static ConfirmDialog WaitForPrompt()
        {
            // Polls for up to ten seconds for a ConfirmDialog that is visible, not merely created;
            // the lambda keeps the match so it can be handed back.
            ConfirmDialog prompt = null;
            WaitFor(() => (prompt = Application.OpenForms.OfType<ConfirmDialog>().FirstOrDefault(f => f.Visible)) != null);
            return prompt;
        }

        [Fact]
        public void EnhancedToastShowsTheOfferAndAcceptAnswersYes()
        {
            int mark = _program.Output.Length;
            var number = Chat(Queue + " " + Queue + " Password reset");
            // say hands the text to the participant with that URI in the newest conversation that
            // has one.
            Client.Command("say " + Queue + " Jonas needs a new password");
            // This is checked without waiting, so the accept must be printed before the say
            // command returns.
            Assert.Contains("accepted " + number, _program.LinesSince(mark));

            var prompt = WaitForPrompt();
            Assert.Equal("Password reset", Ui(() => Field<Label>(prompt, "lbSubject").Text, prompt));
            Assert.Equal(Queue, Ui(() => Field<Label>(prompt, "lbQueue").Text, prompt));
            Assert.Contains("Jonas needs a new password", Ui(() => Field<ListBox>(prompt, "lbMessages").Items.Cast<string>().ToArray(), prompt));
            // Accepting is expected to send "y" and then end the chat; the wait stops at the
            // "ended N" line.
            Ui(() => Field<Button>(prompt, "btAccept").PerformClick(), prompt);

            var lines = _program.WaitForLine(mark, l => l == "ended " + number);
            Assert.Contains("sent " + number + ": y", lines);
        }

        [Fact]
        public void ClosingTheToastAnswersNothingAndEndsTheChat()
        {
            int mark = _program.Output.Length;
            var number = Chat(Queue + " " + Queue + " Printer jam");

            var prompt = WaitForPrompt();
            // The prompt is closed without an answer; the chat must still end, and no message may
            // be sent in it.
            Ui(() => prompt.Close(), prompt);

            var lines = _program.WaitForLine(mark, l => l == "ended " + number);
            Assert.DoesNotContain(lines, l => l.StartsWith("sent " + number + ":"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ConferenceChatOpensTheQueuesContextWindowWhenThatIsOn(bool useContextWindow)
        {
            // This setting belongs to the shared program, so finally puts back true, the value
            // Configure gives.
            AppSettings.UseContextWindow = useContextWindow;
            try
            {
                int mark = _program.Output.Length;
                // The queue plus one more participant make this a conference chat.
                var number = Chat(Queue + " " + Queue + ",sip:jonas@example.org [Chime] Jonas");
                var opened = "extensibility window " + CweRegistrations.GetAppIdFor(Queue) + " opened in " + number;

                // The line is looked for right after Chat, so any extensibility window must open
                // while the chat command runs; the client prints it only for a registered app id.
                Assert.Equal(useContextWindow, _program.LinesSince(mark).Contains(opened));
                Assert.Empty(Application.OpenForms.OfType<ConfirmDialog>());
                // Ending the chat keeps it from lingering in the list that later tests read.
                Client.Command("end " + number);
            }
            finally
            {
                AppSettings.UseContextWindow = true;
            }
        }

        [Fact]
        public void ChatFromSomeoneWhoIsNotAQueueIsLeftAlone()
        {
            int mark = _program.Output.Length;
            var number = Chat("sip:friend@example.org sip:friend@example.org Lunch?");
            // Nothing should happen here, so a fixed 1.5-second pause gives any late reaction time
            // to show.
            System.Threading.Thread.Sleep(1500);

            // Only the client's own line may appear: no accept, no message and no extensibility
            // window.
            Assert.Equal(new[] { "conversation " + number + " added" }, _program.LinesSince(mark));
            Assert.Empty(Application.OpenForms.OfType<ConfirmDialog>());
            Client.Command("end " + number);
        }

        [Fact]
        public void ConversationListFollowsTheConversationsAndOpensTheTranslationWindow()
        {
            var list = MainForm.ActiveChimeSessionUI;
            Click(MainForm, "viewActiveChimeConversationsToolStripMenuItem_Click");
            var conversations = Field<ListBox>(list, "lbConversations");
            // This reads the list's entries on the UI thread at every call.
            Func<string[]> shown = () => Ui(() => conversations.Items.Cast<object>().Select(i => i.ToString()).ToArray());

            var number = Chat(Queue + " " + Queue + ",sip:maria@example.org [Chime] Maria");
            // The entry is expected to show the subject, then the queue, then the other
            // participant.
            WaitFor(() => shown().Any(l => l.Contains("[Chime] Maria " + Queue + " sip:maria@example.org")));

            Ui(() => conversations.SelectedIndex = shown().ToList().FindIndex(l => l.Contains("Maria")));
            Click(list, "btTranslate_Click");
            var window = Application.OpenForms.OfType<frmTranslateConversation>().Last();
            // The window must hold the very Conversation the client created; it is the last in the
            // manager's list because Add appends.
            Assert.Same(Client.ConversationManager.Conversations.Last(), window.Conversation);
            Ui(() => window.Close());

            Client.Command("end " + number);
            // Ending the chat must take its entry off the list.
            WaitFor(() => !shown().Any(l => l.Contains("Maria")));
            Ui(() => list.Close());
            Assert.False(list.Visible);
        }
    }
}
