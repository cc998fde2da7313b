/*
 * Holds the settings of one conversation: the seeker's and the local user's language codes and
 * names, a participant count, two SIP identifiers and two flags for previewing and sending
 * translations. Both flags are static, so they are shared by every instance.
 */
using System;

namespace LaunchContextWindow
{
    class ConversationMetaData
    {
        private string _seekerLanguageCode;
        private string _seekerLanguageName;
        private string _myDefaultLanguageName;
        private string _myDefaultLanguageCode;

        public int _countParticipants { get; set; }

        public string ParticipantOtherSip { get; set; }

        public string SeekerSip { get; set; }

        public string GetSeekerLanguageCode()
        {
            // A null code is replaced by "EN" and stored, so it stays until SetSeekerLanguageCode
            // runs; an empty string is kept as it is.
            if (_seekerLanguageCode == null)
            {
                _seekerLanguageCode = "EN";
            }
            // Only the returned value is upper-cased: after setting "de", this returns "DE" while
            // the field still holds "de".
            return _seekerLanguageCode.ToUpper();
        }

        public void SetSeekerLanguageCode(string newCode)
        {
            this._seekerLanguageCode = newCode;
        }

        public void SetSeekerLanguageName(string seekerLanguageName)
        {
            this._seekerLanguageName = seekerLanguageName;
        }

        public string GetSeekerLanguageName()
        {
            return this._seekerLanguageName;
        }

        /// <summary>
        /// Unlike the seeker's code, this has no default, so it returns null until
        /// SetMyLanguageCode is called.
        /// </summary>
        public string GetMyLanguageCode()
        {
            return this._myDefaultLanguageCode;
        }

        public string GetMyLanguageName()
        {
            return _myDefaultLanguageName;
        }

        public void SetMyLanguageName(string myLanguageName)
        {
            _myDefaultLanguageName = myLanguageName;
        }

        public void SetMyLanguageCode(string myLanguageCode)
        {
            _myDefaultLanguageCode = myLanguageCode;
        }

        /// <summary>
        /// Static, so a value set through any instance is seen by all instances; it starts as true.
        /// </summary>
        static bool _isShowTranslationPreview = true;

        public bool IsShowTranslationPreview
        {
            get { return _isShowTranslationPreview; }
            set { _isShowTranslationPreview = value; }
        }

        /// <summary>
        /// Shared across instances in the same way as the preview flag.
        /// </summary>
        static bool _isSendOriginalAndTranslation = true;

        public bool IsSendOriginalAndTranslation
        {
            get { return _isSendOriginalAndTranslation; }
            set { _isSendOriginalAndTranslation = value; }
        }
    }
}
