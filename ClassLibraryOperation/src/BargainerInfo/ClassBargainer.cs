/*
 * Caches counterparty lists fetched from the ServiceBargainer web service and keeps them in step
 * with each server change. BargainerListAllTypeDS holds every loaded row. Load or LoadIncremental
 * filters it into BargainerListDS by the four flag columns and 有效, with RowCount tracking that
 * subset; LoadOther fills the separate OtherBargainerListDS and OtherRowCount. Write methods call
 * the service first and patch cached rows only on success, so the combo-box fillers, name checks
 * and Decode need a successful load before use. LoadIncremental can start from a local OLE DB
 * cache, reconcile it by checksums and write changes back on a background thread.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using ClassLibraryOperation.Bargainer;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryOperation.DataTransport;

namespace ClassLibraryOperation.BargainerInfo
{
    public class ClassBargainer
    {
        /// <summary>
        /// Names to delete from the local cache, handed from
        /// AdjustmentBargainerListLocalDatabase(string, ArrayList, DataSet) to the background
        /// thread it starts. Each call overwrites it, so a second call made before the thread reads
        /// the field replaces the first call's list.
        /// </summary>
        private ArrayList deleteLocalData1 = null;
        /// <summary>
        /// Set only by AdjustmentBargainerListLocalDatabase(string, ArrayList, DataSet). Both
        /// BargainerListDeleteLocalData overloads and BargainerListAddLocalData read it, so they
        /// use whatever connection string that method stored last, or an empty string if it never
        /// ran.
        /// </summary>
        private string LocalCacheDatabaseConnectionString = "";
        /// <summary>
        /// Rows the background thread inserts into the local cache, handed over the same way as
        /// deleteLocalData1. GetBargainerListIncremental has a ref parameter with the same name
        /// that shadows this field inside that method.
        /// </summary>
        private DataSet addServerDataDS = new DataSet();

        /// <summary>
        /// Guards the four computed columns added to BargainerListAllTypeDS. DataSet.Clear removes
        /// rows but keeps the columns, so adding them again after a reload would throw
        /// DuplicateNameException. This flag makes the add happen once per instance.
        /// </summary>
        private bool AdditionColumnsAdded = false;

        /// <summary>
        /// Copied from the system parameters in the constructor and replaceable through
        /// SetServerAddress. Every service call passes it to ClassData.SetUrl to rewrite the
        /// proxy's URL, and the ClassDataTransport calls receive it directly.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Passed to every service call and parsed by ClassUserInfo whenever a cached row needs the
        /// current UserID. SetUserInfoString replaces it; the new value applies from the next call,
        /// because each method builds a fresh proxy.
        /// </summary>
        private string UserInfoString = "";
        
        /// <summary>
        /// 往来单位总数
        /// </summary>
        public int RowCount = 0;
        /// <summary>
        /// 是否已经把数据库中的所有往来单位信息都装载到了DataSet中
        /// </summary>
        public bool AllLoaded = false;
        /// <summary>
        /// 是否已经装载了业务往来单位基本信息
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// 读取往来单位信息的时候是否是供货商
        /// </summary>
        public string IsVendor = "";
        /// <summary>
        /// 读取往来单位信息的时候是否是顾客
        /// </summary>
        public string IsBuyer = "";
        /// <summary>
        /// 读取往来单位信息的时候是否是资金往来单位
        /// </summary>
        public string IsDebtMoney = "";
        /// <summary>
        /// 读取往来单位信息的时候是否是商品往来单位
        /// </summary>
        public string IsDebtMerchandise = "";
        /// <summary>
        /// 数据库表中包含的所有往来单位信息，包括已经删除的。
        /// </summary>
        public DataSet BargainerListAllTypeDS = new DataSet();
        /// <summary>
        /// 读取业务往来单位基本信息后保存在这个DataSet中
        /// </summary>
        public DataSet BargainerListDS = new DataSet();
        /// <summary>
        /// 所有往来单位总数
        /// </summary>
        public int OtherRowCount = 0;
        /// <summary>
        /// 是否已经装载了往来单位基本信息
        /// </summary>
        public bool OtherLoaded = false;
        /// <summary>
        /// 读取往来单位信息的时候用有效状态查询
        /// </summary>
        public string ActiveState = "";
        /// <summary>
        /// 读取往来单位后保存在这个DataSet中
        /// </summary>
        public DataSet OtherBargainerListDS = new DataSet();
        /// <summary>
        /// Decode and OtherDecode hand this instance to FormChooseBargainerInMultiCode and, once
        /// the modal dialog closes, compare this value case-insensitively with the candidate names
        /// to pick the returned row. Nothing in this class clears it between calls.
        /// </summary>
        public string SelectedBargainerName = "";

        /// <summary>
        /// True while Load(..., int, ...) or LoadIncremental is building the lists. A second caller
        /// that sees it set waits in GetBargainerBaseInfoLoadState instead of loading again.
        /// Volatile makes the polling thread see the reset made by the loading thread.
        /// </summary>
        public volatile bool loadingBargainerBaseInfoList=false;

        /// <summary>
        /// Only the server address and user string are kept from the parameters. No data is fetched
        /// here, so the caches stay empty and the Loaded flags false until a load method runs.
        /// </summary>
        public ClassBargainer(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <param name="StateNumber">1:是；2：否；其他:%</param>
        public bool Load(string PIsVendor, string PIsBuyer, string PIsDebtMoney, string PIsDebtMerchandise, int StateNumber, ref string ErrorMessage)
        {
            // Becomes true on a cache hit, after a successful filter, or when a concurrent load
            // finishes with Loaded set.
            bool Result = false;
            
            // Another load is already running, so this call waits for its result instead of
            // fetching again. The waiting result reflects that load's filters, not the arguments
            // passed to this call.
            if (loadingBargainerBaseInfoList == true)
            {
                Result = GetBargainerBaseInfoLoadState(ref ErrorMessage);
            }
            else
            {
                // Set before any work, so a call arriving on another thread from here on takes the
                // waiting branch above.
                loadingBargainerBaseInfoList = true;

                // Maps StateNumber to the LIKE pattern used on 有效. For example, 1 gives "是", 2
                // gives "否", and any other number, such as 0 or 3, gives "%", which matches every
                // row whatever its state.
                string state = "%";
                if (StateNumber == 1) { state = "是"; }
                else if (StateNumber == 2) { state = "否"; }
                // Cache hit: the previous successful load used the same four flag patterns and the
                // same state pattern, so BargainerListDS already holds the wanted subset and no
                // service call is made.
                if (Loaded == true && IsVendor == PIsVendor && IsBuyer == PIsBuyer && IsDebtMoney == PIsDebtMoney && IsDebtMerchandise == PIsDebtMerchandise && ActiveState == state)
                {
                    Result = true;
                }
                else
                {
                    // The full list is downloaded only while AllLoaded is false. Once it is set,
                    // changing the filters just re-filters the rows already held in memory.
                    if (AllLoaded == false)
                    {
                        try
                        {
                            // Every service call in this class starts the same way: a new proxy
                            // whose default URL is rewritten with ServerAddress. Expect100Continue
                            // is set on the process-wide ServicePointManager, so it affects all
                            // HTTP requests in the process, not just this proxy.
                            ServiceBargainer Operation = new ServiceBargainer();
                            string url = Operation.Url;
                            ClassData.SetUrl(ref url, ServerAddress);
                            Operation.Url = url;
                            System.Net.ServicePointManager.Expect100Continue = false;
                            Operation.Credentials = System.Net.CredentialCache.DefaultCredentials;

                            // Clear empties the rows but keeps the table and columns from any
                            // earlier load, so Merge fills the existing schema. This is why the
                            // computed columns need the AdditionColumnsAdded guard.
                            BargainerListAllTypeDS.Clear();
                            BargainerListAllTypeDS.Merge(Operation.GetAllBargainerList(UserInfoString, ref ErrorMessage));
                            // Success is judged by ErrorMessage being empty after the call. The
                            // caller must therefore pass an empty string: any text already in it
                            // makes a good download count as a failure.
                            if (ErrorMessage == "")
                            {
                                if (AdditionColumnsAdded == false)
                                {
                                    // These four columns are not part of the downloaded data. They
                                    // are added empty to give the all-type table slots for
                                    // payable, receivable, money and merchandise summaries.
                                    BargainerListAllTypeDS.Tables[0].Columns.Add("应付货款余额", System.Type.GetType("System.Decimal"));
                                    BargainerListAllTypeDS.Tables[0].Columns.Add("应收货款余额", System.Type.GetType("System.Decimal"));
                                    BargainerListAllTypeDS.Tables[0].Columns.Add("资金往来余额", System.Type.GetType("System.Decimal"));
                                    BargainerListAllTypeDS.Tables[0].Columns.Add("商品往来汇总", System.Type.GetType("System.String"));
                                    AdditionColumnsAdded = true;
                                }
                                AllLoaded = true;
                            }
                            else
                            {
                                // With AllLoaded false, the filtering branch below is skipped,
                                // Loaded is cleared and the next call downloads again.
                                AllLoaded = false;
                                ErrorMessage += "错误代码：0503121931。装载往来单位基本信息失败。" + "\n";
                            }
                        }
                        catch (Exception e)
                        {
                            AllLoaded = false;

                            // Only the exception message is kept here, not the stack trace, unlike
                            // the write methods below, which append the whole exception.
                            ErrorMessage += e.Message;
                            ErrorMessage += "错误代码：0503121932。装载往来单位基本信息失败。";
                        }
                    }

                    // Reached after a fresh download or when the full list was already in memory.
                    // In both cases the subset is rebuilt from BargainerListAllTypeDS.
                    if (AllLoaded == true)
                    {
                        // The filters are stored only when the subset can be rebuilt, so a failed
                        // load leaves the previous filter values in place for the cache-hit test.
                        IsVendor = PIsVendor;
                        IsBuyer = PIsBuyer;
                        IsDebtMoney = PIsDebtMoney;
                        IsDebtMerchandise = PIsDebtMerchandise;


                        // Clone copies the schema without rows and gives BargainerListDS a new
                        // object. Any code still holding the old DataSet keeps its old rows and is
                        // not updated.
                        BargainerListDS = BargainerListAllTypeDS.Clone();
                        DataTable RawDataTable = BargainerListAllTypeDS.Tables[0];
                        DataRow[] drSelected;
                        //往来单位状态
                        drSelected = RawDataTable.Select("是否为供货商 like '" + EscapeQuotes(IsVendor) + "'"//供货商
                            + " AND 是否为顾客 like '" + EscapeQuotes(IsBuyer) + "'"//顾客
                            + " AND 是否有资金往来 like '" + EscapeQuotes(IsDebtMoney) + "'"//资金往来
                            + " AND 是否有商品往来 like '" + EscapeQuotes(IsDebtMerchandise) + "'"//商品往来
                            + " AND 有效 like '" + state + "'");//有效/无效
                        // ImportRow copies each selected row, with its values, into the cloned
                        // table. Edits to BargainerListDS rows therefore do not reach
                        // BargainerListAllTypeDS, which is why the write methods patch both sets.
                        for (int i = 0; i < drSelected.Length; i++)
                        {
                            BargainerListDS.Tables[0].ImportRow(drSelected[i]);
                        }

                        // RowCount is the loop bound used by the combo-box fillers and name
                        // lookups, so it must be kept equal to the subset's row count after every
                        // add or remove.
                        RowCount = BargainerListDS.Tables[0].Rows.Count;
                        ActiveState = state;
                        Loaded = true;
                        Result = true;
                    }
                    else
                    {
                        Loaded = false;
                        Result = false;
                    }
                }

                // Cleared on both the success and failure paths so that waiting callers stop
                // polling. The exceptions from the download are caught above, so this line is
                // reached after them too.
                loadingBargainerBaseInfoList = false;
            }

            return Result;
        }

        /// <summary>
        /// Polls once a second, up to 180 times, so a waiter gives up after about three minutes. It
        /// succeeds only when the loading flag has cleared and Loaded is true. For example, if the
        /// other load ends after 2.5 seconds, the third poll sees it and returns. It sleeps before
        /// its first check, so it always waits at least one second.
        /// </summary>
        private bool GetBargainerBaseInfoLoadState(ref string ErrorMessage)
        {
            bool Succeed = false;

            for (int i = 0; i < 180; i++)
            {
                System.Threading.Thread.Sleep(1000);//延时3分钟

                if (loadingBargainerBaseInfoList == false)
                {
                    if (Loaded == false)
                    {
                        break;
                    }
                    else
                    {
                        Succeed = true;
                        break;
                    }
                }
            }

            // Reached on timeout or when the other load ended with Loaded false. Both cases add
            // the same message.
            if (Succeed == false)
            {
                ErrorMessage += "错误代码：0803060152。装载业务往来单位基本信息失败。" + "\n";
            }

            return Succeed;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted literal in a DataTable.Select
        /// expression; null becomes an empty string. For example, O'Neil becomes O''Neil. LIKE
        /// wildcards are left as they are, so a "%" in a filter value still matches anything.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Copies rows of BargainerListDS into DS by category. "会员" keeps rows whose 是否为顾客 is '是';
        /// any other category keeps rows that are both vendor and money counterparties. DS is by
        /// reference, so the caller's DataSet is cleared and the caller's variable then points to a
        /// new clone holding the copied rows.
        /// </summary>
        private void FillDS(string Category, ref DataSet DS)
        {
            DataRow[] drSelected;
            string strSelect = "";

            if (Category == "会员")
            {
                strSelect = "是否为顾客='是'";
            }
            else
            {
                strSelect = "是否为供货商='是' AND 是否有资金往来='是'";
            }
            drSelected = BargainerListDS.Tables[0].Select(strSelect);


            // The caller's original DataSet is emptied, and the next line points the caller's
            // reference at a fresh clone. Other references to the old object see only the empty
            // table.
            DS.Clear();
            DS = BargainerListDS.Clone();


            for (int i = 0; i < drSelected.Length; i++)
            {
                DS.Tables[0].ImportRow(drSelected[i]);
            }
        }

        /// <summary>
        /// Reads the subset from a local OLE DB database instead of the service, always restricted
        /// to the current user and to 有效 = '是'. Its cache-hit test ignores ActiveState, and this
        /// overload never fills BargainerListAllTypeDS.
        /// </summary>
        public bool Load(string PIsVendor, string PIsBuyer, string PIsDebtMoney, string PIsDebtMerchandise, string LocalConnectionString, ref string ErrorMessage)
        {
            bool Result = false;
            if (Loaded == true && IsVendor == PIsVendor && IsBuyer == PIsBuyer && IsDebtMoney == PIsDebtMoney && IsDebtMerchandise == PIsDebtMerchandise)
            {
                Result = true;
            }
            else
            {
                // The filters are stored before the query runs, so after a failed query they
                // already hold the new values while Loaded is false.
                IsVendor = PIsVendor;
                IsBuyer = PIsBuyer;
                IsDebtMoney = PIsDebtMoney;
                IsDebtMerchandise = PIsDebtMerchandise;
                try
                {
                    ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);
                    OleDbConnection conn = new OleDbConnection(LocalConnectionString);
                    // OLE DB binds "?" placeholders by position, not by name. The "@" names below
                    // are only labels, so the AddWithValue calls must stay in the same order as
                    // the placeholders.
                    OleDbDataAdapter DataAdapterX = new OleDbDataAdapter("SELECT * FROM 往来单位基本信息"
                        + " WHERE 用户编号 = ?"
                        + " AND 是否为供货商 like ?" //供货商
                        + " AND 是否为顾客 like ?" //顾客
                        + " AND 是否有资金往来 like ?" //资金往来
                        + " AND 是否有商品往来 like ?" //商品往来
                        + " AND 有效='是'", conn);
                    // A null value is sent as an empty string; used as a LIKE pattern, that
                    // matches only empty column values.
                    DataAdapterX.SelectCommand.Parameters.AddWithValue("@UserID", UserInformation.UserID ?? "");
                    DataAdapterX.SelectCommand.Parameters.AddWithValue("@IsVendor", IsVendor ?? "");
                    DataAdapterX.SelectCommand.Parameters.AddWithValue("@IsBuyer", IsBuyer ?? "");
                    DataAdapterX.SelectCommand.Parameters.AddWithValue("@IsDebtMoney", IsDebtMoney ?? "");
                    DataAdapterX.SelectCommand.Parameters.AddWithValue("@IsDebtMerchandise", IsDebtMerchandise ?? "");
                    // Clear keeps the schema from an earlier fill. The adapter opens and closes
                    // the connection itself because it is given a closed one.
                    BargainerListDS.Clear();
                    DataAdapterX.Fill(BargainerListDS);
                    RowCount = BargainerListDS.Tables[0].Rows.Count;
                    Result = true;
                    Loaded = true;
                }
                catch (OleDbException ex)
                {
                    // Each OleDbError in the exception is listed with its index, message and
                    // source. Exceptions of other types are not caught here and reach the caller.
                    for (int i = 0; i < ex.Errors.Count; i++)
                    {
                        ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                            "Message: " + ex.Errors[i].Message + "\n" +
                            "Source: " + ex.Errors[i].Source + "\n";
                    }

                    Loaded = false;

                    ErrorMessage += "错误代码：0504191104。本地数据库操作失败。" + "\n";
                }
            }
            return Result;
        }

        /// <summary>
        /// 根据往来单位的类别自动往往来单位基本信息中新增一条往来单位信息
        /// </summary>
        /// <param name="BargainerName">新增往来单位名称</param>
        public bool SystemAutoAdd(string BargainerName, bool NeedConfirm, ref string ErrorMessage)
        {
            // Set true only on the paths that change the server or where the user declines to
            // merge names; error paths leave it false.
            bool Succeed = false;

            // Parsed once for its UserID, which goes into any cached rows created below.
            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                // The branches depend on whether the server already knows this name. If it does,
                // the existing record is given the current category or restored. If it does not, a
                // new record is inserted.
                if (Operation.BargainerExist(UserInfoString, BargainerName, ref ErrorMessage))
                {
                    //记录往来单位状态
                    string Category = "";
                    // The category comes from the filters of the last load, with the first flag
                    // equal to "是" winning in the order vendor, buyer, money, merchandise. For
                    // example, IsVendor "%" and IsBuyer "是" give 客户. With no "是" at all, the
                    // message added here makes ErrorMessage non-empty, so the check below sends
                    // the call to the check-failed branch.
                    if (IsVendor == "是") { Category = "供货商"; }
                    else if (IsBuyer == "是") { Category = "客户"; }
                    else if (IsDebtMoney == "是") { Category = "资金往来单位"; }
                    else if (IsDebtMerchandise == "是") { Category = "商品往来单位"; }
                    else { ErrorMessage += "错误代码：0503122039。自动新增往来单位类别无效。" + "\n"; }

                    // As the branch comments read, true means the name can be given the new
                    // category directly. False leads to the restore prompt for a deleted record
                    // that had business.
                    bool CanInsert = Operation.BargainerState(UserInfoString, BargainerName, ref ErrorMessage);
                    // Like the loads, this assumes ErrorMessage was empty on entry; any earlier
                    // text sends the call to the failure branch.
                    if (ErrorMessage == "")
                    {
                        if (CanInsert == true)//可以新增往来单位
                        {
                            if (Category != "")
                            {
                                bool CanSystemAdd = true;
                                // With NeedConfirm false, the category is added without asking.
                                // UpdateList always passes true, so the user confirms there.
                                if (NeedConfirm == true)
                                {
                                    string temp = Category;
                                    if (temp == "顾客") { temp = "客户"; }
                                    CanSystemAdd = (MessageBox.Show("您在" + temp + "一项中输入的“" + BargainerName + "”"
                                        + "在往来单位列表中已经存在，请您确认您现在输入的和已经存在的是否为同一个往来单位。" + "\n\n"
                                        + "如果它们不是同一个往来单位，请给您正准备输入的这个" + temp + "另起个名称，否则他们的账目会合并到一起，造成混乱；" + "\n\n"
                                        + "如果它们是同一个往来单位，系统可以自动的给“" + BargainerName + "”添加" + temp + "属性。" + "\n\n"
                                        + "请问它们是同一个往来单位吗？", "重要提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                }

                                // The user said the names are the same counterparty. The server
                                // record gets the category flag, and the caches are patched after
                                // the flag call succeeds.
                                if (CanSystemAdd == true)
                                {
                                    //自动更新往来单位类别
                                    bool AutoUpdateSucceed = false;
                                    switch (Category)
                                    {
                                        case "供货商":
                                            AutoUpdateSucceed = Operation.SetVendor(UserInfoString, BargainerName, ref ErrorMessage);
                                            break;
                                        case "客户":
                                            AutoUpdateSucceed = Operation.SetBuyer(UserInfoString, BargainerName, ref ErrorMessage);
                                            break;
                                        case "资金往来单位":
                                            AutoUpdateSucceed = Operation.SetDebtMoney(UserInfoString, BargainerName, ref ErrorMessage);
                                            break;
                                        case "商品往来单位":
                                            AutoUpdateSucceed = Operation.SetDebtMerchandise(UserInfoString, BargainerName, ref ErrorMessage);
                                            break;
                                    }

                                    if (AutoUpdateSucceed == true)//自动更新往来单位类别成功
                                    {
                                        //在缓存中增加新的往来单位记录--往来单位信息列表
                                        DataRow nDataRow = BargainerListDS.Tables[0].NewRow();
                                        // The cached subset row carries the user, the name, the
                                        // note and 有效; the category flag columns of this new row
                                        // are left unset in this branch.
                                        nDataRow["用户编号"] = UserInformation.UserID;
                                        nDataRow["往来单位名称"] = BargainerName;
                                        nDataRow["往来单位简称"] = BargainerName;
                                        nDataRow["说明"] = "系统自动增加项目";
                                        nDataRow["有效"] = "是";
                                        BargainerListDS.Tables[0].Rows.Add(nDataRow);
                                        // Keeps RowCount in step so fill and lookup loops include
                                        // the new row.
                                        RowCount = BargainerListDS.Tables[0].Rows.Count;

                                        //在缓存中增加新的往来单位记录--往来单位基本信息列表
                                        DataRow[] drInBargainerListAllType = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(BargainerName) + "'");
                                        // The all-type list already holds this name, so only the
                                        // matching flag is switched on there instead of adding a
                                        // row.
                                        if (drInBargainerListAllType.Length > 0)
                                        {
                                            switch (Category)
                                            {
                                                case "供货商":
                                                    drInBargainerListAllType[0]["是否为供货商"] = "是";
                                                    break;
                                                case "客户":
                                                    drInBargainerListAllType[0]["是否为顾客"] = "是";
                                                    break;
                                                case "资金往来单位":
                                                    drInBargainerListAllType[0]["是否有资金往来"] = "是";
                                                    break;
                                                case "商品往来单位":
                                                    drInBargainerListAllType[0]["是否有商品往来"] = "是";
                                                    break;
                                            }
                                        }
                                        Succeed = true;
                                    }
                                }
                                else
                                {
                                    // The user answered No. Nothing is changed, yet the call
                                    // counts as success, and UpdateList will still add the typed
                                    // name to the combo box.
                                    Succeed = true;
                                }
                            }
                        }
                        else//不可以新增往来单位
                        {
                            // The counterparty exists but cannot take the category directly. Yes
                            // restores it on the server and then sets the category flag; No ends
                            // the call with a cancel message and Succeed false.
                            if (MessageBox.Show("系统发现您在" + Category + "一项中输入的“" + BargainerName + "”是已被删除但曾经发生过业务关系的往来单位。" + "\n\n"
                                    + "若您现在输入的" + Category + "就是以前的那个往来单位的话，系统可以为您自动恢复这个往来单位，并同时增加" + Category + "属性。" + "\n\n"
                                    + "恢复请点是，不恢复请点否。", "确认恢复数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Restoring and setting the category are separate service calls.
                                // If the restore succeeds but the flag call fails, the server
                                // keeps the restored record while the caches are left unchanged.
                                if (Operation.ActiveBargainer(UserInfoString, BargainerName, ref ErrorMessage))
                                {
                                    bool AutoUpdateSucceed = false;
                                    switch (Category)
                                    {
                                        case "供货商":
                                            AutoUpdateSucceed = Operation.SetVendor(UserInfoString, BargainerName, ref ErrorMessage);
                                            break;
                                        case "客户":
                                            AutoUpdateSucceed = Operation.SetBuyer(UserInfoString, BargainerName, ref ErrorMessage);
                                            break;
                                        case "资金往来单位":
                                            AutoUpdateSucceed = Operation.SetDebtMoney(UserInfoString, BargainerName, ref ErrorMessage);
                                            break;
                                        case "商品往来单位":
                                            AutoUpdateSucceed = Operation.SetDebtMerchandise(UserInfoString, BargainerName, ref ErrorMessage);
                                            break;
                                    }

                                    if (AutoUpdateSucceed == true)
                                    {
                                        //在缓存中增加新的往来单位记录--往来单位信息列表
                                        DataRow nDataRow = BargainerListDS.Tables[0].NewRow();
                                        nDataRow["用户编号"] = UserInformation.UserID;
                                        nDataRow["往来单位名称"] = BargainerName;
                                        nDataRow["往来单位简称"] = BargainerName;
                                        nDataRow["说明"] = "系统自动增加项目";
                                        nDataRow["有效"] = "是";
                                        // Unlike the confirm branch above, the restored row
                                        // records its category flag in the subset row too.
                                        if (Category == "供货商") { nDataRow["是否为供货商"] = "是"; }
                                        if (Category == "客户") { nDataRow["是否为顾客"] = "是"; }
                                        if (Category == "资金往来单位") { nDataRow["是否有资金往来"] = "是"; }
                                        if (Category == "商品往来单位") { nDataRow["是否有商品往来"] = "是"; }
                                        BargainerListDS.Tables[0].Rows.Add(nDataRow);
                                        RowCount = BargainerListDS.Tables[0].Rows.Count;

                                        //在缓存中增加新的往来单位记录--往来单位基本信息列表
                                        DataRow[] drInBargainerListAllType = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(BargainerName) + "'");
                                        if (drInBargainerListAllType.Length > 0)
                                        {
                                            // The all-type row was kept with 有效 = '否' when it was
                                            // deleted, so restoring it here brings it back into
                                            // filters that require '是'.
                                            drInBargainerListAllType[0]["有效"] = "是";
                                            switch (Category)
                                            {
                                                case "供货商":
                                                    drInBargainerListAllType[0]["是否为供货商"] = "是";
                                                    break;
                                                case "客户":
                                                    drInBargainerListAllType[0]["是否为顾客"] = "是";
                                                    break;
                                                case "资金往来单位":
                                                    drInBargainerListAllType[0]["是否有资金往来"] = "是";
                                                    break;
                                                case "商品往来单位":
                                                    drInBargainerListAllType[0]["是否有商品往来"] = "是";
                                                    break;
                                            }
                                        }
                                        Succeed = true;
                                    }
                                }
                                else
                                {
                                    ErrorMessage += "错误代码：0603131007。激活往来单位基本信息失败。" + "\n";
                                }
                            }
                            else
                            {
                                ErrorMessage += "用户取消恢复操作。" + "\n";
                                Succeed = false;
                            }
                        }
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0603131006。检查往来单位基本信息失败。" + "\n";
                    }
                }//往来单位不存在
                else
                {
                    // A brand-new record is inserted with the current filter strings as its four
                    // flags, so a filter value such as "%" is sent and cached as written.
                    if (Operation.SystemAutoInsertBargainer(UserInfoString, BargainerName, IsVendor, IsBuyer, IsDebtMoney, IsDebtMerchandise, ref ErrorMessage))
                    {
                        //在缓存中增加新的往来单位记录--往来单位信息列表
                        DataRow nDataRow = BargainerListDS.Tables[0].NewRow();
                        nDataRow["用户编号"] = UserInformation.UserID;
                        nDataRow["往来单位名称"] = BargainerName;
                        nDataRow["往来单位简称"] = BargainerName;
                        nDataRow["往来单位编号"] = BargainerName;
                        nDataRow["是否为供货商"] = IsVendor;
                        nDataRow["是否为顾客"] = IsBuyer;
                        nDataRow["是否有资金往来"] = IsDebtMoney;
                        nDataRow["是否有商品往来"] = IsDebtMerchandise;
                        // The mnemonic comes from ClassData.MakeSpellCode and is cut to its first
                        // 20 characters. For example, a 26-character code keeps characters 0 to
                        // 19.
                        string AidCode = ClassData.MakeSpellCode(BargainerName, false, false, true);
                        if (AidCode.Length > 20) { AidCode = AidCode.Substring(0, 20); }
                        nDataRow["往来单位助记码"] = AidCode;
                        nDataRow["说明"] = "系统自动增加项目";
                        nDataRow["有效"] = "是";
                        BargainerListDS.Tables[0].Rows.Add(nDataRow);
                        RowCount = BargainerListDS.Tables[0].Rows.Count;

                        //在缓存中增加新的往来单位记录--往来单位基本信息列表
                        nDataRow = BargainerListAllTypeDS.Tables[0].NewRow();
                        nDataRow["用户编号"] = UserInformation.UserID;
                        nDataRow["往来单位名称"] = BargainerName;
                        nDataRow["往来单位简称"] = BargainerName;
                        nDataRow["往来单位编号"] = BargainerName;
                        nDataRow["是否为供货商"] = IsVendor;
                        nDataRow["是否为顾客"] = IsBuyer;
                        nDataRow["是否有资金往来"] = IsDebtMoney;
                        nDataRow["是否有商品往来"] = IsDebtMerchandise;
                        nDataRow["往来单位助记码"] = AidCode;
                        nDataRow["说明"] = "系统自动增加项目";
                        nDataRow["有效"] = "是";
                        BargainerListAllTypeDS.Tables[0].Rows.Add(nDataRow);
                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503121943。新增往来单位基本信息失败。" + "\n";
                    }
                }
            }
            catch (Exception e)
            {
                // The whole exception, including its stack trace, is appended here, not just its
                // message.
                ErrorMessage += e;
                ErrorMessage += "错误代码：0503121944。连接服务器失败。" + "\n";
            }

            return Succeed;
        }

        /// <summary>
        /// 根据往来单位的类别自动往往来单位基本信息中新增一条往来单位信息
        /// </summary>
        /// <param name="BargainerName">新增往来单位名称</param>
        public bool SystemAutoAddOtherBargainer(string BargainerName, bool NeedConfirm, ref string ErrorMessage)
        {
            // Works on OtherBargainerListDS only. A name that already exists counts as success
            // with no cache change, and a missing one is inserted on the server and then cached.
            bool Succeed = false;

            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.OtherBargainerExist(UserInfoString, BargainerName, ref ErrorMessage))
                {
                    Succeed = true;
                }//往来单位不存在
                else
                {
                    if (Operation.SystemAutoInsertOtherBargainer(UserInfoString, BargainerName, ref ErrorMessage))
                    {
                        //在缓存中增加新的往来单位记录--往来单位信息列表
                        DataRow nDataRow = OtherBargainerListDS.Tables[0].NewRow();
                        nDataRow["用户编号"] = UserInformation.UserID;
                        nDataRow["往来单位名称"] = BargainerName;
                        nDataRow["负责人"] = "系统自动增加项目";
                        OtherBargainerListDS.Tables[0].Rows.Add(nDataRow);
                        OtherRowCount = OtherBargainerListDS.Tables[0].Rows.Count;
                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0608111448。新增往来单位基本信息失败。" + "\n";
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0608111449。连接服务器失败。" + "\n";
            }

            return Succeed;
        }

        /// <summary>
        /// Rebuilds the list from BargainerListDS with a placeholder at index 0, so row i ends up
        /// at item i + 1. Only the first RowCount rows are read, which relies on RowCount matching
        /// the subset.
        /// </summary>
        public void FillComboBox(ref ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < this.RowCount; i++)
            {
                // Names are trimmed before they are shown, so UpdateList's trimmed comparison
                // matches them.
                string BargainerName = BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim();
                CB.Items.Add(BargainerName);
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// Same as the one-argument version, but it can skip the row whose trimmed name is
        /// "一般往来单位".
        /// </summary>
        public void FillComboBox(ref ComboBox CB, bool includeNormalBargainer)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < this.RowCount; i++)
            {
                string BargainerName = BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim();
                if (includeNormalBargainer == false)//是否用于销售，是的话就不包括“一般往来单位”
                {
                    if (BargainerName.Trim() != "一般往来单位")
                    {
                        CB.Items.Add(BargainerName);
                    }
                }
                else
                {
                    CB.Items.Add(BargainerName);
                }
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// TipMessageType 1 adds a typing placeholder; any other value adds no placeholder, so item
        /// indexes then match row indexes.
        /// </summary>
        public void FillComboBox(ref ComboBox CB, int TipMessageType, bool includeNormalBargainer)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            if (TipMessageType == 1)
            {
                CB.Items.Add("- 请输入或选择 -");
            }

            for (int i = 0; i < this.RowCount; i++)
            {
                string BargainerName = BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim();
                if (includeNormalBargainer == false)//是否用于销售，是的话就不包括“一般往来单位”
                {
                    if (BargainerName.Trim() != "一般往来单位")
                    {
                        CB.Items.Add(BargainerName);
                    }
                }
                else
                {
                    CB.Items.Add(BargainerName);
                }
            }

            CB.EndUpdate();
        }

        /// <summary>
        /// Same as the overload above with every row included.
        /// </summary>
        public void FillComboBox(ref ComboBox CB, int TipMessageType)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            if (TipMessageType == 1)
            {
                CB.Items.Add("- 请输入或选择 -");
            }

            for (int i = 0; i < this.RowCount; i++)
            {
                string BargainerName = BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim();
                CB.Items.Add(BargainerName);
            }

            CB.EndUpdate();
        }

        /// <summary>
        /// TipMessageType -1 skips Clear and BeginUpdate, so the names are appended after the items
        /// already in the box; FillALLComboBox-style merging can use this. Names from this list are
        /// not trimmed.
        /// </summary>
        public void FillOtherComboBox(ref ComboBox CB, int TipMessageType)
        {
            if (TipMessageType != -1)
            {
                CB.Items.Clear();
                CB.BeginUpdate();
            }

            if (TipMessageType == 1)
            {
                CB.Items.Add("- 请输入或选择 -");
            }

            for (int i = 0; i < this.OtherRowCount; i++)
            {
                string BargainerName = OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                CB.Items.Add(BargainerName);
            }

            CB.EndUpdate();
        }

        /// <summary>
        /// Adds OtherBargainerListDS names first and then the subset names, without trimming and
        /// without removing a name that appears in both lists.
        /// </summary>
        public void FillALLComboBox(ref ComboBox CB, int TipMessageType)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            if (TipMessageType == 1)
            {
                CB.Items.Add("- 请输入或选择 -");
            }

            for (int i = 0; i < this.OtherRowCount; i++)
            {
                string BargainerName = OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                CB.Items.Add(BargainerName);
            }
            for (int i = 0; i < this.RowCount; i++)
            {
                string BargainerName = BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                CB.Items.Add(BargainerName);
            }

            CB.EndUpdate();
        }

        /// <summary>
        /// 如果ComboBox的Text中的往来单位名称不存在的话，会自动为ComboBox的指定名称的往来单位增加往来单位基本信息
        /// </summary>
        public bool UpdateList(ref ComboBox CB, ref string ErrorMessage)
        {
            // Empty text and the two placeholder strings count as success with no lookup.
            bool Succeed = false;

            if (CB.Text == "" || CB.Text == "- 请选择 -" || CB.Text == "- 请输入或选择 -")
            {
                Succeed = true;
            }
            else
            {
                //判断往来单位名称是否存在
                bool Exists = false;
                string s = CB.Text.Trim();
                int Count1 = CB.Items.Count;
                // The typed text is compared case-insensitively and trimmed with every combo-box
                // item, so a name already listed, in any letter case, needs no server call.
                for (int i = 0; i < Count1; i++)
                {
                    if (CB.Items[i].ToString().Trim().ToUpper() == s.Trim().ToUpper())
                    {
                        Exists = true;
                        Succeed = true;
                        break;
                    }
                }

                //往来单位名称不存在
                if (Exists == false)
                {
                    // Not listed, so the name goes through SystemAutoAdd with a confirmation
                    // prompt; on success the typed text becomes a new item.
                    if (SystemAutoAdd(s, true, ref ErrorMessage))
                    {
                        CB.Items.Add(s);
                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503150155。自动新增往来单位信息失败。" + "\n";
                    }
                }
            }

            return Succeed;
        }
        /// <summary>
        /// 如果ComboBox的Text中的往来单位名称不存在的话，会自动为ComboBox的指定名称的往来单位增加往来单位基本信息
        /// </summary>
        public bool UpdateOtherBargainerList(ref ComboBox CB, ref string ErrorMessage)
        {
            // Same flow as UpdateList, but a missing name is created through
            // SystemAutoAddOtherBargainer in the separate list.
            bool Succeed = false;

            if (CB.Text == "" || CB.Text == "- 请选择 -" || CB.Text == "- 请输入或选择 -")
            {
                Succeed = true;
            }
            else
            {
                //判断往来单位名称是否存在
                bool Exists = false;
                string s = CB.Text.Trim();
                int Count1 = CB.Items.Count;
                for (int i = 0; i < Count1; i++)
                {
                    if (CB.Items[i].ToString().Trim().ToUpper() == s.Trim().ToUpper())
                    {
                        Exists = true;
                        Succeed = true;
                        break;
                    }
                }

                //往来单位名称不存在
                if (Exists == false)
                {
                    if (SystemAutoAddOtherBargainer(s, true, ref ErrorMessage))
                    {
                        CB.Items.Add(s);
                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0608111440。自动新增往来单位信息失败。" + "\n";
                    }
                }
            }

            return Succeed;
        }

        /// <summary>
        /// Looks up the exact, case-sensitive name among the first RowCount subset rows. Only a
        /// listed name reaches the server delete, so a counterparty outside the current filter
        /// reports that it does not exist.
        /// </summary>
        public bool Delete(string BargainerName, ref string ErrorMessage)
        {
            bool Succeed = false;

            int rowNumber = -1;
            bool BargainerExistsInList = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == BargainerName)
                {
                    rowNumber = i;
                    BargainerExistsInList = true;
                    break;
                }
            }

            if (BargainerExistsInList == true)
            {
                try
                {
                    ServiceBargainer Operation = new ServiceBargainer();
                    string url = Operation.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    Operation.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (Operation.DeleteBargainerInfo(UserInfoString, BargainerName, ref ErrorMessage))
                    {
                        // The index found before the service call is used, which relies on no row
                        // being added or removed from the subset during the call.
                        this.BargainerListDS.Tables[0].Rows.RemoveAt(rowNumber);
                        RowCount = this.BargainerListDS.Tables[0].Rows.Count;
                        DataRow[] drInBargainerListAllType = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(BargainerName) + "'");
                        if (drInBargainerListAllType.Length > 0)
                        {
                            // In the all-type list the row is kept and marked 有效 = '否' instead of
                            // removed, so a later filter on "否" or "%" still shows it and
                            // SystemAutoAdd can restore it.
                            drInBargainerListAllType[0]["有效"] = "否";
                        }
                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503301625。删除往来单位基本信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;
                    ErrorMessage += "错误代码：0503301626。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0503301627。该往来单位基本信息不存在。" + "\n";
            }

            return Succeed;
        }

        /// <summary>
        /// Same flow as Delete for OtherBargainerListDS. That list has no all-type copy, so the row
        /// is simply removed.
        /// </summary>
        public bool OtherBargainerDelete(string BargainerName, ref string ErrorMessage)
        {
            bool Succeed = false;

            int rowNumber = -1;
            bool BargainerExistsInList = false;
            for (int i = 0; i < this.OtherRowCount; i++)
            {
                if (this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == BargainerName)
                {
                    rowNumber = i;
                    BargainerExistsInList = true;
                    break;
                }
            }

            if (BargainerExistsInList == true)
            {
                try
                {
                    ServiceBargainer Operation = new ServiceBargainer();
                    string url = Operation.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    Operation.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (Operation.DeleteOtherBargainerInfo(UserInfoString, BargainerName, ref ErrorMessage))
                    {
                        this.OtherBargainerListDS.Tables[0].Rows.RemoveAt(rowNumber);
                        OtherRowCount = this.OtherBargainerListDS.Tables[0].Rows.Count;
                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0608110230。删除往来单位基本信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;
                    ErrorMessage += "错误代码：0608110231。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0608110232。该往来单位基本信息不存在。" + "\n";
            }

            return Succeed;
        }

        /// <summary>
        /// 判断某个名称是否为往来单位列表中已经存在的往来单位名称
        /// </summary>
        public bool BargainerNameExist(string BargainerName)
        {
            bool Result = false;

            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim().ToUpper() == BargainerName.Trim().ToUpper())
                {
                    Result = true;
                    break;
                }
            }

            return Result;
        }
        /// <summary>
        /// 判断某个名称是否为往来单位列表中已经存在的往来单位名称
        /// </summary>
        public bool OtherBargainerNameExist(string BargainerName)
        {
            bool Result = false;

            for (int i = 0; i < this.OtherRowCount; i++)
            {
                if (this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == BargainerName.ToUpper())
                {
                    Result = true;
                    break;
                }
            }

            return Result;
        }

        /// <summary>
        /// Inserts the full record on the server and, on success, caches it in both lists. The
        /// subset row is added whatever the current filter, and only the all-type row gets 有效 set
        /// to '是'.
        /// </summary>
        public bool Add(string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string ErrorMessage)
        {
            bool Succeed = false;

            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.InsertBargainerInfo(UserInfoString, BargainerName, IsVendor, IsBuyer, IsDueMoney, IsDueMerchandise, Name, Sex, JoinDate, Birthday, ID, Email, MSN, QQ, AidCode, Leader, Bank, AccountID, TaxID, Phone, Fax, Address, PostCode, HTTP, Memo, ref ErrorMessage))
                {
                    //在往来单位基本数据全集中增加新的往来单位记录
                    DataRow nDataRow2 = BargainerListAllTypeDS.Tables[0].NewRow();
                    nDataRow2["用户编号"] = UserInformation.UserID;
                    nDataRow2["往来单位名称"] = BargainerName;
                    nDataRow2["往来单位助记码"] = AidCode;
                    nDataRow2["是否为供货商"] = IsVendor;
                    nDataRow2["是否为顾客"] = IsBuyer;
                    nDataRow2["是否有资金往来"] = IsDueMoney;
                    nDataRow2["是否有商品往来"] = IsDueMerchandise;
                    nDataRow2["负责人"] = Leader;
                    nDataRow2["开户行"] = Bank;
                    nDataRow2["账号"] = AccountID;
                    nDataRow2["税号"] = TaxID;
                    nDataRow2["联系电话"] = Phone;
                    nDataRow2["传真"] = Fax;
                    nDataRow2["Email"] = Email;
                    nDataRow2["网址"] = HTTP;
                    nDataRow2["邮政地址"] = Address;
                    nDataRow2["邮政编码"] = PostCode;
                    nDataRow2["说明"] = Memo;
                    nDataRow2["姓名"] = Name;
                    nDataRow2["性别"] = Sex;
                    nDataRow2["入会日期"] = JoinDate;
                    nDataRow2["身份证号"] = ID;
                    nDataRow2["生日"] = Birthday;
                    nDataRow2["MSN"] = MSN;
                    nDataRow2["QQ"] = QQ;
                    nDataRow2["有效"] = "是";
                    BargainerListAllTypeDS.Tables[0].Rows.Add(nDataRow2);
                    //在符合条件的往来单位基本数据中增加新的往来单位记录
                    DataRow nDataRow = BargainerListDS.Tables[0].NewRow();
                    nDataRow["用户编号"] = UserInformation.UserID;
                    nDataRow["往来单位名称"] = BargainerName;
                    nDataRow["往来单位助记码"] = AidCode;
                    nDataRow["是否为供货商"] = IsVendor;
                    nDataRow["是否为顾客"] = IsBuyer;
                    nDataRow["是否有资金往来"] = IsDueMoney;
                    nDataRow["是否有商品往来"] = IsDueMerchandise;
                    nDataRow["负责人"] = Leader;
                    nDataRow["开户行"] = Bank;
                    nDataRow["账号"] = AccountID;
                    nDataRow["税号"] = TaxID;
                    nDataRow["联系电话"] = Phone;
                    nDataRow["传真"] = Fax;
                    nDataRow["Email"] = Email;
                    nDataRow["网址"] = HTTP;
                    nDataRow["邮政地址"] = Address;
                    nDataRow["邮政编码"] = PostCode;
                    nDataRow["说明"] = Memo;
                    nDataRow["姓名"] = Name;
                    nDataRow["性别"] = Sex;
                    nDataRow["入会日期"] = JoinDate;
                    nDataRow["身份证号"] = ID;
                    nDataRow["生日"] = Birthday;
                    nDataRow["MSN"] = MSN;
                    nDataRow["QQ"] = QQ;
                    BargainerListDS.Tables[0].Rows.Add(nDataRow);
                    // Recounted after the add so the fill and lookup loops include the new row.
                    RowCount = BargainerListDS.Tables[0].Rows.Count;
                    Succeed = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0504011129。新增往来单位基本信息失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0504011130。连接服务器失败。" + "\n";
            }

            return Succeed;
        }

        /// <summary>
        /// Finds the exact, case-sensitive name in the subset; when the loop breaks, i is left on
        /// the matching row and is reused below. The server update runs only for a listed name.
        /// </summary>
        public bool Update(string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string ErrorMessage)
        {
            bool Succeed = false;

            bool Exists = false;

            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);

            int i = 0;
            for (i = 0; i < this.RowCount; i++)
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == BargainerName)
                {
                    Exists = true;
                    break;
                }
            }

            if (Exists == true)
            {
                try
                {
                    ServiceBargainer Operation = new ServiceBargainer();
                    string url = Operation.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    Operation.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    if (Operation.UpdateBargainerInfo(UserInfoString, BargainerName, IsVendor, IsBuyer, IsDueMoney, IsDueMerchandise, Name, Sex, JoinDate, Birthday, ID, Email, MSN, QQ, AidCode, Leader, Bank, AccountID, TaxID, Phone, Fax, Address, PostCode, HTTP, Memo, ref ErrorMessage))
                    {
                        //更新往来单位基本信息列表
                        this.BargainerListDS.Tables[0].Rows[i]["用户编号"] = UserInformation.UserID;
                        this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"] = BargainerName;
                        this.BargainerListDS.Tables[0].Rows[i]["往来单位助记码"] = AidCode;
                        this.BargainerListDS.Tables[0].Rows[i]["是否为供货商"] = IsVendor;
                        this.BargainerListDS.Tables[0].Rows[i]["是否为顾客"] = IsBuyer;
                        this.BargainerListDS.Tables[0].Rows[i]["是否有资金往来"] = IsDueMoney;
                        this.BargainerListDS.Tables[0].Rows[i]["是否有商品往来"] = IsDueMerchandise;
                        this.BargainerListDS.Tables[0].Rows[i]["负责人"] = Leader;
                        this.BargainerListDS.Tables[0].Rows[i]["开户行"] = Bank;
                        this.BargainerListDS.Tables[0].Rows[i]["账号"] = AccountID;
                        this.BargainerListDS.Tables[0].Rows[i]["税号"] = TaxID;
                        this.BargainerListDS.Tables[0].Rows[i]["联系电话"] = Phone;
                        this.BargainerListDS.Tables[0].Rows[i]["传真"] = Fax;
                        this.BargainerListDS.Tables[0].Rows[i]["Email"] = Email;
                        this.BargainerListDS.Tables[0].Rows[i]["网址"] = HTTP;
                        this.BargainerListDS.Tables[0].Rows[i]["邮政地址"] = Address;
                        this.BargainerListDS.Tables[0].Rows[i]["邮政编码"] = PostCode;
                        this.BargainerListDS.Tables[0].Rows[i]["说明"] = Memo;
                        this.BargainerListDS.Tables[0].Rows[i]["姓名"] = Name;
                        this.BargainerListDS.Tables[0].Rows[i]["性别"] = Sex;
                        this.BargainerListDS.Tables[0].Rows[i]["入会日期"] = JoinDate;
                        this.BargainerListDS.Tables[0].Rows[i]["身份证号"] = ID;
                        this.BargainerListDS.Tables[0].Rows[i]["生日"] = Birthday;
                        this.BargainerListDS.Tables[0].Rows[i]["MSN"] = MSN;
                        this.BargainerListDS.Tables[0].Rows[i]["QQ"] = QQ;
                        //更新往来单位基本信息全集
                        DataRow[] drInBargainerListAllType = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(BargainerName) + "'");
                        if (drInBargainerListAllType.Length > 0)
                        {
                            drInBargainerListAllType[0]["用户编号"] = UserInformation.UserID;
                            drInBargainerListAllType[0]["往来单位名称"] = BargainerName;
                            drInBargainerListAllType[0]["往来单位助记码"] = AidCode;
                            drInBargainerListAllType[0]["是否为供货商"] = IsVendor;
                            drInBargainerListAllType[0]["是否为顾客"] = IsBuyer;
                            drInBargainerListAllType[0]["是否有资金往来"] = IsDueMoney;
                            drInBargainerListAllType[0]["是否有商品往来"] = IsDueMerchandise;
                            drInBargainerListAllType[0]["负责人"] = Leader;
                            drInBargainerListAllType[0]["开户行"] = Bank;
                            drInBargainerListAllType[0]["账号"] = AccountID;
                            drInBargainerListAllType[0]["税号"] = TaxID;
                            drInBargainerListAllType[0]["联系电话"] = Phone;
                            drInBargainerListAllType[0]["传真"] = Fax;
                            drInBargainerListAllType[0]["Email"] = Email;
                            drInBargainerListAllType[0]["网址"] = HTTP;
                            drInBargainerListAllType[0]["邮政地址"] = Address;
                            drInBargainerListAllType[0]["邮政编码"] = PostCode;
                            drInBargainerListAllType[0]["说明"] = Memo;
                            drInBargainerListAllType[0]["姓名"] = Name;
                            drInBargainerListAllType[0]["性别"] = Sex;
                            drInBargainerListAllType[0]["入会日期"] = JoinDate;
                            drInBargainerListAllType[0]["身份证号"] = ID;
                            drInBargainerListAllType[0]["生日"] = Birthday;
                            drInBargainerListAllType[0]["MSN"] = MSN;
                            drInBargainerListAllType[0]["QQ"] = QQ;
                        }
                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0504030937。更新往来单位基本信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;
                    ErrorMessage += "错误代码：0504030938。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0504030939。该往来单位基本信息不存在。" + "\n";
            }

            return Succeed;
        }
        
        /// <summary>
        /// Finds a subset row from a typed code. LIKE escaping runs first: "[" must be replaced
        /// before "%" and "*", or the brackets those replacements add would be escaped again. For
        /// example, "a%b" becomes "a[%]b". A null Code throws at the first Replace.
        /// </summary>
        public DataRow Decode(string Code)
        {
            DataRow Bargainer = null;

            Code = Code.Replace("[", "[[]");
            Code = Code.Replace("%", "[%]");
            Code = Code.Replace("*", "[*]");
            Code = Code.Replace("'", "''");

            // A row matches when the code appears anywhere in the name, short name or mnemonic, or
            // equals the number exactly.
            string selectString = "往来单位名称 LIKE '%" + Code + "%'"
                + " OR 往来单位简称 LIKE '%" + Code + "%'"
                + " OR 往来单位编号='" + Code + "'"
                + " OR 往来单位助记码 LIKE '%" + Code + "%'";

            DataRow[] drsBargainerName = BargainerListDS.Tables[0].Select(selectString);
            // No match returns null. One match returns that row directly without showing the
            // dialog.
            if (drsBargainerName.Length > 0)
            {
                if (drsBargainerName.Length == 1)
                {
                    Bargainer = drsBargainerName[0];
                }
                else
                {
                    // Several matches: the candidates are copied into a clone, and a modal chooser
                    // is shown with this instance and the copies.
                    DataSet dataset2 = BargainerListDS.Clone();

                    for (int i = 0; i < drsBargainerName.Length; i++)
                    {
                        dataset2.Tables[0].ImportRow(drsBargainerName[i]);
                    }

                    FormChooseBargainerInMultiCode Dialog = new FormChooseBargainerInMultiCode(this, dataset2);
                    Dialog.ShowDialog();


                    // The returned row is an original subset row, not the dialog's copy. If no
                    // candidate equals SelectedBargainerName, ignoring case and spaces, null is
                    // returned.
                    for (int i = 0; i < drsBargainerName.Length; i++)
                    {
                        if (drsBargainerName[i]["往来单位名称"].ToString().Trim().ToUpper() == this.SelectedBargainerName.Trim().ToUpper())
                        {
                            Bargainer = drsBargainerName[i];
                            break;
                        }
                    }
                }

            }

            return Bargainer;
        }

        /// <summary>
        /// Same as Decode for OtherBargainerListDS, matching only on name or mnemonic because this
        /// list has no short-name or number columns in the query.
        /// </summary>
        public DataRow OtherDecode(string Code)
        {
            DataRow Bargainer = null;

            Code = Code.Replace("[", "[[]");
            Code = Code.Replace("%", "[%]");
            Code = Code.Replace("*", "[*]");
            Code = Code.Replace("'", "''");

            string selectString = "往来单位名称 LIKE '%" + Code + "%'"//根据往来单位名称匹配
                + " OR 往来单位助记码 LIKE '%" + Code + "%'";//根据往来单位助记码匹配
            DataRow[] drsBargainerName = OtherBargainerListDS.Tables[0].Select(selectString);
            if (drsBargainerName.Length > 0)
            {
                if (drsBargainerName.Length == 1)
                {
                    Bargainer = drsBargainerName[0];
                }
                else
                {
                    DataSet dataset2 = OtherBargainerListDS.Clone();

                    for (int i = 0; i < drsBargainerName.Length; i++)
                    {
                        dataset2.Tables[0].ImportRow(drsBargainerName[i]);
                    }

                    FormChooseBargainerInMultiCode Dialog = new FormChooseBargainerInMultiCode(this, dataset2);
                    Dialog.ShowDialog();


                    for (int i = 0; i < drsBargainerName.Length; i++)
                    {
                        if (drsBargainerName[i]["往来单位名称"].ToString().Trim().ToUpper() == this.SelectedBargainerName.Trim().ToUpper())
                        {
                            Bargainer = drsBargainerName[i];
                            break;
                        }
                    }
                }
            }

            return Bargainer;
        }

        /// <summary>
        /// 用户信息字符串
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            this.UserInfoString = UIS;
        }

        /// <summary>
        /// 服务器地址
        /// </summary>
        public void SetServerAddress(string SA)
        {
            this.ServerAddress = SA;
        }

        /// <summary>
        /// 获取往来单位的状态
        /// </summary>
        public string BargainerNameState(string BargainerName, ref string ErrorMessage)
        {
            // An empty string is returned when the call throws; otherwise the service's answer is
            // passed through unchanged.
            string State = "";

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                State = Operation.BargainerNameState(UserInfoString, BargainerName, ref ErrorMessage);
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0511190844。连接服务器失败。" + "\n";
            }

            return State;
        }

        /// <summary>
        /// Finds the old name case-insensitively in the subset and renames it there after the
        /// server rename succeeds. The all-type row is then found by the old name through Select
        /// and renamed as well.
        /// </summary>
        public bool UpdateBargainerName(string OperatingBargainerName, string NewBargainerName, ref string ErrorMessage)
        {
            bool Succeed = false;

            bool Exists = false;

            int i = 0;
            for (i = 0; i < this.RowCount; i++)
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == OperatingBargainerName.ToUpper())
                {
                    Exists = true;
                    break;
                }
            }

            if (Exists == true)
            {
                try
                {
                    ServiceBargainer Operation = new ServiceBargainer();
                    string url = Operation.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    Operation.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    if (Operation.UpdateBargainerName(UserInfoString, OperatingBargainerName, NewBargainerName, ref ErrorMessage))
                    {
                        // i still points at the row found by the loop, since the loop breaks as
                        // soon as it matches.
                        BargainerListDS.Tables[0].Rows[i]["往来单位名称"] = NewBargainerName;
                        //更新往来单位基本信息全集
                        DataRow[] drInBargainerListAllType = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(OperatingBargainerName) + "'");
                        if (drInBargainerListAllType.Length > 0)
                        {
                            drInBargainerListAllType[0]["往来单位名称"] = NewBargainerName;
                        }

                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0508021730。更新往来单位或业务往来单位基本信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;
                    ErrorMessage += "错误代码：0508021732。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0508021731。该往来单位或业务往来单位基本信息不存在。" + "\n";
            }

            return Succeed;
        }

        /// <summary>
        /// Same rename flow for OtherBargainerListDS, which has no all-type copy to patch.
        /// </summary>
        public bool UpdateOtherBargainerName(string OperatingBargainerName, string NewBargainerName, ref string ErrorMessage)
        {
            bool Succeed = false;

            bool Exists = false;

            int i = 0;
            for (i = 0; i < this.OtherRowCount; i++)
            {
                if (this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == OperatingBargainerName.ToUpper())
                {
                    Exists = true;
                    break;
                }
            }

            if (Exists == true)
            {
                try
                {
                    ServiceBargainer Operation = new ServiceBargainer();
                    string url = Operation.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    Operation.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    if (Operation.UpdateOtherBargainerName(UserInfoString, OperatingBargainerName, NewBargainerName, ref ErrorMessage))
                    {
                        this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"] = NewBargainerName;

                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0608111140。更新往来单位基本信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;
                    ErrorMessage += "错误代码：0608111141。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0608111142。该往来单位基本信息不存在。" + "\n";
            }

            return Succeed;
        }

        public bool BargainerCanBeDeleted(string BargainerName, ref string ErrorMessage)
        {
            // Starts true, so if the service call throws, the method returns true and the
            // exception text is added to ErrorMessage.
            bool Result = true;
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                Result = Operation.BargainerCanBeDeleted(UserInfoString, BargainerName, ref ErrorMessage);
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0510120919。连接服务器失败。" + "\n";
            }

            return Result;
        }

        public string GetNewMemberID(ref string ErrorMessage)
        {
            // An empty string is returned if the call throws; otherwise it is whatever the service
            // returns.
            string Result = "";
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                Result = Operation.GetNewMemberID(UserInfoString, ref ErrorMessage);
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0510130920。连接服务器失败。" + "\n";
            }

            return Result;
        }

        /// <summary>
        /// After a successful server restore, the first row with this name in each list is marked
        /// 有效 = '是'. A name not in a list is skipped without error.
        /// </summary>
        public bool ActiveBargainer(string BargainerName, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                Result = Operation.ActiveBargainer(UserInfoString, BargainerName, ref ErrorMessage);

                if (Result == true)
                {
                    DataRow[] drBeModify = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(BargainerName) + "'");
                    if (drBeModify.Length > 0) { drBeModify[0]["有效"] = "是"; }

                    drBeModify = BargainerListDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(BargainerName) + "'");
                    if (drBeModify.Length > 0) { drBeModify[0]["有效"] = "是"; }
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0511181031。连接服务器失败。" + "\n";
            }

            return Result;
        }

        /// <summary>
        /// 初始化应付账款余额
        /// </summary>
        public bool InitDueMoney(string VendorName, decimal InitMoney, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                Result = Operation.InitDueMoney(UserInfoString, VendorName, InitMoney, ref ErrorMessage);

                if (Result == true)
                {
                    // Loops to Rows.Count rather than RowCount; the two are kept equal by the
                    // other methods.
                    for (int i = 0; i < this.BargainerListDS.Tables[0].Rows.Count; i++)
                    {
                        string p_VendorName = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                        if (VendorName.Trim().ToUpper() == p_VendorName.Trim().ToUpper())
                        {
                            this.BargainerListDS.Tables[0].Rows[i]["应付账款初始化余额"] = InitMoney;
                            break;
                        }
                    }

                    DataRow[] drBeModify = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(VendorName) + "'");
                    if (drBeModify.Length > 0)
                    {
                        drBeModify[0]["应付账款初始化余额"] = InitMoney;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0607261700。连接服务器失败。" + "\n";
            }

            return Result;
        }
        /// <summary>
        /// 初始化应收账款余额
        /// </summary>
        public bool InitReceivableMoney(string BuyerName, decimal InitMoney, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                Result = Operation.InitReceivableMoney(UserInfoString, BuyerName, InitMoney, ref ErrorMessage);

                if (Result == true)
                {
                    for (int i = 0; i < this.BargainerListDS.Tables[0].Rows.Count; i++)
                    {
                        string p_BuyerName = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                        if (BuyerName.Trim().ToUpper() == p_BuyerName.Trim().ToUpper())
                        {
                            this.BargainerListDS.Tables[0].Rows[i]["应收账款初始化余额"] = InitMoney;
                            break;
                        }
                    }

                    DataRow[] drBeModify = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(BuyerName) + "'");
                    if (drBeModify.Length > 0)
                    {
                        drBeModify[0]["应收账款初始化余额"] = InitMoney;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0607261718。连接服务器失败。" + "\n";
            }

            return Result;
        }
        /// <summary>
        /// 初始化资金往来余额
        /// </summary>
        public bool InitBLMoney(string MoneyBargainerName, decimal InitMoney, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                Result = Operation.InitBLMoney(UserInfoString, MoneyBargainerName, InitMoney, ref ErrorMessage);

                if (Result == true)
                {
                    for (int i = 0; i < this.BargainerListDS.Tables[0].Rows.Count; i++)
                    {
                        string p_VendorName = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                        if (MoneyBargainerName.Trim().ToUpper() == p_VendorName.Trim().ToUpper())
                        {
                            this.BargainerListDS.Tables[0].Rows[i]["资金往来初始化余额"] = InitMoney;
                            break;
                        }
                    }

                    DataRow[] drBeModify = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(MoneyBargainerName) + "'");
                    if (drBeModify.Length > 0)
                    {
                        drBeModify[0]["资金往来初始化余额"] = InitMoney;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0607271820。连接服务器失败。" + "\n";
            }

            return Result;
        }

        /// <summary>
        /// Downloads the other list once; after success OtherLoaded makes later calls return true
        /// without contacting the server. Like Load, it needs an empty ErrorMessage on entry, since
        /// any text is read as failure.
        /// </summary>
        public bool LoadOther(ref string ErrorMessage)
        {
            bool Result = false;

            if (OtherLoaded == true)
            {
                Result = true;
            }
            else
            {
                try
                {
                    ServiceBargainer Operation = new ServiceBargainer();
                    string url = Operation.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    Operation.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    Operation.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    OtherBargainerListDS.Clear();
                    OtherBargainerListDS.Merge(Operation.GetOtherBargainerList(UserInfoString, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        OtherRowCount = OtherBargainerListDS.Tables[0].Rows.Count;
                        OtherLoaded = true;
                        Result = true;
                    }
                    else
                    {
                        OtherLoaded = false;
                        ErrorMessage += "错误代码：0608101630。装载往来单位基本信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    OtherLoaded = false;

                    ErrorMessage += e.Message;
                    ErrorMessage += "错误代码：0608101631。装载往来单位基本信息失败。";
                }
            }

            return Result;
        }

        /// <summary>
        /// Inserts the record on the server and, on success, appends a matching row to
        /// OtherBargainerListDS and recounts OtherRowCount.
        /// </summary>
        public bool AddOther(string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email,
            string MSN,
            string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode,
            ref string ErrorMessage)
        {
            bool Succeed = false;

            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.InsertOtherBargainerInfo(UserInfoString, BargainerName, Leader, Bank, AccountID, TaxID, Email, MSN, QQ, Phone, Fax, Address, PostCode, HTTP, AidCode, ref ErrorMessage))
                {
                    DataRow nDataRow = OtherBargainerListDS.Tables[0].NewRow();
                    nDataRow["用户编号"] = UserInformation.UserID;
                    nDataRow["往来单位名称"] = BargainerName;
                    nDataRow["负责人"] = Leader;
                    nDataRow["开户行"] = Bank;
                    nDataRow["账号"] = AccountID;
                    nDataRow["税号"] = TaxID;
                    nDataRow["联系电话"] = Phone;
                    nDataRow["传真"] = Fax;
                    nDataRow["Email"] = Email;
                    nDataRow["网址"] = HTTP;
                    nDataRow["邮政地址"] = Address;
                    nDataRow["邮政编码"] = PostCode;
                    nDataRow["MSN"] = MSN;
                    nDataRow["QQ"] = QQ;
                    nDataRow["往来单位助记码"] = AidCode;
                    OtherBargainerListDS.Tables[0].Rows.Add(nDataRow);
                    OtherRowCount = OtherBargainerListDS.Tables[0].Rows.Count;

                    Succeed = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0608111111。新增往来单位基本信息失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e;
                ErrorMessage += "错误代码：0608111112。连接服务器失败。" + "\n";
            }

            return Succeed;
        }

        /// <summary>
        /// Finds the name ignoring case and surrounding spaces, and after the server update
        /// overwrites every cached column of that row.
        /// </summary>
        public bool UpdateOther(string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email,
            string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode ,ref string ErrorMessage)
        {
            bool Succeed = false;

            bool Exists = false;

            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);

            int i = 0;
            for (i = 0; i < this.OtherRowCount; i++)
            {
                if (this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim().ToUpper() == BargainerName.Trim().ToUpper())
                {
                    Exists = true;
                    break;
                }
            }

            if (Exists == true)
            {
                try
                {
                    ServiceBargainer Operation = new ServiceBargainer();
                    string url = Operation.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    Operation.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    if (Operation.UpdateOtherBargainerInfo(UserInfoString, BargainerName, Leader, Bank, AccountID, TaxID, Email, MSN, QQ, Phone, Fax, Address, PostCode, HTTP, AidCode, ref ErrorMessage))
                    {
                        this.OtherBargainerListDS.Tables[0].Rows[i]["用户编号"] = UserInformation.UserID;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"] = BargainerName;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["负责人"] = Leader;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["开户行"] = Bank;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["账号"] = AccountID;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["税号"] = TaxID;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["联系电话"] = Phone;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["传真"] = Fax;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["Email"] = Email;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["网址"] = HTTP;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["邮政地址"] = Address;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["邮政编码"] = PostCode;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["MSN"] = MSN;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["QQ"] = QQ;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位助记码"] = AidCode;

                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0608111115。更新往来单位基本信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;
                    ErrorMessage += "错误代码：0608111116。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0608111117。该往来单位基本信息不存在。" + "\n";
            }

            return Succeed;
        }
        
        /// <summary>
        ///得到客户的累计消费额
        /// </summary>
        public decimal GetCustomTotalMoney(string CustomName, DateTime DateFrom, DateTime DateTo,ref string ErrorMessage)
        {
            // Starts at -1, which is returned when the call throws. Any negative total returned by
            // the service is also reported as a load failure.
            decimal TotalMoney = new decimal(-1);
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                TotalMoney = Operation.GetCustomTotalMoney(UserInfoString, CustomName, DateFrom,DateTo, ref ErrorMessage);
                if (TotalMoney < new decimal(0))
                {
                    ErrorMessage += "错误代码：0612021628。装载客户累计消费金额失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0612021629。装载客户累计消费金额失败。";
            }
            return TotalMoney;

        }
        /// <summary>
        /// 得到客户的赠送列表
        /// </summary>
        public bool GetCustomLargess(string CustomName, DateTime DateFrom, DateTime DateTo,ref DataSet DS, ref string ErrorMessage)
        {
            // The caller's DataSet is cleared before merging. True depends on ErrorMessage being
            // empty, so the caller must pass it in empty.
            bool Result = false;
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                Operation.Credentials = System.Net.CredentialCache.DefaultCredentials;

                DS.Clear();
                DS.Merge(Operation.GetCustomLargess(UserInfoString, CustomName, DateFrom, DateTo,ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    Result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0612021634。装载赠送商品列表失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0612021635。装载赠送商品列表失败。";
            }

            return Result;
        }
        /// <summary>
        /// 得到客户的商品价格列表
        /// </summary>
        public bool LoadCustomPriceList(string CustomName, string merchandiseID, DateTime DateFrom, DateTime DateTo,ref DataSet DS, ref string ErrorMessage)
        {
            // Same pattern as GetCustomLargess for the price list of one item and customer over
            // the date range.
            bool Result = false;
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                Operation.Credentials = System.Net.CredentialCache.DefaultCredentials;

                DS.Clear();
                DS.Merge(Operation.LoadCustomPriceList(UserInfoString, CustomName, merchandiseID, DateFrom, DateTo,ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    Result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0612031653。装载商品价格列表失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0612031654。装载商品价格列表失败。";
            }
            return Result;
        }
        /// <summary>
        /// 从数据库里拿到包含顾客的往来单位列表
        /// </summary>
        public bool FillComboBoxOfBuyerNameList(string LoadMode,ref ComboBox CB, ref string ErrorMessage)
        {
            // Fetches buyer names into a temporary DataSet. The combo box is cleared and refilled
            // only when ErrorMessage stays empty, so a failed call leaves its items as they were.
            bool Result = false;

            DataSet ds = new DataSet();
            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                Operation.Credentials = System.Net.CredentialCache.DefaultCredentials;

                ds.Merge(Operation.GetBuyerNameList(UserInfoString,LoadMode ,ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    CB.Items.Clear();
                    CB.BeginUpdate();
                    CB.Items.Add("- 请输入或选择 -");
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        string Custom = ds.Tables[0].Rows[i]["往来单位名称"].ToString();
                        CB.Items.Add(Custom);
                    }
                    CB.EndUpdate();

                    Result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0612131019。装载客户姓名列表信息失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0612131020。装载客户姓名列表信息失败。";
            }

            return Result;
        }

        /// <summary>
        /// A shorter Update that sends only personal and contact fields to UpdateBargainerInfoPart;
        /// the flags, bank, tax and note columns in both caches are left untouched.
        /// </summary>
        public bool Update(string BargainerName, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, 
            string Email, string MSN, string QQ, string AidCode, string Phone, string Address, string PostCode, ref string ErrorMessage)
        {
            bool Succeed = false;

            bool Exists = false;

            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);

            int i = 0;
            for (i = 0; i < this.RowCount; i++)
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == BargainerName)
                {
                    Exists = true;
                    break;
                }
            }

            if (Exists == true)
            {
                try
                {
                    ServiceBargainer Operation = new ServiceBargainer();
                    string url = Operation.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    Operation.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    if (Operation.UpdateBargainerInfoPart(UserInfoString, BargainerName, Name, Sex, JoinDate, Birthday, ID,Email, MSN, QQ, AidCode, Phone, Address, PostCode, ref ErrorMessage))
                    {
                        //更新往来单位基本信息列表
                        this.BargainerListDS.Tables[0].Rows[i]["用户编号"] = UserInformation.UserID;
                        this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"] = BargainerName;
                        this.BargainerListDS.Tables[0].Rows[i]["往来单位助记码"] = AidCode;
                        this.BargainerListDS.Tables[0].Rows[i]["Email"] = Email;
                        this.BargainerListDS.Tables[0].Rows[i]["姓名"] = Name;
                        this.BargainerListDS.Tables[0].Rows[i]["性别"] = Sex;
                        this.BargainerListDS.Tables[0].Rows[i]["入会日期"] = JoinDate;
                        this.BargainerListDS.Tables[0].Rows[i]["身份证号"] = ID;
                        this.BargainerListDS.Tables[0].Rows[i]["生日"] = Birthday;
                        this.BargainerListDS.Tables[0].Rows[i]["MSN"] = MSN;
                        this.BargainerListDS.Tables[0].Rows[i]["QQ"] = QQ;
                        this.BargainerListDS.Tables[0].Rows[i]["邮政地址"] = Address;
                        this.BargainerListDS.Tables[0].Rows[i]["联系电话"] = Phone;
                        this.BargainerListDS.Tables[0].Rows[i]["邮政编码"] = PostCode;

                        //更新往来单位基本信息全集
                        DataRow[] drInBargainerListAllType = BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + EscapeQuotes(BargainerName) + "'");
                        if (drInBargainerListAllType.Length > 0)
                        {
                            drInBargainerListAllType[0]["用户编号"] = UserInformation.UserID;
                            drInBargainerListAllType[0]["往来单位名称"] = BargainerName;
                            drInBargainerListAllType[0]["往来单位助记码"] = AidCode;
                            drInBargainerListAllType[0]["Email"] = Email;
                            drInBargainerListAllType[0]["姓名"] = Name;
                            drInBargainerListAllType[0]["性别"] = Sex;
                            drInBargainerListAllType[0]["入会日期"] = JoinDate;
                            drInBargainerListAllType[0]["身份证号"] = ID;
                            drInBargainerListAllType[0]["生日"] = Birthday;
                            drInBargainerListAllType[0]["MSN"] = MSN;
                            drInBargainerListAllType[0]["QQ"] = QQ;
                            drInBargainerListAllType[0]["邮政地址"] = Address;
                            drInBargainerListAllType[0]["联系电话"] = Phone;
                            drInBargainerListAllType[0]["邮政编码"] = PostCode;
                        }

                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0612150942。更新往来单位基本信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;
                    ErrorMessage += "错误代码：0612150943。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0612150944。该往来单位基本信息不存在。" + "\n";
            }

            return Succeed;
        }


        /// <summary>
        /// 按往来单位名称获取其种类
        /// </summary>
        public string GetBargainerCategory(string bargainerName)
        {
            // Concatenates the category labels of the first matching row with no separator. For
            // example, a row flagged as vendor and money counterparty gives "供货商资金往来单位". An
            // unknown name or a row with no "是" flag gives an empty string.
            string bclist = "";

            for (int i = 0; i < this.BargainerListDS.Tables[0].Rows.Count; i++)
            {
                string p_VendorName = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();

                if (bargainerName.Trim().ToUpper() == p_VendorName.Trim().ToUpper())
                {
                    if (BargainerListDS.Tables[0].Rows[i]["是否为供货商"].ToString() == "是") { bclist += "供货商"; }
                    if (BargainerListDS.Tables[0].Rows[i]["是否为顾客"].ToString() == "是") { bclist += "客户"; }
                    if (BargainerListDS.Tables[0].Rows[i]["是否有资金往来"].ToString() == "是") { bclist += "资金往来单位"; }
                    if (BargainerListDS.Tables[0].Rows[i]["是否有商品往来"].ToString() == "是") { bclist += "商品往来单位"; }
                    break;
                }
            }

            return bclist;
        }

        /// <summary>
        /// 根据往来单位名称获取其往来金额余额。
        /// </summary>
        public bool GetBargainerBalance(string bargainerName, ref decimal balance, ref string errorMessage)
        {
            // The balance arrives through the ref parameter; it is meaningful only when true is
            // returned.
            bool result = false;

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.GetBargainerBalance(UserInfoString, bargainerName, ref balance, ref errorMessage))
                {
                    result = true;
                }
                else
                {
                    errorMessage += "错误代码：0707181545。装载往来单位往来款余额失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                errorMessage += e.Message;
                errorMessage += "错误代码：0707181546。连接服务器失败。" + "\n";
            }

            return result;
        }

        /// <summary>
        /// 在服务器上添加会员或供应商的在线信息
        /// </summary>
        public bool SetOnlineInfo(string OperateType, bool allowToUserOnlineQuery, string bargainerName, string pwd, bool allowToQueryPrice, string allowToQueryStorage, string bargainerType, ref string ErrorMessage)
        {
            // A thin wrapper: the arguments go to SetOnlineQueryInfo unchanged and nothing is
            // cached locally.
            bool result = false;

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.SetOnlineQueryInfo(UserInfoString, OperateType, allowToUserOnlineQuery, bargainerName, pwd, allowToQueryPrice, allowToQueryStorage, bargainerType, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0903151002。新增往来单位在线信息失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0903151003。连接服务器失败。" + "\n";
            }
            return result;
        }

        /// <summary>
        /// 在服务器上删除往来单位或供应商的在线信息
        /// </summary>
        public bool DeleteOnlineInfo(string bargainer, ref string ErrorMessage)
        {
            // Server-only delete of online data; the cached lists are not touched.
            bool result = false;

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.DeleteOnlineBargainerInfo(UserInfoString, bargainer, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0903151414。删除往来单位在线信息失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0903151415。连接服务器失败。" + "\n";
            }

            return result;
        }
        /// <summary>
        /// 从服务器上获取往来单位的在线信息
        /// </summary>
        public DataSet GetOnlineInfo(string bargainer, ref string errorMessage)
        {
            // Starts as an empty DataSet, which is what is returned if the call throws. A result
            // with no table makes Tables[0] throw, so that case also ends in the catch with the
            // connection-failure text.
            DataSet ds = new DataSet();

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                ds = Operation.GetOnlineBargainerInfo(UserInfoString, bargainer, ref errorMessage);
                if (ds.Tables[0].Rows.Count <= 0)
                {
                    errorMessage += "错误代码：0903151008。没有获取任何该往来单位的在线信息。" + "\n";
                }
            }
            catch (Exception e)
            {
                errorMessage += e.Message;
                errorMessage += "错误代码：0903151010。连接服务器失败。" + "\n";
            }

            return ds;
        }
        /// <summary>
        /// 往来单位在线信息表中的往来单位名称改变时，服务器上将改变的信息跟着修改
        /// </summary>
        public bool UpdateOnlineBargainerName(string oldName, string newName, ref string errorMessage)
        {
            // Renames the online record on the server only; callers renaming a counterparty also
            // call UpdateBargainerName for the cached lists.
            bool result = false;

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.UpdataOnlineBargainerName(UserInfoString, oldName, newName, ref errorMessage))
                {
                    result = true;
                }
                else
                {
                    errorMessage += "错误代码：0903221808。修改 往来单位名称/会员编号 在线信息失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                errorMessage += e.Message;
                errorMessage += "错误代码：0903221809。连接服务器失败。" + "\n";
            }

            return result;
        }
        /// <summary>
        /// 判断在线往来单位信息中是否为 往来单位名称/会员编号 信息
        /// </summary>
        public bool IsValueBargainerNameInOnlineInfo(string bargainerName, ref string errorMessage)
        {
            // A false answer from the service adds no error text; only a thrown exception does.
            bool result = false;

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.IsValueBargainerNameInOnlineInfo(UserInfoString, bargainerName, ref errorMessage))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                errorMessage += e.Message;
                errorMessage += "错误代码：0903231006。连接服务器失败。" + "\n";
            }

            return result;
        }
        /// <summary>
        /// 判断成为会员的问题
        /// </summary>
        public bool checkUsableMemberIDAmount(ref int UsableMemberIDAmount, ref string errorMessage)
        {
            // The usable amount arrives through the ref parameter. As above, a false result from
            // the service adds no text to errorMessage.
            bool result = false;

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.checkMemberIDAmount(UserInfoString, ref UsableMemberIDAmount, ref errorMessage))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                errorMessage += e.Message;
                errorMessage += "错误代码：0903231006。连接服务器失败。" + "\n";
            }
            return result;
        }
        /// <summary>
        /// 客户变为会员
        /// </summary>
        public bool ChangeCustomerToMember(DataSet CustomerDS, ref string errorMessage)
        {
            // Sends the caller's DataSet to the server; the cached lists are not changed here.
            bool result = false;

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (Operation.ChangeCustomerToMember(UserInfoString, CustomerDS, ref errorMessage))
                {
                    result = true;
                }
                else
                {
                    errorMessage += "错误代码：0907272314。客户转会员失败。";
                }
            }
            catch (Exception e)
            {
                errorMessage += e.Message;
                errorMessage += "错误代码：0903231006。连接服务器失败。" + "\n";
            }

            return result;
        }
        /// <summary>
        /// 获得往来单位应收应付余额
        /// </summary>
        public bool GetYSYFBalance(ref DataSet BalanceDS, ref string errorMessage)
        {
            // Merges into the caller's DataSet without clearing it first, so rows from earlier
            // calls remain. Success needs errorMessage to be empty on entry.
            bool result = false;

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                BalanceDS.Merge(Operation.GetYSYFBalance(UserInfoString, ref errorMessage));
                if (errorMessage.Equals(""))
                {
                    result = true;
                }
                else
                {
                    errorMessage += "错误代码：0907290516。获得往来单位应收应付余额失败。";
                }
            }
            catch (Exception e)
            {
                errorMessage += e.Message;
                errorMessage += "错误代码：0907290517。连接服务器失败。" + "\n";
            }

            return result;
        }


        #region //关于增量的代码

        public bool LoadIncremental(string localConnectionString, string PIsVendor, string PIsBuyer, string PIsDebtMoney, string PIsDebtMerchandise, ref string ErrorMessage)
        {
            // StateNumber 1 keeps only rows with 有效 = '是'.
            return LoadIncremental(localConnectionString, PIsVendor, PIsBuyer, PIsDebtMoney, PIsDebtMerchandise, 1, ref ErrorMessage);
        }
        /// <summary>
        /// 该方法不向服务器请求数据，只使用本地数据
        /// </summary>
        bool BargainerListLocalDataSet(string localConnectionString, ref System.Data.DataSet BargainerListDS, ref string errorMessage)
        {
            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);
            // The UserID is quote-escaped because it is placed straight into the SQL text.
            string strSql = "select * from 往来单位基本信息 where 用户编号='" + EscapeQuotes(UserInformation.UserID) + "' AND (是否为会员 is null or 是否为会员<>'是')";
            return ClassDatabase.LocalSelectDataSet(localConnectionString, strSql, ref BargainerListDS, ref errorMessage);
        }

        /// <summary>
        /// Expects names joined by backslashes; empty pieces are dropped, so "A\B\" deletes A and
        /// B. Errors from each delete go into a local string that is not returned.
        /// </summary>
        void BargainerListDeleteLocalData(string deleteString)
        {
            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);
            string strError = "";
            if (deleteString.Length > 0)
            {
                string[] deleteCommand = deleteString.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < deleteCommand.Length; i++)
                {
                    ClassDatabase.LocalExecuteNonQuery(LocalCacheDatabaseConnectionString, "delete from 往来单位基本信息 where 用户编号='" + EscapeQuotes(UserInformation.UserID) + "' and 往来单位名称='" + deleteCommand[i].Replace("'", "''") + "'", ref strError);
                }
            }
        }

        /// <summary>
        /// Sends the serialized checksum DataSet, gzip-compressed, and receives the server's delete
        /// list and compressed new rows. Success is the flag the service sets through its ref
        /// parameter, not an exception check.
        /// </summary>
        bool GetBargainerListIncremental(DataSet localDataCheckSum, ref string deleteCommand, ref DataSet addServerDataDS, ref string errorMessage)
        {
            bool Succeed = false;

            byte[] checkSumBytes = ClassData.Serialize(localDataCheckSum);

            MemoryStream compressedStream = new MemoryStream();
            // leaveOpen is true so compressedStream is still usable after Close. Close must come
            // before serialising, because it writes the last compressed block and the gzip footer.
            GZipStream gzipStream = new GZipStream(compressedStream, CompressionMode.Compress, true);
            gzipStream.Write(checkSumBytes, 0, checkSumBytes.Length);
            gzipStream.Close();
            // The MemoryStream object itself is passed to ClassData.Serialize, not its byte array.
            byte[] compressedCheckSum = ClassData.Serialize(compressedStream);

            try
            {
                ServiceBargainer Operation = new ServiceBargainer();
                string url = Operation.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                Operation.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                Operation.Credentials = System.Net.CredentialCache.DefaultCredentials;

                byte[] incrementalBytes = Operation.GetBargainListIncremental(UserInfoString, compressedCheckSum, ref deleteCommand, ref Succeed, ref errorMessage);
                if (Succeed == true)
                {
                    // Assigns the ref parameter, which shadows the field of the same name, so the
                    // background-thread field is not changed here.
                    addServerDataDS = ClassData.DecompressDataSet(incrementalBytes);
                }
            }
            catch (Exception e)
            {
                errorMessage += e.Message;
                errorMessage += "错误代码：201206241102。连接服务器失败。" + "\n";
            }

            return Succeed;
        }

        /// <summary>
        /// Same guard, cache-hit test and filtering as Load, but the full list comes from the local
        /// cache and is reconciled with the server instead of always being downloaded.
        /// </summary>
        public bool LoadIncremental(string localConnectionString, string PIsVendor, string PIsBuyer, string PIsDebtMoney, string PIsDebtMerchandise, int StateNumber, ref string errorMessage)
        {
            bool Succeed = false;
            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);

            if (loadingBargainerBaseInfoList == true)
            {
                Succeed = GetBargainerBaseInfoLoadState(ref errorMessage);
            }
            else
            {
                loadingBargainerBaseInfoList = true;

                string state = "%";
                if (StateNumber == 1) { state = "是"; }
                else if (StateNumber == 2) { state = "否"; }
                if (Loaded == true && IsVendor == PIsVendor && IsBuyer == PIsBuyer && IsDebtMoney == PIsDebtMoney && IsDebtMerchandise == PIsDebtMerchandise && ActiveState == state)
                {
                    Succeed = true;
                }
                else
                {
                    if (AllLoaded == false)
                    {
                        try
                        {
                            // Emptied first so the local select below refills the existing schema.
                            BargainerListAllTypeDS.Clear();
                            DataSet localDataCheckSum = ClassData.GetCheckSumDataSetStruct1();

                            DataSet localListDS = new DataSet();

                            // The local cache is read first; if it fails, the server is not
                            // contacted and the load fails.
                            Succeed = BargainerListLocalDataSet(localConnectionString, ref BargainerListAllTypeDS, ref errorMessage);
                            if (Succeed == true)
                            {
                                // Under 100 local rows, a full download replaces the cache. From
                                // 100 rows on, only the differences are fetched. For example, 40
                                // local rows lead to a full reload, while 250 lead to the checksum
                                // path.
                                if (BargainerListAllTypeDS.Tables[0].Rows.Count < 100)
                                {
                                    Succeed = BargainerListLoadFull(ref BargainerListAllTypeDS, ref errorMessage);
                                    if (Succeed == true)
                                    {
                                        // The local rows for this user that are not members are
                                        // overwritten with the downloaded set, using the same
                                        // filter as the local read.
                                        ClassDataTransport.OverWriteLocalDatabase(localConnectionString, "往来单位基本信息", "用户编号='" + EscapeQuotes(UserInformation.UserID) + "' AND (是否为会员 is null or 是否为会员<>'是')", BargainerListAllTypeDS);
                                    }
                                }
                                else
                                {
                                    // The server's checksum rows are keyed by 往来单位名称 and use the
                                    // same member filter.
                                    DataSet allCheck = BargainerListCheckDataLoad(ref Succeed, ref errorMessage);
                                    if (Succeed == true)
                                    {
                                        ArrayList deleteID1 = new ArrayList();
                                        ArrayList loadID1 = new ArrayList();
                                        // Compares local and server checksums to list the names to
                                        // remove from and fetch into the cache.
                                        GetSynchronizeCommand(BargainerListAllTypeDS, allCheck, ref deleteID1, ref loadID1);

                                        DataSet incrementalDataSet = new DataSet();
                                        // Fetches only when names are missing or changed;
                                        // otherwise Succeed stays true and the adjustment below
                                        // runs with an empty incremental set.
                                        if (loadID1.Count > 0)
                                        {
                                            Succeed = BargainerListLoadIncremental(loadID1, ref incrementalDataSet, ref errorMessage);
                                        }
                                        if (Succeed == true)
                                        {
                                            // The in-memory list is corrected at once, while the
                                            // local database is corrected later on a background
                                            // thread, so the list is ready before the cache write
                                            // ends.
                                            ClassData.AdjustmentLocalListDS(deleteID1, "往来单位名称", incrementalDataSet, ref BargainerListAllTypeDS);
                                            AdjustmentBargainerListLocalDatabase(localConnectionString, deleteID1, incrementalDataSet);
                                        }
                                    }
                                }
                            }
                            if (Succeed == true)
                            {
                                // Added after the rows are in place, once per instance, for the
                                // same reason as in Load: Clear keeps the columns.
                                if (AdditionColumnsAdded == false)
                                {
                                    BargainerListAllTypeDS.Tables[0].Columns.Add("应付货款余额", System.Type.GetType("System.Decimal"));
                                    BargainerListAllTypeDS.Tables[0].Columns.Add("应收货款余额", System.Type.GetType("System.Decimal"));
                                    BargainerListAllTypeDS.Tables[0].Columns.Add("资金往来余额", System.Type.GetType("System.Decimal"));
                                    BargainerListAllTypeDS.Tables[0].Columns.Add("商品往来汇总", System.Type.GetType("System.String"));
                                    AdditionColumnsAdded = true;
                                }
                                AllLoaded = true;
                            }
                        }
                        catch (Exception e)
                        {
                            AllLoaded = false;

                            errorMessage += e.Message;
                            errorMessage += "错误代码：201207060152。装载往来单位基本信息失败。";
                        }
                    }

                    // From here on the flow matches Load: the subset is rebuilt from the all-type
                    // list with the same LIKE filters.
                    if (AllLoaded == true)
                    {
                        IsVendor = PIsVendor;
                        IsBuyer = PIsBuyer;
                        IsDebtMoney = PIsDebtMoney;
                        IsDebtMerchandise = PIsDebtMerchandise;


                        BargainerListDS = BargainerListAllTypeDS.Clone();
                        DataTable RawDataTable = BargainerListAllTypeDS.Tables[0];
                        DataRow[] drSelected;
                        //往来单位状态
                        drSelected = RawDataTable.Select("是否为供货商 like '" + EscapeQuotes(IsVendor) + "'"//供货商
                            + " AND 是否为顾客 like '" + EscapeQuotes(IsBuyer) + "'"//顾客
                            + " AND 是否有资金往来 like '" + EscapeQuotes(IsDebtMoney) + "'"//资金往来
                            + " AND 是否有商品往来 like '" + EscapeQuotes(IsDebtMerchandise) + "'"//商品往来
                            + " AND 有效 like '" + state + "'");//有效/无效
                        for (int i = 0; i < drSelected.Length; i++)
                        {
                            BargainerListDS.Tables[0].ImportRow(drSelected[i]);
                        }

                        RowCount = BargainerListDS.Tables[0].Rows.Count;
                        ActiveState = state;
                        Loaded = true;
                        Succeed = true;
                    }
                    else
                    {
                        Loaded = false;
                        Succeed = false;
                    }
                }

                // Cleared on every path so waiting callers stop polling.
                loadingBargainerBaseInfoList = false;
            }

            return Succeed;
        }

        /// <summary>
        /// The ref parameter shadows the field; the caller's DataSet is cleared and refilled with
        /// all non-member rows from the server.
        /// </summary>
        bool BargainerListLoadFull(ref System.Data.DataSet BargainerListDS, ref string errorMessage)
        {
            bool Succeed = false;

            BargainerListDS.Clear();

            Succeed = ClassDataTransport.LoadServerData(UserInfoString, ServerAddress, "往来单位基本信息", "*", "isnull(是否为会员,'否')='否'", ref BargainerListDS, ref errorMessage);

            return Succeed;
        }

        /// <summary>
        /// Fetches the server's checksum view; success comes back through the ref flag, and the
        /// returned DataSet is what GetSynchronizeCommand compares against.
        /// </summary>
        DataSet BargainerListCheckDataLoad(ref bool succeed, ref string errorMessage)
        {
            succeed = false;

            DataSet serverCheckDataSet = new DataSet();

            serverCheckDataSet = ClassDataTransport.LoadServerDataCheck(UserInfoString, ServerAddress, "往来单位基本信息", "*", "isnull(是否为会员,'否')='否'", "往来单位名称", ref succeed, ref errorMessage);

            return serverCheckDataSet;
        }

        /// <summary>
        /// Builds checksums from the given list keyed by name, then fills deleteID1 and loadID1
        /// from the comparison.
        /// </summary>
        void GetSynchronizeCommand(DataSet BargainerListDS, DataSet serverCheckDataSet, ref ArrayList deleteID1, ref ArrayList loadID1)
        {
            DataSet localCheckDataSet = ClassData.GetCheckSumDataSetStruct1();
            ClassData.GetCheckSumDataSet(BargainerListDS, "往来单位名称", ref localCheckDataSet);

            ClassData.GetSynchronizeCommand(localCheckDataSet, serverCheckDataSet, ref deleteID1, ref loadID1);
        }

        /// <summary>
        /// Fetches full rows for the listed names into the cleared incremental DataSet.
        /// </summary>
        bool BargainerListLoadIncremental(ArrayList loadID1, ref DataSet incrementalDataSet, ref string errorMessage)
        {
            bool Succeed = false;

            incrementalDataSet.Clear();
            Succeed = ClassDataTransport.LoadServerDataIncremental(UserInfoString, ServerAddress, "往来单位基本信息", "*", loadID1, "往来单位名称", ref incrementalDataSet, ref errorMessage);

            return Succeed;
        }

        /// <summary>
        /// Stores the inputs in fields and starts a background thread to apply them. A background
        /// thread does not keep the process alive, so local writes still pending at exit are
        /// dropped.
        /// </summary>
        void AdjustmentBargainerListLocalDatabase(string localConnectionString, ArrayList deleteID1, DataSet addDS)
        {
            LocalCacheDatabaseConnectionString = localConnectionString;
            deleteLocalData1 = deleteID1;
            addServerDataDS = addDS;
            Thread AdjustmentThread = new Thread(new ThreadStart(AdjustmentBargainerListLocalDatabase));//定义线程对象
            AdjustmentThread.IsBackground = true;//定义是否为后台进程
            AdjustmentThread.Start();//启动线程
        }

        /// <summary>
        /// Deletes run before inserts, both against the local cache connection stored above.
        /// </summary>
        void AdjustmentBargainerListLocalDatabase()
        {
            BargainerListDeleteLocalData(deleteLocalData1);
            BargainerListAddLocalData(addServerDataDS);
        }
        /// <summary>
        /// Deletes each listed name for the current user, quote-escaping it in the SQL text.
        /// Failures go into a local string and are not reported.
        /// </summary>
        void BargainerListDeleteLocalData(ArrayList deleteID1)
        {
            ClassUserInfo UserInformation = new ClassUserInfo(UserInfoString);
            string strError = "";
            if (deleteID1.Count > 0)
            {
                for (int i = 0; i < deleteID1.Count; i++)
                {
                    ClassDatabase.LocalExecuteNonQuery(LocalCacheDatabaseConnectionString, "delete from 往来单位基本信息 where 用户编号='" + EscapeQuotes(UserInformation.UserID) + "' and 往来单位名称='" + deleteID1[i].ToString().Replace("'", "''") + "'", ref strError);
                }
            }
        }
        /// <summary>
        /// Inserts all rows of the given DataSet into the local table; any error text stays local
        /// to this method.
        /// </summary>
        void BargainerListAddLocalData(System.Data.DataSet addDS)
        {
            string strError = "";
            ClassDatabase.LocalInsertDataset(LocalCacheDatabaseConnectionString, "往来单位基本信息", addDS, ref strError);
        }

        #endregion
    }
}
