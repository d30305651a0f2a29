/*
 * Exposes one read-only string property per SOAP service endpoint. Each property returns the value
 * stored under its own property name in the application-scoped settings store, falling back to its
 * DefaultSettingValue when configuration supplies none. The ServiceMerchandiseBand and
 * WebServiceMerchandiseBorrowReturn proxies copy their property into Url in their constructors.
 * Every default points at the local machine under one service directory and differs only in the
 * .asmx page. Because the class is internal, only code in this assembly can read these values.
 */
namespace ClassLibraryOperation.Properties {
    
    
    /// <summary>
    /// Application-scoped settings: the default URL of each web service proxy. The host part is
    /// replaced at runtime through ClassData.SetUrl with the configured server address.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// One instance is created when the type is initialized and wrapped by
        /// ApplicationSettingsBase.Synchronized, so property access through Default is synchronized
        /// across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Readers go through this shared instance, for example
        /// Settings.Default.ClassLibraryOperation_MerchandiseBand_ServiceMerchandiseBand in the
        /// brand proxy's constructor.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Endpoint for the bargainer service. ApplicationScopedSetting gives it no run-time
        /// setter, and WebServiceUrl marks it as a service address. The indexer key must equal the
        /// property name exactly, or the lookup throws.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/ServiceBargainer.asmx")]
        public string ClassLibraryOperation_Bargainer_ServiceBargainer {
            get {
                // The indexer returns object; the cast to string relies on the setting being
                // string-typed, which follows from the property's declared type.
                return ((string)(this["ClassLibraryOperation_Bargainer_ServiceBargainer"]));
            }
        }

        /// <summary>
        /// Read by the ServiceMerchandiseBand constructor, so every new brand proxy starts at this
        /// value until its Url is reassigned.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/ServiceMerchandiseBand.asmx")]
        public string ClassLibraryOperation_MerchandiseBand_ServiceMerchandiseBand {
            get {
                // Each read goes back to the indexer; the value itself is loaded and held by
                // ApplicationSettingsBase, not by this getter.
                return ((string)(this["ClassLibraryOperation_MerchandiseBand_ServiceMerchandiseBand"]));
            }
        }

