/*
 * Gives typed, read-only access to application-scoped settings through one shared instance
 * returned by Default. Each property reads its value from the ApplicationSettingsBase indexer by
 * key, which falls back to the DefaultSettingValue attribute when the configuration file supplies
 * none. Because the settings are application-scoped, they have no setters and cannot be saved at
 * run time. The values are two database connection strings and a web service URL.
 */
namespace ClassLibraryCommon {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized returns a wrapper whose property access is thread-safe, so the single
        /// Default instance can be read from any thread.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
#region 构造函数
        /// <remarks/>
        public Settings() {
        }
#endregion

#region 属性
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <remarks/>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1;Initial Catalog=SCBE00V2008;Integrated Security=true;")]
        public string DatabaseConnectionSetting {
            get {
                // The key string must match the property name exactly, because the indexer
                // resolves settings by that name. The cast holds because the property is declared
                // as string.
                return ((string)(this["DatabaseConnectionSetting"]));
            }
        }
        
        /// <remarks/>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://192.168.1.88/SCBE00V2008Service/ServiceUser.asmx")]
        public string ClassLibraryCommon_ServiceUser_ServiceUser {
            get {
                // SpecialSetting.WebServiceUrl marks this value as a web service address, so it
                // can be changed in the configuration file without recompiling.
                return ((string)(this["ClassLibraryCommon_ServiceUser_ServiceUser"]));
            }
        }

        /// <remarks/>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1;Initial Catalog=SCBE00V2008UserDataSnap;Integrated Security=true;")]
        public string BackupDatabaseConnection {
            get {
                return ((string)(this["BackupDatabaseConnection"]));
            }
        }
#endregion
        
#region 事件处理函数
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
#endregion
    }
}
