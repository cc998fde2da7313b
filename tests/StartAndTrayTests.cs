/*
 * Checks what start sets up in the one program running for the Program collection, and what the
 * settings window, tray menu and client events do to it. Results are read from the client's
 * printed registration lines, from the program's static state and forms through the fixture's
 * reflection helpers, and from files and a child process. Since later tests see the same program,
 * tests that change settings, form fields or queues put them back in finally, or have the program
 * rebuild them. The exit test runs a second copy of the program under Mono through ExitHost, so
 * the shared copy keeps running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AgentTranslate.Properties;
using Microsoft.Lync.Model.Extensibility;
using Microsoft.Win32;
using Xunit;
using static AgentTranslate.Tests.ProgramFixture;

namespace AgentTranslate.Tests
{
    /// <summary>
    /// Shares the running program with ConversationTests and never runs in parallel with it.
    /// </summary>
    [Collection("Program")]
    public class StartAndTrayTests
    {
        private readonly ProgramFixture _program;

        public StartAndTrayTests(ProgramFixture program)
        {
            _program = program;
        }

        /// <summary>
        /// This is read fresh from the program's queue list at each use.
        /// </summary>
        private static string[] Queues => AppSettings.QueueUris.ToArray();

        [Fact]
        public void StartRegistersEachSipQueueAndSetsUpTheClientTimerAndDictionaries()
        {
            // This splits the whole Output, lines from before this test included, because the
            // registrations are printed while the program starts.
            var registered = _program.Output.Split('\n').Where(l => l.StartsWith("registered ")).ToArray();
            // A line reads "registered", app id, name, URL and size, so the word just before the
            // URL is the name. Here it is the queue URI up to the @, registered at
            // ChimeUrl/session/QueueSession/ plus the URI, with size Small.
            Assert.Contains(registered, l => l.Contains(" sip:helpdesk " + _program.ChimeUrl + "/session/QueueSession/sip:helpdesk@example.com Small"));
            Assert.Contains(registered, l => l.Contains(" sip:billing " + _program.ChimeUrl + "/session/QueueSession/sip:billing@example.com Small"));
            // No registration may name a tel: URI.
            Assert.DoesNotContain(registered, l => l.Contains("tel:"));

            // If the add-in key is missing, key is null and the test throws.
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\16.0\Lync\Addins\{97AD7B8A-3220-4855-8D1E-E70BB0973C4D}"))
                Assert.Equal("Chime Agent Dashboard", key.GetValue("Name"));
            Assert.NotNull(AgentExtensionApp.Automation);
            // The queue check timer is a static field and must already be running.
            Assert.True(Field<System.Timers.Timer>(typeof(AgentExtensionApp), "queueCheckTimer").Enabled);
            // The en_de dictionary must already hold this entry when the test runs.
            Assert.Equal("Ihr Passwort zurücksetzen", AppSettings.TranslationDictionaries["en_de"]["reset your password"]);
            // True because this very process is running the program.
            Assert.True((bool)Call(typeof(AgentExtensionApp), "IsAlreadyRunning"));
        }

        [Fact]
        public void SaveKeepsEverySettingAcrossARestartAndRedoesRegistrationsForANewServer()
        {
            // A different Chime URL on the same server, so the new registrations can be told apart
            // by their URL.
            var otherUrl = _program.ServiceUrl + "/Other";
            int mark = _program.Output.Length;
            try
            {
                Ui(() =>
                {
                    Field<TextBox>(MainForm, "txtChimeUrl").Text = otherUrl;
                    Field<CheckBox>(MainForm, "chkPopContextWindow").Checked = false;
                    Field<CheckBox>(MainForm, "chkEnableSound").Checked = false;
                    Field<NumericUpDown>(MainForm, "nudQueueCheckInterval").Value = 7;
                    Field<ComboBox>(MainForm, "cbWindowSize").SelectedItem = ConversationWindowExtensionSize.Large;
                    Field<TextBox>(MainForm, "txtTranslationServiceKey").Text = "other-key";
                });
                Click(MainForm, "btnSave_Click");

                // Waits for billing's registration under /Other; by then exactly two unregister
                // lines and two register lines are expected.
                var lines = _program.WaitForLine(mark, l => l.Contains("/Other/session/QueueSession/sip:billing"));
                Assert.Equal(2, lines.Count(l => l.StartsWith("unregistered ")));
                Assert.Equal(2, lines.Count(l => l.StartsWith("registered ")));

                // Reload drops the in-memory values and reads the saved ones, so the checks below
                // see only what Save stored.
                Settings.Default.Reload();
                AppSettings.TryLoadSettings();
                // The form is expected to fill its fields from the reloaded settings when it is
                // shown again.
                Ui(() => { MainForm.Hide(); MainForm.Show(); });
                Assert.Equal(otherUrl, Ui(() => Field<TextBox>(MainForm, "txtChimeUrl").Text));
                Assert.False(Ui(() => Field<CheckBox>(MainForm, "chkPopContextWindow").Checked));
                Assert.False(Ui(() => Field<CheckBox>(MainForm, "chkEnableSound").Checked));
                Assert.Equal(7, Ui(() => Field<NumericUpDown>(MainForm, "nudQueueCheckInterval").Value));
                Assert.Equal(ConversationWindowExtensionSize.Large, Ui(() => Field<ComboBox>(MainForm, "cbWindowSize").SelectedItem));
                Assert.Equal("other-key", Ui(() => Field<TextBox>(MainForm, "txtTranslationServiceKey").Text));
            }
            finally
            {
                // Puts the fields back to the values start showed and saves again, so later tests
                // use the fixture's server, key and registrations.
                Ui(() =>
                {
                    Field<TextBox>(MainForm, "txtChimeUrl").Text = _program.ChimeUrl;
                    Field<CheckBox>(MainForm, "chkPopContextWindow").Checked = true;
                    Field<CheckBox>(MainForm, "chkEnableSound").Checked = true;
                    Field<NumericUpDown>(MainForm, "nudQueueCheckInterval").Value = 5;
                    Field<ComboBox>(MainForm, "cbWindowSize").SelectedItem = ConversationWindowExtensionSize.Small;
                    Field<TextBox>(MainForm, "txtTranslationServiceKey").Text = Key;
                });
                Click(MainForm, "btnSave_Click");
                Ui(() => MainForm.Hide());
            }
        }

        [Theory]
        [InlineData(true, "Connected Successfully with Chime!")]
        [InlineData(false, "Unable to Connect with Chime")]
        public void TestTellsWhetherChimeAnswersAndFetchesItsDictionaries(bool running, string caption)
        {
            // Cleared so the wait below sees dictionaries fetched by this test's click.
            AppSettings.TranslationDictionaries = null;
            // Port 1 on loopback is where the test expects no Chime server to answer.
            Ui(() => Field<TextBox>(MainForm, "txtChimeUrl").Text = running ? _program.ChimeUrl : "http://127.0.0.1:1/Chime");

            // The handler shows a modal message box, so it is started through OpenModal and the
            // box's caption is compared.
            var message = OpenModal<Form>(() => Call(MainForm, "btnTestChimeUrl_Click", MainForm, EventArgs.Empty));
            Assert.Equal(caption, message.Text);
            Ui(() => message.Close(), message);

            // Dictionaries are expected to be set again even when the server can't be reached, but
            // they hold en_de only when it is running.
            WaitFor(() => AppSettings.TranslationDictionaries != null);
            Assert.Equal(running, AppSettings.TranslationDictionaries.ContainsKey("en_de"));
            // Only the field is put back; nothing was saved.
            Ui(() => Field<TextBox>(MainForm, "txtChimeUrl").Text = _program.ChimeUrl);
        }

        [Fact]
        public void RefreshBringsTheRegistrationsUpToDate()
        {
            // Removed from the in-memory list only, so the program's registrations are unchanged.
            AppSettings.QueueUris.Remove("sip:billing@example.com");
            int mark = _program.Output.Length;

            Click(MainForm, "btnForceRefresh_Click");

            // The refresh must register billing again.
            Assert.Contains(_program.LinesSince(mark), l => l.StartsWith("registered ") && l.Contains(" sip:billing "));
            // Three URIs are expected, one more than the two registrations made at start.
            Assert.Equal(3, Queues.Length);
        }

        [Fact]
        public void QueuesAreCheckedAgainEveryUpdateInterval()
        {
            try
            {
                // A much shorter interval than Configure's, and helpdesk is dropped, so only the
                // timer can bring back its registration within WaitForLine's ten seconds.
                AppSettings.QueueCheckInterval = 200;
                AppSettings.QueueUris.Remove("sip:helpdesk@example.com");
                int mark = _program.Output.Length;

                _program.WaitForLine(mark, l => l.StartsWith("registered ") && l.Contains(" sip:helpdesk "));

                // An interval under a minute shows as the spinner's least, and the fields after it are still filled.
                Ui(() => Field<TextBox>(MainForm, "txtTranslationServiceKey").Text = "");
                // The key field was emptied first, so seeing it filled with Key again shows the
                // form has reloaded its fields.
                MainForm.BeginInvoke((Action)(() => { MainForm.Hide(); MainForm.Show(); }));
                WaitFor(() => Ui(() => Field<TextBox>(MainForm, "txtTranslationServiceKey").Text) == Key);
                Assert.Equal(1, Ui(() => Field<NumericUpDown>(MainForm, "nudQueueCheckInterval").Value));
            }
            finally
            {
                // Configure's value again, for the tests that follow.
                AppSettings.QueueCheckInterval = 300000;
                Ui(() => MainForm.Hide());
            }
        }

        [Fact]
        public void SigningOutRemovesTheRegistrationsAndSigningInMakesThemAgain()
        {
            // The client clears its registration set and raises StateChanged on this thread, so
            // the queue list must already be empty when Command returns.
            Client.Command("signout");
            Assert.Empty(Queues);
            // With the queues gone, no app id can be looked up for a queue.
            Assert.ThrowsAny<Exception>(() => CweRegistrations.GetAppIdFor("sip:helpdesk@example.com"));

            int mark = _program.Output.Length;
            // Signing in must register both SIP queues again.
            Client.Command("signin");
            Assert.Equal(2, _program.LinesSince(mark).Count(l => l.StartsWith("registered ")));
            Assert.NotNull(CweRegistrations.GetAppIdFor("sip:helpdesk@example.com"));
        }

        [Fact]
        public void AClientFoundAgainAfterTheOldOneEndedIsWiredUpAsAtStart()
        {
            // Quit marks the client Invalid and drops the shared instance, so the next GetClient
            // builds a new, signed-in client whose conversation numbers start at 1 again.
            Client.Command("quit");
            // What the client check has the main thread do once the client is Invalid; under Mono its
            // Dispatcher.Invoke is not implemented, so the check itself can't.
            Ui(() => Call(typeof(AgentExtensionApp), "GetLyncClient"));
            // This sign-out and sign-in on the new client register the queues only if the program
            // has hooked up the new client's events.
            Client.Command("signout");
            int mark = _program.Output.Length;
            Client.Command("signin");
            Assert.Equal(2, _program.LinesSince(mark).Count(l => l.StartsWith("registered ")));

            // A conference chat from the queue must still open its extensibility window on the new
            // client.
            Client.Command("chat sip:helpdesk@example.com sip:helpdesk@example.com,sip:jonas@example.org [Chime] Jonas");
            _program.WaitForLine(mark, l => l.StartsWith("extensibility window " + CweRegistrations.GetAppIdFor("sip:helpdesk@example.com")));
            // With no number, end ends the newest conversation.
            Client.Command("end");
        }

        [Fact]
        public void ClosingTheSettingsWindowHidesItAndWindowsShuttingDownClosesIt()
        {
            // Closing the settings form is expected only to hide it; the form must not be
            // disposed.
            Ui(() => { MainForm.Show(); MainForm.Close(); });
            Assert.False(Ui(() => MainForm.Visible));
            Assert.False(MainForm.IsDisposed);

            // A Windows shutdown must let the close go through, so Cancel, false at the start, has
            // to stay false.
            var shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            Ui(() => Call(MainForm, "ChimeAgentApp_FormClosing", MainForm, shutdown));
            Assert.False(shutdown.Cancel);
        }

        [Fact]
        public void OpenLogsFolderAsksExplorerToSelectTodaysLog()
        {
            // A fresh temporary folder gets a shell script named Explorer.exe that writes its
            // arguments to args; put first on PATH, it runs in place of the real one.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var argsFile = Path.Combine(folder, "args");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Explorer.exe"), "#!/bin/sh\nprintf '%s' \"$*\" > '" + argsFile + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(folder, "Explorer.exe")).WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            // The colon is the Unix PATH separator.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                Click(MainForm, "btnViewLogs_Click");
                // The wait needs content as well as the file, since the file can exist before the
                // script has written to it.
                WaitFor(() => File.Exists(argsFile) && File.ReadAllText(argsFile).Length > 0);
                // Mono hands the arguments to the program through a shell, which drops the backslashes.
                var expected = "/select," + Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)
                    + @"\ChimeAgentAssist\debug-" + DateTime.Now.ToString("MM.dd.yyyy") + ".log";
                // The expected argument is /select, followed by today's log under the profile's
                // ChimeAgentAssist folder, named with the date in MM.dd.yyyy form.
                Assert.Equal(expected.Replace(@"\", ""), File.ReadAllText(argsFile).Replace(@"\", ""));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            var about = OpenModal<chime_agent_about>(() => Call(MainForm, "menuitem_about_Click", MainForm, EventArgs.Empty));
            // The label must match the version of the assembly the program runs from.
            Assert.Equal("Version " + typeof(AgentExtensionApp).Assembly.GetName().Version,
                Ui(() => Field<Label>(about, "lbVersion").Text, about));
            Ui(() => Field<Button>(about, "btClose").PerformClick(), about);
            // The about box must end up disposed, not merely hidden.
            WaitFor(() => about.IsDisposed);
        }

        [Fact]
        public void ExitRemovesTheRegistrationsAndEndsTheProgram()
        {
            // Runs this test assembly under Mono, so ExitHost.Main starts a second program against
            // the shared server's URLs.
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AgentTranslate.Tests.exe");
            var host = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {_program.ChimeUrl} {_program.ServiceUrl}")
            {
                UseShellExecute = false, RedirectStandardOutput = true
            });
            // Reading all output before WaitForExit keeps a full pipe from blocking the child.
            var output = host.StandardOutput.ReadToEnd();
            Assert.True(host.WaitForExit(60000));

            // 0 means the program ended the process itself; ExitHost returns 3 only if it is still
            // running after 20 seconds.
            Assert.Equal(0, host.ExitCode);
            var registered = output.Split('\n').Where(l => l.StartsWith("registered ")).Select(l => l.Split(' ')[1]);
            // Trim removes any carriage return left by splitting on \n; registered lines have more
            // fields after the id, so they need no trimming.
            var unregistered = output.Split('\n').Where(l => l.StartsWith("unregistered ")).Select(l => l.Split(' ')[1].Trim());
            // Every registered app id must be unregistered too, compared as sorted lists, and
            // exactly two of them.
            Assert.Equal(registered.OrderBy(id => id), unregistered.OrderBy(id => id));
            Assert.Equal(2, unregistered.Count());
        }
    }
}
