/*
 * Sets up one running program and the Python server it talks to for all tests in the Program
 * collection, and offers the helpers those tests share. The constructor sends all console output
 * into a synchronized writer, so each line the client prints ends up in Output. It then starts the
 * server on a free loopback port with the test key and records the server's standard-error lines
 * for RequestCount. Next it fills in the settings and runs the program's Main on an STA thread
 * until the main form has a handle. The helpers poll with a deadline, run code on a form's thread
 * through Control.Invoke, and reach private fields and handlers by reflection; Dispose puts back
 * the preferred-languages file and kills the server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AgentTranslate.Properties;
using Xunit;

namespace AgentTranslate.Tests
{
    /// <summary>
    /// Starts the stand-in Chime and translation server, then the program's own Main on a thread of its own,
    /// as the start command does; the tests share the running program and the client's printed lines.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        /// <summary>
        /// The same key goes on the server's command line and into the translation key setting, so
        /// the two agree.
        /// </summary>
        public const string Key = "test-key";
        private readonly Process _server;
        private readonly StringWriter _output = new StringWriter();
        private readonly List<string> _requests = new List<string>();
        private readonly string _preferredLanguagesFile =
            Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\ChimeAgentAssist\preferredLanguages.json";
        /// <summary>
        /// This stays null when the file didn't exist at start, and Dispose then leaves whatever
        /// the tests wrote there.
        /// </summary>
        private readonly string _savedPreferredLanguages;

        public ProgramFixture()
        {
            _savedPreferredLanguages = File.Exists(_preferredLanguagesFile) ? File.ReadAllText(_preferredLanguagesFile) : null;
            // The writer is synchronized because the client's input thread, the program's threads
            // and the tests all write lines to it.
            Console.SetOut(TextWriter.Synchronized(_output));

            // Port 0 lets the OS choose a free port; the listener is stopped at once so the server
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(RepoDir, "stubs", "chime_server.py")}\" {port} {Key}")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            // Data is null when the stream closes, and such events are skipped.
            _server.ErrorDataReceived += (s, e) => { lock (_requests) if (e.Data != null) _requests.Add(e.Data); };
            _server.BeginErrorReadLine();
            // This blocks until the server writes its first line to standard output, and only then
            // is the program started.
            _server.StandardOutput.ReadLine();

            ServiceUrl = "http://127.0.0.1:" + port;
            ChimeUrl = ServiceUrl + "/Chime";
            Configure(ChimeUrl, ServiceUrl);
            StartProgram();
        }

        public string ServiceUrl { get; }
        public string ChimeUrl { get; }
        /// <summary>
        /// Both properties read the program's static state at each access, so they follow whatever
        /// client or form the program currently holds.
        /// </summary>
        public static ChimeAgentTranslate MainForm => AgentExtensionApp.Form;
        public static Microsoft.Lync.Model.LyncClient Client => AgentExtensionApp.LyncClient;

        public static string RepoDir
        {
            get
            {
                // Climbs from the test binaries' folder to the first ancestor that holds
                // stubs/chime_server.py; if none does, Parent becomes null at the root and the
                // loop throws NullReferenceException.
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "stubs", "chime_server.py")))
                    dir = dir.Parent;
                return dir.FullName;
            }
        }

        /// <summary>The settings a first start would have once the agent has typed them in.</summary>
        public static void Configure(string chimeUrl, string serviceUrl)
        {
            // Only the in-memory Settings.Default is changed here, and nothing is saved; ExitHost
            // also calls this with its command-line URLs.
            var settings = Settings.Default;
            settings.NeedsUpgrade = false;
            settings.ChimeServer = chimeUrl;
            settings["TranslationServiceUrl"] = serviceUrl;
            settings.IsTranslateEnabled = true;
            settings.TranslationServiceKey = Key;
            settings.IsTranslationKeyEncrypted = false;
            // StartAndTrayTests puts this same value back after changing it.
            settings.QueueCheckInterval = 300000;
            settings.ReplacePrompt = true;
            settings.AutoAcceptsChats = true;
            settings.UseContextWindow = true;
            settings.IsShowTranslationPreview = true;
            settings.IsSendOriginalAndTranslated = true;
            settings.MyDefaultLanguageName = "English";
        }

        public static void StartProgram()
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                // As its exe is run, so that the program is the entry assembly that AppVersionAsString reads.
                try { AppDomain.CurrentDomain.ExecuteAssembly(typeof(AgentExtensionApp).Assembly.Location); }
                catch (Exception e) { failure = e; }
            }) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment; the thread is a background one, so
            // it doesn't keep the test process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits up to 30 seconds for the form handle that Invoke needs, or for Main to throw;
            // if Main returns without a form, the wait times out.
            WaitFor(() => failure != null || MainForm != null && MainForm.IsHandleCreated, 30);
            Assert.Null(failure);
        }

        public string Output => _output.ToString();

        public int RequestCount(string method)
        {
            // Counts the recorded lines that contain a double quote followed right away by the
            // method and a space, for example a quote then "GET " for GET.
            lock (_requests) return _requests.Count(r => r.Contains("\"" + method + " "));
        }

        /// <summary>The client's lines printed since <paramref name="mark"/>, an earlier Output.Length.</summary>
        public string[] LinesSince(int mark)
        {
            // mark counts characters, so with Output "a\n" at the mark and "sent 3: y\nended 3\n"
            // appended later, LinesSince(2) gives the two new lines.
            return Output.Substring(mark).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        public string[] WaitForLine(int mark, Func<string, bool> match, int seconds = 10)
        {
            // The lines are read again after the wait, so lines printed in the meantime are
            // included.
            WaitFor(() => LinesSince(mark).Any(match), seconds);
            return LinesSince(mark);
        }

        public static void WaitFor(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // The condition is tried every 50 ms before the deadline is checked; once the deadline
            // passes and it is still false, Assert.True fails the test with "timed out".
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Invoke runs the action on the thread that owns the control's handle and blocks until it
        /// finishes; other forms are passed as on, so the call runs on their own thread.
        /// </summary>
        public static void Ui(Action action, Control on = null)
        {
            (on ?? MainForm).Invoke(action);
        }

        public static T Ui<T>(Func<T> func, Control on = null)
        {
            return (T)(on ?? MainForm).Invoke(func);
        }

        public static T Field<T>(object owner, string name)
        {
            // A Type as owner reads a static field with a null target. An unknown name leaves
            // field null and throws NullReferenceException, and private fields declared only in a
            // base class are not found.
            var type = owner as Type ?? owner.GetType();
            var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return (T)field.GetValue(owner is Type ? null : owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            var type = owner as Type ?? owner.GetType();
            // GetMethod throws AmbiguousMatchException when the name is overloaded, and args must
            // match the parameters in number and type.
            var method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return method.Invoke(owner is Type ? null : owner, args);
        }

        public static void Click(object form, string handler)
        {
            // Calls the handler on the form's thread with the form as sender and empty arguments,
            // as the control's event would, so the control itself is never touched.
            Ui(() => Call(form, handler, form, EventArgs.Empty), (Control)form);
        }

        /// <summary>Starts what opens a modal window on the form's thread and hands back the window.</summary>
        public static T OpenModal<T>(Action open) where T : Form
        {
            // BeginInvoke returns at once, so a ShowDialog inside open blocks only the form's
            // thread, not the test; the wait then takes the first visible T other than the main
            // form.
            MainForm.BeginInvoke(open);
            T window = null;
            WaitFor(() => (window = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f != MainForm)) != null);
            return window;
        }

        public void Dispose()
        {
            // The file is restored only if it existed at start.
            if (_savedPreferredLanguages != null)
                File.WriteAllText(_preferredLanguagesFile, _savedPreferredLanguages);
            _server.Kill();
        }
    }

    /// <summary>
    /// xUnit builds one ProgramFixture for every class marked Collection("Program"), disposes it
    /// after the last of them, and runs that collection's tests one at a time.
    /// </summary>
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }

    /// <summary>
    /// ExitTest's own process: runs the program with the stand-in server at args[0] and args[1], then chooses
    /// Exit on the tray menu. The program ends the process itself; 3 is returned when it didn't.
    /// </summary>
    public static class ExitHost
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // ExitTest passes the Chime URL first and the service URL second.
            ProgramFixture.Configure(args[0], args[1]);
            ProgramFixture.StartProgram();
            // Clicks Exit on the main form's thread; the program is expected to end the process
            // during the 20-second sleep, so 3 comes back only if it doesn't.
            ProgramFixture.Ui(() => ProgramFixture.Field<ToolStripMenuItem>(ProgramFixture.MainForm, "_tsmExit").PerformClick());
            Thread.Sleep(20000);
            return 3;
        }
    }
}
