/*
 * Holds the application's process-wide state as public static fields: top-level menu items,
 * version and expiry values, one operation object per business area, permission flags,
 * configuration strings and many single-value slots that forms use to hand selections to one
 * another. InitStaticObject must run first and builds every operation object around the one shared
 * SystemParameter instance. SetUserInfoString then pushes SystemParameter.UserInfoString into most
 * of those objects and rebuilds the rest. GetServerDateTime asks a web service for the server
 * clock and falls back to the local clock. Every ShowMessage overload passes its text through
 * ProcessMessageText before showing it. When that changes the text, the overload shuts the
 * application down through TerminateApplication, which attempts a server logout, writes the value
 * meaning no to IsRunningPOS in the config file and ends the UI thread's message loop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryOperation;
using ClassLibraryOperation.Staff;
using ClassLibraryOperation.MerchandiseInfo;
using ClassLibraryOperation.File;
using ClassLibraryOperation.WarehouseInfo;
using ClassLibraryOperation.POS;
using ClassLibraryOperation.BargainerInfo;
using ClassLibraryOperation.AccountInfo;
using ClassLibraryOperation.Stock;
using ClassLibraryOperation.StockIndent;
using ClassLibraryOperation.Sell;
using ClassLibraryOperation.SellIndent;
using ClassLibraryOperation.Expendable;
using ClassLibraryOperation.MerchandiseStorage;
using ClassLibraryOperation.Redeploy;
using ClassLibraryOperation.PAL;
using ClassLibraryOperation.OtherIncome;
using ClassLibraryOperation.OtherPayout;
using ClassLibraryOperation.ReceivableIncome;
using ClassLibraryOperation.DuePayout;
using ClassLibraryOperation.LoanMoney;
using ClassLibraryOperation.ReturnLoanMoney;
using ClassLibraryOperation.BorrowMoney;
using ClassLibraryOperation.BadBLMoney;
using ClassLibraryOperation.ReturnBorrowMoney;
using ClassLibraryOperation.Virement;
using ClassLibraryOperation.Amortize;
using ClassLibraryOperation.SCBHelp;
using ClassLibraryOperation.Memo;
using ClassLibraryOperation.Feedback;
using ClassLibraryOperation.Security;
using ClassLibraryOperation.MemberLevel;
using ClassLibraryOperation.Member;
using ClassLibraryOperation.MobileMessage;
using ClassLibraryOperation.MerchandiseTransform;
using ClassLibraryOperation.MerchandiseBorrow;
using ClassLibraryOperation.MerchandiseLoan;
using ClassLibraryOperation.AlmightyTrading;
using ClassLibraryOperation.CalneTraCapital;
using ClassLibraryOperation.Report;
using ClassLibraryData.ServiceUser;
using ClassLibraryData.WebServiceUser;

namespace ClassLibraryData
{
    /// <summary>
    /// Every member is static, so all callers in the process share one copy of each value and each
    /// object, and a value written by one form is what the next form reads.
    /// </summary>
    public class ClassStaticData
    {
        /// <summary>
        /// 顶级菜单菜单节操作
        /// </summary>
        public static ToolStripMenuItem MenuStaffInfo;
        /// <summary>
        /// These top-level menu items are not assigned anywhere in this class, so each holds null
        /// until some other code stores a menu item in it.
        /// </summary>
        public static ToolStripMenuItem MenuMerchandiseInfo;
        public static ToolStripMenuItem MenuStoreInfo;
        public static ToolStripMenuItem MenuWarehouseInfo;
        public static ToolStripMenuItem MenuAccountInfo;
        public static ToolStripMenuItem MenuIncomeCategory;
        public static ToolStripMenuItem MenuPayoutCategory;
        public static ToolStripMenuItem MenuBargainer;
        public static ToolStripMenuItem MenuMemberInfo;
        public static ToolStripMenuItem MenuPOSCustomPayMethod;
        /// <summary>
        /// 软件的本地版本号
        /// </summary>
        public static string SoftwareVersion = "SCBE00V2012.0.0086";
        /// <summary>
        /// 备份的版本号
        /// </summary>
        public static string BackupVersion = "27";
        /// <summary>
        /// 本地数据库的版本号
        /// </summary>
        public static string LocalDatabaseVersion = "27";
        /// <summary>
        /// 软件的有效期
        /// </summary>
        public static int effectiveDays = 0;
        /// <summary>
        /// 软件是否已经过期
        /// </summary>
        public static bool OutOfDate = true;

        #region ========静态操作类==========
        /// <summary>
        /// This is the only operation-related field created when the type is initialized. Every
        /// object built in InitStaticObject and SetUserInfoString receives this same instance, and
        /// GetServerDateTime and TerminateApplication read ServerAddress and UserInfoString from
        /// it.
        /// </summary>
        public static ClassSystemParameter SystemParameter = new ClassSystemParameter();

        /// <summary>
        /// Each operation field stays null until InitStaticObject assigns it, so calling a member
        /// on one before then throws NullReferenceException.
        /// </summary>
        public static ClassMerchandiseInfo MerchandiseInfo;
        public static ClassMerchandiseUnit MerchandiseUnit;
        public static ClassMerchandiseSize MerchandiseSize;
        public static ClassMerchandiseColor MerchandiseColor;
        public static ClassMerchandiseSpecification MerchandiseSpecification;
        public static ClassMerchandiseModel MerchandiseModel;
        public static ClassMerchandiseVendor MerchandiseVendor;
        public static ClassMerchandiseBand MerchandiseBand;
        public static ClassStaff Staff;
        public static ClassPALReason PALReason;
        public static ClassBackup Backup;
        public static ClassWarehouse Warehouse;
        public static ClassPOS POS;
        public static ClassPOSCustomPayMethod POSCustomPayMethod;
        public static ClassBargainer Bargainer;
        public static ClassBank Bank;
        public static ClassAccount Account;
        public static ClassIncomeCategory IncomeCategory;
        public static ClassPayoutCategory PayoutCategory;
        public static ClassStock Stock;
        public static ClassStockIndent StockIndent;
        public static ClassSell Sell;
        public static ClassSellIndent SellIndent;
        public static ClassExpendable Expendable;
        public static ClassMerchandiseStorage MerchandiseStorage;
        public static ClassRedeploy Redeploy;
        public static ClassPAL PAL;
        public static ClassOtherIncome OtherIncome;
        public static ClassOtherPayout OtherPayout;
        public static ClassReceivableIncome ReceivableIncome;
        public static ClassBadReceivableIncome BadReceivableIncome;
        public static ClassDuePayout DuePayout;
        public static ClassBadDuePayout BadDuePayout;
        public static ClassLoanMoney LoanMoney;
        public static ClassReturnLoanMoney ReturnLoanMoney;
        public static ClassBorrowMoney BorrowMoney;
        public static ClassBadBLMoney BadBLMoney;
        public static ClassReturnBorrowMoney ReturnBorrowMoney;
        public static ClassCheckStorage CheckStorage;
        public static ClassInitStorageBalance InitStorageBalance;
        public static ClassVirement Virement;
        public static ClassReport StockReport;
        public static ClassAmortize Amortize;
        public static ClassSCBHelp SCBHelp;
        public static ClassMemo Memo;
        public static ClassFeedback Feedback;
        public static ClassSecurity Security;
        public static ClassBuyerLevel BuyerLevel;
        public static ClassMemberLevel MemberLevel;
        public static ClassMemberBaseInfo MemberBaseInfo;
        public static ClassMemberPrice MemberPrice;
        public static ClassMemberPresent MemberPresent;
        public static ClassMemberIntegralPresent MemberIntegralPresent;
        public static ClassMemberIntegralDeduct MemberIntegralDeduct;
        public static ClassPrepaid MemberPrepaid;
        /// <summary>
        /// SetUserInfoString rebuilds mobileMessage and mobileMessageParameter instead of updating
        /// them, as it does for Memo, Security and the member-related fields. A reference copied
        /// from one of these fields earlier keeps pointing at the old instance.
        /// </summary>
        public static MobileMessage mobileMessage;
        public static MobileMessageParameter mobileMessageParameter;
        public static ClassTransformBase MerchandiseTransform;
        public static ClassMerchandiseBorrowBase MerchandiseBorrow;
        public static ClassMerchandiseBorrowReturnBase MerchandiseBorrowReturn;
        public static ClassMerchandiseLoanBase MerchandiseLoan;
        public static ClassMerchandiseLoanReturnBase MerchandiseLoanReturn;
        public static ClassAlmightyTrading AllmightyTrading;
        public static ClassCalneTraCapital CalneTraCapitalManage;


        #endregion

        #region ========页面间全局变量==========
        //登录状态
        public static string loginState = "未登录";
        //当前操作的仓库名称
        public static string warehouseName = "";
        //商品树形图根节点的名称
        public static string merchandiseTreeRootNodeName = "商品分类";

        //是否有修改员工资料的权限
        public static bool currentStaffModifyPermission = false;
        //查看所有员工资料的权限
        public static bool currentSelectStaffPermission = false;
        //业务操作修改日期的权限
        public static bool currentStaffModifyDatePermission = false;
        //查看并操作所有员工单据的权限
        public static bool currentStaffAccessOtherStaffDataPermission = false;
        //成本分销的查看，开启关闭成本分销 交易管理才能用
        public static bool currentStaffViewCostPermission = false;

        #endregion
        #region ========系统参数==========
        /// <summary>
        /// TerminateApplication passes this name to ClassXML.Write to set the IsRunningPOS entry
        /// during shutdown.
        /// </summary>
        public static string AppConfigFileName = "Application.Config.XML";

        /// <summary>
        /// These connection strings and ApplicationName start empty, and nothing in this class
        /// fills them.
        /// </summary>
        public static string LocalConnectionString = "";
        public static string LocalCacheConnectionString = "";
        public static string localHelpInfoConnectionString = "";
        public static string ApplicationName = "";

        public static bool ForceQuit = false;
        #endregion



        #region ========全局临时变量继承========
        /// <summary>
        /// These slots hold a string and an arbitrary object that one form can leave for the next.
        /// They start as empty and null, so a reader has to handle the unset values.
        /// </summary>
        public static string NextFunction = "";
        public static object NextFunctionValueObject = null;

        /// <summary>
        /// 不用连接的页面
        /// </summary>
        public static string NonLinkPage = "http://www.softvendor.example";

        /// <summary>
        /// 当前连接的页面
        /// </summary>
        public static string CurrentLink = NonLinkPage;

        //选定菜单功能对应的软件
        public static string ChoosedAppliction = "";

        //新建员工窗体需要的窗体间传递的变量
        public static string NewUserID = "";
        public static string NewUserPass = "";


        //商品信息窗体需要的窗体间传递的变量
        public static string ChoosedMerchandiseID = "";
        public static string ChoosedMerchandiseName = "";
        public static string ChoosedCatagoryID = "";
        public static bool ChoosedRoot = false;

        //仓库窗体需要的窗体间传递的变量
        public static string ChoosedWarehouseMode = "";
        public static string ChoosedWarehouseName = "";

        public static string ChoosedAccountName = "";

        //往来单位窗体需要的窗体间传递的变量
        public static string ChoosedBargainerName = "";

        //店员窗体需要的窗体间传递的变量
        public static string ChoosedStaffName = "";

        //商品报损窗体需要的窗体间传递的变量
        public static string ChoosedPALID = "";
        public static bool ArrayDeleteAll = false;

        //收入分类窗体需要的窗体间传递的变量
        public static string ChoosedInComeCatagory = "";

        //支出分类窗体需要的窗体间传递的变量
        public static string ChoosedPayOutCatagory = "";

        //财务账户信息窗体需要的窗体间传递的变量
        public static string ChoosedBank = "";

        //商品报损原因界面需要传递的变量
        public static string ChoosedPALReason = "";

        //POS界面需要的窗体间传递的变量
        public static string ChoosedPOSID = "";
        public static string ChoosedPOSCustomPayMethod = "";

        public static string ChoosedMemberID = "";
        public static string ChoosedMemberName = "";
        public static string ChoosedMemberLevel = "";


        //调价窗体需要传递的变量
        public static decimal CurrentBalance = 0;

        ///录入表单的数字
        public static decimal UserInputNubmer = 0;

        ///POS结单窗体传过来的应收
        public static decimal POSPaymentGatherMoney = 0;

        ///POS结单窗体传过来的实收人民币
        public static decimal POSPaymentCustomPaiedMoney = 0;

        ///POS结单窗体传过来的找零
        public static decimal POSPaymentChangeMoney=0;
        
        /// <summary>
        /// 功能权限
        /// </summary>
        public static DataSet UserPermissionDS = new DataSet();

        /// <summary>
        /// 往来单位窗体打开方式
        /// </summary>
        public static string ChoosedBargainerMode = "";

        /// <summary>
        /// 盘点窗体的模式 如盘点商品的盘点窗体 盘点商品和批量录入数据
        /// </summary>
        public static string ChoosedCheckStorageMode = "";

        /// <summary>
        /// 免费商品的在窗体免费商品选择窗体里面赋值的
        /// </summary>
        public static DataSet FreeFunctionListDS = new DataSet();
        #endregion

        #region ========报表相关=========
        public static string ReportTailMessage = "本系统由星辰生财宝提供 www.softvendor.example";

        #endregion

        /// <summary>
        /// 调查的结构
        /// </summary>
        public struct SurveyStruct
        {
            /// <summary>
            /// In the default Survey value, QuestionCount is 0, Loaded is false and every array
            /// field is null, so indexing an array before it is filled throws
            /// NullReferenceException. SurveyStruct is a value type: copying Survey into a local
            /// copies the scalar fields, but the arrays inside are still the same shared objects.
            /// </summary>
            public int QuestionCount;
            public bool Loaded;
            /// <summary>
            /// QNumber, Q, A0 to A3 and C are separate arrays whose lengths are set by whoever
            /// fills them. Nothing in the struct ties those lengths to each other or to
            /// QuestionCount.
            /// </summary>
            public string[] QNumber;
            public string[] Q;
            public string[] A0;
            public string[] A1;
            public string[] A2;
            public string[] A3;
            public int[] C;
            public string SurveyText;
        }

        //全局的调查结构实例，用于读取本地调查问卷设定，参加调查完全没有参加过，在该实例里面加上一个bool属性,基类访问子类必须声明静态属性
        public static SurveyStruct Survey;

        #region ========方法===========

        /// <summary>
        /// Builds a fresh operation object for every field declared in the region above and gives
        /// each one the shared SystemParameter. It must run before SetUserInfoString and before any
        /// use of those fields. Calling it again replaces every field with a new instance, and
        /// objects that copied the old references keep them. The menu fields, permission flags and
        /// form-passing slots are left untouched.
        /// </summary>
        public static void InitStaticObject()
        {
            #region ===========初始化静态引用===========
            // If any constructor throws, the fields assigned after it stay null, and the exception
            // reaches the caller because nothing here catches it.
            MerchandiseInfo = new ClassMerchandiseInfo(SystemParameter);
            MerchandiseUnit = new ClassMerchandiseUnit(SystemParameter);
            MerchandiseSize = new ClassMerchandiseSize(SystemParameter);
            MerchandiseColor = new ClassMerchandiseColor(SystemParameter);
            MerchandiseSpecification = new ClassMerchandiseSpecification(SystemParameter);
            MerchandiseModel = new ClassMerchandiseModel(SystemParameter);
            MerchandiseVendor = new ClassMerchandiseVendor(SystemParameter);
            MerchandiseBand = new ClassMerchandiseBand(SystemParameter);
            Staff = new ClassStaff(SystemParameter);
            PALReason = new ClassPALReason(SystemParameter);
            Backup = new ClassBackup(SystemParameter);
            Warehouse = new ClassWarehouse(SystemParameter);
            POS = new ClassPOS(SystemParameter);
            POSCustomPayMethod = new ClassPOSCustomPayMethod(SystemParameter);
            Bargainer = new ClassBargainer(SystemParameter);
            Bank = new ClassBank(SystemParameter);
            Account = new ClassAccount(SystemParameter);
            IncomeCategory = new ClassIncomeCategory(SystemParameter);
            PayoutCategory = new ClassPayoutCategory(SystemParameter);
            Stock = new ClassStock(SystemParameter);
            StockIndent = new ClassStockIndent(SystemParameter);
            Sell = new ClassSell(SystemParameter);
            SellIndent = new ClassSellIndent(SystemParameter);
            Expendable = new ClassExpendable(SystemParameter);
            MerchandiseStorage = new ClassMerchandiseStorage(SystemParameter);
            MerchandiseTransform = new ClassTransformBase(SystemParameter);
            MerchandiseBorrow = new ClassMerchandiseBorrowBase(SystemParameter);
            MerchandiseBorrowReturn = new ClassMerchandiseBorrowReturnBase(SystemParameter);
            MerchandiseLoan = new ClassMerchandiseLoanBase(SystemParameter);
            MerchandiseLoanReturn = new ClassMerchandiseLoanReturnBase(SystemParameter);
            AllmightyTrading = new ClassAlmightyTrading(SystemParameter);
            CalneTraCapitalManage = new ClassCalneTraCapital(SystemParameter);
            Redeploy = new ClassRedeploy(SystemParameter);
            PAL = new ClassPAL(SystemParameter);
            OtherIncome = new ClassOtherIncome(SystemParameter);
            OtherPayout = new ClassOtherPayout(SystemParameter);
            ReceivableIncome = new ClassReceivableIncome(SystemParameter);
            BadReceivableIncome = new ClassBadReceivableIncome(SystemParameter);
            DuePayout = new ClassDuePayout(SystemParameter);
            BadDuePayout = new ClassBadDuePayout(SystemParameter);
            LoanMoney = new ClassLoanMoney(SystemParameter);
            ReturnLoanMoney = new ClassReturnLoanMoney(SystemParameter);
            BorrowMoney = new ClassBorrowMoney(SystemParameter);
            BadBLMoney = new ClassBadBLMoney(SystemParameter);
            ReturnBorrowMoney = new ClassReturnBorrowMoney(SystemParameter);
            CheckStorage = new ClassCheckStorage(SystemParameter);
            InitStorageBalance = new ClassInitStorageBalance(SystemParameter);
            Virement = new ClassVirement(SystemParameter);
            StockReport = new ClassReport(SystemParameter);
            Amortize = new ClassAmortize(SystemParameter);
            SCBHelp = new ClassSCBHelp(SystemParameter);
            BuyerLevel = new ClassBuyerLevel(SystemParameter);
            MemberLevel = new ClassMemberLevel(SystemParameter);
            MemberBaseInfo = new ClassMemberBaseInfo(SystemParameter);
            MemberPrice = new ClassMemberPrice(SystemParameter);
            MemberPresent = new ClassMemberPresent(SystemParameter);
            MemberIntegralPresent = new ClassMemberIntegralPresent(SystemParameter);
            MemberIntegralDeduct = new ClassMemberIntegralDeduct(SystemParameter);
            MemberPrepaid = new ClassPrepaid(SystemParameter);
            Memo = new ClassMemo(SystemParameter);
            mobileMessage = new MobileMessage(SystemParameter);
            mobileMessageParameter = new MobileMessageParameter(SystemParameter);
            Security = new ClassSecurity(SystemParameter);
            Feedback = new ClassFeedback(SystemParameter);
            #endregion
        }

        /// <summary>
        /// Passes the current SystemParameter.UserInfoString to the operation objects. Most receive
        /// it through their own SetUserInfoString call. The member-related objects, Memo,
        /// mobileMessage, mobileMessageParameter and Security are instead replaced by new instances
        /// built from SystemParameter. It requires InitStaticObject to have run first; otherwise
        /// the first call on a null field throws NullReferenceException and the objects after it
        /// are not updated.
        /// </summary>
        public static void SetUserInfoString()
        {

            MerchandiseInfo.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseUnit.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseSize.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseColor.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseSpecification.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseModel.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseVendor.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseBand.SetUserInfoString(SystemParameter.UserInfoString);
            Staff.SetUserInfoString(SystemParameter.UserInfoString);
            PALReason.SetUserInfoString(SystemParameter.UserInfoString);
            Backup.SetUserInfoString(SystemParameter.UserInfoString);
            Warehouse.SetUserInfoString(SystemParameter.UserInfoString);
            POS.SetUserInfoString(SystemParameter.UserInfoString);
            POSCustomPayMethod.SetUserInfoString(SystemParameter.UserInfoString);
            Bargainer.SetUserInfoString(SystemParameter.UserInfoString);
            Bank.SetUserInfoString(SystemParameter.UserInfoString);
            Account.SetUserInfoString(SystemParameter.UserInfoString);
            IncomeCategory.SetUserInfoString(SystemParameter.UserInfoString);
            PayoutCategory.SetUserInfoString(SystemParameter.UserInfoString);
            Stock.SetUserInfoString(SystemParameter.UserInfoString);
            StockIndent.SetUserInfoString(SystemParameter.UserInfoString);
            Sell.SetUserInfoString(SystemParameter.UserInfoString);
            SellIndent.SetUserInfoString(SystemParameter.UserInfoString);
            Expendable.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseStorage.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseTransform.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseBorrow.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseBorrowReturn.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseLoan.SetUserInfoString(SystemParameter.UserInfoString);
            MerchandiseLoanReturn.SetUserInfoString(SystemParameter.UserInfoString);
            AllmightyTrading.SetUserInfoString(SystemParameter.UserInfoString);
            CalneTraCapitalManage.SetUserInfoString(SystemParameter.UserInfoString);
            Redeploy.SetUserInfoString(SystemParameter.UserInfoString);
            PAL.SetUserInfoString(SystemParameter.UserInfoString);
            OtherIncome.SetUserInfoString(SystemParameter.UserInfoString);
            OtherPayout.SetUserInfoString(SystemParameter.UserInfoString);
            ReceivableIncome.SetUserInfoString(SystemParameter.UserInfoString);
            BadReceivableIncome.SetUserInfoString(SystemParameter.UserInfoString);
            DuePayout.SetUserInfoString(SystemParameter.UserInfoString);
            BadDuePayout.SetUserInfoString(SystemParameter.UserInfoString);
            LoanMoney.SetUserInfoString(SystemParameter.UserInfoString);
            ReturnLoanMoney.SetUserInfoString(SystemParameter.UserInfoString);
            BorrowMoney.SetUserInfoString(SystemParameter.UserInfoString);
            BadBLMoney.SetUserInfoString(SystemParameter.UserInfoString);
            ReturnBorrowMoney.SetUserInfoString(SystemParameter.UserInfoString);
            CheckStorage.SetUserInfoString(SystemParameter.UserInfoString);
            InitStorageBalance.SetUserInfoString(SystemParameter.UserInfoString);
            Virement.SetUserInfoString(SystemParameter.UserInfoString);
            StockReport.SetUserInfoString(SystemParameter.UserInfoString);
            Amortize.SetUserInfoString(SystemParameter.UserInfoString);
            SCBHelp.SetUserInfoString(SystemParameter.UserInfoString);
            BuyerLevel.SetUserInfoString(SystemParameter.UserInfoString);
            // From here through MemberPrepaid the fields are reassigned with new objects rather
            // than updated. Anything that captured one of these objects before this call still
            // refers to the previous instance.
            MemberLevel = new ClassMemberLevel(SystemParameter);
            MemberBaseInfo = new ClassMemberBaseInfo(SystemParameter);
            MemberPrice = new ClassMemberPrice(SystemParameter);
            MemberPresent = new ClassMemberPresent(SystemParameter);
            MemberIntegralPresent = new ClassMemberIntegralPresent(SystemParameter);
            MemberIntegralDeduct = new ClassMemberIntegralDeduct(SystemParameter);
            MemberPrepaid = new ClassPrepaid(SystemParameter);
            // Feedback is updated in place, unlike the rebuilt objects before and after it.
            Feedback.SetUserInfoString(SystemParameter.UserInfoString);


            // These four are rebuilt last. Their constructors are given the SystemParameter
            // instance, which carries the current UserInfoString, rather than the string itself.
            Memo = new ClassMemo(SystemParameter);
            mobileMessage = new MobileMessage(SystemParameter);
            mobileMessageParameter = new MobileMessageParameter(SystemParameter);
            Security = new ClassSecurity(SystemParameter);
            
        }

        //获取服务器的时间
        public static DateTime GetServerDateTime()
        {       

            // The local clock is read first so a value exists before the remote call. Any
            // exception is caught, whether from creating the proxy, rewriting the URL or the call
            // itself, and the local time is then returned, so callers cannot tell a server time
            // from the fallback.
            DateTime ServerDateTime = DateTime.Now;
            try
            {
                // The proxy's default Url is rewritten with the configured ServerAddress before
                // any request is made. SetUrl takes the string by ref, which is why the URL passes
                // through a local variable and is assigned back.
                ServiceUser.ServiceUser ws = new ServiceUser.ServiceUser();
                string url = ws.Url;
                ClassData.SetUrl(ref url, ClassStaticData.SystemParameter.ServerAddress);
                ws.Url = url;
                // Expect100Continue is a process-wide ServicePointManager setting. Turning it off
                // makes HTTP requests send their body without first waiting for a 100-Continue
                // reply, and the change affects every later request in the process, not only this
                // one.
                System.Net.ServicePointManager.Expect100Continue = false;
                ServerDateTime = ws.GetServerDatetime();
                return ServerDateTime;
            }
            catch
            {
                ServerDateTime = DateTime.Now;
                return ServerDateTime;
            }        
        }

        #region 
        /***********创建一个替代 System.Windows.Forms.MessageBox.Show 的静态方法（不显示广告等）************/
        public static DialogResult ShowMessage(IWin32Window window, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultbutton)
        {
            // Shows the processed text in the standard MessageBox and only checks, after the box
            // closes, whether ProcessMessageText changed it. If it did, the application is
            // terminated, but the user's button choice is still returned to the caller.
            DialogResult r;
            string showText = ProcessMessageText(text);
            r = MessageBox.Show(window, showText, caption, buttons, icon, defaultbutton);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return r;
        }
        /// <summary>
        /// Follows the same flow without an owner window or default button. A null text throws
        /// NullReferenceException inside ProcessMessageText before any box appears.
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult r;
            string showText = ProcessMessageText(text);
            r = MessageBox.Show(showText, caption, buttons, icon);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return r;
        }
        /// <summary>
        /// Same show-then-check sequence, with an owner window and a button set but the default
        /// icon.
        /// </summary>
        public static DialogResult ShowMessage(IWin32Window window, string text, string caption, MessageBoxButtons buttons)
        {
            DialogResult r;
            string showText = ProcessMessageText(text);
            r = MessageBox.Show(window, showText, caption, buttons);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return r;
        }
        /// <summary>
        /// Only a caption and text: the standard box with an OK button, followed by the same
        /// termination check.
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption)
        {
            DialogResult r;
            string showText = ProcessMessageText(text);
            r = MessageBox.Show(showText, caption);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return r;
        }
        /// <summary>
        /// Owner window and text only, no caption. The termination check uses String.Equals, an
        /// ordinal comparison, so any change to the text triggers shutdown.
        /// </summary>
        public static DialogResult ShowMessage(IWin32Window window, string text)
        {
            DialogResult r;
            string showText = ProcessMessageText(text);
            r = MessageBox.Show(window, showText);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return r;
        }
        /// <summary>
        /// This is the simplest overload. Like the others, it returns the DialogResult even when it
        /// has just called TerminateApplication.
        /// </summary>
        public static DialogResult ShowMessage(string text)
        {
            DialogResult r;
            string showText = ProcessMessageText(text);
            r = MessageBox.Show(showText);
            if (!showText.Equals(text))
            {
                TerminateApplication();
            }
            return r;
        }

        /// <summary>
        /// Returns the text unchanged unless it contains one of two server notices together with
        /// the cysalin-lqp marker. In that case it cuts the text so the marker and everything after
        /// it are not shown. A changed result is the signal every ShowMessage overload uses to
        /// terminate the application. The same-name staff login notice is checked first, so when
        /// both notices appear only its rule applies. A null text throws at the first IndexOf.
        /// </summary>
        private static string ProcessMessageText(string text)
        {
            #region == 这些信息不sing显示为宜 
            // For the same-name staff login notice, any text before the phrase is dropped as well
            // as the marker and what follows it.
            if (text.IndexOf("检测到同名员工登录") >= 0)
            {
                int beginIndex = text.IndexOf("检测到同名员工登录");
                int endIndex = text.IndexOf("cysalin-lqp");
                // The marker must come after the phrase. If the marker is missing (IndexOf gives
                // -1) or appears before the phrase, the text is returned unchanged and no shutdown
                // follows.
                if (endIndex > beginIndex)
                {
                    // Example: for "xx检测到同名员工登录...cysalin-lqpyy", beginIndex is 2. The result is
                    // the phrase through the last character before the marker.
                    text = text.Substring(beginIndex, endIndex - beginIndex);
                }
            }
            else if (text.IndexOf("活跃连接数已经达到最大活跃链接数限制：") >= 0)
            {
                // For the active-connection-limit notice, everything before the marker is kept,
                // including any text that precedes the phrase. For example, "abc" + phrase + "5" +
                // marker + "xyz" becomes "abc" + phrase + "5". A marker at index 0 gives an empty
                // string, which still differs from the input and so still causes shutdown.
                int endIndex = text.IndexOf("cysalin-lqp");
                if (endIndex >= 0)
                {
                    text = text.Substring(0, endIndex);
                }
            }
            #endregion
            return text;
        }

        /// <summary>
        /// 退出软件
        /// </summary>
        public static void TerminateApplication()
        {
            // Shows a wait message, attempts a server logout, writes the value meaning no to
            // IsRunningPOS in the config file, hides the wait message and ends the UI thread's
            // message loop. Every failure is swallowed. A failed logout still continues to the
            // config write and the exit, but an exception outside the inner try jumps straight to
            // the outer catch and skips fm.Hide and Application.ExitThread.
            try
            {
                // returnValue is passed by ref to both the logout call and ClassXML.Write, and
                // neither result is inspected here.
                string returnValue = "";
                ClassWaitMessage fm = new ClassWaitMessage("正在退出，请稍候......");
                fm.Show();
                try
                {

                    // The same URL rewrite and Expect100Continue setting as in GetServerDateTime,
                    // applied to the WebServiceUser proxy.
                    WebServiceUser.WebServiceUser ws = new WebServiceUser.WebServiceUser();
                    string url = ws.Url;
                    ClassData.SetUrl(ref url, ClassStaticData.SystemParameter.ServerAddress);
                    ws.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    ClassRAS.GetLocalHostIPAddress();
                    // Sends UserInfoString and SoftwareVersion with an empty third argument. Any
                    // exception, such as an unreachable server, is ignored so that shutdown
                    // continues.
                    ws.UserLogout(ClassStaticData.SystemParameter.UserInfoString, ClassStaticData.SoftwareVersion,
                        "", ref returnValue);

                }
                catch 
                {
                }

                ClassXML.Write(ClassStaticData.AppConfigFileName, "IsRunningPOS", "否", ref returnValue);

                fm.Hide();
                // ExitThread ends the message loop of the calling thread and closes its forms. It
                // does not stop other foreground threads.
                Application.ExitThread();
            }
            catch 
            {
            }
        }
        #endregion

        /// <summary>
        /// OK and YesNo go to the custom dialog forms, and every other button set goes to the
        /// standard MessageBox. The OK form receives the icon; the YesNo form does not. Each custom
        /// form is disposed after ShowDialog because WinForms does not dispose a form shown modally
        /// when it closes. The result is whatever that form's ShowDialog returns.
        /// </summary>
        public static DialogResult ShowMessage(IWin32Window window, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult r;
            string showText = ProcessMessageText(text);
            //系统MessageBoxButtons.OK(0) 是特别，表示带有关闭按钮
            if (buttons == MessageBoxButtons.OK)
            {
                FormMessageBoxWithQQ k = new FormMessageBoxWithQQ(caption, showText, null, icon, true);
                r = k.ShowDialog(window);

                k.Dispose();
            }
            else if (buttons == MessageBoxButtons.YesNo)
            {
                FormMessageBoxWithQQYesNo myk = new FormMessageBoxWithQQYesNo(caption, showText, null);
                r = myk.ShowDialog(window);
                myk.Dispose();
            }
            else
            {
                r = MessageBox.Show(window, showText, caption, buttons, icon);
            }
            //如果需要，退出软件
            if (!showText.Equals(text))
            {
                // As in the other overloads, termination happens only after the dialog has closed
                // and been disposed.
                TerminateApplication();
            }

            return r;
        }


        /// <summary>
        /// Like the overload above, except that useSystemMessageBox true forces the standard
        /// MessageBox even for OK and YesNo. For example, OK with false shows FormMessageBoxWithQQ,
        /// while OK with true, or OKCancel with either value, calls MessageBox.Show. This overload
        /// differs from the six-argument one with MessageBoxDefaultButton only in the type of its
        /// last parameter.
        /// </summary>
        public static DialogResult ShowMessage(IWin32Window window, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool useSystemMessageBox)
        {
            DialogResult r;
            string showText = ProcessMessageText(text);

            //显示的按钮为OK或者YESNO  同时使用非系统警告页面 4个组合
            if (buttons == MessageBoxButtons.OK && !useSystemMessageBox)
            {
                FormMessageBoxWithQQ k = new FormMessageBoxWithQQ(caption, showText, null, icon, true);
                r = k.ShowDialog(window);

                k.Dispose();
            }
            else if (buttons == MessageBoxButtons.YesNo && !useSystemMessageBox)
            {
                FormMessageBoxWithQQYesNo myk = new FormMessageBoxWithQQYesNo(caption, showText, null);
                r = myk.ShowDialog(window);
                myk.Dispose();
            }
            //使用系统的MessageBox 显示的其他组合 总是使用系统的MessageBox
            else
            {
                r = MessageBox.Show(window, showText, caption, buttons, icon);
            }
            //如果需要，退出软件
            if (!showText.Equals(text))
            {
                // The same shutdown check as every other ShowMessage overload, run after the
                // dialog has closed.
                TerminateApplication();
            }

            return r;
        }


        #endregion
    }
}
