/*
 * Keeps one shop's system settings and related service links for a client, read from a web service
 * or from a local OLE DB database. A Load call fills ParameterDS with name/value rows once and
 * sets Loaded; the typed getters then look names up in that cache, and each calls Load first
 * whenever Loaded is clear. LoadAllParameters runs those getters in turn, copies each result into
 * a public field with a fixed fallback on error, and then reads the member rules and the data lock
 * state. Callers set ServerAddress and UserInfoString first, because every server call and every
 * user lookup here is built from them.
 */
using System;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation
{
    /// <summary>
    /// Holds one shop's system settings as typed fields. ParameterDS caches the raw name/value
    /// rows, and Loaded tells every getter whether that cache can be read without another round
    /// trip.
    /// </summary>
    public class ClassSystemParameter
    {
        /// <summary>
        /// Passed as-is to every web service call and to each ClassUserInfo built here, so it must
        /// be set before Load, before any getter that reaches the server, and before
        /// LoadAllParameters. Changing it does not clear Loaded, so cached rows fetched for the
        /// previous value stay in use until Loaded is cleared.
        /// </summary>
        public string UserInfoString;
        /// <summary>
        /// Assigned only inside LoadAllParameters, from UserInfoString. The navigation-state
        /// getters read its StaffName, so they need LoadAllParameters to have run first; before
        /// that the field is null.
        /// </summary>
        private ClassUserInfo UserInfo;
        public string ServerAddress;
        /// <summary>
        /// Filled by LoadAllParameters through GetLockDataState. When that lookup returns false,
        /// LoadAllParameters sets dataLocked to true and dataLockedDate to the current time
        /// instead.
        /// </summary>
        public bool dataLocked;
        public DateTime dataLockedDate;

        //以下是system参数
        public bool NotShowRetailPrice = true;
        /// <summary>
        /// BarCodeLength and StorageCodeLength come from the integer getter, so a missing row, a
        /// non-integer value or a failed load all leave them at 0 after LoadAllParameters.
        /// </summary>
        public int BarCodeLength;
        public int StorageCodeLength;
        /// <summary>
        /// Set by LoadAllParameters from the 网络加速 row. A missing row gives false, and a read that
        /// reports an error also forces false.
        /// </summary>
        public bool useNetworkAccelerator;
        public bool AllowLowThanMinPrice;
        public bool NotShowHowToStart;
        /// <summary>
        /// CompanyName, CompanyTel and CompanyAddress hold raw, untrimmed text from the 票据字号, 票据电话
        /// and 票据地址 rows. A missing row and a stored empty value both give "".
        /// </summary>
        public string CompanyName;
        public string CompanyTel;
        public string CompanyAddress;
        public string BillMemo = "";
        /// <summary>
        /// The three member fields are passed by reference into GetMemberFunctionState and are
        /// refreshed only when LoadAllParameters runs with loadMemberParameters true.
        /// MemberIntegralRate keeps its previous value when the server returns no rows.
        /// </summary>
        public string MemberFunctionState;
        public string MemberAutoGrade;
        public decimal MemberIntegralRate;
        /// <summary>
        /// Starts as "比例", which is also the fallback when reading 会员价更新模式 reports an error. A
        /// missing row without an error, however, sets it to "", because the string getter returns
        /// "" for absent names.
        /// </summary>
        public string AutoModifyMemberPrice = "比例";
        public string WeightSell = "";
        public bool MerchandiseAutoCode;
        public bool allowChangeUserID;
        /// <summary>
        /// Initially true. After LoadAllParameters it is true when no 使用在线查询功能 row exists and
        /// follows the row's value when one does. It is false when the settings table is empty,
        /// because the lookup loop never runs, and false when loading fails.
        /// </summary>
        public bool allowToUseOnlineQuery = true;
        public string webBargainerShowMessage = "";
        public bool allowRestoreFromOtherUserID;
        public bool AutoAccounttingWhenPOSHandOverCash = true;
        public string REFCostUpdateMode = "";
        public string BillMode = "";
        public string MerchandiseNameMode = "";
        /// <summary>
        /// StockBillPrintPayState, SellBillPrintPayState and NotShowBargainerInBill start true, but
        /// LoadAllParameters replaces them with the getter result, and a missing row gives false
        /// there. The true initial value only lasts until that call.
        /// </summary>
        public bool StockBillPrintPayState = true;
        public bool SellBillPrintPayState = true;
        public bool NotShowBargainerInBill = true;
        public bool AllowUserEditPOSBillMemo;
        /// <summary>
        /// Set by either Load overload on success. It is cleared by a failed Load and by an
        /// exception in any server link getter, GetRecommendMoneyState or the SMS getters, which
        /// makes the next cached read fetch all rows again. Nothing here clears it after a save.
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// ShowDiagram reads false for a missing 图形导航 row but falls back to true on a read error.
        /// ShowQQ uses the defaulted overload and is true in both of those cases.
        /// </summary>
        public bool ShowDiagram = true;
        public bool ShowQQ = true;
        /// <summary>
        /// After LoadAllParameters this is true on a read error, and false when outOfDate is passed
        /// or when the 低售价提示 row is missing.
        /// </summary>
        public bool LowSellPriceMessage = true;

        public bool isShowMerchandisePicture;//系统参数是否显示商品图片

        /// <summary>
        /// Raw settings rows, filled by either Load overload. The readers use Tables[0] and the
        /// columns 参数名称 (name) and 参数值 (value), so whatever fills this must produce at least one
        /// table with both columns.
        /// </summary>
        public DataSet ParameterDS = new DataSet();


        //以下是SCB网址
        public string SCBOnlineURLDefault = "http://www.retailsuite.example/zaixianbaobiao.htm";
        /// <summary>
        /// Each *URL field stays empty until its getter succeeds. The matching *URLDefault field is
        /// the fallback for callers while it is empty.
        /// </summary>
        public string SCBOnlineURL = "";

        public string SCBOnlineReportURLDefault = "http://www.retailsuite.example/OnlineReport/Default.aspx";
        public string SCBOnlineReportURL = "";

        public string SCBPos_dccks_URLDefault = "http://www.retailsuite.example/tuijianpos.htm";
        public string SCBPos_dccks_URL = "";

        public string SCBPos_wxshwgy_URLDefault = "http://www.retailsuite.example/shanghuleixing_1.htm";
        public string SCBPos_wxshwgy_URL = "";

        public string SCBPos_wxshslgy_URLDefault = "http://www.retailsuite.example/shanghuleixing_2.htm";
        public string SCBPos_wxshslgy_URL = "";

        public string SCBPos_xxshsmgy_URLDefault = "http://www.retailsuite.example/shanghuleixing_3.htm";
        public string SCBPos_xxshsmgy_URL = "";

        public string SCBPos_xxshydzsyhxsfk_URLDefault = "http://www.retailsuite.example/shanghuleixing_4.htm";
        public string SCBPos_xxshydzsyhxsfk_URL = "";

        public string SCBPos_ddlsjmsh_URLDefault = "http://www.retailsuite.example/shanghuleixing_5.htm";
        public string SCBPos_ddlsjmsh_URL = "";

        public string SCBPos_zxcssh_URLDefault = "http://www.retailsuite.example/shanghuleixing_6.htm";
        public string SCBPos_zxcssh_URL = "";

        public string SCBWebSiteURLDefault = "http://www.retailsuite.example";
        public string SCBWebSiteURL = "";

        public string SCB近期优惠活动URLDefault = "http://shop.retailsuite.example";
        public string SCB近期优惠活动URL = "";

        public string SCB生财宝淘宝官网URLDefault = "http://shop.retailsuite.example";
        public string SCB生财宝淘宝官网URL = "";

        public string SCBDiscusURLDefault = "http://www.retailsuite.example/webforum/discuz610/index.php";
        public string SCBDiscusURL = "";

        public string StaffOperateRecordURLDefault = "http://www.retailsuite.example/onlinerelation/StaffOperationRecord/ManagerLogin.aspx";
        public string StaffOperateRecordURL = "";

        public string VideoClassURLDefault = "http://www.retailsuite.example/onlinerelation/StaffOperationRecord/ManagerLogin.aspx";
        public string VideoClassURL = "";

        public string RecommendMoneyFunction="关闭";//推荐提成功能


        //以下是导航栏相关参数
        public string DH_CSH_State = "";
        /// <summary>
        /// The DH_* fields are filled per staff member. LoadAllParameters prefixes each key with
        /// the trimmed UserInfo.StaffName, and a blank or failed read becomes "展开" or "叠起".
        /// </summary>
        public string DH_JBYW_SP_State = "";
        public string DH_JBYW_ZJ_State = "";
        public string DH_KZT_State = "";
        public string DH_ZXZHCX_State = "";
        public string DH_HYGN_State = "";
        public string DH_RCGL_State = "";
        public string DH_ZZJF_State = "";
        public string DH_SJWH_State = "";
        public string DH_CSH_ZBGZ1_State = "";
        public string DH_CSH_ZBGZ2_State = "";

        /// <summary>
        /// Filled from 商品过期提醒天数. A missing row gives 0.
        /// </summary>
        public int MerchandiseDeadlineAlertDays;
        
        public string MerchandiseTreeRootNodeName = "";
        /// <summary>
        /// Not read or written by any method in this class. It keeps the value set here unless a
        /// caller changes it.
        /// </summary>
        public int MoneyValidDecimalDigits = 4;

        public string ChainStoreCategory = "";

        //以下是商品图片
        public string MerchandisePicturePathRoot = "";
        public string MerchandiseNotPictureURL = "无图片.jpg";

        //以下是生财宝显示名称
        public string CalneTraSCBHeader = "生财宝";
        public bool IsAllowModifyCalneTraSCBHeader;
        public String CalneTraShowVersion = " - 超值版 - V2013 - ";

        //以下是商品价格跟踪类型
        public string MerchandisePriceTrackType = "不跟踪";

        //店铺和仓库数量上限
        public int AllowMaxShop = 1;
        /// <summary>
        /// Starts at 10 and changes only when 最多允许仓库数量 reads as a positive integer without error.
        /// AllowMaxShop follows the same rule from its initial 1.
        /// </summary>
        public int AllowMaxWarehouse = 10;

        //当前数据类型
        public string currentDataCategory = "用户数据";

        /// <summary>
        /// loginFirstTime, NeedInputUserInfo and NotAllowZeroSale are filled by LoadAllParameters.
        /// NeedInputUserInfo is only ever assigned true in this class, so after one run that reads
        /// anything but "否", a later run that reads "否" leaves it true.
        /// </summary>
        public bool loginFirstTime;
        public bool NeedInputUserInfo;
        public bool NotAllowZeroSale;

        //以下是免费短信相关参数--VIP短信--会员短信
        public string VIPMobileMessageUID = "";
        /// <summary>
        /// The four SMS UID/KEY fields stay "" until the matching getter receives a non-blank
        /// reply. Unlike the link fields, they have no companion default to fall back on.
        /// </summary>
        public string VIPMobileMessageKEY = "";

        //以下是免费短信相关参数--公共短信--群发短信
        public string CommonMobileMessageUID = "";
        public string CommonMobileMessageKEY = "";

        //*******************FunctionsForComponent*********************
        public ClassSystemParameter()
        {
            // Any caller that uses the server must set ServerAddress before the first network
            // call. Every service proxy rewrites its URL from it through ClassData.SetUrl.
            this.UserInfoString = "";
            this.ServerAddress = "127.0.0.1";
            // These zero lengths match the values LoadAllParameters falls back to when the barcode
            // and storage-code settings cannot be read.
            this.BarCodeLength = 0;
            this.StorageCodeLength = 0;
            this.AllowLowThanMinPrice = false;
        }
        /// <summary>
        /// Loads all settings rows from the server once. Later calls return true straight away
        /// while Loaded stays set, so a fresh read needs Loaded cleared first. Returns false and
        /// appends a coded message on a server-reported error or an exception.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            // success becomes true only on the cached path, or when the server call leaves
            // ErrorMessage empty.
            bool success = false;
            //If the erver has already been connected, just return
            if (this.Loaded)
            {
                // The cached path skips the server entirely, so later changes to ServerAddress or
                // UserInfoString are not picked up until Loaded is cleared.
                success = true;
            }
            else
            {
                try
                {
                    //Connect to the Web Server and get the system parameter list
                    ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                    // The URL setup and the Expect100Continue line recur in each server method of
                    // this class, so any change to how the address is applied must be repeated in
                    // every copy.
                    string myURL = newService.Url;
                    ClassData.SetUrl(ref myURL, this.ServerAddress);
                    newService.Url = myURL;
                    // This is a process-wide static on ServicePointManager. It turns off the HTTP
                    // "Expect: 100-continue" handshake for every connection opened afterwards, not
                    // just this proxy. Each method sets it again before calling.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    // Sends the credentials of the current security context with each request. The
                    // same line appears in the getters but not in the two save methods.
                    newService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Cleared before the merge so rows from an earlier load cannot mix with the
                    // new rows.
                    this.ParameterDS.Clear();
                    // Merge copies the returned tables into the existing DataSet. The reply must
                    // carry the name/value table that the getters read as Tables[0].
                    this.ParameterDS.Merge(newService.GetSystemParametersList(this.UserInfoString, ref ErrorMessage));
                    // ErrorMessage is shared by reference. Text already in it when the method is
                    // called counts as a failure here, so callers should pass an empty string.
                    if (ErrorMessage == "")
                    {
                        // Only here and in the local overload does Loaded become true, so every
                        // cached getter depends on one of them having succeeded.
                        this.Loaded = true;

                        success = true;
                    }
                    else
                    {
                        // Loaded is cleared even though rows may already have been merged, so the
                        // next getter repeats the server call rather than relying on this result.
                        this.Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0609291600。装载系统参数息列表失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    this.Loaded = false;
                    // The exception text comes before the coded line, so each message reads as the
                    // cause followed by its code.
                    ErrorMessage = ErrorMessage + myException.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0609291601。连接服务器失败。\n";
                }
            }
            return success;
        }

        /// <summary>
        /// Fetches one service link into its field. A blank reply leaves the field unchanged and
        /// returns false. An exception also clears Loaded, which forces the next settings read to
        /// go back to the server. The other Get*URL methods and the SMS UID/KEY getters follow this
        /// same pattern and differ only in the key and the target field.
        /// </summary>
        public bool GetSCBOnlineURL(ref string ErrorMessage)
        {
            // Starts false and becomes true only when a non-blank link arrives. If the server
            // writes text into ErrorMessage but still returns a non-blank link, the method returns
            // true and stores the link.
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Uses a dedicated service method. Most links below share GetSCBURL and differ
                // only in a key string.
                string URL = newService.GetSCBOnlineURL(this.UserInfoString, ref ErrorMessage);

                // The field is written only on a non-blank reply, so whatever it held before,
                // initially "", survives a blank answer.
                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBOnlineURL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0905071700。连接服务器失败。\n";
            }
            return success;
        }
        /// <summary>
        /// Same flow as GetSCBOnlineURL, but it reads through the service's GetSCBOnlineReportURL
        /// method and stores the result in SCBOnlineReportURL. Its exception path appends its own
        /// code and also clears Loaded.
        /// </summary>
        public bool GetSCBOnlineReportURL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // ErrorMessage is shared by reference with the service, so any text the server
                // adds stays in the caller's string even when a link is returned.
                string URL = newService.GetSCBOnlineReportURL(this.UserInfoString, ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBOnlineReportURL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0905071701。连接服务器失败。\n";
            }
            return success;
        }

        /// <summary>
        /// The first of the POS merchant-type links. Each of these sends a fixed key to GetSCBURL
        /// and stores a non-blank reply in its own field.
        /// </summary>
        public bool GetSCBPos_dccks_URL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // The second argument picks which link the server returns. It must match the
                // server's key exactly.
                string URL = newService.GetSCBURL(this.UserInfoString, "POS推荐网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBPos_dccks_URL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101743。连接服务器失败。\n";
            }
            return success;
        }
        /// <summary>
        /// Reads key "POS微型商户无雇员网址" through GetSCBURL. A non-blank reply goes into
        /// SCBPos_wxshwgy_URL; a blank one returns false and leaves the field as it was.
        /// </summary>
        public bool GetSCBPos_wxshwgy_URL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "POS微型商户无雇员网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBPos_wxshwgy_URL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101744。连接服务器失败。\n";
            }
            return success;
        }
        /// <summary>
        /// Reads key "POS微型商户少量雇员网址" and stores a non-blank reply in SCBPos_wxshslgy_URL.
        /// Connection failures append code 0907101745 and clear Loaded.
        /// </summary>
        public bool GetSCBPos_wxshslgy_URL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                string URL = newService.GetSCBURL(this.UserInfoString, "POS微型商户少量雇员网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBPos_wxshslgy_URL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101745。连接服务器失败。\n";
            }
            return success;
        }
        /// <summary>
        /// Reads key "POS小型商户数名雇员网址" into SCBPos_xxshsmgy_URL, with the same blank-reply and
        /// exception handling as the other link getters.
        /// </summary>
        public bool GetSCBPos_xxshsmgy_URL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "POS小型商户数名雇员网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBPos_xxshsmgy_URL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101746。连接服务器失败。\n";
            }
            return success;
        }
        /// <summary>
        /// Reads key "POS小型商户有店长销售收银分开网址" into SCBPos_xxshydzsyhxsfk_URL. The field keeps its prior
        /// value unless the reply is non-blank.
        /// </summary>
        public bool GetSCBPos_xxshydzsyhxsfk_URL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "POS小型商户有店长销售收银分开网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBPos_xxshydzsyhxsfk_URL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101747。连接服务器失败。\n";
            }
            return success;
        }
        /// <summary>
        /// Reads key "POS多店连锁加盟商户网址" into SCBPos_ddlsjmsh_URL, returning true only for a non-blank
        /// reply.
        /// </summary>
        public bool GetSCBPos_ddlsjmsh_URL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "POS多店连锁加盟商户网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBPos_ddlsjmsh_URL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101748。连接服务器失败。\n";
            }
            return success;
        }
        /// <summary>
        /// Reads key "POS中小超市商户网址" into SCBPos_zxcssh_URL. Connection failures append code
        /// 0907101749 and clear Loaded.
        /// </summary>
        public bool GetSCBPos_zxcssh_URL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "POS中小超市商户网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBPos_zxcssh_URL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101749。连接服务器失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Reads key "公司网站网址" into SCBWebSiteURL. Its exception code 0907101750 is also used by
        /// GetStaffOperateRecordURL and GetVideoClassURL, so that code alone does not tell which of
        /// the three failed.
        /// </summary>
        public bool GetSCBWebSiteURL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "公司网站网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBWebSiteURL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101750。连接服务器失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Reads key "近期优惠活动" into SCB近期优惠活动URL. The code appended on failure has a longer format
        /// than the older getters use.
        /// </summary>
        public bool Get近期优惠活动URL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "近期优惠活动", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCB近期优惠活动URL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：201211201503。连接服务器失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Reads key "生财宝淘宝官网" into SCB生财宝淘宝官网URL, with the usual rule that a blank reply returns
        /// false and changes nothing.
        /// </summary>
        public bool Get生财宝淘宝官网URL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "生财宝淘宝官网", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCB生财宝淘宝官网URL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：201211201512。连接服务器失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Reads key "查看员工操作日志网址" into StaffOperateRecordURL. It shares exception code 0907101750
        /// with GetSCBWebSiteURL and GetVideoClassURL.
        /// </summary>
        public bool GetStaffOperateRecordURL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "查看员工操作日志网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.StaffOperateRecordURL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101750。连接服务器失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Reads key "视频教室网址" into VideoClassURL. Whether that link is offered at all is a separate
        /// lookup in GetIsShowVideoClass.
        /// </summary>
        public bool GetVideoClassURL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "视频教室网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.VideoClassURL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101750。连接服务器失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Reads key "公司论坛网址" into SCBDiscusURL. Connection failures append code 0907101751 and
        /// clear Loaded.
        /// </summary>
        public bool GetSCBDiscusURL(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "公司论坛网址", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.SCBDiscusURL = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907101751。连接服务器失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Works the other way round from the link getters. It starts from true and returns false
        /// only when the server answers with anything other than "是". An exception is swallowed and
        /// leaves the result true.
        /// </summary>
        public bool GetIsShowVideoClass(ref string ErrorMessage)
        {
            bool success = true;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // Any text the server writes into ErrorMessage is left for the caller but does not
                // change the result; only the reply counts. For example, "是" gives true, while ""
                // or "否" gives false.
                string isShow = newService.GetSCBURL(this.UserInfoString, "是否显示视频教室", ref ErrorMessage);

                if (!isShow.Equals("是"))
                {
                    success = false;
                }
            }
            catch
            {

            }
            return success;
        }

        /// <summary>
        /// Overwrites RecommendMoneyFunction only when the reply is not blank, so the "关闭" default
        /// survives an empty answer.
        /// </summary>
        public bool GetRecommendMoneyState(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // Uses its own service method rather than GetSCBURL. The reply is stored as text
                // without checking it against any expected value.
                string ret = newService.GetRecommendMoneyState(this.UserInfoString, ref ErrorMessage);

                if (!ret.Equals(""))
                {
                    success = true;
                    this.RecommendMoneyFunction = ret;
                }
            }
            catch (Exception myException)
            {
                // Like the link getters, a connection failure here clears Loaded, even though this
                // method never reads ParameterDS.
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0907171100。连接服务器失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Loads the settings rows from a local OLE DB database instead of the server. It has the
        /// same once-only behaviour as Load: the rows are not re-read while Loaded is set.
        /// </summary>
        public bool Load(string localConnectionString, ref string ErrorMessage)
        {
            bool success = false;
            //If the erver has already been connected, just return
            if (this.Loaded)
            {
                success = true;
            }
            else
            {
                try
                {
                    // UserInfoString is parsed into a ClassUserInfo only to get the UserID that
                    // filters the query.
                    ClassUserInfo newUserInfo = new ClassUserInfo(this.UserInfoString);
                    // OLE DB binds "?" placeholders by position. The name "@UserID" given below is
                    // only a label.
                    String mySelectQuery = "SELECT * FROM 系统参数信息 WHERE 用户编号 = ?";
                    // The adapter opens the connection during Fill when it is closed, and closes
                    // it again afterwards, so no explicit Open is needed.
                    System.Data.OleDb.OleDbConnection myAccessConnection = new System.Data.OleDb.OleDbConnection(localConnectionString);
                    System.Data.OleDb.OleDbDataAdapter myAccessCommand = new System.Data.OleDb.OleDbDataAdapter(mySelectQuery, myAccessConnection);
                    // A null UserID is bound as an empty string, so the query returns no rows
                    // instead of failing on a null parameter.
                    myAccessCommand.SelectCommand.Parameters.AddWithValue("@UserID", newUserInfo.UserID ?? "");
                    // DataSet.Clear removes the rows of every table but keeps the tables
                    // themselves and their columns.
                    ParameterDS.Clear();
                    myAccessCommand.Fill(ParameterDS);
                    // Loaded is set even when no rows match the user. An empty table is then
                    // cached, and every getter reports its not-found value until Loaded is
                    // cleared.
                    success = true;
                    this.Loaded = true;
                }
                catch (System.Data.OleDb.OleDbException myOleDbException)
                {
                    // Collects every provider error, not just the first, each tagged with its
                    // index.
                    for (int i = 0; i < myOleDbException.Errors.Count; i++)
                    {
                        // With two provider errors, for example, the text gains an "Index #0"
                        // block and an "Index #1" block before the coded line.
                        ErrorMessage = ErrorMessage + "Index #" + i + "\n" + "Message: " + myOleDbException.Errors[i].Message + "\n" + "Source: " + myOleDbException.Errors[i].Source + "\n";
                    }
                    this.Loaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0706281059。本地数据库操作失败。\n";
                }
            }
            return success;
        }

        /// <summary>
        /// Reads a yes/no setting: true only when the value equals TrueValueString. Name and value
        /// are trimmed and compared case-insensitively, and the first row with a matching name
        /// decides the result. Returns false for a missing row, an empty table or a failed load.
        /// </summary>
        public bool GetSystemParameter(string ParameterName, string TrueValueString, ref string ErrorMessage)
        {
            bool match = false;
            bool isLoadFailed = false;
            if (!this.Loaded)
            {
                // Load's messages go into ErrorMessage, which is how callers such as
                // LoadAllParameters notice a failed read, since the return value alone looks like
                // a plain "no".
                isLoadFailed = !this.Load(ref ErrorMessage);
            }
            if (!isLoadFailed)
            {
                // Each call scans the cached rows again from the top, and LoadAllParameters makes
                // dozens of these calls against the same table.
                for (int i = 0; i < ParameterDS.Tables[0].Rows.Count; i++)
                {
                   
                    // Special rule for 使用在线查询功能. When no row with that exact name exists, the
                    // setting counts as on. When a row exists, its value decides like any other
                    // setting.
                    if (ParameterName.Equals("使用在线查询功能"))//原来策略是只要发现“参数名称=使用在线查询功能”就生效，该处改掉
                    {
                        // Select matches the name exactly, with no trimming or case folding,
                        // unlike the comparison inside the loop.
                        DataRow[] drArr = ParameterDS.Tables[0].Select("参数名称='使用在线查询功能'");

                        // Select runs again on every pass of the loop. With the row present, the
                        // loop keeps going until it reaches that row. For example, rows [A,
                        // 使用在线查询功能=是] give true on the second pass, while with no such row the
                        // first pass returns true at once. An empty table never enters the loop
                        // and gives false.
                        if (drArr.Length > 0)
                        {
                            // Inside the special case, the name comparison trims and folds case
                            // while the Select above does not. A row named " 使用在线查询功能 " is
                            // therefore missed by Select, and the setting counts as on whatever
                            // its value.
                            if (ParameterDS.Tables[0].Rows[i]["参数名称"].ToString().Trim().ToUpper() == ParameterName.Trim().ToUpper())
                            {
                                if (ParameterDS.Tables[0].Rows[i]["参数值"].ToString().Trim().ToUpper() == TrueValueString.Trim().ToUpper())
                                {
                                    match = true;
                                }
                                // break stops at the first row with a matching name whether or not
                                // its value matched, so a later duplicate row holding "是" cannot
                                // turn the result true.
                                break;
                            }
                        }
                        else { match = true;break; }
                    }
                    else
                    {
                        // For example, a stored name "pos在线销售 " with value " 是" matches a request
                        // for "POS在线销售" with "是", and the result is true.
                        if (ParameterDS.Tables[0].Rows[i]["参数名称"].ToString().Trim().ToUpper() == ParameterName.Trim().ToUpper())
                        {
                            if (ParameterDS.Tables[0].Rows[i]["参数值"].ToString().Trim().ToUpper() == TrueValueString.Trim().ToUpper())
                            {
                                match = true;
                            }
                            break;
                        }
                    }
                }
            }
            return match;
        }

        /// <summary>
        /// Reads one yes/no value directly from the local database by user and name. The comparison
        /// is exact, with no trimming or case folding. A non-empty ErrorMessage after the lookup,
        /// including text passed in, makes the result false.
        /// </summary>
        public bool GetSystemParameter(string LocalConnectionString, string ParameterName, string TrueValueString, ref string ErrorMessage)
        {
            //连接本地access而非服务器的access 2011-12-13
            ClassUserInfo newUserInfo = new ClassUserInfo((this.UserInfoString));
            bool match = false;
            // Passes table 系统参数信息, filter columns 用户编号 and 参数名称, and result column 参数值.
            // ParameterDS and Loaded play no part, so this reads whatever is in the local database
            // now.
            String myParameterValue = ClassDatabase.LocalSelectData(LocalConnectionString, "系统参数信息", "用户编号", newUserInfo.UserID, "参数名称", ParameterName, "参数值", ref ErrorMessage);

            if (ErrorMessage == "")
            {
                // For example, a stored "是" with TrueValueString "是" gives true, but " 是" does
                // not.
                if (myParameterValue == TrueValueString)
                {
                    match = true;
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0504101218。获得系统参数失败。\n";
            }
            return match;
        }
        /// <summary>
        /// Reads an integer setting. A missing row or a failed load gives 0. A stored value that is
        /// not a whole number also gives 0. For example, "12" gives 12, while "12.5" gives 0.
        /// </summary>
        public int GetSystemParameter(string ParameterName, ref string ErrorMessage)
        {
            int parValue = 0;
            bool isLoadFailed = false;
            if (!this.Loaded)
            {
                isLoadFailed = !this.Load(ref ErrorMessage);
            }
            if (!isLoadFailed)
            {
                for (int i = 0; i < ParameterDS.Tables[0].Rows.Count; i++)
                {
                    if (ParameterDS.Tables[0].Rows[i]["参数名称"].ToString().Trim().ToUpper() == ParameterName.Trim().ToUpper())
                    {
                        // TryParse writes 0 into parValue when it fails, which is where the 0
                        // fallback comes from. Surrounding spaces are accepted, so " 12 " gives
                        // 12.
                        int.TryParse(ParameterDS.Tables[0].Rows[i]["参数值"].ToString(), out parValue);
                        break;
                    }
                }
            }
            return parValue;
        }
        /// <summary>
        /// Reads a setting as raw text, untrimmed. A missing row or a failed load gives "", so
        /// callers cannot tell "absent" from "stored empty".
        /// </summary>
        public string GetSystemStringParameter(string ParameterName, ref string ErrorMessage)
        {
            string parValue = "";
            bool isLoadFailed = false;
            if (!this.Loaded)
            {
                isLoadFailed = !this.Load(ref ErrorMessage);
            }
            if (!isLoadFailed)
            {
                for (int i = 0; i < ParameterDS.Tables[0].Rows.Count; i++)
                {
                    if (ParameterDS.Tables[0].Rows[i]["参数名称"].ToString().Trim().ToUpper() == ParameterName.Trim().ToUpper())
                    {
                        // A DBNull value becomes "" through ToString, which is one more way a row
                        // can read as empty.
                        parValue = ParameterDS.Tables[0].Rows[i]["参数值"].ToString();
                        break;
                    }
                }
            }
            return parValue;
        }
        public bool GetAllowModifyPriceState(ref string ErrorMessage)
        {
            // Each thin wrapper below fixes one row name, and for yes/no rows the true value "是".
            // Any other stored text, such as "否", reads as false.
            return GetSystemParameter("是否允许修改零售价", "是", ref ErrorMessage);
        }
        public bool GetAllowOnCreditState(ref string ErrorMessage)
        {
            return GetSystemParameter("是否允许赊账", "是", ref ErrorMessage);
        }
        public bool GetUseNetworkAccelerator(ref string ErrorMessage)
        {
            return GetSystemParameter("网络加速", "是", ref ErrorMessage);
        }
        public bool GetAllowLowThanMinPriceState(ref string ErrorMessage)
        {
            return GetSystemParameter("允许低于最低售价销售", "是", ref ErrorMessage);
        }
        /// <summary>
        /// When outOfDate is true, the stored value is never read and the result is false.
        /// </summary>
        public bool GetNotShowRetailPriceState(bool outOfDate, ref string ErrorMessage)
        {
            bool match = false;
            // With outOfDate true, neither the cache nor Load is consulted, so ErrorMessage is
            // left untouched and this step can never report an error.
            if (!outOfDate)
            {
                match = GetSystemParameter("销售时不显示商品零售价", "是", ref ErrorMessage);
            }
            return match;
        }

        public string GetNeedInputUserInfo(ref string ErrorMessage)
        {
            // Returns raw text, not a bool. LoadAllParameters turns it into NeedInputUserInfo by
            // comparing it with "否".
            return GetSystemStringParameter("是否需要补充注册信息", ref ErrorMessage);
        }

        public bool GetAutoPrintList(ref string ErrorMessage)
        {
            return GetSystemParameter("自动打印小票", "是", ref ErrorMessage);
        }
        public bool GetPOSShowSummary(ref string ErrorMessage)
        {
            return GetSystemParameter("POS显示汇总信息", "是", ref ErrorMessage);
        }
        public bool GetPOSOnline(ref string ErrorMessage)
        {
            return GetSystemParameter("POS在线销售", "是", ref ErrorMessage);
        }
        public bool GetMerchandiseAutoCode(ref string ErrorMessage)
        {
            return GetSystemParameter("自动生成商品编号", "是", ref ErrorMessage);
        }
        public bool GetAllowChangeUserID(ref string ErrorMessage)
        {
            return GetSystemParameter("自行修改商户名称", "是", ref ErrorMessage);
        }
        /// <summary>
        /// Goes through the special 使用在线查询功能 branch of GetSystemParameter, so a missing row reads
        /// as true here, unlike the other yes/no wrappers.
        /// </summary>
        public bool GetAllowToUseOnlineQuery(ref string ErrorMessage)
        {
            return GetSystemParameter("使用在线查询功能", "是", ref ErrorMessage);
        }

        public string GetWebBargainerShowMessage(ref string ErrorMessage)
        {
            return GetSystemStringParameter("在线查询系统首页显示信息", ref ErrorMessage);
        }


        public bool GetAllowRestoreFromOtherUserID(ref string ErrorMessage)
        {
            return GetSystemParameter("从其他商户还原数据", "是", ref ErrorMessage);
        }

        /// <summary>
        /// Same outOfDate shortcut as GetNotShowRetailPriceState: a true outOfDate gives false
        /// without any lookup.
        /// </summary>
        public bool GetNotShowBargainerInBill(bool outOfDate, ref string ErrorMessage)
        {
            bool match = false;
            if (!outOfDate)
            {
                match = GetSystemParameter("打印单据时隐藏往来单位信息", "是", ref ErrorMessage);
            }
            return match;
        }
        public bool GetStockBillPrintPayState(ref string ErrorMessage)
        {
            return GetSystemParameter("进货单打印结算状态", "是", ref ErrorMessage);
        }

        public bool GetSellBillPrintPayState(ref string ErrorMessage)
        {
            return GetSystemParameter("销售单打印结算状态", "是", ref ErrorMessage);
        }
        public bool GetShowDiagram(ref string ErrorMessage)
        {
            return GetSystemParameter("图形导航", "是", ref ErrorMessage);
        }

        public bool GetShowQQ(ref string ErrorMessage)
        {
            // Uses the overload with a default, so a missing 显示QQ客服 row gives true instead of
            // false.
            return GetSystemParameter("显示QQ客服", "是",true, ref ErrorMessage);
        }
        //是否进行低售价提示
        public bool GetLowSellPriceMessage(bool outOfDate, ref string ErrorMessage)
        {
            bool match = false;
            if (!outOfDate)
            {
                match = GetSystemParameter("低售价提示", "是", ref ErrorMessage);
            }
            return match;
        }


        public string GetPOSSellToAccount(ref string ErrorMessage)
        {
            return GetSystemStringParameter("POS销售转入账户", ref ErrorMessage);
        }
        public bool GetPOSNotChangeFocus(ref string ErrorMessage)
        {
            return GetSystemParameter("POS销售不转焦点", "是", ref ErrorMessage);
        }
        public bool GetUseRFIDCard(ref string ErrorMessage)
        {
            return GetSystemParameter("使用RFID会员卡", "是", ref ErrorMessage);
        }
        //条形码位数
        public int GetBarCodeLength(ref string ErrorMessage)
        {
            // Goes through the integer overload, so "13" gives 13, while "abc" or a missing row
            // gives 0.
            return GetSystemParameter("条形码位数", ref ErrorMessage);
        }
        //店内码位数
        public int GetStorageCodeLength(ref string ErrorMessage)
        {
            return GetSystemParameter("店内码位数", ref ErrorMessage);
        }

        public int GetMerchandiseDeadlineAlertDayS(ref string ErrorMessage)
        {
            return GetSystemParameter("商品过期提醒天数", ref ErrorMessage);
        }
        public string GetCompanyName(ref string ErrorMessage)
        {
            return GetSystemStringParameter("票据字号", ref ErrorMessage);
        }
        //管理端票据格式
        public string GetBillMode(ref string ErrorMessage)
        {
            return GetSystemStringParameter("管理端票据格式", ref ErrorMessage);
        }
        //商品名称格式
        public string GetMerchandiseNameMode(bool outOfDate, ref string ErrorMessage)
        {
            // "全部" is returned only when outOfDate is true. Otherwise a missing row gives "",
            // which LoadAllParameters stores as it is.
            string mode = "全部";
            if (!outOfDate)
            {
                mode = GetSystemStringParameter("商品名称格式", ref ErrorMessage);
            }
            return mode;
        }
        //参考进价更新模式
        public string GetREFCostUpdateMode(ref string ErrorMessage)
        {
            return GetSystemStringParameter("参考进价更新模式", ref ErrorMessage);
        }
        //会员价更新模式
        public string GetAutoModifyMemberPrice(ref string ErrorMessage)
        {
            return GetSystemStringParameter("会员价更新模式", ref ErrorMessage);
        }
        //POS端票据格式
        public string GetPOSBillMode(ref string ErrorMessage)
        {
            return GetSystemStringParameter("POS端票据格式", ref ErrorMessage);
        }
        //票据电话
        public string GetCompanyTel(ref string ErrorMessage)
        {
            return GetSystemStringParameter("票据电话", ref ErrorMessage);
        }
        //票据地址
        public string GetCompanyAddress(ref string ErrorMessage)
        {
            return GetSystemStringParameter("票据地址", ref ErrorMessage);
        }
        //获取系统功能组态
        public string GetSystemFunctionState(ref string ErrorMessage)
        {
            return GetSystemStringParameter("系统功能组态", ref ErrorMessage);
        }

        //是否允许用户自行修改POS小票说明文字
        public bool GetAllowUserEditPOSBillMemo(ref string ErrorMessage)
        {
            return GetSystemParameter("允许用户自行修改POS小票说明文字", "是", ref ErrorMessage);
        }

        //获取安全问题
        public string GetNeedSecurityQuestionInfo(ref string ErrorMessage)
        {
            return GetSystemStringParameter("安全问题", ref ErrorMessage);
        }
        //获取安全问题答案
        public string GetNeedSecurityAnswerInfo(ref string ErrorMessage)
        {
            return GetSystemStringParameter("安全问题答案", ref ErrorMessage);
        }

        //票据说明文字
        public string GetBillMemo(ref string ErrorMessage)
        {
            return GetSystemStringParameter("票据说明", ref ErrorMessage);
        }
        //不允许负库存销售参数 
        public string GetNotAllowZeroSaleInfo(bool outOfDate, ref string ErrorMessage)
        {
            string myNotAllowZeroSaleInfo = "否";
            if (!outOfDate)
            {
                // Unlike the outOfDate branch, a missing row here gives "" rather than "否".
                myNotAllowZeroSaleInfo = GetSystemStringParameter("不允许负库存销售", ref ErrorMessage);
            }
            return myNotAllowZeroSaleInfo;
        }

        //称重销售参数
        public string GetWeightSell(ref string ErrorMessage)
        {
            return GetSystemStringParameter("称重销售参数", ref ErrorMessage);
        }
        //是否允许修改生财宝的显示名称
        public bool GetIsAllowModifyCalneTraSCBHeader(ref string ErrorMessage)
        {
            return GetSystemParameter("是否允许修改生财宝显示名称", "是", ref ErrorMessage);
        }
        //生财宝的显示名称
        public string GetCalneTraSCBHeader(ref string ErrorMessage)
        {
            return GetSystemStringParameter("生财宝显示名称", ref ErrorMessage);
        }

        //商品价格跟踪类型
        public string GetMerchandisePriceTrackType(bool outOfDate, ref string ErrorMessage)
        {
            // The outOfDate result "不跟踪" equals the field's initial value and the
            // LoadAllParameters fallback. A missing row gives "" instead.
            string mode = "不跟踪";
            if (!outOfDate)
            {
                mode = GetSystemStringParameter("价格跟踪类型", ref ErrorMessage);
            }
            return mode;
        }

        //当前数据类型
        public string GetCurrentDataCategory(ref string ErrorMessage)
        {
            return GetSystemStringParameter("当前数据类型", ref ErrorMessage);
        }

        //是否首次登录
        public bool GetLoginFirstTime(ref string ErrorMessage)
        {
            return GetSystemParameter("第一次登录", "是", ref ErrorMessage);
        }


        //导航条相关
        public string GetDH_CSH_State(ref string ErrorMessage)
        {
            // Needs UserInfo, which only LoadAllParameters assigns. The key is the trimmed staff
            // name joined directly to a fixed suffix, so staff " A " reads "A导航页面初始化状态".
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面初始化状态", ref ErrorMessage);
        }
        public string GetDH_JBYW_SP_State(ref string ErrorMessage)
        {
            // Same per-staff key scheme as GetDH_CSH_State. Two staff members read separate rows,
            // so each one keeps an independent panel state.
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面基本业务(商品)状态", ref ErrorMessage);
        }
        public string GetDH_JBYW_ZJ_State(ref string ErrorMessage)
        {
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面基本业务(资金)状态", ref ErrorMessage);
        }
        public string GetDH_KZT_State(ref string ErrorMessage)
        {
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面控制台状态", ref ErrorMessage);
        }
        public string GetDH_ZXZHCX_State(ref string ErrorMessage)
        {
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面在线综合查询状态", ref ErrorMessage);
        }
        public string GetDH_HYGN_State(ref string ErrorMessage)
        {
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面会员功能状态", ref ErrorMessage);
        }
        public string GetDH_RCGL_State(ref string ErrorMessage)
        {
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面日常管理状态", ref ErrorMessage);
        }
        public string GetDH_ZZJF_State(ref string ErrorMessage)
        {
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面自助缴费状态", ref ErrorMessage);
        }
        public string GetDH_SJWH_State(ref string ErrorMessage)
        {
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面数据维护状态", ref ErrorMessage);
        }
        public string GetDH_CSH_ZBGZ1_State(ref string ErrorMessage)
        {
            // The two preparation-step keys differ only in the digit before "状态". A typo in either
            // suffix reads a row that does not exist, which LoadAllParameters then replaces with
            // its default.
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面初始化开始前的准备工作1状态", ref ErrorMessage);
        }
        public string GetDH_CSH_ZBGZ2_State(ref string ErrorMessage)
        {
            return GetSystemStringParameter(this.UserInfo.StaffName.Trim() + "导航页面初始化开始前的准备工作2状态", ref ErrorMessage);
        }

        //保存系统参数
        public bool SaveSystemParameter(string ParameterName, string ParameterValue, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //Connect to the Web Server
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                // When the server reports false, its own ErrorMessage text comes first and the
                // coded line follows. ParameterDS and Loaded are left as they are, so cached
                // getters keep returning the old value until Loaded is cleared and Load runs
                // again.
                if (newService.SaveSystemParameter(this.UserInfoString, ParameterName, ParameterValue, ref ErrorMessage))
                {
                    success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503141952。保存系统参数失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0503141953。连接服务器失败。\n";
            }
            return success;
        }

        //保存系统参数
        public bool SaveCalneTraSystemParameter(string ParameterName, string ParameterValue, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //Connect to the Web Server
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                // Same flow as SaveSystemParameter, but through the service's
                // SaveCalneTraSystemParameter method and with its own codes. The local cache is
                // likewise not updated.
                if (newService.SaveCalneTraSystemParameter(this.UserInfoString, ParameterName, ParameterValue, ref ErrorMessage))
                {
                    success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0902141326。保存系统参数失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0902141327。连接服务器失败。\n";
            }
            return success;
        }


        public bool GetAutoAccounttingWhenPOSHandOverCash(ref string ErrorMessage)
        {
            return GetSystemParameter("POS结营业款自动记账", "是", ref ErrorMessage);
        }

        //是否显示广告
        public bool GetShowAD(ref string ErrorMessage)
        {
            return GetSystemParameter("显示广告", "是", ref ErrorMessage);
        }
        //广告显示时长
        public int GetShowADTime(ref string ErrorMessage)
        {
            return GetSystemParameter("广告显示时长", ref ErrorMessage);
        }
        //广告关闭时长
        public int GetCloseADTime(ref string ErrorMessage)
        {
            return GetSystemParameter("广告关闭时长", ref ErrorMessage);
        }
        //允许店铺数量上限
        public int GetAllowMaxShop(ref string ErrorMessage)
        {
            // Returns the raw integer. The rule that 0 keeps the current limit is applied in
            // LoadAllParameters, not here.
            return GetSystemParameter("最多允许店铺数量", ref ErrorMessage);
        }
        //允许仓库数量上限
        public int GetAllowMaxWarehouse(ref string ErrorMessage)
        {
            return GetSystemParameter("最多允许仓库数量", ref ErrorMessage);
        }
        //不显示如何开始
        public bool GetNotShowHowToStart(ref string ErrorMessage)
        {
            return GetSystemParameter("不显示如何开始", "是", ref ErrorMessage);
        }

        /// <summary>
        /// Reads the member points rules from the first row returned. FunctionState and AutoGrade
        /// are reset to "关闭" and "是" before the call, so they keep those values on any failure or
        /// when no rows come back. IntegralRate changes only when a row exists. Zero rows still
        /// return true.
        /// </summary>
        public bool GetMemberFunctionState(ref string FunctionState, ref string AutoGrade, ref decimal IntegralRate, ref string ErrorMessage)
        {
            bool success = false;
            FunctionState = "关闭";
            AutoGrade = "是";
            DataSet newDS = new DataSet();
            try
            {
                //Connect to the Web Server
                ClassLibraryOperation.WebServiceMemberBaseInfo.WebServiceMemberBaseInfo newService = new ClassLibraryOperation.WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The member rules are held in a local DataSet and are never mixed into
                // ParameterDS or affected by Loaded.
                newDS.Clear();
                // Depends on ErrorMessage being empty on entry. Existing text is read as a failure
                // at the check below.
                newDS.Merge(newService.GetMemberIntegralRule(this.UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // Only the first row is read. Any extra rows the server returns are ignored.
                    if (newDS.Tables[0].Rows.Count > 0)
                    {
                        FunctionState = newDS.Tables[0].Rows[0]["积分功能状态"].ToString();
                        AutoGrade = newDS.Tables[0].Rows[0]["是否自动升级会员等级"].ToString();
                        // Set to 1 first so an unparsable 积分比率 leaves a rate of 1. For example,
                        // "abc" gives 1, while "0.5" gives 0.5.
                        IntegralRate = Decimal.One;
                        try
                        {
                            // Decimal.Parse uses the current culture's number format, so the same
                            // stored text can parse differently on machines with different
                            // regional settings.
                            IntegralRate = Decimal.Parse(newDS.Tables[0].Rows[0]["积分比率"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0703131126。装载会员功能状态失败。\n";
                }
            }
            catch (Exception myException)
            {
                //连接服务器失败
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0703131127。连接服务器失败。\n";
            }
            return success;
        }

        //系统参数是否显示商品图片
        public bool GetIsShowMerchandisePicture(ref string ErrorMessage)
        {
            return GetSystemParameter("是否显示商品图片", "是", ref ErrorMessage);
        }


        //装载参数设置

        public bool LoadAllParameters(bool outOfDate, ref string errorMessage)
        {
            // Passes loadMemberParameters as true, so the member rules are always included.
            return LoadAllParameters(true, outOfDate, ref errorMessage);
        }

        /// <summary>
        /// Fills every typed field from the settings. Each step uses its own errorMessagetemp, so
        /// one failed setting does not stop the rest. A failure either appends a coded message to
        /// errorMessage or, for some steps, falls back silently. Returns true only if errorMessage
        /// is still empty at the end. The first getter triggers the single Load that all later
        /// getters reuse.
        /// </summary>
        public bool LoadAllParameters(bool loadMemberParameters, bool outOfDate, ref string errorMessage)
        {
            bool flag = false;
            // The outgoing message is reset at the start, so the result reflects only this run.
            errorMessage = "";
            // errorMessagetemp is reset before every step, so each step judges only the messages
            // produced by its own getter.
            string errorMessagetemp = "";
            //系统参数相关
            //装载系统参数
            errorMessagetemp = "";
            // On a fresh object this first getter finds Loaded clear and triggers Load. If Load
            // fails, Loaded stays clear, each later cached getter tries Load again, and each
            // reporting step appends that failure once more. If Loaded is already set, no server
            // read happens, and the fields are derived again from the same cached rows.
            this.useNetworkAccelerator = GetUseNetworkAccelerator(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0803031151。装载是否使用网络加速器设置失败。\n";
                // Each reporting step replaces the getter's result with a fixed fallback when its
                // message is non-empty. For bool settings that fallback is false unless a step
                // says otherwise.
                this.useNetworkAccelerator = false;
            }
            errorMessagetemp = "";
            this.AllowLowThanMinPrice = this.GetAllowLowThanMinPriceState(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0604261029。装载是否阻止低于最低售价销售设置失败。\n";
                this.AllowLowThanMinPrice = false;
            }
            //装载0709201540
            errorMessagetemp = "";
            // With outOfDate true this step cannot fail and stores false. The other outOfDate
            // steps below likewise store their getter's fixed value.
            this.NotShowRetailPrice = this.GetNotShowRetailPriceState(outOfDate, ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0705191155。装载是否在销售时不显示零售价设置失败。\n";
                this.NotShowRetailPrice = false;
            }

            //装载自动生成商品编号设置
            errorMessagetemp = "";
            this.MerchandiseAutoCode = this.GetMerchandiseAutoCode(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0708030956。装载自动生成商品编号设置失败。\n";
                this.MerchandiseAutoCode = false;
            }

            //装载--允许修改用户名称
            errorMessagetemp = "";
            this.allowChangeUserID = this.GetAllowChangeUserID(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0712101441。装载系统参数失败。\n";
                this.allowChangeUserID = false;
            }
            //装载--允许使用在线查询功能
            errorMessagetemp = "";
            this.allowToUseOnlineQuery = this.GetAllowToUseOnlineQuery(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0903201439。装载系统参数失败。\n";
                this.allowToUseOnlineQuery = false;
            }

            //在线查询系统首页显示信息
            errorMessagetemp = "";
            webBargainerShowMessage = this.GetWebBargainerShowMessage(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0903201439。装载系统参数失败。\n";
                // Reuses code 0903201439 from the previous step, so that code alone does not tell
                // the two failures apart.
                webBargainerShowMessage = "";
            }

            //支持从其他用户名还原
            errorMessagetemp = "";
            this.allowRestoreFromOtherUserID = this.GetAllowRestoreFromOtherUserID(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0803081505。装载系统参数失败。\n";
                this.allowRestoreFromOtherUserID = false;
            }
            //装载0808131055
            errorMessagetemp = "";
            this.NotShowBargainerInBill = this.GetNotShowBargainerInBill(outOfDate, ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0808131055。装载系统参数失败。\n";
                this.NotShowBargainerInBill = false;
            }
            //装载进货单打印结算状态
            errorMessagetemp = "";
            this.StockBillPrintPayState = this.GetStockBillPrintPayState(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：201211191543。装载系统参数失败。\n";
                this.StockBillPrintPayState = false;
            }

            //装载销售单打印结算状态0801121000
            errorMessagetemp = "";
            this.SellBillPrintPayState = this.GetSellBillPrintPayState(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0801121044。装载系统参数失败。\n";
                this.SellBillPrintPayState = false;
            }

            //装载0803291217
            errorMessagetemp = "";
            this.ShowDiagram = this.GetShowDiagram(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0803291217。装载系统参数失败。\n";
                // Unlike most settings, a failure here falls back to showing the item (true).
                this.ShowDiagram = true;
            }

            errorMessagetemp = "";
            this.ShowQQ = this.GetShowQQ(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：201211280835。装载系统参数失败。\n";
                this.ShowQQ = true;
            }

            //装载0801121000
            errorMessagetemp = "";
            this.BillMode = this.GetBillMode(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0801121045。装载系统参数失败。\n";
                this.BillMode = "";
            }
            //装载0808131036
            errorMessagetemp = "";
            this.MerchandiseNameMode = this.GetMerchandiseNameMode(outOfDate, ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0808131036。装载系统参数失败。\n";
                this.MerchandiseNameMode = "";
            }
            //装载参考进价更新模式0801260905
            errorMessagetemp = "";
            this.REFCostUpdateMode = this.GetREFCostUpdateMode(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0801260905。装载系统参数失败。\n";
                this.REFCostUpdateMode = "";
            }
            //装载会员价更新模式
            errorMessagetemp = "";
            this.AutoModifyMemberPrice = this.GetAutoModifyMemberPrice(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0902101301。装载系统参数失败。\n";
                // Falls back to "比例", the field's initial value, rather than empty.
                this.AutoModifyMemberPrice = "比例";
            }
            
            //装载0804131029
            errorMessagetemp = "";
            this.LowSellPriceMessage = this.GetLowSellPriceMessage(outOfDate, ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0804131029。装载系统参数失败。\n";
                this.LowSellPriceMessage = true;
            }

            //装载0612262245
            errorMessagetemp = "";
            this.CompanyName = this.GetCompanyName(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0612262245。装载字号失败。\n";
                this.CompanyName = "";
            }
            //装载0612262246
            errorMessagetemp = "";
            this.CompanyTel = this.GetCompanyTel(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0612262246。装载电话失败。\n";
                this.CompanyTel = "";
            }
            //装载0612262247
            errorMessagetemp = "";
            this.CompanyAddress = this.GetCompanyAddress(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0612262247。装载地址失败。\n";
                this.CompanyAddress = "";
            }

            //装载允许用户自行修改POS小票说明文字设置0707161522
            errorMessagetemp = "";
            this.AllowUserEditPOSBillMemo = this.GetAllowUserEditPOSBillMemo(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0707161522。装载POS小票说明文字修改权限设置失败。\n";
                this.AllowUserEditPOSBillMemo = false;
            }
            //装载0712121824
            errorMessagetemp = "";
            this.BillMemo = this.GetBillMemo(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0712121824。装载票据说明文字失败。\n";
                this.BillMemo = "";
            }
            //装载称重销售参数
            errorMessagetemp = "";
            this.WeightSell = this.GetWeightSell(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0803232147。装载称重销售参数失败。\n";
                this.WeightSell = "";
            }
            //装载条形码位数设置0503132143
            errorMessagetemp = "";
            // A non-integer 条形码位数 does not report an error, so it silently becomes 0 and
            // errorMessage stays unchanged.
            this.BarCodeLength = this.GetBarCodeLength(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0503132143。装载条形码位数设置失败。\n";
                this.BarCodeLength = 0;
            }
            //装载店内码位数设置0503132144
            errorMessagetemp = "";
            this.StorageCodeLength = this.GetStorageCodeLength(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：0503132144。装载店内码位数设置失败。\n";
                this.StorageCodeLength = 0;
            }
            //装载商品过期提醒天数
            errorMessagetemp = "";
            this.MerchandiseDeadlineAlertDays = this.GetMerchandiseDeadlineAlertDayS(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                errorMessage = errorMessage + errorMessagetemp;
                errorMessage = errorMessage + "错误代码：201212131235。装载商品提醒天数设置失败。\n";
                this.MerchandiseDeadlineAlertDays = 0;
            }
            //装载不显示如何开始
            errorMessagetemp = "";
            // The next few settings fall back without adding anything to errorMessage. Their
            // failures therefore do not make the method return false.
            this.NotShowHowToStart = this.GetNotShowHowToStart(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                this.NotShowHowToStart = false;
            }
            //装载POS结营业款自动记账
            errorMessagetemp = "";
            this.AutoAccounttingWhenPOSHandOverCash = this.GetAutoAccounttingWhenPOSHandOverCash(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                this.AutoAccounttingWhenPOSHandOverCash = false;
            }


            //系统参数是否显示商品图片
            errorMessagetemp = "";
            this.isShowMerchandisePicture = this.GetIsShowMerchandisePicture(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                this.isShowMerchandisePicture = false;
            }

            //******************************生财宝显示名称相关 开始**********************************
            //是否允许修改生财宝的显示名称
            errorMessagetemp = "";
            this.IsAllowModifyCalneTraSCBHeader = this.GetIsAllowModifyCalneTraSCBHeader(ref errorMessagetemp);
            if (errorMessagetemp != "")
            {
                this.IsAllowModifyCalneTraSCBHeader = false;
            }
            //生财宝的显示名称
            errorMessagetemp = "";
            string calneTraSCBHeader = this.GetCalneTraSCBHeader(ref errorMessagetemp);
            // The display name changes only when a non-blank value was read without error.
            // Otherwise it keeps "生财宝" or the previous value.
            if (errorMessagetemp.Equals("") &&  !calneTraSCBHeader.Equals(""))
            {
                this.CalneTraSCBHeader = calneTraSCBHeader;
            }
            //******************************生财宝显示名称相关 结束********************************

            //******************************商品价格跟踪相关 开始**********************************
            //商品价格跟踪相关
            errorMessagetemp = "";
            // Like the other steps from 不显示如何开始 onward, this step appends nothing to errorMessage,
            // so its failures never affect the return value.
            this.MerchandisePriceTrackType = this.GetMerchandisePriceTrackType(outOfDate,ref errorMessagetemp);
            if (!errorMessagetemp.Equals(""))
            {
                this.MerchandisePriceTrackType = "不跟踪";
            }
            //******************************商品价格跟踪相关 结束**********************************

            UserInfo = new ClassUserInfo(this.UserInfoString);
            // UserInfo has just been built from UserInfoString, and the DH getters below need its
            // StaffName. Moving any DH read above that line would reach a null UserInfo.
            errorMessagetemp = "";

            //装载0708241008
            //系统初始化
            this.DH_CSH_State = GetDH_CSH_State(ref errorMessagetemp);
            // A blank value counts the same as an error. Only the initialization panel and
            // preparation step 1 default to "展开"; the rest default to "叠起".
            if ((errorMessagetemp != "") || (this.DH_CSH_State.Equals("")))
            {
                this.DH_CSH_State = "展开";
            }
            errorMessagetemp = "";
            //经办业务(商品)
            this.DH_JBYW_SP_State = GetDH_JBYW_SP_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_JBYW_SP_State.Equals("")))
            {
                this.DH_JBYW_SP_State = "展开";
            }
            errorMessagetemp = "";
            //经办业务(资金)
            this.DH_JBYW_ZJ_State = GetDH_JBYW_ZJ_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_JBYW_ZJ_State.Equals("")))
            {
                this.DH_JBYW_ZJ_State = "叠起";
            }
            errorMessagetemp = "";
            //控制台
            this.DH_KZT_State = GetDH_KZT_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_KZT_State.Equals("")))
            {
                this.DH_KZT_State = "叠起";
            }
            errorMessagetemp = "";
            //在线综合查询
            this.DH_ZXZHCX_State = GetDH_ZXZHCX_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_ZXZHCX_State.Equals("")))
            {
                this.DH_ZXZHCX_State = "叠起";
            }
            errorMessagetemp = "";
            //会员功能
            this.DH_HYGN_State = GetDH_HYGN_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_HYGN_State.Equals("")))
            {
                this.DH_HYGN_State = "叠起";
            }
            errorMessagetemp = "";
            //日常管理
            this.DH_RCGL_State = GetDH_RCGL_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_RCGL_State.Equals("")))
            {
                this.DH_RCGL_State = "叠起";
            }
            errorMessagetemp = "";
            //自助缴费
            this.DH_ZZJF_State = GetDH_ZZJF_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_ZZJF_State.Equals("")))
            {
                this.DH_ZZJF_State = "叠起";
            }
            errorMessagetemp = "";
            //数据维护
            this.DH_SJWH_State = GetDH_SJWH_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_SJWH_State.Equals("")))
            {
                this.DH_SJWH_State = "叠起";
            }
            errorMessagetemp = "";
            //初始化开始前的准备工作1
            this.DH_CSH_ZBGZ1_State = GetDH_CSH_ZBGZ1_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_CSH_ZBGZ1_State.Equals("")))
            {
                this.DH_CSH_ZBGZ1_State = "展开";
            }
            errorMessagetemp = "";
            //初始化开始前的准备工作2
            this.DH_CSH_ZBGZ2_State = GetDH_CSH_ZBGZ2_State(ref errorMessagetemp);
            if ((errorMessagetemp != "") || (this.DH_CSH_ZBGZ2_State.Equals("")))
            {
                this.DH_CSH_ZBGZ2_State = "叠起";
            }

            int var = 0;
            errorMessagetemp = "";
            var = GetAllowMaxShop(ref errorMessagetemp);
            // A stored 0, a missing row or an error keeps the current limit. For example, a stored
            // 0 leaves AllowMaxShop at 1, while a stored 3 sets it to 3.
            if ((errorMessagetemp.Equals("")) && var > 0)
            {
                this.AllowMaxShop = var;
            }

            var = 0;
            errorMessagetemp = "";
            // Same rule as AllowMaxShop. For example, a stored 0 or a missing row keeps 10, while
            // a stored 25 sets it to 25.
            var = GetAllowMaxWarehouse(ref errorMessagetemp);
            if ((errorMessagetemp.Equals("")) && var > 0)
            {
                this.AllowMaxWarehouse = var;
            }

            //获取当前数据类型0809031700
            errorMessagetemp = "";
            currentDataCategory = GetCurrentDataCategory(ref errorMessagetemp);
            if (!errorMessagetemp.Equals(""))
            {
                // This fallback is used only when the read reports an error. A missing row sets
                // currentDataCategory to "" instead.
                currentDataCategory = "某例子账簿";
            }

            //是否是第一次登录
            errorMessagetemp = "";
            loginFirstTime = GetLoginFirstTime(ref errorMessagetemp);
            if (!errorMessagetemp.Equals(""))
            {
                loginFirstTime = false;
            }

            //是否需要补充完善注册信息
            errorMessagetemp = "";
            string mybIsNeedInputInfo = this.GetNeedInputUserInfo(ref errorMessagetemp);
            // Anything other than exactly "否", including a missing row (""), sets
            // NeedInputUserInfo to true. Nothing in this method sets it back to false.
            if (!mybIsNeedInputInfo.Equals("否"))
            {
                NeedInputUserInfo = true;
            }

            //是否允许负库存销售
            errorMessagetemp = "";
            NotAllowZeroSale = false;
            string mybNotAllowZeroSaleInfo = this.GetNotAllowZeroSaleInfo(outOfDate, ref errorMessagetemp);
            // Only an exact "是" turns NotAllowZeroSale on. A missing row or an outOfDate call
            // leaves it off.
            if (!mybNotAllowZeroSaleInfo.Equals("是"))
            {
                this.NotAllowZeroSale = false;
            }
            else { this.NotAllowZeroSale = true; }

            if (loadMemberParameters)
            {
                //装载会员参数
                errorMessagetemp = "";
                // On failure, MemberAutoGrade keeps the "是" that GetMemberFunctionState set before
                // its call, and MemberIntegralRate keeps its previous value.
                if (!GetMemberFunctionState(ref MemberFunctionState, ref MemberAutoGrade, ref MemberIntegralRate, ref errorMessagetemp))
                {
                    errorMessage = errorMessage + errorMessagetemp;
                    errorMessage = errorMessage + "错误代码：0703131121。装载会员功能参数失败。\n";
                    MemberFunctionState = "关闭";
                }
            }

            //获取数据下载设置是否锁定状态
            if (!GetLockDataState(ref this.dataLocked, ref this.dataLockedDate, ref errorMessage))
            {
                // errorMessage is passed straight through here rather than through
                // errorMessagetemp, so messages from a failed lock lookup make the method return
                // false. A false result treats the data as locked as of now.
                this.dataLocked = true;
                this.dataLockedDate = DateTime.Now;
            }

            // For example, when every reporting step reads cleanly and the lock lookup succeeds,
            // errorMessage is still "" and the result is true. A single failed reporting step
            // makes it false, though every field still holds a value.
            if (errorMessage == "")
            {
                flag = true;
            }
            return flag;
        }


        //发送及时短信UID
        public bool GetVIPMobileMessageUID(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Fetched through the same GetSCBURL service as the web links, keyed by
                // "发送及时短信UID", with the usual rule that only a non-blank reply is stored.
                string URL = newService.GetSCBURL(this.UserInfoString, "发送及时短信UID", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.VIPMobileMessageUID = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：201207152140。连接服务器失败。\n";
            }
            return success;
        }

        //发送及时短信Key
        public bool GetVIPMobileMessageKEY(ref string ErrorMessage)
        {
            // Appends code 201207152140, the same code as GetVIPMobileMessageUID, so a failure
            // message does not tell which of the two failed.
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "发送及时短信Key", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.VIPMobileMessageKEY = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：201207152140。连接服务器失败。\n";
            }
            return success;
        }

        //发送群发短信UID
        public bool GetCommonMobileMessageUID(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "发送群发短信UID", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.CommonMobileMessageUID = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：201207152142。连接服务器失败。\n";
            }
            return success;
        }

        //发送群发短信Key
        public bool GetCommonMobileMessageKEY(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                //连接网络文件服务器
                ClassLibraryOperation.WebServiceUser.WebServiceUser newService = new ClassLibraryOperation.WebServiceUser.WebServiceUser();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                string URL = newService.GetSCBURL(this.UserInfoString, "发送群发短信Key", ref ErrorMessage);

                if (!URL.Equals(""))
                {
                    success = true;
                    this.CommonMobileMessageKEY = URL;
                }
            }
            catch (Exception myException)
            {
                this.Loaded = false;
                ErrorMessage = ErrorMessage + myException.Message;
                ErrorMessage = ErrorMessage + "错误代码：201207152143。连接服务器失败。\n";
            }
            return success;
        }

        //获取系统参数
        public bool GetSystemParameter(string ParameterName, string TrueValueString, bool defaultValue, ref string ErrorMessage)
        {
            // defaultValue is returned for a failed load, an empty table or a missing row. Once a
            // matching row is found, the explicit else sets false, so the default never applies to
            // a row that exists. For example, with defaultValue true, the row 显示QQ客服=否 gives false
            // and no row gives true.
            bool match = defaultValue;
            bool isLoadFailed = false;
            if (!this.Loaded)
            {
                // A failed Load returns defaultValue rather than false, so GetShowQQ still yields
                // true when the server is unreachable. The failure shows only through
                // ErrorMessage.
                isLoadFailed = !this.Load(ref ErrorMessage);
            }
            if (!isLoadFailed)
            {
                for (int i = 0; i < ParameterDS.Tables[0].Rows.Count; i++)
                {

                    // The same rule for 使用在线查询功能 as in the other overload applies here: when no
                    // row with that name exists, the result is true whatever defaultValue is.
                    if (ParameterName.Equals("使用在线查询功能"))//原来策略是只要发现“参数名称=使用在线查询功能”就生效，该处改掉
                    {
                        DataRow[] drArr = ParameterDS.Tables[0].Select("参数名称='使用在线查询功能'");

                        if (drArr.Length > 0)
                        {
                            if (ParameterDS.Tables[0].Rows[i]["参数名称"].ToString().Trim().ToUpper() == ParameterName.Trim().ToUpper())
                            {
                                if (ParameterDS.Tables[0].Rows[i]["参数值"].ToString().Trim().ToUpper() == TrueValueString.Trim().ToUpper())
                                {
                                    match = true;
                                }
                                else { match = false; }
                                break;
                            }
                        }
                        else { match = true; break;}
                    }
                    else
                    {
                        if (ParameterDS.Tables[0].Rows[i]["参数名称"].ToString().Trim().ToUpper() == ParameterName.Trim().ToUpper())
                        {
                            if (ParameterDS.Tables[0].Rows[i]["参数值"].ToString().Trim().ToUpper() == TrueValueString.Trim().ToUpper())
                            {
                                match = true;
                            }
                            else { match = false; }
                            break;
                        }
                    }
                }
            }
            return match;
        }


        //获取数据锁定状态
        public bool GetLockDataState(ref bool dataLockState, ref DateTime lockedDate, ref string errorMessage)
        {
            // success comes straight from the service, which receives dataLockState and lockedDate
            // by reference. An exception leaves both as the caller passed them and returns false.
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceDataLock.WebServiceDataLock newService = new ClassLibraryOperation.WebServiceDataLock.WebServiceDataLock();
                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                success = newService.GetDataLockOption(this.UserInfoString, ref dataLockState,ref lockedDate, ref errorMessage);
            }
            catch (Exception myException)
            {
                errorMessage = errorMessage + myException.Message;
                errorMessage = errorMessage + "错误代码：201305041509。连接服务器失败。\n";
            }
            return success;
        }

        //保存数据锁定信息
        public bool SaveDataLockOption( bool enabledState , DateTime lockedDate ,ref string errorMessage)
        {
            // Writes the lock option on the server only. The local dataLocked and dataLockedDate
            // fields change only when LoadAllParameters runs again.
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceDataLock.WebServiceDataLock newService = new ClassLibraryOperation.WebServiceDataLock.WebServiceDataLock();

                string myURL = newService.Url;
                ClassData.SetUrl(ref myURL, this.ServerAddress);
                newService.Url = myURL;
                System.Net.ServicePointManager.Expect100Continue = false;
                newService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                success = newService.SetDataLockOption(this.UserInfoString, enabledState, lockedDate, ref errorMessage);
            }
            catch (Exception myException)
            {
                errorMessage = errorMessage + myException.Message;
                errorMessage = errorMessage + "错误代码：201305041518。连接服务器失败。\n";
            }
            return success;
        }
    }
}
