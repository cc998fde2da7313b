/*
 * Lazily creates a single chime_translate_wrapper_v3 and calls init on it every time it is
 * requested, not only when it is created.
 */
using log4net;

namespace AgentTranslate
{
    internal static class Factory
    {
        private static chime_translate_wrapper _chimeTranslateWrapper = null;

        public static chime_translate_wrapper GetChimeTranslateWrapper()
        {
            if (_chimeTranslateWrapper == null)
            {
                _chimeTranslateWrapper = new chime_translate_wrapper_v3();
            }
       
            _chimeTranslateWrapper.init();

            return _chimeTranslateWrapper;
        }
    }
}
