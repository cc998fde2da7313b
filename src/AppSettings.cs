/*
 * Keeps the add-in's settings in static fields, reads them from the application's
 * Properties.Settings store and writes them back. It also keeps a map of preferred languages per
 * contact in a JSON file under the user profile folder. Each public setter updates its field,
 * saves the whole settings store and, for some settings, notifies another class, so assigning a
 * setting always persists it. TryLoadSettings pushes every stored value through those setters at
 * startup. The static constructor reads the language file on first use of the class, and
 * SetPreferredLanguage rewrites that file after each change.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using log4net;
using Microsoft.Lync.Model.Extensibility;
using Newtonsoft.Json;

namespace AgentTranslate
{
    internal static class AppSettings
    {
        /// <summary>
        /// Logger named after the declaring type, so log lines from these methods are tagged with
        /// AppSettings.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// These initial values apply only until TryLoadSettings copies the stored values over
        /// them.
        /// </summary>
        private static string _chimeServer = "http://chime-server.example/Chime";

        private static ConversationWindowExtensionSize _cweSize =
            ConversationWindowExtensionSize.Small;

        private static bool _autoAcceptChats = true;
        private static int _queueCheckInterval = 300000;
        private static bool _useContextWindow = true;
        private static bool _isTranslateEnabled = false;
        private static string _translationAPIKey = "";

        /// <summary>
        /// Maps a contact's SIP URI to a language name; it starts empty so lookups still work when
        /// no file exists.
        /// </summary>
        private static Dictionary<string, string> _preferredLanguage = new Dictionary<string, string>();

        /// <summary>
        /// Computed once, e.g. a profile folder of C:\Users\x gives
        /// C:\Users\x\ChimeAgentAssist\preferredLanguages.json.
        /// </summary>
        private static readonly string PreferredLanguagesFilePath =
            Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)
            + @"\ChimeAgentAssist\preferredLanguages.json";

        private static string _myDefaultLanguageName = "English";
        private static bool _isShowTranslationPreview = true;
        private static bool _isSendOriginalAndTranslation = true;
        private static bool _replacePrompt = true;
        private static bool _enableSound = true;

        private static bool _isTranslationKeyEncrypted = true;

        public static Dictionary<string, Dictionary<string, string>> TranslationDictionaries { get; set; }

        /// <summary>
        /// Runs before any member is first used, so the language file is read at that moment and
        /// QueueUris is never null afterwards.
        /// </summary>
        static AppSettings()
        {
            QueueUris = new List<string>();
            LoadPreferredLanguages();
        }

        public static string ChimeServer
        {
            get { return _chimeServer; }
            // The value is saved before CweRegistrations is notified, so the store already matches
            // when OnChimeUrlChanged runs.
            set
            {
                _chimeServer = value;

                Properties.Settings.Default.ChimeServer = _chimeServer;
                Properties.Settings.Default.Save();

                CweRegistrations.OnChimeUrlChanged();
            }
        }

        public static ConversationWindowExtensionSize CweSize
        {
            get { return _cweSize; }
            set
            {
                _cweSize = value;

                // The enum is stored as its int value; TryLoadSettings casts it back to
                // ConversationWindowExtensionSize.
                Properties.Settings.Default.CWESize = (int)_cweSize;
                Properties.Settings.Default.Save();
            }
        }

        public static string AppVersionAsString()
        {
            var appAssemblyVersion = Assembly.GetEntryAssembly().GetName().Version;
            return appAssemblyVersion.ToString();
        }

        public static string MyDefaultLanguage
        {
            get
            {
                // A name shorter than two characters, such as "" or "E", is replaced by "English".
                // The replacement stays in the field but is not written to the store until the
                // setter runs.
                if (_myDefaultLanguageName.Length < 2)
                {
                    _myDefaultLanguageName = "English";
                }

                return _myDefaultLanguageName;
            }
            set
            {
                _myDefaultLanguageName = value;
                Properties.Settings.Default.MyDefaultLanguageName = _myDefaultLanguageName;
                Properties.Settings.Default.Save();
            }
        }

        public static bool IsShowTranslationPreview
        {
            get { return _isShowTranslationPreview; }
            set
            {
                _isShowTranslationPreview = value;
                Properties.Settings.Default.IsShowTranslationPreview = _isShowTranslationPreview;
                Properties.Settings.Default.Save();
            }
        }

        public static bool IsSendOriginalAndTranslation
        {
            get { return _isSendOriginalAndTranslation; }
            set
            {
                _isSendOriginalAndTranslation = value;
                Properties.Settings.Default.IsSendOriginalAndTranslated = _isSendOriginalAndTranslation;
                Properties.Settings.Default.Save();
            }
        }

        public static bool AutoAcceptChats
        {
            get { return _autoAcceptChats; }
            set
            {
                _autoAcceptChats = value;
                Properties.Settings.Default.AutoAcceptsChats = _autoAcceptChats;
                Properties.Settings.Default.Save();
            }
        }

        public static int QueueCheckInterval
        {
            get { return _queueCheckInterval; }
            set
            {
                // The field changes before AgentExtensionApp is told, and the store is saved only
                // after that call returns. If the call throws, the field holds the new value while
                // the store keeps the old one.
                _queueCheckInterval = value;
                AgentExtensionApp.OnQueueCheckIntervalChanged();

                Properties.Settings.Default.QueueCheckInterval = _queueCheckInterval;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Held only in memory; unlike the other settings it is never saved to the store.
        /// </summary>
        public static List<string> QueueUris { get; set; }

        public static bool IsTranslateEnabled
        {
            get { return _isTranslateEnabled; }
            set
            {
                _isTranslateEnabled = value;
                Properties.Settings.Default.IsTranslateEnabled = _isTranslateEnabled;
                Properties.Settings.Default.Save();
            }
        }

        public static bool IsTranslationKeyEncrypted
        {
            get { return _isTranslationKeyEncrypted; }
            set
            {
                _isTranslationKeyEncrypted = value;
                Properties.Settings.Default.IsTranslationKeyEncrypted = _isTranslationKeyEncrypted;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Stored and saved exactly as given; this code neither encrypts nor decrypts it, whatever
        /// IsTranslationKeyEncrypted holds.
        /// </summary>
        public static string TranslationServiceKey
        {
            get { return _translationAPIKey; }
            set
            {
                _translationAPIKey = value;
                Properties.Settings.Default.TranslationServiceKey = _translationAPIKey;
                Properties.Settings.Default.Save();
            }
        }

        public static bool UseContextWindow
        {
            get { return _useContextWindow; }
            set
            {
                _useContextWindow = value;
                Properties.Settings.Default.UseContextWindow = _useContextWindow;
                Properties.Settings.Default.Save();
            }
        }

        public static bool ReplacePrompt
        {
            get { return _replacePrompt; }
            set
            {
                _replacePrompt = value;
                Properties.Settings.Default.ReplacePrompt = _replacePrompt;
                Properties.Settings.Default.Save();
            }
        }

        public static bool EnableSound
        {
            get { return _enableSound; }
            set
            {
                _enableSound = value;
                Properties.Settings.Default.PlaySound = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Because each line goes through a setter, the store is saved once per line, and
        /// ChimeServer and QueueCheckInterval also fire their notifications. If one step throws,
        /// the values already assigned stay, the rest keep their current field values, and the
        /// error is only logged.
        /// </summary>
        public static void TryLoadSettings()
        {
            try
            {
                ChimeServer = Properties.Settings.Default.ChimeServer;
                CweSize = (ConversationWindowExtensionSize)Properties.Settings.Default.CWESize;
                AutoAcceptChats = Properties.Settings.Default.AutoAcceptsChats;
                QueueCheckInterval = Properties.Settings.Default.QueueCheckInterval;
                ReplacePrompt = Properties.Settings.Default.ReplacePrompt;
                EnableSound = Properties.Settings.Default.PlaySound;
                TranslationServiceKey = Properties.Settings.Default.TranslationServiceKey;
                IsTranslateEnabled = Properties.Settings.Default.IsTranslateEnabled;
                IsTranslationKeyEncrypted = Properties.Settings.Default.IsTranslationKeyEncrypted;
                IsSendOriginalAndTranslation = Properties.Settings.Default.IsSendOriginalAndTranslated;
                IsShowTranslationPreview = Properties.Settings.Default.IsShowTranslationPreview;
                MyDefaultLanguage = Properties.Settings.Default.MyDefaultLanguageName;
                UseContextWindow = Properties.Settings.Default.UseContextWindow;
                Log.Info("IsTranslateEnabled: " + IsTranslateEnabled.ToString());
                // Logs only whether a key is present, never the key itself.
                Log.Info("TranslationServiceKey: " + (string.IsNullOrEmpty(TranslationServiceKey) ? "not set" : "set"));
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }

        /// <summary>
        /// A missing file leaves the current map as it is. A read error or JSON that fails to parse
        /// throws before the assignment, so it also leaves the map unchanged and is only logged.
        /// </summary>
        public static void LoadPreferredLanguages()
        {
            try
            {
                Log.Info("Load preferred languages from file path: " + PreferredLanguagesFilePath);
                if (File.Exists(PreferredLanguagesFilePath))
                {
                    _preferredLanguage =
                        JsonConvert.DeserializeObject<Dictionary<string, string>>(
                            File.ReadAllText(PreferredLanguagesFilePath));
                }

                Log.Info("Preferred languages count: " + _preferredLanguage.Count);
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }

        public static void SavePreferredLanguages()
        {
            try
            {
                Log.Info("Save preferred languages to file path: " + PreferredLanguagesFilePath);
                // Creates the folder first if it is absent, so the first save works on a profile
                // where it was never made.
                Directory.CreateDirectory(Path.GetDirectoryName(PreferredLanguagesFilePath));
                // Each save rewrites the whole file with the full map rather than appending.
                File.WriteAllText(PreferredLanguagesFilePath, JsonConvert.SerializeObject(_preferredLanguage));
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }

        /// <summary>
        /// Needs an exact, case-sensitive match on the URI. An unknown URI gets "Dutch", and so
        /// does a null one, because the lookup throws, the exception is logged and control falls
        /// through to the default.
        /// </summary>
        public static string GetPreferredLanguage(string sipuri)
        {
            try
            {
                string language;
                if (_preferredLanguage.TryGetValue(sipuri, out language))
                {
                    Log.Info("Preferred Language for " + sipuri + " is " + language);
                    return language;
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }

            return "Dutch";
        }

        public static void SetPreferredLanguage(string sipuri, string language)
        {
            try
            {
                Log.Info("Set preferred language for " + sipuri + " to file " + language);
                string storedLanguage;
                // An existing key is overwritten and a new one is added, so repeated calls for the
                // same URI leave a single entry holding the last language.
                if (_preferredLanguage.TryGetValue(sipuri, out storedLanguage))
                {
                    Log.Info("Update setting for language");
                    _preferredLanguage[sipuri] = language;
                }
                else
                {
                    Log.Info("Add new language setting");
                    _preferredLanguage.Add(sipuri, language);
                }

                // Saves after every change. If the save fails, SavePreferredLanguages logs it and
                // the in-memory change still stands until the next successful save.
                SavePreferredLanguages();
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }
    }
}
