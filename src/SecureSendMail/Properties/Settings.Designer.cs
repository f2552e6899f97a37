namespace SecureSendMail.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));


        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api-test.securemail.example/saferelay/securemailbackend")]
        public string ApiUrlTest {
            get {
                return ((string)(this["ApiUrlTest"]));
            }
            set {
                this["ApiUrlTest"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.securemail.example/saferelay/securemailbackend")]
        public string ApiUrlProd {
            get {
                return ((string)(this["ApiUrlProd"]));
            }
            set {
                this["ApiUrlProd"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nta-domain-check-test.securemail.example/api/v1/recipient/domain/testdomain.example")]
        public string ApiUrlNtaCompliancyTest {
            get {
                return ((string)(this["ApiUrlNtaCompliancyTest"]));
            }
            set {
                this["ApiUrlNtaCompliancyTest"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nta-domain-check.securemail.example/api/v1/recipient/domain/")]
        public string ApiUrlNtaCompliancyProd {
            get {
                return ((string)(this["ApiUrlNtaCompliancyProd"]));
            }
            set {
                this["ApiUrlNtaCompliancyProd"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nta-allowed.securemail.example/api/v1/verified/")]
        public string ApiUrlNtaCompliancySafeRelayProd {
            get {
                return ((string)(this["ApiUrlNtaCompliancySafeRelayProd"]));
            }
            set {
                this["ApiUrlNtaCompliancySafeRelayProd"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckRecipients {
            get {
                return ((bool)(this["CheckRecipients"]));
            }
            set {
                this["CheckRecipients"] = value;
            }
        }
    }
}
