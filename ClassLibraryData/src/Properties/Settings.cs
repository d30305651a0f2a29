/*
 * Supplies the default endpoint addresses of the two SOAP proxies in this library through one
 * shared settings object; each proxy's constructor reads its property to set its Url.
 */
namespace ClassLibraryData.Properties {
    
    
    /// <summary>
    /// Application-scoped settings: the default URL of each web service proxy. The host part is
    /// replaced at runtime through ClassData.SetUrl with the configured server address.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// These settings are application-scoped, so they are read-only at run time: a value in the
        /// application's configuration file takes precedence, and the default below applies only
        /// when none is present.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/ServiceUser.asmx")]
        public string ClassLibraryData_ServiceUser_ServiceUser {
            get {
                // The indexer key must match the property name exactly, or the lookup throws at
                // run time.
                return ((string)(this["ClassLibraryData_ServiceUser_ServiceUser"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceUser.asmx")]
        public string ClassLibraryData_WebServiceUser_WebServiceUser {
            get {
                return ((string)(this["ClassLibraryData_WebServiceUser_WebServiceUser"]));
            }
        }
    }
}
