/*
 * Client-side SOAP proxy that lets the program call a remote web service for merchandise records,
 * categories, price-change bills and stock alerts as if they were local methods. The constructor
 * sets the endpoint from the project's settings. Each web method then packs its arguments, in
 * signature order, into an object array and hands it to the inherited Invoke together with its own
 * name. It unpacks the reply array, where index 0 always holds the return value and the ref
 * parameters follow in declaration order, with the error-message ref last. Calls are synchronous
 * and share only the instance's endpoint and connection settings, and the proxy itself imposes no
 * order between calls.
 */
namespace ClassLibraryOperation.WebServiceMerchandiseInfo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 商品基本信息及商品类别的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMerchandiseInfoSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMerchandiseInfo : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each new proxy takes its endpoint from the generated project settings class when it is
        /// constructed. Assigning Url afterwards redirects only that instance, and inherited
        /// settings such as Timeout keep their library defaults unless changed.
        /// </summary>
        public WebServiceMerchandiseInfo() {
            // The settings value is copied into Url once here, so changing the settings object
            // later does not reach a proxy that already exists.
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMerchandiseInfo_WebServiceMerchandiseInfo;
        }
        
        /// <summary>
        /// The attribute supplies the SOAP action URI, the request and response namespaces, literal
        /// use and wrapped style. In wrapped style the arguments travel as child elements named
        /// after the C# parameters, inside one element named after the method. Renaming a parameter
        /// therefore changes the XML sent, even though the C# still compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseInfo(string UserInfoString, string merchandiseID, ref bool match, ref string ErrorMessage) {
            // Invoke looks up this method's serialization metadata by the name string, so it must
            // equal the C# method name exactly. The array must list every parameter, ref ones
            // included, in signature order. The current values of match and ErrorMessage are sent
            // as well, and C# requires callers to assign ref arguments before the call.
            object[] results = this.Invoke("DeleteMerchandiseInfo", new object[] {
                        UserInfoString,
                        merchandiseID,
                        match,
                        ErrorMessage});
            // The reply array is [bool, match, ErrorMessage], and ref values are read back by
            // position, so inserting a parameter shifts every later index. If Invoke throws, for a
            // SOAP fault or a transport error, none of these assignments run and the caller's ref
            // variables keep their old values.
            match = ((bool)(results[1]));
            ErrorMessage = ((string)(results[2]));
            // The flag comes from the service's reply. Faults reach the caller as exceptions from
            // Invoke, not as a false result, and unboxing would throw if this slot held null.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This call has a long run of positional strings with same-typed neighbours, so the
        /// compiler cannot catch two swapped arguments. Callers and the array below must keep
        /// exactly this order. Amounts and prices go as decimal, while flags such as AllowApart,
        /// IntegralStateString and SaleState go as strings that the proxy passes through unchecked.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMerchandiseInfo20121215", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMerchandiseInfo20121215(string UserInfoString, string ShortName, string MerchandiseCode, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string AlertString, decimal AlertAmount, string AllowApart, string MainSubType, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, string deadlineAlert, ref string merchandiseID, ref string ErrorMessage) {
            // All 34 values are sent, including the caller's current merchandiseID, because ref
            // parameters travel in both directions.
            object[] results = this.Invoke("InsertMerchandiseInfo20121215", new object[] {
                        UserInfoString,
                        ShortName,
                        MerchandiseCode,
                        Category,
                        Unit,
                        Size,
                        Color,
                        Specification,
                        Model,
                        Vendor,
                        Band,
                        AlertString,
                        AlertAmount,
                        AllowApart,
                        MainSubType,
                        RefCost,
                        RetailPrice,
                        MinPrice,
                        IntegralStateString,
                        IntegralPrice,
                        IntegralRate,
                        BarCode,
                        StorageCode,
                        AidCode,
                        ManageSN,
                        weightSellMerchandise,
                        PLU,
                        serviceMerchandise,
                        Memo,
                        PicURL,
                        SaleState,
                        deadlineAlert,
                        merchandiseID,
                        ErrorMessage});
            // Reply layout is [bool, merchandiseID, ErrorMessage], so whatever merchandiseID held
            // before the call is replaced by the service's value.
            merchandiseID = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The DataSet is serialized with its schema and rows, including row states, into the
        /// request. It is not read back because paraDS is not a ref parameter, so the caller's copy
        /// is left unchanged by this call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImportOneMerchandiseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ImportOneMerchandiseInfo(string UserInfoString, System.Data.DataSet paraDS, string MerchandiseShowName, ref string MerchandiseID, ref string categoryCode, ref string ErrorMessage) {
            // Six values are sent: three inputs followed by the three ref variables, each with its
            // current value.
            object[] results = this.Invoke("ImportOneMerchandiseInfo", new object[] {
                        UserInfoString,
                        paraDS,
                        MerchandiseShowName,
                        MerchandiseID,
                        categoryCode,
                        ErrorMessage});
            // Reply order follows the ref parameters: MerchandiseID at 1, categoryCode at 2 and
            // ErrorMessage at 3. For example, a reply of {true, "A", "B", ""} leaves MerchandiseID
            // "A", categoryCode "B" and an empty ErrorMessage.
            MerchandiseID = ((string)(results[1]));
            categoryCode = ((string)(results[2]));
            ErrorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The whole string array goes in a single request, so checking several names costs one
        /// round trip. The reply is just [bool, ErrorMessage].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsExistImportMerchandiseWarehouseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistImportMerchandiseWarehouseInfo(string UserInfoString, string[] warehosueName, ref string ErrorMessage) {
            object[] results = this.Invoke("IsExistImportMerchandiseWarehouseInfo", new object[] {
                        UserInfoString,
                        warehosueName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Unlike the insert call, this one passes OldShortName and OldCode alongside the new
        /// values and takes no merchandise id. Its parameter order also differs from the insert:
        /// Apart comes before Alertstring, and there is no MainSubType. An argument list built for
        /// one of the two calls would misplace values if reused for the other.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseInfo20121215", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseInfo20121215(string UserInfoString, string OldShortName, string ShortName, string OldCode, string newCode, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string Apart, string Alertstring, decimal AlertAmount, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, string deadlineAlert, ref string ErrorMessage) {
            // All 34 values go out in signature order, and ErrorMessage is sent with the caller's
            // current value.
            object[] results = this.Invoke("UpdateMerchandiseInfo20121215", new object[] {
                        UserInfoString,
                        OldShortName,
                        ShortName,
                        OldCode,
                        newCode,
                        Category,
                        Unit,
                        Size,
                        Color,
                        Specification,
                        Model,
                        Vendor,
                        Band,
                        Apart,
                        Alertstring,
                        AlertAmount,
                        RefCost,
                        RetailPrice,
                        MinPrice,
                        IntegralStateString,
                        IntegralPrice,
                        IntegralRate,
                        BarCode,
                        StorageCode,
                        AidCode,
                        ManageSN,
                        weightSellMerchandise,
                        PLU,
                        serviceMerchandise,
                        Memo,
                        PicURL,
                        SaleState,
                        deadlineAlert,
                        ErrorMessage});
            // ErrorMessage is the only ref parameter, so the reply has just two slots.
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The result is a decimal taken from results[0], and decimal travels as an XML decimal, so
        /// no binary rounding is introduced on the way. The only other output is ErrorMessage at
        /// results[1].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseTrackPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetMerchandiseTrackPrice(string UserInfoString, string merchandiseID, string customer, ref string ErrorMessage) {
            object[] results = this.Invoke("GetMerchandiseTrackPrice", new object[] {
                        UserInfoString,
                        merchandiseID,
                        customer,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <summary>
        /// isZiMerchandise travels as an XML boolean, while State is a free string the proxy does
        /// not validate.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseState(string UserInfoString, string ShortName, string MerchandiseCode, string Category, bool isZiMerchandise, string State, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseState", new object[] {
                        UserInfoString,
                        ShortName,
                        MerchandiseCode,
                        Category,
                        isZiMerchandise,
                        State,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This call identifies the item by name and code, whereas DeleteMerchandiseInfo takes
        /// merchandiseID. The two are separate web methods with separate SOAP actions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MerchandiseCanBeDeleted", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MerchandiseCanBeDeleted(string UserInfoString, string MerchandiseName, string MerchandiseCode, ref string ErrorMessage) {
            object[] results = this.Invoke("MerchandiseCanBeDeleted", new object[] {
                        UserInfoString,
                        MerchandiseName,
                        MerchandiseCode,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The string result is cast from object, so a null in results[0] becomes a null string
        /// without error. The bool and decimal unboxing in other methods would throw on null
        /// instead.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMerchandiseState(string UserInfoString, string merchandiseName, string merchandiseCode, ref string ErrorMessage) {
            object[] results = this.Invoke("GetMerchandiseState", new object[] {
                        UserInfoString,
                        merchandiseName,
                        merchandiseCode,
                        ErrorMessage});
            // ErrorMessage is copied back before the return value is read, just as in every other
            // method here.
            ErrorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The DataSet is rebuilt on the client from the schema and data in the reply. Each call
        /// yields a new object, so edits to it stay local unless they are sent through a call that
        /// takes a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseCategory(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetMerchandiseCategory", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// This call takes both a short Category name and a categoryFullName. UpdateCategory has no
        /// full-name parameter, and RenameCategory is the call that carries a new full name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertCategory(string UserInfoString, string Category, string CategoryID, string Memo, string categoryFullName, ref string ErrorMessage) {
            object[] results = this.Invoke("InsertCategory", new object[] {
                        UserInfoString,
                        Category,
                        CategoryID,
                        Memo,
                        categoryFullName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This method identifies the category by its Category value, whereas DeleteCategory
        /// further down takes a categoryCode. The two are distinct web methods and are not aliases
        /// of each other.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseCategory(string UserInfoString, string Category, ref string ErrorMessage) {
            object[] results = this.Invoke("DeleteMerchandiseCategory", new object[] {
                        UserInfoString,
                        Category,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// It uses the same Category, CategoryID, Memo order as InsertCategory without
        /// categoryFullName, and ErrorMessage still comes last.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCategory(string UserInfoString, string Category, string CategoryID, string Memo, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateCategory", new object[] {
                        UserInfoString,
                        Category,
                        CategoryID,
                        Memo,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Two category values are sent, the one being operated on first and the new one second.
        /// The proxy checks neither, so swapped arguments would send each value under the other's
        /// element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TransCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TransCategory(string UserInfoString, string OperatingCategory, string NewCategory, ref string ErrorMessage) {
            object[] results = this.Invoke("TransCategory", new object[] {
                        UserInfoString,
                        OperatingCategory,
                        NewCategory,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The answer is the bool in results[0] itself; there is no separate ref flag as in
        /// CheckModifyPriceIDDup or CheckIsHaveMerchandiseAlert.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CategoryUsed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CategoryUsed(string UserInfoString, string Category, ref string ErrorMessage) {
            object[] results = this.Invoke("CategoryUsed", new object[] {
                        UserInfoString,
                        Category,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Only the user string is sent, and a new DataSet comes back in results[0] with
        /// ErrorMessage in results[1].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllUnitFromMerchandiseList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllUnitFromMerchandiseList(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetAllUnitFromMerchandiseList", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// State is passed as a plain string and is not checked by the proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePresentState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePresentState(string UserInfoString, string merchandiseID, string State, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdatePresentState", new object[] {
                        UserInfoString,
                        merchandiseID,
                        State,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// RequireIntegral is a decimal and is serialized as an XML decimal without conversion.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePresentRequireIntegral", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePresentRequireIntegral(string UserInfoString, string merchandiseID, decimal RequireIntegral, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdatePresentRequireIntegral", new object[] {
                        UserInfoString,
                        merchandiseID,
                        RequireIntegral,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// From here the category methods spell their error parameter errorMessage in lower camel
        /// case. Because wrapped style names elements after parameters, that spelling is part of
        /// the message and has to stay in step with the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RenameCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RenameCategory(string UserInfoString, string categoryCode, string newCategoryName, string newCategoryFullName, ref string errorMessage) {
            object[] results = this.Invoke("RenameCategory", new object[] {
                        UserInfoString,
                        categoryCode,
                        newCategoryName,
                        newCategoryFullName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Here the category is identified by categoryCode, which differs from
        /// DeleteMerchandiseCategory's Category argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCategory(string UserInfoString, string categoryCode, ref string ErrorMessage) {
            object[] results = this.Invoke("DeleteCategory", new object[] {
                        UserInfoString,
                        categoryCode,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Source and target are each given as a code plus a full-name pair, source first. The
        /// service's reply supplies newCategoryCode, so callers take the resulting code from that
        /// output rather than from the values they sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MoveCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MoveCategory(string UserInfoString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string newCategoryCode, ref string errorMessage) {
            object[] results = this.Invoke("MoveCategory", new object[] {
                        UserInfoString,
                        sourceCategoryCode,
                        sourceCategoryFullName,
                        targetCategoryCode,
                        targetCategoryFullName,
                        newCategoryCode,
                        errorMessage});
            // Reply layout is [bool, newCategoryCode, errorMessage], and the value the caller
            // passed in newCategoryCode is overwritten.
            newCategoryCode = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// It takes the same four source and target arguments as MoveCategory but returns no new
        /// code; only the bool and errorMessage come back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CombinationCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CombinationCategory(string UserInfoString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string errorMessage) {
            object[] results = this.Invoke("CombinationCategory", new object[] {
                        UserInfoString,
                        sourceCategoryCode,
                        sourceCategoryFullName,
                        targetCategoryCode,
                        targetCategoryFullName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// merchandiseNames is a single string, not an array, so any list format inside it is
        /// agreed with the service and not enforced here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseCategory(string UserInfoString, string merchandiseNames, string categoryCode, ref string errorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseCategory", new object[] {
                        UserInfoString,
                        merchandiseNames,
                        categoryCode,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// No data beyond the user string is sent, and the reply holds only the bool and
        /// errorMessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TidyUpMerchandiseAttribute", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TidyUpMerchandiseAttribute(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("TidyUpMerchandiseAttribute", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Nine DataSets are passed by ref, so their current contents and schemas are serialized
        /// into the request as well as received. Large DataSets already held by the caller
        /// therefore enlarge the outgoing message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadAllMerchandiseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadAllMerchandiseInfo(string UserInfoString, ref System.Data.DataSet MerchandiseListDS, ref System.Data.DataSet CategoryListDS, ref System.Data.DataSet MerchandiseUnitListDS, ref System.Data.DataSet MerchandiseColorListDS, ref System.Data.DataSet MerchandiseVendorListDS, ref System.Data.DataSet MerchandiseSizeListDS, ref System.Data.DataSet MerchandiseBandListDS, ref System.Data.DataSet MerchandiseModelListDS, ref System.Data.DataSet MerchandiseSpecificationListDS, ref string ErrorMessage) {
            // Eleven entries are sent: the user string, the nine DataSets in declaration order,
            // and ErrorMessage.
            object[] results = this.Invoke("LoadAllMerchandiseInfo", new object[] {
                        UserInfoString,
                        MerchandiseListDS,
                        CategoryListDS,
                        MerchandiseUnitListDS,
                        MerchandiseColorListDS,
                        MerchandiseVendorListDS,
                        MerchandiseSizeListDS,
                        MerchandiseBandListDS,
                        MerchandiseModelListDS,
                        MerchandiseSpecificationListDS,
                        ErrorMessage});
            // The reply has eleven slots. results[0] is the returned DataSet, results[1] to
            // results[9] are the nine ref DataSets in declaration order (MerchandiseListDS at 1
            // through MerchandiseSpecificationListDS at 9), and results[10] is ErrorMessage. The
            // caller's variables are replaced by newly deserialized objects, not filled in place.
            MerchandiseListDS = ((System.Data.DataSet)(results[1]));
            CategoryListDS = ((System.Data.DataSet)(results[2]));
            MerchandiseUnitListDS = ((System.Data.DataSet)(results[3]));
            MerchandiseColorListDS = ((System.Data.DataSet)(results[4]));
            MerchandiseVendorListDS = ((System.Data.DataSet)(results[5]));
            MerchandiseSizeListDS = ((System.Data.DataSet)(results[6]));
            MerchandiseBandListDS = ((System.Data.DataSet)(results[7]));
            MerchandiseModelListDS = ((System.Data.DataSet)(results[8]));
            MerchandiseSpecificationListDS = ((System.Data.DataSet)(results[9]));
            ErrorMessage = ((string)(results[10]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// This call changes only the retail price for one merchandiseID.
        /// UpdateMerchandisePriceInfo below sends the retail, minimum and integral-price fields
        /// together.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateRetailPriceByMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateRetailPriceByMerchandise(string UserInfoString, string merchandiseID, decimal RetailPrice, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateRetailPriceByMerchandise", new object[] {
                        UserInfoString,
                        merchandiseID,
                        RetailPrice,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// IsIntegral is a string, not a bool, like IntegralStateString in the insert and update
        /// calls. The proxy does not relate it to IntegralPrice.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandisePriceInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandisePriceInfo(string UserInfoString, string merchandiseID, decimal RetailPrice, decimal MinPrice, string IsIntegral, decimal IntegralPrice, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateMerchandisePriceInfo", new object[] {
                        UserInfoString,
                        merchandiseID,
                        RetailPrice,
                        MinPrice,
                        IsIntegral,
                        IntegralPrice,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// tempDS is sent with its rows and schema but is not returned, so the caller's DataSet
        /// keeps its row states after the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseInfoByDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseInfoByDS(string UserInfoString, System.Data.DataSet tempDS, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseInfoByDS", new object[] {
                        UserInfoString,
                        tempDS,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The Invoke name and SOAP action both use this exact method name, and the three must stay
        /// identical for Invoke to find the method and for the service to match the action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseSaleSate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseSaleSate(string UserInfoString, string merchandiseID, string SaleState, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateMerchandiseSaleSate", new object[] {
                        UserInfoString,
                        merchandiseID,
                        SaleState,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Only the user string is sent, and a new DataSet is taken from results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadNotSaleMerchandiseList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadNotSaleMerchandiseList(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("LoadNotSaleMerchandiseList", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Both directions carry byte arrays, which are serialized as base64 text in the XML.
        /// compressedData goes up unchanged, and the proxy neither compresses nor decompresses
        /// anything.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseListIncremental", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetMerchandiseListIncremental(string UserInfoString, string merchandiseMode, byte[] compressedData, ref string deleteCommand, ref bool succeed, ref string errorMessage) {
            // The three ref variables are sent with their current values, so callers must
            // initialise deleteCommand, succeed and errorMessage before calling.
            object[] results = this.Invoke("GetMerchandiseListIncremental", new object[] {
                        UserInfoString,
                        merchandiseMode,
                        compressedData,
                        deleteCommand,
                        succeed,
                        errorMessage});
            // The reply layout is [byte[], deleteCommand, succeed, errorMessage]. succeed is
            // unboxed from object, so a null in that slot would throw instead of giving false.
            deleteCommand = ((string)(results[1]));
            succeed = ((bool)(results[2]));
            errorMessage = ((string)(results[3]));
            // The byte array is returned as received, and a null in results[0] passes through as
            // null.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// results[0] is cast to byte[], not DataSet, so any conversion of the bytes is left to the
        /// code that calls this method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseWarehouseAlertDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetMerchandiseWarehouseAlertDS(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetMerchandiseWarehouseAlertDS", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Here the DataSet comes back through the ref tempDS at results[1], while results[0] is a
        /// bool. Whatever DataSet the caller passes in is also sent in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseAlertDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetMerchandiseAlertDS(string UserInfoString, ref System.Data.DataSet tempDS, ref string ErrorMessage) {
            object[] results = this.Invoke("GetMerchandiseAlertDS", new object[] {
                        UserInfoString,
                        tempDS,
                        ErrorMessage});
            // tempDS is replaced by the deserialized reply object, so references to the caller's
            // earlier DataSet no longer point at tempDS.
            tempDS = ((System.Data.DataSet)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Two booleans come back: results[0] is the call's own result and results[1] is IsAlert.
        /// IsAlert is only updated if Invoke returns normally.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckIsHaveMerchandiseAlert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckIsHaveMerchandiseAlert(string UserInfoString, ref bool IsAlert, ref string ErrorMessage) {
            object[] results = this.Invoke("CheckIsHaveMerchandiseAlert", new object[] {
                        UserInfoString,
                        IsAlert,
                        ErrorMessage});
            IsAlert = ((bool)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The DataSet is sent only and not read back, so the caller's copy is unchanged by the
        /// call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveMerchandiseWarehouseAlertSet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveMerchandiseWarehouseAlertSet(string UserInfoString, System.Data.DataSet tempDS, ref string ErrorMessage) {
            object[] results = this.Invoke("SaveMerchandiseWarehouseAlertSet", new object[] {
                        UserInfoString,
                        tempDS,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This call has the same shape as CheckIsHaveMerchandiseAlert, but the error parameter is
        /// named errorMessage, and that name is the element name sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckIsHaveMerchandiseDeadlineAlert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckIsHaveMerchandiseDeadlineAlert(string UserInfoString, ref bool IsAlert, ref string errorMessage) {
            object[] results = this.Invoke("CheckIsHaveMerchandiseDeadlineAlert", new object[] {
                        UserInfoString,
                        IsAlert,
                        errorMessage});
            IsAlert = ((bool)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Both dates are serialized as XML dateTime values, and the Kind of each DateTime decides
        /// whether a UTC marker, a local offset or no offset is written.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetModifyPriceDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetModifyPriceDS(string UserInfoString, System.DateTime startDate, System.DateTime stopDate, ref System.Data.DataSet tempDS, ref string ErrorMessage) {
            // startDate and stopDate are sent in that order, and the proxy does not check that
            // startDate precedes stopDate.
            object[] results = this.Invoke("GetModifyPriceDS", new object[] {
                        UserInfoString,
                        startDate,
                        stopDate,
                        tempDS,
                        ErrorMessage});
            // The DataSet is taken from results[1] and replaces the caller's tempDS, while the
            // bool stays at results[0].
            tempDS = ((System.Data.DataSet)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The bill is identified only by BillID, and the reply holds the bool and ErrorMessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseModifyPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseModifyPrice(string UserInfoString, string BillID, ref string ErrorMessage) {
            object[] results = this.Invoke("DeleteMerchandiseModifyPrice", new object[] {
                        UserInfoString,
                        BillID,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The answer is in isExist at results[1], separate from the bool at results[0], so callers
        /// read both after the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckModifyPriceIDDup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckModifyPriceIDDup(string UserInfoString, string BillID, ref bool isExist, ref string ErrorMessage) {
            object[] results = this.Invoke("CheckModifyPriceIDDup", new object[] {
                        UserInfoString,
                        BillID,
                        isExist,
                        ErrorMessage});
            isExist = ((bool)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The caller's prior newBillID is sent and then overwritten from results[1]. The proxy
        /// keeps no state between this call and InsertModifyPriceBill, so any link between them is
        /// held by the caller and the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewModifyPriceBillID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetNewModifyPriceBillID(string UserInfoString, ref string newBillID, ref string ErrorMessage) {
            object[] results = this.Invoke("GetNewModifyPriceBillID", new object[] {
                        UserInfoString,
                        newBillID,
                        ErrorMessage});
            newBillID = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Each call carries one merchandiseInnerID with its oldPrice and newPrice. staffName and
        /// loginStaff are adjacent strings, so swapping them still compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertModifyPriceBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertModifyPriceBill(string UserInfoString, string billID, System.DateTime billDate, string merchandiseInnerID, decimal oldPrice, decimal newPrice, string memo, string staffName, string loginStaff, ref string ErrorMessage) {
            // Ten values are sent, with billDate serialized as an XML dateTime.
            object[] results = this.Invoke("InsertModifyPriceBill", new object[] {
                        UserInfoString,
                        billID,
                        billDate,
                        merchandiseInnerID,
                        oldPrice,
                        newPrice,
                        memo,
                        staffName,
                        loginStaff,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The parameter list and order are identical to InsertModifyPriceBill; only the method
        /// name, and so the SOAP action, differs. The same argument values can therefore be passed
        /// to either call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateModifyPriceBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateModifyPriceBill(string UserInfoString, string billID, System.DateTime billDate, string merchandiseInnerID, decimal oldPrice, decimal newPrice, string memo, string staffName, string loginStaff, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateModifyPriceBill", new object[] {
                        UserInfoString,
                        billID,
                        billDate,
                        merchandiseInnerID,
                        oldPrice,
                        newPrice,
                        memo,
                        staffName,
                        loginStaff,
                        ErrorMessage});
            // ErrorMessage is the only ref output, so the reply holds two slots, as in
            // InsertModifyPriceBill.
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