        /// <summary>
        /// User service endpoint. The key repeats the segment WebServiceUser twice, matching the
        /// property name, and the getter applies the same cast as every other property.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceUser.asmx")]
        public string ClassLibraryOperation_WebServiceUser_WebServiceUser {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceUser_WebServiceUser"]));
            }
        }

        /// <summary>
        /// Member base-info endpoint. Renaming this property means renaming the indexer key in the
        /// getter too, because ApplicationSettingsBase finds the value by that key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceMemberBaseInfo.asmx")]
        public string ClassLibraryOperation_WebServiceMemberBaseInfo_WebServiceMemberBaseInfo {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberBaseInfo_WebServiceMemberBaseInfo"]));
            }
        }

        /// <summary>
        /// Data-lock service endpoint. Like the others it has only a getter, so code cannot repoint
        /// it at run time except by setting Url on a proxy instance.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceDataLock.asmx")]
        public string ClassLibraryOperation_WebServiceDataLock_WebServiceDataLock {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceDataLock_WebServiceDataLock"]));
            }
        }

        /// <summary>
        /// Data-transport endpoint. The key keeps the lowercase t of Datatransport exactly as the
        /// property name spells it, while the page name uses DataTransport. The two spellings are
        /// independent, since one is a settings name and the other part of a URL.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceDataTransport.asmx")]
        public string ClassLibraryOperation_WebServiceDatatransport_WebServiceDataTransport {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceDatatransport_WebServiceDataTransport"]));
            }
        }

        /// <summary>
        /// Survey service endpoint, grouped under the Survey segment rather than a
        /// WebService-prefixed one. That segment shapes only the key, not the default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceSurvey.asmx")]
        public string ClassLibraryOperation_Survey_WebServiceSurvey {
            get {
                return ((string)(this["ClassLibraryOperation_Survey_WebServiceSurvey"]));
            }
        }

        /// <summary>
        /// Backup service endpoint. The DefaultSettingValue text is taken as the string value, so
        /// the getter returns it unchanged when configuration omits this key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceBackup.asmx")]
        public string ClassLibraryOperation_WebServiceBackup_WebServiceBackup {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceBackup_WebServiceBackup"]));
            }
        }

        /// <summary>
        /// Endpoint for the CalneTraCapital service. It follows the same default and lookup rules
        /// as every other entry here.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceCalneTraCapital.asmx")]
        public string ClassLibraryOperation_WebServiceCalneTraCapital_WebServiceCalneTraCapital {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceCalneTraCapital_WebServiceCalneTraCapital"]));
            }
        }

        /// <summary>
        /// Merchandise-info endpoint. A configuration file that defines this key overrides the
        /// default for every reader of the property.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceMerchandiseInfo.asmx")]
        public string ClassLibraryOperation_WebServiceMerchandiseInfo_WebServiceMerchandiseInfo {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMerchandiseInfo_WebServiceMerchandiseInfo"]));
            }
        }

        /// <summary>
        /// RebuildBOOK service endpoint, keeping the mixed capitalisation of its name in both the
        /// key and the default page.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceRebuildBOOK.asmx")]
        public string ClassLibraryOperation_WebServiceRebuildBOOK_WebServiceRebuildBOOK {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceRebuildBOOK_WebServiceRebuildBOOK"]));
            }
        }

        /// <summary>
        /// Member integral-deduct service endpoint. The getter returns the configured or default
        /// string without checking its form.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceMemberIntegralDeduct.asmx")]
        public string ClassLibraryOperation_WebServiceMemberIntegralDeduct_WebServiceMemberIntegralDeduct {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberIntegralDeduct_WebServiceMemberIntegralDeduct"]));
            }
        }

        /// <summary>
        /// Member price service endpoint, read through the same synchronized Default instance as
        /// the rest.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceMemberPrice.asmx")]
        public string ClassLibraryOperation_WebServiceMemberPrice_WebServiceMemberPrice {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMemberPrice_WebServiceMemberPrice"]));
            }
        }

        /// <summary>
        /// Read by the WebServiceMerchandiseBorrowReturn constructor. The key's middle segment,
        /// MerchandiseBorrowReturn, names that proxy's namespace rather than using a WebService
        /// prefix.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceMerchandiseBorrowReturn.asmx")]
        public string ClassLibraryOperation_MerchandiseBorrowReturn_WebServiceMerchandiseBorrowReturn {
            get {
                // The cast happens on every read, and nothing here caches the result.
                return ((string)(this["ClassLibraryOperation_MerchandiseBorrowReturn_WebServiceMerchandiseBorrowReturn"]));
            }
        }

        /// <summary>
        /// Merchandise storage endpoint. Its key follows the WebServiceX_WebServiceX pattern used
        /// by most entries here.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceMerchandiseStorage.asmx")]
        public string ClassLibraryOperation_WebServiceMerchandiseStorage_WebServiceMerchandiseStorage {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMerchandiseStorage_WebServiceMerchandiseStorage"]));
            }
        }

        /// <summary>
        /// Sell service endpoint, an application-scoped value shared by all code in the process.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceSell.asmx")]
        public string ClassLibraryOperation_WebServiceSell_WebServiceSell {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceSell_WebServiceSell"]));
            }
        }

        /// <summary>
        /// Staff service endpoint. The returned string is the full URL including the .asmx page,
        /// not just a host.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceStaff.asmx")]
        public string ClassLibraryOperation_WebServiceStaff_WebServiceStaff {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceStaff_WebServiceStaff"]));
            }
        }

        /// <summary>
        /// Warehouse endpoint, one of the entries whose page name starts with Service rather than
        /// WebService. This matches the Warehouse segment in its key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/ServiceWarehouse.asmx")]
        public string ClassLibraryOperation_Warehouse_ServiceWarehouse {
            get {
                return ((string)(this["ClassLibraryOperation_Warehouse_ServiceWarehouse"]));
            }
        }

        /// <summary>
        /// Endpoint for custom POS pay methods. Its key is built from the same long name repeated
        /// twice.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServicePOSCustomPayMethod.asmx")]
        public string ClassLibraryOperation_WebServicePOSCustomPayMethod_WebServicePOSCustomPayMethod {
            get {
                return ((string)(this["ClassLibraryOperation_WebServicePOSCustomPayMethod_WebServicePOSCustomPayMethod"]));
            }
        }

        /// <summary>
        /// POS service endpoint, kept separate from the custom pay-method entry above, although
        /// both pages sit in the same service directory.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServicePOS.asmx")]
        public string ClassLibraryOperation_WebServicePOS_WebServicePOS {
            get {
                return ((string)(this["ClassLibraryOperation_WebServicePOS_WebServicePOS"]));
            }
        }

        /// <summary>
        /// Mobile message endpoint. The key pairs the WebServiceMobileMessage segment with the
        /// class of the same name.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceMobileMessage.asmx")]
        public string ClassLibraryOperation_WebServiceMobileMessage_WebServiceMobileMessage {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceMobileMessage_WebServiceMobileMessage"]));
            }
        }

        /// <summary>
        /// Report service endpoint filed under the ReportService segment, so its key and page name
        /// differ in their first word.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceReport.asmx")]
        public string ClassLibraryOperation_ReportService_WebServiceReport {
            get {
                return ((string)(this["ClassLibraryOperation_ReportService_WebServiceReport"]));
            }
        }

        /// <summary>
        /// Help service endpoint. Adding a service means adding a property in this same form, with
        /// matching key, attributes and default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SCBE00V2008Service/WebServiceHelp.asmx")]
        public string ClassLibraryOperation_WebServiceHelp_WebServiceHelp {
            get {
                return ((string)(this["ClassLibraryOperation_WebServiceHelp_WebServiceHelp"]));
            }
        }
    }
}
