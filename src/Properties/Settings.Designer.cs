namespace AgentTranslate.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ChimeServer
        {
            get
            {
                return ((string)(this["ChimeServer"]));
            }
            set
            {
                this["ChimeServer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CWESize
        {
            get
            {
                return ((int)(this["CWESize"]));
            }
            set
            {
                this["CWESize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoAcceptsChats
        {
            get
            {
                return ((bool)(this["AutoAcceptsChats"]));
            }
            set
            {
                this["AutoAcceptsChats"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300000")]
        public int QueueCheckInterval
        {
            get
            {
                return ((int)(this["QueueCheckInterval"]));
            }
            set
            {
                this["QueueCheckInterval"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReplacePrompt
        {
            get
            {
                return ((bool)(this["ReplacePrompt"]));
            }
            set
            {
                this["ReplacePrompt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PlaySound
        {
            get
            {
                return ((bool)(this["PlaySound"]));
            }
            set
            {
                this["PlaySound"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TranslationServiceKey
        {
            get
            {
                return ((string)(this["TranslationServiceKey"]));
            }
            set
            {
                this["TranslationServiceKey"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsTranslateEnabled
        {
            get
            {
                return ((bool)(this["IsTranslateEnabled"]));
            }
            set
            {
                this["IsTranslateEnabled"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsTranslationKeyEncrypted
        {
            get
            {
                return ((bool)(this["IsTranslationKeyEncrypted"]));
            }
            set
            {
                this["IsTranslationKeyEncrypted"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsSendOriginalAndTranslated
        {
            get
            {
                return ((bool)(this["IsSendOriginalAndTranslated"]));
            }
            set
            {
                this["IsSendOriginalAndTranslated"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsShowTranslationPreview
        {
            get
            {
                return ((bool)(this["IsShowTranslationPreview"]));
            }
            set
            {
                this["IsShowTranslationPreview"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English")]
        public string MyDefaultLanguageName
        {
            get
            {
                return ((string)(this["MyDefaultLanguageName"]));
            }
            set
            {
                this["MyDefaultLanguageName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseContextWindow
        {
            get
            {
                return ((bool)(this["UseContextWindow"]));
            }
            set
            {
                this["UseContextWindow"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NeedsUpgrade
        {
            get
            {
                return ((bool)(this["NeedsUpgrade"]));
            }
            set
            {
                this["NeedsUpgrade"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.cognitive.microsofttranslator.com")]
        public string TranslationServiceUrl
        {
            get
            {
                return ((string)(this["TranslationServiceUrl"]));
            }
        }
    }
}
