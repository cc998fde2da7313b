using System.Collections.Generic;

namespace AgentTranslate
{
    public interface chime_translate_wrapper
    {
        bool init();
        string GetLanguageCode(string languageName);
        /// <summary>
        /// Returns a SortedDictionary, so the entries come back ordered by key.
        /// </summary>
        SortedDictionary<string, string> getLanguageCodesAndTitles();
        string translateText(string sourceLanguage, string targetLanguage, string textToTranslate);
    }

    public interface IDebuggingService
    {
        bool IsRunningInDebugMode();
    }
}
