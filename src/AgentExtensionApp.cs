using System;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using Microsoft.Lync.Model.Extensibility;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Threading;
using System.Windows.Forms;
using AgentTranslate.Properties;
using log4net;
using Microsoft.Win32;
using Timer = System.Timers.Timer;

namespace AgentTranslate
{
    /// <summary>
    /// Handy class to host all this information in one place
    /// </summary>
    public class ConversationDetails
    {
        public string Id { get; set; }
        public string Subject { get; set; }
        public string ConferencingUri { get; set; }
        public string LastActivityTimeStamp { get; set; }
        public IList<Participant> Participants { get; set; }
        public Conversation Conversation { get; set; }

        /// <summary>
        /// The result is the timestamp, the subject, the URIs of the other participants, and the
        /// conferencing URI, separated by spaces. For example, "10:15 Billing &lt;other uri&gt;".
        /// </summary>
        public override string ToString()
        {
            string rtn = LastActivityTimeStamp;

            if (!string.IsNullOrWhiteSpace(Subject))
                rtn += " " + Subject;

            if (Participants != null && Participants.Count > 0)
            {
                foreach (Participant p in Participants)
                {
                    // don't output our own details
                    if (!p.Contact.Uri.ToString().Equals(AgentExtensionApp.LyncClient.Self.Contact.Uri.ToString()))
                        rtn += " " + p.Contact.Uri;
                }
            }
            if (!string.IsNullOrWhiteSpace(ConferencingUri))
                rtn += " " + ConferencingUri;

            return rtn;
        }
    }

    public static class AgentExtensionApp
    {
        static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string MutexKey = "e67bf488-a1bb-466a-8f49-5a2e2f9191ec";
        private static Timer queueCheckTimer;
        private static Timer lyncCheckTimer;
        private static Dispatcher _mainDispatcher;
        private static Mutex _singleInstanceMutex;

        private const string ContextAppRegKeyLegacy = @"Software\Microsoft\Communicator\ContextPackages\";
        // Microsoft.Office.Lync for 15.0 (Lync 2013 and Skype for Business 2015)
        private const string ContextAppRegKey2013_15 = @"Software\Microsoft\Office\15.0\Lync\Addins\";
        // Microsoft.Office.Lync for 16.0 (Lync Server 2017, Skype for Business Server and Skype for Business Online)
        private const string ContextAppRegKey2016 = @"Software\Microsoft\Office\16.0\Lync\Addins\";
        // Existing Guid which outlines the primary tab of the contextual pane - SHOULD REMAIN THE SAME
        private const string DashboardRegKey = "{97AD7B8A-3220-4855-8D1E-E70BB0973C4D}";
        private static readonly List<string> AdditionalTabGuids = new List<string> { "{de00b05f-4cca-4f6c-b0a8-be8d36def7f3}", "{9ff399b0-fbad-4af0-833b-51a1c69edadf}", "{88f4600d-cfc7-41cd-9a27-13e1968665dd}", "{8bdd3de9-dd76-43c6-95fb-ec8817aae478}", "{850a3a7d-85a6-4b0c-a253-dfe9b4822ed6}" };

        // Shared static instances
        public static LyncClient LyncClient { get; private set; }
        public static Automation Automation { get; private set; }

        public static ChimeAgentTranslate Form { get; private set; }

        public static void OnQueueCheckIntervalChanged()
        {
            // Settings can change before KickOffUpdateTimer has created the timer.
            if (queueCheckTimer != null)
                // NOTE: Property value in milliseconds
                queueCheckTimer.Interval = AppSettings.QueueCheckInterval;
        }

        #region LyncClient and Automation

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                if (IsAlreadyRunning())
                    return;

                //force update of the existing settings
                if (Settings.Default.NeedsUpgrade)
                {
                    Settings.Default.Upgrade();
                    Settings.Default.NeedsUpgrade = false;
                    Settings.Default.Save();
                }

                // This enables TLS 1.0, 1.1 and 1.2 for every later WebClient request in the
                // process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // ServicePointManager settings apply to the whole process. From here on, a server
                // certificate is accepted only when SslPolicyErrors is None.
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, error) => error == SslPolicyErrors.None;

