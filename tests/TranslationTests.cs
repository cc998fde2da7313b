using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static AgentTranslate.Tests.ProgramFixture;

namespace AgentTranslate.Tests
{
    [Collection("Program")]
    public class TranslationTests
    {
        private readonly ProgramFixture _program;

        public TranslationTests(ProgramFixture program)
        {
            _program = program;
        }

        /// <summary>
        /// A two-party chat with a new customer (not a queue, so the program leaves it to the agent) and the
        /// translation window opened for it, as the conversation list does.
        /// </summary>
        private frmTranslateConversation OpenWindow(string customer = null)
        {
            customer = customer ?? "sip:" + Guid.NewGuid().ToString("N") + "@example.org";
            Client.Command("chat " + customer + " " + customer + " Hi");
            var conversation = Client.ConversationManager.Conversations.Last();
            return Ui(() =>
            {
                var window = new frmTranslateConversation { Conversation = conversation };
                window.Show();
                return window;
            });
        }

        private static string Text(frmTranslateConversation window, string name)
        {
            return Ui(() => Field<Control>(window, name).Text);
        }

        private static void Close(frmTranslateConversation window)
        {
            Ui(() => window.Close());
            Client.Command("end");
        }

        [Fact]
        public void IncomingMessageIsListedAndTranslatedAndClickingItTranslatesAgain()
        {
            var window = OpenWindow();
            Ui(() => Field<ComboBox>(window, "cb_seekerLanguage").Text = "German");
            var customer = Client.ConversationManager.Conversations.Last().Participants.Last().Contact.Uri;

            Client.Command("say " + customer + " Hallo, ich möchte mein Passwort zurücksetzen bitte");
            WaitFor(() => Text(window, "rtTranslatedMessage").Contains("  Hello, I would like my Password reset please"));
            Assert.Equal(new object[] { "Hallo, ich möchte mein Passwort zurücksetzen bitte" },
                Ui(() => Field<ListBox>(window, "lb_messagesReceived").Items.Cast<object>().ToArray()));

            Ui(() => Field<ListBox>(window, "lb_messagesReceived").SelectedIndex = 0);
            WaitFor(() => Text(window, "rtTranslatedMessage").Split('\n').Count(l => l == "  Hello, I would like my Password reset please") == 2);
            Close(window);
        }

        [Fact]
        public void TranslateAppliesTheCustomDictionaryFirstAndSendSendsThePreview()
        {
            var window = OpenWindow();
            Ui(() => Field<ComboBox>(window, "cb_seekerLanguage").Text = "German");
            Ui(() => Field<RichTextBox>(window, "rtAgentReplyArea").Text = "Please reset your password");

            Click(window, "button1_Click");
            Assert.Equal("Bitte Ihr Passwort zurücksetzen\n  Please reset your password\n", Text(window, "rtReplyPreview"));

            int mark = _program.Output.Length;
            Click(window, "bt_Sent_Click");
            Assert.Equal("Bitte Ihr Passwort zurücksetzen", _program.WaitForLine(mark, l => l.StartsWith("sent "))[0].Split(new[] { ": " }, 2, StringSplitOptions.None)[1]);
            Assert.Equal("", Text(window, "rtAgentReplyArea"));
            Close(window);
        }

        [Fact]
        public void OptionsAreSavedAndTheWindowFollowsThem()
        {
            var window = OpenWindow();
            try
            {
                var options = OpenModal<frmTranslateOptions>(() => window.ShowOptionsDialog());
                WaitFor(() => Ui(() => Field<ComboBox>(options, "cbMyDefaultLanguage").Items.Count, options) == 5);
                Assert.Equal("English", Ui(() => Field<ComboBox>(options, "cbMyDefaultLanguage").Text, options));
                Ui(() =>
                {
                    Field<CheckBox>(options, "chkShowTranslationPreview").Checked = false;
                    Field<CheckBox>(options, "chkSendOriginalAndTranslation").Checked = false;
                    Field<Button>(options, "btOK").PerformClick();
                }, options);
                WaitFor(() => Ui(() => !Field<Button>(window, "btTranslateAgent").Visible));

                Assert.False(AppSettings.IsShowTranslationPreview);
                Assert.False(AppSettings.IsSendOriginalAndTranslation);
                Assert.Equal("Preview: False", Ui(() => Field<ToolStripStatusLabel>(window, "stripPreviewStatus").Text));

                // Without the preview, Send translates and sends in one step, the translation alone.
                Ui(() => Field<ComboBox>(window, "cb_seekerLanguage").Text = "German");
                Ui(() => Field<RichTextBox>(window, "rtAgentReplyArea").Text = "Thank you");
                int mark = _program.Output.Length;
                Click(window, "bt_Sent_Click");
                Assert.EndsWith(": Danke sie", _program.WaitForLine(mark, l => l.StartsWith("sent "))[0]);
            }
            finally
            {
                AppSettings.IsShowTranslationPreview = true;
                AppSettings.IsSendOriginalAndTranslation = true;
                Close(window);
            }
        }

