using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using AgentTranslate.Properties;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AgentTranslate
{
    /// <summary>
    /// Talks to a Translator Text API v3 service at the TranslationServiceUrl setting.
    /// </summary>
    public class chime_translate_wrapper_v3 : chime_translate_wrapper
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private const string ApiVersion = "api-version=3.0";

        private string _translationKey = "";
        private SortedDictionary<string, string> _languageCodesByName;

        public bool init()
        {
            _translationKey = AppSettings.IsTranslationKeyEncrypted
                ? new Encryption().TryDecrypt(AppSettings.TranslationServiceKey)
                : AppSettings.TranslationServiceKey;
            _languageCodesByName = new SortedDictionary<string, string>();

            try
            {
                using (WebClient w = new WebClient { Encoding = Encoding.UTF8 })
                {
                    string url = $"{Settings.Default.TranslationServiceUrl}/languages?{ApiVersion}&scope=translation";
                    Log.Debug("init: Trying to retrieve the translation languages from API at " + url);
                    var languages = (JObject)JObject.Parse(w.DownloadString(url))["translation"];
                    _languageCodesByName = new SortedDictionary<string, string>(
                        languages.Properties().ToDictionary(p => (string)p.Value["name"], p => p.Name));
                }
            }
            catch (Exception ex)
            {
                Log.Error("init: Exception in " + ex.TargetSite.Name, ex);
            }

            return AppSettings.IsTranslateEnabled && !string.IsNullOrEmpty(_translationKey);
        }

        public string GetLanguageCode(string languageName)
        {
            string code;
            return _languageCodesByName.TryGetValue(languageName, out code) ? code : "";
        }

        public SortedDictionary<string, string> getLanguageCodesAndTitles()
        {
            return _languageCodesByName;
        }

        public string translateText(string sourceLanguage, string targetLanguage, string textToTranslate)
        {
            if (!AppSettings.IsTranslateEnabled)
            {
                Log.Warn("translateText: the translation service is not enabled");
                return null;
            }

            using (WebClient w = new WebClient { Encoding = Encoding.UTF8 })
            {
                w.Headers[HttpRequestHeader.ContentType] = "application/json";
                w.Headers["Ocp-Apim-Subscription-Key"] = _translationKey;
                string url = $"{Settings.Default.TranslationServiceUrl}/translate?{ApiVersion}&from={sourceLanguage}&to={targetLanguage}";
                Log.Debug("translateText: Trying to translate at " + url);
                string data = w.UploadString(url, JsonConvert.SerializeObject(new[] { new { Text = textToTranslate } }));
                return (string)JArray.Parse(data)[0]["translations"][0]["text"];
            }
        }
    }
}