                // The dispatcher is captured on the STA main thread before any timer starts.
                // LyncCheckTimerOnElapsed relies on it to run client calls on this thread.
                _mainDispatcher = Dispatcher.CurrentDispatcher;

                log4net.Config.XmlConfigurator.Configure();

                AppSettings.TryLoadSettings();

                Log.Info("AgentExtension:Main Starting and will update registry settings now");
                Log.Info("Version = " + AppSettings.AppVersionAsString());

                // The order matters: the registry keys come first, then the client, then its
                // handlers, then an immediate queue check. The recurring timers start only after
                // that, and the dictionaries load before the form is shown.
                TryCreateRegistryKeys();

                LyncClient = GetLyncComRef();

                Log.Info("AgentExtension:Main: Got client");

                SetupClient();

                CweRegistrations.CheckQueueMemberships(null, null);

                KickOffUpdateTimer();

                GetTranslationDictionaries(AppSettings.ChimeServer);

                Form = new ChimeAgentTranslate();

                Application.Run(Form);

                // Environment.Exit ends the process without running pending finally blocks, so the
                // finally below runs only if something earlier throws. KillEverything disposes the
                // form itself first.
                KillEverything();
            }
            finally
            {
                if (Form != null)
                    Form.Dispose();
            }
        }

        private static void SetupClient()
        {
            // GetLyncComRef can block here with retries, sleeps and a message box until a client
            // appears or the user cancels. SetupClient then wires the new client's events again.
            LyncClient.ClientDisconnected += (sender, e) =>
                                      {
                                          Log.Warn("Lync client disconnected");

                                          LyncClient = GetLyncComRef();
                                          SetupClient();
                                      };
            LyncClient.StateChanged += LyncClientOnStateChanged;

            // Get Lync client automation
            Automation = LyncClient.GetAutomation();

            LyncClient.ConversationManager.ConversationAdded += ConversationHandler.OnConversationAdded;
            LyncClient.ConversationManager.ConversationRemoved += ConversationHandler.OnConversationRemoved;
        }

        /// <summary>
        /// Attempts to get a Lync client generating prompts if there's a problem
        /// </summary>
        /// <returns>the client once it has been located</returns>
        private static LyncClient GetLyncComRef()
        {
            LyncClient lyncClient = null;
            // Each pass makes at most 6 GetClient calls, because counter goes 1..6 before "counter
            // > 5" breaks. Retry starts a new pass with the counter reset. Cancel ends the
            // process, so this method only ever returns a non-null client.
            while (true)
            {
                int counter = 0;
                while (lyncClient == null)
                {
                    if (counter > 5)
                    {
                        Log.Info("AgentExtension:GetLyncComRef Lync client not located - exceeded max retry attempts");
                        Log.Info("AgentExtension:GetLyncComRef If using Lync2010, please see: https://www.microsoft.com/en-in/download/details.aspx?id=18898");
                        break;
                    }
                    try
                    {
                        counter++;
                        lyncClient = LyncClient.GetClient(false);
                    }
                    catch (ClientNotFoundException)
                    {
                        Log.Info("AgentExtension:GetLyncComRef Lync client not located - please verify Lync or Lync SDK is installed");
                        // The pause happens only after ClientNotFoundException. Other exceptions
                        // from GetClient leave this method.
                        Thread.Sleep(1000);  // Let the user read the instructions
                    }
                }

                // couldn't find the Lync/Skype4B client, so notify the user
                if (lyncClient == null)
                {
                    // if an error is raised when we try to get the client, raise an error message
                    // and close down
                    DialogResult r = MessageBox.Show("Lync/Skype for Business client not detected.\r\n\r\nPlease start the Lync/Skype for Business and Retry.\nCancel, to close the Agent Assist tool.", "No Lync/Skype for Business Client Found!", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                    if (r == DialogResult.Cancel)
                    {
                        KillEverything();
                    }
                }
                else
                {

                    Debug.Assert(lyncClient != null);

                    return lyncClient;
                }
            }
        }

        /// <summary>
        /// This creates registry keys for all Lync/Skype clients that the app supports - any missing keys
        /// will be ignored in favour of the ones that exist.
        /// </summary>
        private static void TryCreateRegistryKeys()
        {
            try
            {
                // legacy pre Lync 2013 integration support - slapping it in anyway!
                CreateKeys(ContextAppRegKeyLegacy);

                // Lync 2013 Client and Skype for Business 2015
                CreateKeys(ContextAppRegKey2013_15);

                // Skype for Business 2016
                CreateKeys(ContextAppRegKey2016);
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
            }
        }

        private static void CreateKeys(string parentKey)
        {
            try
            {
                // CreateSubKey opens the key if it exists. The dashboard values are therefore
                // rewritten on every start, while the extra tabs below are only created when
                // absent.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(parentKey + DashboardRegKey);
                if (rk != null)
                {
                    rk.SetValue("DefaultContextPackage", 0, RegistryValueKind.DWord);
                    //Where 2 = full, 1 = restored and 0 = minimised  
                    rk.SetValue("ExtensibilityWindowSize", 2, RegistryValueKind.DWord);
                    // Internal URL points to %AppData% to find the available Cascading Windows
                    rk.SetValue("InternalUrl", @"%AppData%", RegistryValueKind.String);
                    // External URL again points to AppData when used outside the business network
                    rk.SetValue("ExternalUrl", @"%AppData%", RegistryValueKind.String);
                    // Name of the tab when this loads
                    rk.SetValue("Name", @"Chime Agent Dashboard", RegistryValueKind.String);

                    // Add Registry keys for the additional tabs
                    AddAdditionalTabKeys(parentKey);
                    rk.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
            }
        }

        private static void AddAdditionalTabKeys(string parentKey)
        {
            // Each tab is named with its index, 0 to 4 for the five GUIDs.
            for (int i = 0; i < AdditionalTabGuids.Count; i++)
            {
                try
                {
                    RegistryKey rk =
                        Registry.CurrentUser.OpenSubKey(parentKey + AdditionalTabGuids[i]);
                    // An existing tab key is left untouched, so any values already stored in it
                    // are kept.
                    if (rk != null)
                    {
                        rk.Close();
                        continue;
                    }

                    rk = Registry.CurrentUser.CreateSubKey(parentKey + AdditionalTabGuids[i]);
                    if (rk == null)
                        continue;

                    rk.SetValue("DefaultContextPackage", 0, RegistryValueKind.DWord);
                    //Where 2 = full, 1 = restored and 0 = minimised  
                    rk.SetValue("ExtensibilityWindowSize", 2, RegistryValueKind.DWord);
                    // Internal URL points to %AppData% to find the available Cascading Windows
                    rk.SetValue("InternalUrl", @"%AppData%", RegistryValueKind.String);
                    // External URL again points to AppData when used outside the business network
                    rk.SetValue("ExternalUrl", @"%AppData%", RegistryValueKind.String);
                    // Name of the tab when this loads
                    rk.SetValue("Name", @"Chime Context Tab " + i, RegistryValueKind.String);
                    rk.Close();
                }
                catch (Exception ex)
                {
                    // Each key has its own catch, so one failing key does not stop the remaining
                    // ones.
                    Log.Error("Exception in " + ex.TargetSite.Name, ex);
                }
            }
        }

        private static bool GetLyncClient()
        {
            int counter = 0;
            // Setting number of client startup check attempts
            // number of attempts to check Lync/Skype client's Capabilities property value, to be sure that it
            // becomes existent - thus, our software would become operational. Whole checking process time
            // is defined as [attempts number] x 100 msec.
            const int LyncClientStartupCheckAttempts = 5;

            // try to get the client from the main thread and confirm that it's running
            LyncClient previousClient = LyncClient;
            try
            {
                // If GetClient throws, LyncClient keeps the previous reference, and the checks
                // below run against that reference.
                LyncClient = LyncClient.GetClient(false);
            }
            catch (ClientNotFoundException)
            {
                Log.Info("AgentExtension:GetLyncClient - Failed to get Lync client");
            }

            try
            {
                // Resolves possible null reference exceptions for certain Lync 2013 installations
                while ((int)LyncClient.Capabilities == -1)
                {
                    counter++;
                    Thread.Sleep(100);

                    LyncClient = LyncClient.GetClient(false);

                    // Capabilities must leave -1 within 6 retries of 100 ms each, about 600 ms.
                    // After that the method returns false. In every other case it returns true,
                    // including when an exception was logged.
                    if (counter > LyncClientStartupCheckAttempts)
                        return false;
                }

                // Only a client not wired before gets the handlers, so ticks that find the same
                // client still Invalid add no second set.
                if (LyncClient != previousClient)
                {
                    // This Disconnected handler only logs. The one wired in SetupClient also
                    // fetches a new client and rewires it.
                    LyncClient.ClientDisconnected += (sender, e) => { Log.Warn("Lync client disconnected"); };
                    LyncClient.StateChanged += LyncClientOnStateChanged;
                    LyncClient.ConversationManager.ConversationAdded += ConversationHandler.OnConversationAdded;
                    LyncClient.ConversationManager.ConversationRemoved += ConversationHandler.OnConversationRemoved;
                }

                // Get Lync client automation
                Automation = LyncClient.GetAutomation();

                Log.Info("AgentExtension:GetLyncClient - Got client");
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name +
                          Environment.NewLine + ex.Message +
                          Environment.NewLine + ex.StackTrace, ex);
            }

            return true;
        }

        /// <summary>
        /// SignedOut drops the queue list and all registrations. SignedIn rebuilds them through an
        /// immediate membership check.
        /// </summary>
        private static void LyncClientOnStateChanged(object sender, ClientStateChangedEventArgs e)
        {
            Log.InfoFormat("Lync client: {0} -> {1}", e.OldState, e.NewState);

            try
            {
                if (e.NewState == ClientState.SignedOut)
                {
                    AppSettings.QueueUris.Clear();
                    CweRegistrations.ClearRegistrations();
                }
                else if (e.NewState == ClientState.SignedIn)
                {
                    CweRegistrations.CheckQueueMemberships(null, null);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
            }
        }

        private static bool IsAlreadyRunning()
        {
            try
            {
                // The first instance owns the named mutex. The static field keeps it referenced
                // for the life of the process. If it already existed, createdNew is false and Main
                // returns.
                _singleInstanceMutex = new Mutex(true, MutexKey, out bool createdNew);
                return !createdNew;
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name +
                    Environment.NewLine + ex.Message +
                    Environment.NewLine + ex.StackTrace, ex);
            }

            // If the mutex cannot be created, the app behaves as if no other instance is running.
            return false;
        }

        #endregion

        #region Status Change refresh

        /// <summary>
        /// Intervals are in milliseconds and must be positive, otherwise Timer throws. The
        /// exception is logged here, and no further timer is started.
        /// </summary>
        private static void KickOffUpdateTimer()
        {
            try
            {
                // setup the queue check timer
                queueCheckTimer = new Timer
                {
                    Interval = AppSettings.QueueCheckInterval,
                    AutoReset = true
                };
                // With AutoReset true, a membership check that outlasts the interval can overlap
                // the next one.
                queueCheckTimer.Elapsed += CweRegistrations.CheckQueueMemberships;
                queueCheckTimer.Start();

                // setup the lync check timer
                lyncCheckTimer = new Timer
                {
                    Interval = 500,
                    AutoReset = true
                };
                lyncCheckTimer.Elapsed += LyncCheckTimerOnElapsed;
                lyncCheckTimer.Start();
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name +
                          Environment.NewLine + ex.Message +
                          Environment.NewLine + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread. Any exception while reading
        /// State is treated the same as Invalid and triggers a reconnect.
        /// </summary>
        private static void LyncCheckTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            bool needsLyncStart = false;
            try
            {
                // keep checking to see whether the client is there
                if (LyncClient.State == ClientState.Invalid)
                {
                    needsLyncStart = true;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
                needsLyncStart = true;
            }

            // need to use the dispatcher to make the call back into Lync - otherwise we run into InvalidComObject exceptions
            if (needsLyncStart)
                _mainDispatcher.Invoke((Func<bool>)(() => GetLyncClient()));
        }

        #endregion Status Change refresh

        public static void KillEverything()
        {
            try
            {
                // If ClearRegistrations throws, the form is still disposed, but the exception
                // propagates and Exit is not reached.
                CweRegistrations.ClearRegistrations();
            }
            finally
            {
                if (Form != null)
                    Form.Dispose();
            }

            Environment.Exit(0);
        }

        /// <summary>
        /// Gets the queue ids that we wish to work on
        /// </summary>
        /// <returns></returns>
        public static List<string> GetQueueUrisFromServer(string serverUrl, out Exception error)
        {
            List<string> rtn = null;
            error = null;

            if (string.IsNullOrEmpty(serverUrl))
            {
                Log.Debug("GetQueueUrisFromServer: no server URL was provided - so can't retrieve queue list - please enter the Chime URL in the settings area");
                // An empty URL leaves error null, so a null result with a null error means no
                // server is configured.
                return rtn;
            }

            try
            {
                if (LyncClient == null || LyncClient.Self == null || LyncClient.Self.Contact == null)
                    throw new InvalidOperationException("GetQueueUrisFromServer: Please check that you are signed into Lync\n" + (LyncClient != null ? "Lync is " + LyncClient.State : ""));

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, error1) => error1 == SslPolicyErrors.None;

                using (WebClient w = new WebClient())
                {
                    string url = $"{serverUrl}/Api/Queues/{LyncClient.Self.Contact.Uri}/uris";
                    Log.Debug("GetQueueUrisFromServer: Trying to retrieve queue uris from API at " + url);
                    string data = w.DownloadString(url);
                    try
                    {
                        rtn = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(data);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        Log.Error("GetQueueUrisFromServer: Exception in " + ex.TargetSite.Name, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetQueueUrisFromServer: Exception in " + ex.TargetSite.Name, ex);
                error = ex;
            }

            return rtn;
        }

        /// <summary>
        /// Just does what is says on the tin.
        /// </summary>
        public static List<string> GetQueueUrisFromServer()
        {
            // The error is discarded, so null is the only failure signal to callers.
            return GetQueueUrisFromServer(AppSettings.ChimeServer, out Exception error);
        }

        public static void GetTranslationDictionaries(string serverUrl)
        {
            Dictionary<string, string> rtn = null;
            AppSettings.TranslationDictionaries = new Dictionary<string, Dictionary<string, string>>();
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, error) => error == SslPolicyErrors.None;

                using (WebClient w = new WebClient())
                {
                    string relativeUrl = $"/content/translation/dictionaries.json";
                    string url = $"{serverUrl}{relativeUrl}";
                    Log.Debug("GetTranslationDictionaries: Trying to retrieve translation dictionaries from API at " + url);
                    string data = w.DownloadString(url);
                    try
                    {
                        rtn = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(data);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("GetTranslationDictionaries: Exception in " + ex.TargetSite.Name, ex);
                    }
                }

                if (rtn != null)
                {
                    foreach (var kvp in rtn)
                    {
                        string url = $"/content/translation/{kvp.Value}";
                        string wholeUrl = $"{serverUrl.Trim()}{url}";
                        Log.Debug("GetTranslationDictionaries: Trying to retrieve translation dictionary from API at " + wholeUrl);
                        using (WebClient w = new WebClient())
                        {
                            // A failed download here propagates to the outer catch and stops
                            // loading the remaining dictionaries.
                            string data = w.DownloadString(wholeUrl);
                            try
                            {
                                if (AppSettings.TranslationDictionaries.ContainsKey(kvp.Key))
                                {
                                    AppSettings.TranslationDictionaries.Remove(kvp.Key);
                                }
                                // If a file's JSON fails to parse, its key is absent from the
                                // result.
                                AppSettings.TranslationDictionaries.Add(kvp.Key, Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(data));
                            }
                            catch (Exception ex)
                            {
                                Log.Error("GetTranslationDictionaries: Exception in " + ex.TargetSite.Name, ex);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
            }
        }
    }
}