        [Fact]
        public void PickedSeekerLanguageIsRememberedForTheContactWithDutchBeforeThat()
        {
            var customer = "sip:" + Guid.NewGuid().ToString("N") + "@example.org";
            var window = OpenWindow(customer);
            Assert.Equal("Dutch", Text(window, "cb_seekerLanguage"));
            Ui(() => Field<ComboBox>(window, "cb_seekerLanguage").Text = "French");
            Close(window);

            var saved = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\ChimeAgentAssist\preferredLanguages.json");
            Assert.Contains("\"" + customer + "\":\"French\"", saved);
            window = OpenWindow(customer);
            Assert.Equal("French", Text(window, "cb_seekerLanguage"));
            Close(window);
        }

        [Fact]
        public void SimulateFeedsTheGermanSamplesThroughTheIncomingPath()
        {
            var window = OpenWindow();
            Click(window, "simulateToolStripMenuItem_Click");
            WaitFor(() => Text(window, "rtTranslatedMessage").Contains("  I can not seem, You to understand"));

            Click(window, "simulateToolStripMenuItem_Click");
            Assert.Equal("German", Text(window, "cb_seekerLanguage"));
            Assert.Equal("Hallo, ich möchte mein Passwort zurücksetzen bitte", Ui(() => Field<ListBox>(window, "lb_messagesReceived").Items[0]));
            Close(window);
        }

        [Fact]
        public void TranslationOffWarnsAndSendsNothingToTheService()
        {
            AppSettings.IsTranslateEnabled = false;
            try
            {
                var window = OpenWindow();
                Assert.Contains("** Warning: The translation service is not turned on **", Text(window, "rtTranslatedMessage"));
                int posts = _program.RequestCount("POST");
                Ui(() => Field<RichTextBox>(window, "rtAgentReplyArea").Text = "Hello");
                Click(window, "button1_Click");
                Client.Command("say " + Client.ConversationManager.Conversations.Last().Participants.Last().Contact.Uri + " Hallo");
                WaitFor(() => Ui(() => Field<ListBox>(window, "lb_messagesReceived").Items.Count) == 1);

                Assert.Equal(posts, _program.RequestCount("POST"));
                Assert.Equal("", Text(window, "rtReplyPreview"));
                Close(window);
            }
            finally
            {
                AppSettings.IsTranslateEnabled = true;
            }
        }

        [Fact]
        public void AMissingKeyShowsTheTranslationErrorAndSendWithoutPreviewSendsNothing()
        {
            AppSettings.TranslationServiceKey = "";
            AppSettings.IsShowTranslationPreview = false;
            try
            {
                var window = OpenWindow();
                Ui(() => Field<RichTextBox>(window, "rtAgentReplyArea").Text = "Hello");
                Click(window, "button1_Click");
                Assert.Contains("Error in translation request - the message was not translated or sent.", Text(window, "rtTranslatedMessage"));

                int mark = _program.Output.Length;
                Click(window, "bt_Sent_Click");
                Assert.DoesNotContain(_program.LinesSince(mark), l => l.StartsWith("sent "));
                Assert.Equal("Hello", Text(window, "rtAgentReplyArea"));
                Close(window);
            }
            finally
            {
                AppSettings.TranslationServiceKey = Key;
                AppSettings.IsShowTranslationPreview = true;
            }
        }

        [Fact]
        public void AnEncryptedKeyIsDecryptedBeforeItIsSentAndAPlainOneIsTakenAsItIs()
        {
            var encryption = new Encryption();
            var encrypted = encryption.Encrypt(Key);
            Assert.NotEqual(Key, encrypted);
            Assert.Equal(Key, encryption.TryDecrypt(encrypted));
            Assert.Equal(Key, encryption.TryDecrypt(Key));

            AppSettings.TranslationServiceKey = encrypted;
            AppSettings.IsTranslationKeyEncrypted = true;
            try
            {
                Assert.Equal("Hello", Factory.GetChimeTranslateWrapper().translateText("DE", "en", "Hallo"));
            }
            finally
            {
                AppSettings.TranslationServiceKey = Key;
                AppSettings.IsTranslationKeyEncrypted = false;
            }
        }

        [Fact]
        public void LanguagesComeFromTheServiceAndAnUnreachableServiceLeavesNone()
        {
            var wrapper = Factory.GetChimeTranslateWrapper();
            Assert.Equal(new[] { "Dutch", "English", "French", "German", "Spanish" }, wrapper.getLanguageCodesAndTitles().Keys);
            Assert.Equal("de", wrapper.GetLanguageCode("German"));
            Assert.Equal("", wrapper.GetLanguageCode("Klingon"));

            Properties.Settings.Default["TranslationServiceUrl"] = "http://127.0.0.1:1";
            try
            {
                Assert.Empty(Factory.GetChimeTranslateWrapper().getLanguageCodesAndTitles());
            }
            finally
            {
                Properties.Settings.Default["TranslationServiceUrl"] = _program.ServiceUrl;
            }
        }

        [Fact]
        public void DebugModeIsReportedInADebugBuildOnly()
        {
#if DEBUG
            Assert.True(new DebuggingService().IsRunningInDebugMode());
#else
            Assert.False(new DebuggingService().IsRunningInDebugMode());
#endif
        }
    }
}
