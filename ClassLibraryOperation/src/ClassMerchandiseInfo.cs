/*
 * Keeps the current user's product list and product category list in memory, and keeps them in
 * step with the server. Products come from a local OLE DB cache, from a full server download, or
 * from an incremental sync that compares per-row checks with the server and writes the differences
 * back to the cache on a background thread. Categories come from the server or from the cache.
 * Edit methods call the web service first; only on success do they patch MerchandiseListDS, the
 * main list, and MerchandiseListDSByFilter, a view that the filter and category builders recreate
 * and that shows a combined attribute text in 规格. Web calls build a new proxy each time, point it
 * at ServerAddress, pass UserInfoString, and report problems by adding text and a code to a ref
 * error string.
 */
using System;
using ClassLibraryUserInfo;
using ClassLibraryCommon;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.Data;
using ClassLibraryOperation.MerchandiseInfo;
using ClassLibraryOperation.DataTransport;

namespace ClassLibraryOperation
{
    /// <summary>
    /// The class holds no locks. Only the two loading flags are volatile; every list, count and
    /// loaded flag is a public field that callers read and may replace. A caller that keeps a
    /// reference to MerchandiseListDSByFilter must read the field again after the methods that
    /// rebuild it, because those methods assign a new object. Most lookups read Tables[0] and the
    /// cached row counts directly, so a list must have been loaded before they are used.
    /// </summary>
    public class ClassMerchandiseInfo
    {
		//增加商品类别  2004.04.21
		//修改商品类别  2004.04.21
		//删除商品类别  2004.04.21
		//检查商品类别  2004.04.21
		//装载商品类别列表  2004.04.21

		//增加商品基本信息  2004.04.21
		//修改商品基本信息  2004.04.21
		//商品名称重名检查  2004.04.21

        //修改日期 2007-07-13 单独写取仓库报警及商品报警的dataset
        //修改日期 2012-11-27  单独写存商品仓库报警及取商品仓库报警 
        //修改日期 2012-8-31 效率 若已经加载一次，就不要再重新从服务器加载 ,现在已经控制不会重复加载   

        //修改日期 2014-09-12 修改商品名称获得的方法，商品名称为空时，获得商品编号

        #region 变量

        private System.Collections.ArrayList deleteLocalData1;
        /// <summary>
        /// Connection string read by the worker-thread cache writes and by the string-based local
        /// delete. It holds whatever the most recent incremental sync passed in, so two syncs in
        /// quick succession share one value.
        /// </summary>
        private string LocalCacheDatabaseConnectionString = "";
        /// <summary>
        /// Rows downloaded by the most recent incremental sync, waiting for the worker thread to
        /// insert them into the local cache. The field holds the same DataSet object the sync
        /// built, not a copy of it.
        /// </summary>
        private DataSet addServerDataDS = new DataSet();

        /// <summary>
        /// Public so that a caller running a product load elsewhere can raise it.
        /// GetMerchandiseLoadState only reads it, and volatile makes each poll see the latest value
        /// written by another thread instead of a cached one.
        /// </summary>
        public volatile bool loadingMerchandiseList;
        /// <summary>
        /// Raised and lowered by the server overload of CategoryListLoad and polled by
        /// GetCategoryLoadState. The local-database overload of CategoryListLoad neither sets nor
        /// checks it.
        /// </summary>
        public volatile bool loadingCategoryList;    
        #region 构造函数
        /// <summary>
        /// Copies only the server address and the user info string. Every list starts empty with
        /// its loaded flag false, so nothing can be looked up until a load method has filled
        /// Tables[0]. SetServerAddress and SetUserInfoString can replace these values later, and
        /// each web call reads them when it runs.
        /// </summary>
        public ClassMerchandiseInfo(ClassSystemParameter SystemParameter)
        {
            ServerAddress=SystemParameter.ServerAddress;
            UserInfoString=SystemParameter.UserInfoString;
        }
        #endregion

		//商品基本信息定义
        public int MerchandiseListRowCount = 0;
        /// <summary>
        /// Cached row count of the filtered view. The name-ordered insertion loops in the add
        /// methods use it as their bound, so it must match the view before a row is inserted there.
        /// </summary>
        public int MerchandiseListRowCountByFilter = 0;
        /// <summary>
        /// True only after a load finished successfully. A failed load, a failed incremental
        /// request, and the category move and merge methods set it to false, so the next load call
        /// goes back to the database or the server instead of returning the cache.
        /// </summary>
        public bool MerchandiseListLoaded = false;
        /// <summary>
        /// Main product list: one table holding the current user's 商品基本信息 rows that match the
        /// loaded mode and are not marked 暂不销售. Lookups by 商品内码 use DataTable.Select on it;
        /// name-and-code lookups walk it by index.
        /// </summary>
        public DataSet MerchandiseListDS = new DataSet();
        /// <summary>
        /// Starts with no tables, so most patching code checks Tables.Count before touching it.
        /// GetMerchandiseListDSByFilter and GetMerchandiseListDSByCategory replace the whole object
        /// with a clone of the main list's schema filled with the matching rows.
        /// </summary>
        public DataSet MerchandiseListDSByFilter = new DataSet();
        /// <summary>
        /// LIKE pattern of the last successful load. It starts as 是, but MerchandiseListLoaded
        /// starts false, so the first load still runs. A pattern of % loads products in any state.
        /// </summary>
        public string MerchandiseListMode = "是";
        /// <summary>
        /// Row picked in the multiple-match dialog. The decode methods read it after ShowDialog
        /// returns, and treat null there as no choice.
        /// </summary>
        public DataRow MerchandiseListSelectedRow;
		public string ChoosedMerchandiseName="";  //选择的商品名称
		public string ChoosedMerchandiseCode="";  //选择的商品编号
		public string ChoosedMerchandiseID="";  //选择的商品内码
		//商品类别定义
        public int CategoryListRowCount = 0;
        /// <summary>
        /// Shared by both CategoryListLoad overloads, so whichever one loads first satisfies the
        /// other. RenameCategory, MoveCategory and CombinationCategory clear it before they reload
        /// the list from the server.
        /// </summary>
        public bool CategoryListLoaded = false;
        /// <summary>
        /// Category list. The code here reads and writes the columns 用户编号, 商品类别, 类别编号, 说明 and 分类全称.
        /// 类别编号 values form a tree with four digits per level, which DeleteCategory,
        /// GetCategoryFullName and GetNewCategoryCode depend on.
        /// </summary>
        public DataSet CategoryListDS = new DataSet();
		public string SelectedCategory = ""; //选择的商品列表
		public string ChoosedCategory="";  //选择的商品类别
        /// <summary>
        /// Set to false by UpdateMerchandiseCategory; nothing in this class sets it back to true.
        /// </summary>
        public bool ApartListLoaded = false; //可拆商品分类列表装载

        public DataSet MerchandiseApartListDS = new DataSet();

        /// <summary>
        /// Label of the category tree root. A category code equal to this text is treated as the
        /// root: GetCategoryFullName(string) returns an empty string for it, and GetNewCategoryCode
        /// gives a top-level code for it.
        /// </summary>
        public string merchandiseTreeRootNodeName = "商品分类";
        /// <summary>
        /// Starts true and is recomputed by SetMerchandiseSNState after the changes to main-list
        /// rows. False means at least one loaded product manages serial numbers.
        /// </summary>
        public bool merchandiseSNnotExist = true;

        public string ShowBanlanceWarehouse = "";
        /// <summary>
        /// Replaced, not refilled, by LoadMerchandiseWarehouseAlertDS. A reference taken before a
        /// reload therefore keeps pointing at the old object, which that method empties first.
        /// </summary>
        public DataSet merchandiseWarehouseAlertDS = new DataSet();//用于存商品仓库报警及商品报警

        #endregion
        #region 共同变量
        /// <summary>
        /// Passed to ClassData.SetUrl before each web call to build the proxy URL, and to
        /// ClassDataTransport by the download helpers.
        /// </summary>
        public string ServerAddress="";
        /// <summary>
        /// Sent as the first argument of each web call. ClassUserInfo is built from it whenever the
        /// user ID or the store type is needed locally.
        /// </summary>
        public string UserInfoString="";

        /// <summary>
        /// Sets merchandiseSNnotExist to false as soon as any loaded row has "是否管理序列号" equal to
        /// "是"; on an empty list it stays true. Call it after every change to MerchandiseListDS
        /// rows.
        /// </summary>
        private void SetMerchandiseSNState()
        {
            // Reset to true before scanning, so removing the last serial-number product turns the
            // flag back. The method reads Tables[0] directly and is only called where that table
            // already exists.
            merchandiseSNnotExist = true;
            for (int i = 0; i < MerchandiseListDS.Tables[0].Rows.Count; i++)
            {
                // Exact comparison with 是, with no trimming and no case folding. Any other value,
                // including a null that ToString turns into an empty string, counts as not
                // managed.
                string str = MerchandiseListDS.Tables[0].Rows[i]["是否管理序列号"].ToString();
                if (str == "是")
                {
                    merchandiseSNnotExist = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Polls once a second for at most 180 seconds, about three minutes, while another caller
        /// has loadingMerchandiseList set; it returns true only if that load finished with
        /// MerchandiseListLoaded true.
        /// </summary>
        private bool GetMerchandiseLoadState(ref string ErrorMessage)
        {
            bool succeed = false;
            for (int i = 0; i < 180; i++)
            {
                // Sleeps before the first check, so even when the other load has already ended,
                // the wait costs at least one second.
                System.Threading.Thread.Sleep(1000);
                // Stops at the first poll where no load is in progress; a finished load that
                // failed ends the wait at once instead of running out the full timeout.
                if (!loadingMerchandiseList)
                {
                    if (!MerchandiseListLoaded)
                    {
                        break;
                    }
                    else
                    {
                        succeed = true;
                        break;
                    }
                }
            }
            if (!succeed)
            {
                // The same error line is added whether the wait timed out or the finished load had
                // failed.
                ErrorMessage = ErrorMessage + "错误代码：0803060821。装载商品基本信息失败。" + "\n";
            }
            return succeed;
        }

        #endregion

        #region 商品基本信息相关函数

        #region ClassMerchandiseInfo.MerchandiseListLoad   商品基本信息装载

        /// <summary>
        /// Returns the cached list without querying when it was already loaded with the same State,
        /// which is used as a LIKE pattern on "是否正在经营".
        /// </summary>
        public bool MerchandiseListLoad(string State, string LocalConnectionString, ref string ErrorMessage)
        {
            bool succeed = false;
            if ((MerchandiseListLoaded) && (MerchandiseListMode == State))
            {
                succeed = true;
            }
            else
            {
                try
                {
                    // The user ID for the WHERE clause comes from a ClassUserInfo built from
                    // UserInfoString. A null ID is sent as an empty string.
                    ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
                    OleDbConnection MyConnection;
                    // The connection is never opened explicitly: OleDbDataAdapter.Fill opens a
                    // closed connection and closes it again when it is done.
                    MyConnection = new OleDbConnection(LocalConnectionString);
                    OleDbDataAdapter MyCommand;

                    // OLE DB uses positional "?" markers, so the AddWithValue calls below must
                    // stay in the same order as the markers; the names given to them are ignored.
                    MyCommand = new OleDbDataAdapter("SELECT * FROM 商品基本信息 WHERE 用户编号 = ? AND 是否正在经营 like ? and 销售状态<>'暂不销售' ORDER BY (商品编号+商品名称)", MyConnection);
                    MyCommand.SelectCommand.Parameters.AddWithValue("@UserID", CUInfo.UserID ?? "");
                    MyCommand.SelectCommand.Parameters.AddWithValue("@State", State ?? "");
                    // Clear empties the tables but keeps their schema, so Fill adds rows into the
                    // existing table; Tables[0] therefore exists after the first successful load.
                    MerchandiseListDS.Clear();
                    // Fill creates Tables[0] on the first load. With no matching rows the table
                    // exists but is empty, and the load still counts as successful.
                    MyCommand.Fill(MerchandiseListDS);
                    MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                    SetMerchandiseSNState();
                    succeed = true;
                    MerchandiseListLoaded = true;
                    // The mode is remembered only after the fill succeeded, so the cache check
                    // above never matches a mode whose load failed.
                    MerchandiseListMode = State;
                }
                catch (OleDbException e)
                {
                    // Only OleDbException is caught; any other exception leaves this method. Each
                    // provider error adds its index, message and source before the code line.
                    for (int i = 0; i < e.Errors.Count; i++)
                    {
                        ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                            "Message: " + e.Errors[i].Message + "\n" +
                            "Source: " + e.Errors[i].Source + "\n";
                    }
                    MerchandiseListLoaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0504081655。本地数据库操作失败。" + "\n";
                }
            }
            return succeed;
        }

        #endregion

        #region ClassMerchandiseInfo.MerchandiseListDelete  商品基本信息删除
        /// <summary>
        /// 删除商品信息
        /// </summary>
        /// <param name="MerchandiseName"></param>
        /// <param name="MerchandiseCode"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool MerchandiseListDelete(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            // The ref match value is sent to the server but is not read after the call in this
            // overload. A successful call always removes the row, unlike the ID overload, which
            // keeps a product the server retired.
            bool succeed = false;
            bool match = true;
            int matchRow = -1;
            bool found = false;
            string merchandiseID = "";
            // Bounded by MerchandiseListRowCount. With no list loaded the count is zero, so the
            // not-found error is reported without calling the server.
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                // The match needs both name and code, ignoring case, and stops at the first such
                // row; the server delete then uses that row's "商品内码".
                if ((MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper()) && (MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper()))
                {
                    matchRow = i;
                    found = true;
                    // The ID is read here because the server delete is keyed by 商品内码, not by name
                    // and code.
                    merchandiseID = MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
                    break;
                }
            }
            if (found)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    // SetUrl works on a string variable and a property cannot be passed by ref, so
                    // the URL is copied out, rewritten for ServerAddress and written back.
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    // Expect100Continue is a process-wide ServicePointManager setting. False makes
                    // requests send their body at once instead of first waiting for a 100-Continue
                    // reply. Every web call in this class sets it the same way before calling.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    // A true return means the server deleted the product. ErrorMessage is passed
                    // through, so the server can add its own text to it.
                    if (WSMI.DeleteMerchandiseInfo(UserInfoString, merchandiseID, ref match, ref ErrorMessage))
                    {
                        // The local row is removed only after the server confirms the delete, so a
                        // failed call leaves both lists as they were.
                        MerchandiseListDS.Tables[0].Rows.RemoveAt(matchRow);
                        // The row count and the serial-number flag are refreshed right after the
                        // removal, before the filtered view is touched.
                        MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                        SetMerchandiseSNState();
                        // The filtered view may never have been built; in that case only the main
                        // list changes.
                        if (MerchandiseListDSByFilter.Tables.Count > 0)
                        {
                            // This loop does not stop at the first match; after RemoveAt(i) the
                            // next row moves into index i and is skipped, so of two adjacent
                            // matches only one is removed.
                            for (int i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                            {
                                if ((MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper()) && (MerchandiseListDSByFilter.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper()))
                                {
                                    MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                                    // The count is refreshed after each removal because the loop
                                    // keeps scanning and compares against Rows.Count.
                                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                }
                            }
                        }
                        succeed = true;
                    }
                    else
                    {
                        // Reached when the server call returns false without throwing; the local
                        // lists stay untouched.
                        ErrorMessage = ErrorMessage + "错误代码：0512032348。删除商品基本信息失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    // Any exception, from the proxy or from the local row removal, is reported the
                    // same way: the exception message first, then the code line.
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0512051046。连接服务器失败。" + "\n";
                }
            }
            else
            {
                // Nothing is sent to the server when the product is not in the loaded list.
                ErrorMessage = ErrorMessage + "错误代码：0503111158。该商品基本信息不存在。" + "\n";
            }
            return succeed;
        }
        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="MerchandiseID">商品内码</param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool MerchandiseListDelete(string MerchandiseID, ref string ErrorMessage)
        {
            // Same flow as the name-and-code overload, except that the row is found by 商品内码 and
            // the server's match result chooses between removing and retiring the product.
            bool succeed = false;
            bool match = true;
            int matchRow = -1;
            bool found = false;
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                // Case-insensitive comparison of 商品内码. The first match wins, and matchRow keeps
                // its index for the removal below.
                if (MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == MerchandiseID.ToUpper())
                {
                    matchRow = i;
                    found = true;
                    break;
                }
            }
            if (found)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    // The caller's ID is sent as given. Because the local match ignores case, it
                    // may differ in case from the stored ID.
                    if (WSMI.DeleteMerchandiseInfo(UserInfoString, MerchandiseID, ref match, ref ErrorMessage))
                    {
                        // The server sets match to false when it retires the product instead of
                        // deleting it; the row then stays in the main list marked "否" and is only
                        // removed from the filtered list.
                        if (match)
                        {
                            MerchandiseListDS.Tables[0].Rows.RemoveAt(matchRow);
                            MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                            SetMerchandiseSNState();
                            if (MerchandiseListDSByFilter.Tables.Count > 0)
                            {
                                // The filtered view is searched by 商品内码 again, because its row
                                // indexes differ from the main list's.
                                for (int i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                                {
                                    if (MerchandiseListDSByFilter.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == MerchandiseID.ToUpper())
                                    {
                                        MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                                        MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                        // Here the scan of the filtered view ends at the first
                                        // match; the retire branch below keeps scanning.
                                        break;
                                    }
                                }
                            }
                            succeed = true;
                        }
                        else //淘汰商品
                        {
                            // Only the flag changes in the main list. The row count and the
                            // serial-number flag stay as they are, and the row remains visible to
                            // lookups by ID or name.
                            MerchandiseListDS.Tables[0].Rows[matchRow]["是否正在经营"] = "否";
                            if (MerchandiseListDSByFilter.Tables.Count > 0)
                            {
                                for (int i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                                {
                                    if (MerchandiseListDSByFilter.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == MerchandiseID.ToUpper())
                                    {
                                        MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                                        MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                    }
                                }
                            }
                            succeed = true;
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0712091200。删除商品基本信息失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0712091201。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0712091202。该商品基本信息不存在。" + "\n";
            }
            return succeed;
        }

        #endregion

        #region ClassMerchandiseInfo.MerchandiseListAdd   商品基本信息新增

        /// <summary>
        /// 添加商品信息
        /// </summary>
        /// <param name="ShortName"></param>
        /// <param name="MerchandiseCode"></param>
        /// <param name="OperatingCategory"></param>
        /// <param name="Category"></param>
        /// <param name="Unit"></param>
        /// <param name="Size"></param>
        /// <param name="Color"></param>
        /// <param name="Specification"></param>
        /// <param name="Model"></param>
        /// <param name="Vendor"></param>
        /// <param name="Band"></param>
        /// <param name="AllowApart"></param>
        /// <param name="MainSubType"></param>
        /// <param name="AlertString"></param>
        /// <param name="AlertAmount"></param>
        /// <param name="RefCost"></param>
        /// <param name="RetailPrice"></param>
        /// <param name="MinPrice"></param>
        /// <param name="IntegralStateString"></param>
        /// <param name="IntegralPrice"></param>
        /// <param name="IntegralRate"></param>
        /// <param name="BarCode"></param>
        /// <param name="StorageCode"></param>
        /// <param name="AidCode"></param>
        /// <param name="ManageSN"></param>
        /// <param name="Memo"></param>
        /// <param name="PicURL"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool MerchandiseListAdd(string ShortName, string MerchandiseCode, string OperatingCategory, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string AllowApart, string MainSubType, string AlertString, decimal AlertAmount, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU,string serviceMerchandise, string Memo, string PicURL, string SaleState, string deadlineAlert, ref string ErrorMessage)
        {
            // Saves a new product on the server, then adds it to the main list and, when it
            // belongs in the current view, to the filtered list, with the combined 规格 text and
            // name ordering that the view uses.
            bool succeed = false;
            // Only UserID is read from it, for the 用户编号 of the rows added below.
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
            try
            {
                // Filled by the server through the ref argument with the new product's 商品内码, which
                // becomes the key of the rows added below.
                string merchandiseID = "";
                // A new proxy is built for each call; no proxy is kept between methods.
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();                
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // The web method takes the fields in a different order from this method, with the
                // alert values placed before AllowApart and MainSubType. It does not take
                // OperatingCategory, which only decides the filtered-list update here.
                if (WSMI.InsertMerchandiseInfo20121215(UserInfoString, ShortName, MerchandiseCode, Category, Unit, Size, Color, Specification, Model, Vendor, Band, AlertString, AlertAmount, AllowApart, MainSubType, RefCost, RetailPrice, MinPrice, IntegralStateString, IntegralPrice, IntegralRate, BarCode, StorageCode, AidCode, ManageSN, weightSellMerchandise, PLU, serviceMerchandise, Memo, PicURL, SaleState, deadlineAlert, ref merchandiseID, ref ErrorMessage))
                {
                    // Only a product on sale is added to the in-memory lists; any other sale state
                    // is saved on the server alone, and the call still counts as a success.
                    if (SaleState.Equals("正在销售"))
                    {
                        // With no table yet, nothing is added locally and the method still returns
                        // true.
                        if (MerchandiseListDS.Tables.Count > 0)
                        {
                            // NewRow gives a row with the loaded table's columns. Every name
                            // assigned below must exist there: the DataRow indexer throws for an
                            // unknown column, and the catch then reports that error after the
                            // server has already saved the product.
                            DataRow tempDR = MerchandiseListDS.Tables[0].NewRow();
                            tempDR["用户编号"] = CUInfo.UserID;
                            tempDR["商品内码"] = merchandiseID;
                            tempDR["商品名称"] = ShortName;
                            tempDR["商品编号"] = MerchandiseCode;
                            tempDR["商品类别"] = Category;
                            tempDR["计量单位"] = Unit;
                            tempDR["尺码"] = Size;
                            tempDR["颜色"] = Color;
                            tempDR["规格"] = Specification;
                            tempDR["型号"] = Model;
                            tempDR["厂商"] = Vendor;
                            tempDR["品牌"] = Band;
                            tempDR["是否预警库存数量"] = AlertString;
                            tempDR["预警数量"] = AlertAmount;
                            tempDR["可拆"] = AllowApart;
                            tempDR["主子类别"] = MainSubType;
                            tempDR["参考进价"] = RefCost;
                            tempDR["零售价"] = RetailPrice;
                            tempDR["最低售价"] = MinPrice;
                            tempDR["是否积分"] = IntegralStateString;
                            tempDR["积分单价"] = IntegralPrice;
                            tempDR["积分比率"] = IntegralRate;
                            tempDR["条形码"] = BarCode;
                            tempDR["店内码"] = StorageCode;
                            tempDR["助记码"] = AidCode;
                            tempDR["是否管理序列号"] = ManageSN;
                            tempDR["是否称重"] = weightSellMerchandise; ;
                            tempDR["PLU"] = PLU;
                            tempDR["服务类商品"] = serviceMerchandise;
                            tempDR["说明"] = Memo;
                            // The active flag is always 是 for a new row, whatever mode the caller
                            // is working in.
                            tempDR["是否正在经营"] = "是";
                            tempDR["图片位置"] = PicURL;
                            tempDR["销售状态"] = SaleState;
                            tempDR["是否预警过期"] = deadlineAlert;
                            
                            MerchandiseListDS.Tables[0].Rows.Add(tempDR);
                            MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                            SetMerchandiseSNState();
                            // The filtered list gets the new row only when it shows the same
                            // category and the product is a main ("主") item, so its contents keep
                            // matching the current filter.
                            if ((OperatingCategory == Category) && (MainSubType == "主") && (MerchandiseListDSByFilter.Tables.Count > 0))
                            {
                                // A separate row is built for the filtered table because a row
                                // made by NewRow belongs to the table that made it and cannot be
                                // added to another one.
                                DataRow tempDR2 = MerchandiseListDSByFilter.Tables[0].NewRow();
                                tempDR2["用户编号"] = CUInfo.UserID;
                                tempDR2["商品内码"] = merchandiseID;
                                tempDR2["商品名称"] = ShortName;
                                tempDR2["商品编号"] = MerchandiseCode;
                                tempDR2["商品类别"] = Category;
                                tempDR2["计量单位"] = Unit;
                                tempDR2["尺码"] = Size;
                                tempDR2["颜色"] = Color;
                                tempDR2["规格"] = Specification;
                                tempDR2["型号"] = Model;
                                tempDR2["厂商"] = Vendor;
                                tempDR2["品牌"] = Band;
                                tempDR2["是否预警库存数量"] = AlertString;
                                tempDR2["预警数量"] = AlertAmount;
                                tempDR2["可拆"] = AllowApart;
                                tempDR2["主子类别"] = MainSubType;
                                tempDR2["参考进价"] = RefCost;
                                tempDR2["零售价"] = RetailPrice;
                                tempDR2["最低售价"] = MinPrice;
                                tempDR2["是否积分"] = IntegralStateString;
                                tempDR2["积分单价"] = IntegralPrice;
                                tempDR2["积分比率"] = IntegralRate;
                                tempDR2["条形码"] = BarCode;
                                tempDR2["店内码"] = StorageCode;
                                tempDR2["助记码"] = AidCode;
                                tempDR2["是否管理序列号"] = ManageSN;
                                tempDR2["是否称重"] = weightSellMerchandise; ;
                                tempDR2["PLU"] = PLU;
                                tempDR2["服务类商品"] = serviceMerchandise;
                                tempDR2["说明"] = Memo;
                                tempDR2["是否正在经营"] = "是";
                                tempDR2["图片位置"] = PicURL;
                                tempDR2["销售状态"] = SaleState;
                                tempDR2["是否预警过期"] = deadlineAlert;
                                // The filtered view shows spec, model, size, color, brand and
                                // vendor joined with " / " in the "规格" column. Example: spec
                                // "500g", color "Red" gives "500g / Red"; the trailing separator
                                // is cut with Length - 3.
                                string specification = tempDR2["规格"].ToString();
                                string model = tempDR2["型号"].ToString();
                                string size = tempDR2["尺码"].ToString();
                                string color = tempDR2["颜色"].ToString();
                                string band = tempDR2["品牌"].ToString();
                                string vendor = tempDR2["厂商"].ToString();
                                string result = "";
                                // Empty attributes are skipped, so the combined text never has an
                                // empty part or a doubled separator.
                                if (specification != "")
                                {
                                    result = result + specification + " / ";
                                }
                                if (model != "")
                                {
                                    result = result + model + " / ";
                                }
                                if (size != "")
                                {
                                    result = result + size + " / ";
                                }
                                if (color != "")
                                {
                                    result = result + color + " / ";
                                }
                                if (band != "")
                                {
                                    result = result + band + " / ";
                                }
                                if (vendor != "")
                                {
                                    result = result + vendor + " / ";
                                }
                                if (result != "")
                                {
                                    result = result.Substring(0, result.Length - 3);
                                    tempDR2["规格"] = result;
                                }
                                // Inserts before the first row whose name sorts after ShortName,
                                // keeping the filtered list in name order; when no row sorts after
                                // it, the row is added at the end.
                                int loc = -1;
                                for (int i = 0; i < MerchandiseListRowCountByFilter; i++)
                                {
                                    // Names are compared as stored, without trimming; the first
                                    // larger name marks the insertion point.
                                    string merchandiseName = MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"].ToString();
                                    // CompareTo uses the current culture's comparison, so this
                                    // ordering can differ from the "商品名称 asc" sort that
                                    // DataTable.Select uses.
                                    if (merchandiseName.CompareTo(ShortName) > 0)
                                    {
                                        loc = i;
                                        break;
                                    }
                                }
                                // loc stays -1 when the view is empty or every name sorts before
                                // or equal to ShortName.
                                if (loc >= 0)
                                {
                                    MerchandiseListDSByFilter.Tables[0].Rows.InsertAt(tempDR2, loc);
                                }
                                else
                                {
                                    MerchandiseListDSByFilter.Tables[0].Rows.Add(tempDR2);
                                }
                                MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                            }
                        }
                        // Success covers both the case where rows were added and the case where no
                        // list was loaded.
                        succeed = true;
                    }
                    else
                    {
                        succeed = true;
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503111359。新增商品基本信息失败。" + "\n";
                }
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0503111402。连接服务器失败。" + "\n";
            }
            return succeed;
        }

        /// <summary>
        /// Sends one product in paraDS to the server; the new ID and category code come back
        /// through the ref parameters, and the local lists are not changed.
        /// </summary>
        public bool MerchandiseListAdd(DataSet paraDS, string MerchandiseShowName, ref string MerchandiseID, ref string categoryCode, ref string ErrorMessage)
        {
            // Nothing is changed locally; a caller that wants the row in the lists adds it
            // afterwards, for example with MerchandiseListAddToLoacalDS.
            bool succeed = false;
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // The whole DataSet and the display name go to ImportOneMerchandiseInfo. A false
                // return adds no code line of its own, and ErrorMessage only holds what was
                // already passed through.
                if (WSMI.ImportOneMerchandiseInfo(UserInfoString, paraDS, MerchandiseShowName, ref MerchandiseID, ref categoryCode, ref ErrorMessage))
                {
                    succeed = true;
                }
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0712251608。连接服务器失败。" + "\n";
            }
            return succeed;
        }

        /// <summary>
        /// Adds a row that has already been saved on the server to the in-memory lists only.
        /// Returns true even when MerchandiseListDS has no table and nothing is added.
        /// </summary>
        public bool MerchandiseListAddToLoacalDS(string MerchandiseID, string ShortName, string MerchandiseCode, string OperatingCategory, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string AllowApart, string MainSubType, string AlertString, decimal AlertAmount, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string Memo, ref string ErrorMessage)
        {
            // Unlike MerchandiseListAdd, this fills no 服务类商品, 图片位置, 销售状态 or 是否预警过期 values, so
            // those columns keep the defaults NewRow gives them.
            bool succeed = false;
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
            if (MerchandiseListDS.Tables.Count > 0)
            {
                DataRow tempDR = MerchandiseListDS.Tables[0].NewRow();
                tempDR["用户编号"] = CUInfo.UserID;
                tempDR["商品内码"] = MerchandiseID;
                tempDR["商品名称"] = ShortName;
                tempDR["商品编号"] = MerchandiseCode;
                tempDR["商品类别"] = Category;
                tempDR["计量单位"] = Unit;
                tempDR["尺码"] = Size;
                tempDR["颜色"] = Color;
                tempDR["规格"] = Specification;
                tempDR["型号"] = Model;
                tempDR["厂商"] = Vendor;
                tempDR["品牌"] = Band;
                tempDR["是否预警库存数量"] = AlertString;
                tempDR["预警数量"] = AlertAmount;
                tempDR["可拆"] = AllowApart;
                tempDR["主子类别"] = MainSubType;
                tempDR["参考进价"] = RefCost;
                tempDR["零售价"] = RetailPrice;
                tempDR["最低售价"] = MinPrice;
                tempDR["是否积分"] = IntegralStateString;
                tempDR["积分单价"] = IntegralPrice;
                tempDR["积分比率"] = IntegralRate;
                tempDR["条形码"] = BarCode;
                tempDR["店内码"] = StorageCode;
                tempDR["助记码"] = AidCode;
                tempDR["是否管理序列号"] = ManageSN;
                tempDR["是否称重"] = weightSellMerchandise; ;
                tempDR["PLU"] = PLU;
                tempDR["说明"] = Memo;
                tempDR["是否正在经营"] = "是";

                MerchandiseListDS.Tables[0].Rows.Add(tempDR);
                MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                SetMerchandiseSNState();
                // Same rule as in MerchandiseListAdd: the filtered view gets the row only for a
                // main item in the category it currently shows.
                if ((OperatingCategory == Category) && (MainSubType == "主") && (MerchandiseListDSByFilter.Tables.Count > 0))
                {
                    DataRow tempDR2 = MerchandiseListDSByFilter.Tables[0].NewRow();
                    tempDR2["用户编号"] = CUInfo.UserID;
                    tempDR2["商品内码"] = MerchandiseID;
                    tempDR2["商品名称"] = ShortName;
                    tempDR2["商品编号"] = MerchandiseCode;
                    tempDR2["商品类别"] = Category;
                    tempDR2["计量单位"] = Unit;
                    tempDR2["尺码"] = Size;
                    tempDR2["颜色"] = Color;
                    tempDR2["规格"] = Specification;
                    tempDR2["型号"] = Model;
                    tempDR2["厂商"] = Vendor;
                    tempDR2["品牌"] = Band;
                    tempDR2["是否预警库存数量"] = AlertString;
                    tempDR2["预警数量"] = AlertAmount;
                    tempDR2["可拆"] = AllowApart;
                    tempDR2["主子类别"] = MainSubType;
                    tempDR2["参考进价"] = RefCost;
                    tempDR2["零售价"] = RetailPrice;
                    tempDR2["最低售价"] = MinPrice;
                    tempDR2["是否积分"] = IntegralStateString;
                    tempDR2["积分单价"] = IntegralPrice;
                    tempDR2["积分比率"] = IntegralRate;
                    tempDR2["条形码"] = BarCode;
                    tempDR2["店内码"] = StorageCode;
                    tempDR2["助记码"] = AidCode;
                    tempDR2["是否管理序列号"] = ManageSN;
                    tempDR2["是否称重"] = weightSellMerchandise; ;
                    tempDR2["PLU"] = PLU;
                    tempDR2["说明"] = Memo;
                    tempDR2["是否正在经营"] = "是";
                    // Rebuilds the combined attribute text exactly as the add method does, so a
                    // row added here looks like one built by the filter methods.
                    string specification = tempDR2["规格"].ToString();
                    string model = tempDR2["型号"].ToString();
                    string size = tempDR2["尺码"].ToString();
                    string color = tempDR2["颜色"].ToString();
                    string band = tempDR2["品牌"].ToString();
                    string vendor = tempDR2["厂商"].ToString();
                    string result = "";
                    if (specification != "")
                    {
                        result = result + specification + " / ";
                    }
                    if (model != "")
                    {
                        result = result + model + " / ";
                    }
                    if (size != "")
                    {
                        result = result + size + " / ";
                    }
                    if (color != "")
                    {
                        result = result + color + " / ";
                    }
                    if (band != "")
                    {
                        result = result + band + " / ";
                    }
                    if (vendor != "")
                    {
                        result = result + vendor + " / ";
                    }
                    if (result != "")
                    {
                        result = result.Substring(0, result.Length - 3);
                        tempDR2["规格"] = result;
                    }
                    int loc = -1;
                    // Same name-ordered insertion as in MerchandiseListAdd, bounded by the cached
                    // filtered count.
                    for (int i = 0; i < MerchandiseListRowCountByFilter; i++)
                    {
                        string merchandiseName = MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"].ToString();
                        if (merchandiseName.CompareTo(ShortName) > 0)
                        {
                            loc = i;
                            break;
                        }
                    }
                    if (loc >= 0)
                    {
                        MerchandiseListDSByFilter.Tables[0].Rows.InsertAt(tempDR2, loc);
                    }
                    else
                    {
                        MerchandiseListDSByFilter.Tables[0].Rows.Add(tempDR2);
                    }
                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                }
            }
            succeed = true;
            return succeed;
        }

        /// <summary>
        /// 入库单导入检查仓库信息
        /// </summary>
        /// <param name="WarehouseArray"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool CheckImportMerchandiseWarehouseInfo(ArrayList WarehouseArray, ref string ErrorMessage)
        {
            // Returns the server's answer about the warehouse names; false is also returned when
            // the call throws.
            bool succeed = false;
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // The ArrayList is copied into a string array because the web method takes
                // string[]; each element is turned into a string with ToString.
                string[] warehosueName = new string[WarehouseArray.Count];
                // An element that is null makes ToString throw, and the catch below reports it
                // like a connection failure.
                for (int i = 0; i < WarehouseArray.Count; i++)
                {
                    warehosueName[i] = WarehouseArray[i].ToString();
                }
                // The server's result is returned directly; no extra code line is added when it
                // returns false.
                succeed = WSMI.IsExistImportMerchandiseWarehouseInfo(UserInfoString, warehosueName, ref ErrorMessage);
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0712251852。连接服务器失败。" + "\n";
            }
            return succeed;
        }
        #endregion

        #region ClassMerchandiseInfo.MerchandiseListUpdate 商品基本信息修改

        /// <summary>
        /// 更新商品基本信息
        /// </summary>
        /// <param name="OldShortName"></param>
        /// <param name="ShortName"></param>
        /// <param name="OldCode"></param>
        /// <param name="newCode"></param>
        /// <param name="OperatingCategory"></param>
        /// <param name="Category"></param>
        /// <param name="Unit"></param>
        /// <param name="Size"></param>
        /// <param name="Color"></param>
        /// <param name="Specification"></param>
        /// <param name="Model"></param>
        /// <param name="Vendor"></param>
        /// <param name="Band"></param>
        /// <param name="Apart"></param>
        /// <param name="Alertstring"></param>
        /// <param name="AlertAmount"></param>
        /// <param name="RefCost"></param>
        /// <param name="RetailPrice"></param>
        /// <param name="MinPrice"></param>
        /// <param name="IntegralStateString"></param>
        /// <param name="IntegralPrice"></param>
        /// <param name="IntegralRate"></param>
        /// <param name="BarCode"></param>
        /// <param name="StorageCode"></param>
        /// <param name="AidCode"></param>
        /// <param name="ManageSN"></param>
        /// <param name="Memo"></param>
        /// <param name="PicURL"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool MerchandiseListUpdate(string OldShortName, string ShortName, string OldCode, string newCode, string OperatingCategory, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string Apart, string Alertstring, decimal AlertAmount, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, string deadlineAlert, ref string ErrorMessage)
        {
            // Finds the product by its old name and code, sends the update to the server, then
            // either patches or removes the matching rows in both lists, depending on the new sale
            // state.
            bool succeed = false;
            bool match = false;
            int i = 0;
            // i is declared outside the loop so that after the break it still points at the
            // matched row, which the update below writes to.
            for (i = 0; i < MerchandiseListRowCount; i++)
            {
                // This lookup trims and upper-cases the name, but compares the code against the
                // trimmed OldCode with exact case.
                if (((MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().Trim().ToUpper()) == (OldShortName.Trim().ToUpper())) && (MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString() == OldCode.Trim()))
                {
                    match = true;
                    break;
                }
            }
            if (match)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    // OperatingCategory is not sent; it only decides below whether the filtered
                    // row is updated or removed.
                    if (WSMI.UpdateMerchandiseInfo20121215(UserInfoString, OldShortName, ShortName, OldCode, newCode, Category, Unit, Size, Color, Specification, Model, Vendor, Band, Apart, Alertstring, AlertAmount, RefCost, RetailPrice, MinPrice, IntegralStateString, IntegralPrice, IntegralRate, BarCode, StorageCode, AidCode, ManageSN, weightSellMerchandise, PLU, serviceMerchandise, Memo, PicURL, SaleState, deadlineAlert, ref ErrorMessage))
                    {
                        // A product that stays on sale is updated in place; any other state takes
                        // it out of both in-memory lists.
                        if (SaleState.Equals("正在销售"))
                        {
                            // Main-list patch. 可拆 and 主子类别 are not written here although Apart
                            // goes to the server, so those two columns keep their loaded values.
                            MerchandiseListDS.Tables[0].Rows[i]["商品名称"] = ShortName;
                            MerchandiseListDS.Tables[0].Rows[i]["商品类别"] = Category;
                            MerchandiseListDS.Tables[0].Rows[i]["商品编号"] = newCode;
                            MerchandiseListDS.Tables[0].Rows[i]["计量单位"] = Unit;
                            MerchandiseListDS.Tables[0].Rows[i]["尺码"] = Size;
                            MerchandiseListDS.Tables[0].Rows[i]["颜色"] = Color;
                            MerchandiseListDS.Tables[0].Rows[i]["规格"] = Specification;
                            MerchandiseListDS.Tables[0].Rows[i]["型号"] = Model;
                            MerchandiseListDS.Tables[0].Rows[i]["厂商"] = Vendor;
                            MerchandiseListDS.Tables[0].Rows[i]["品牌"] = Band;
                            MerchandiseListDS.Tables[0].Rows[i]["是否预警库存数量"] = Alertstring;
                            MerchandiseListDS.Tables[0].Rows[i]["预警数量"] = AlertAmount;
                            MerchandiseListDS.Tables[0].Rows[i]["参考进价"] = RefCost;
                            MerchandiseListDS.Tables[0].Rows[i]["零售价"] = RetailPrice;
                            MerchandiseListDS.Tables[0].Rows[i]["最低售价"] = MinPrice;
                            MerchandiseListDS.Tables[0].Rows[i]["是否积分"] = IntegralStateString;
                            MerchandiseListDS.Tables[0].Rows[i]["积分单价"] = IntegralPrice;
                            MerchandiseListDS.Tables[0].Rows[i]["积分比率"] = IntegralRate;
                            MerchandiseListDS.Tables[0].Rows[i]["条形码"] = BarCode;
                            MerchandiseListDS.Tables[0].Rows[i]["店内码"] = StorageCode;
                            MerchandiseListDS.Tables[0].Rows[i]["助记码"] = AidCode;
                            MerchandiseListDS.Tables[0].Rows[i]["是否管理序列号"] = ManageSN;
                            MerchandiseListDS.Tables[0].Rows[i]["是否称重"] = weightSellMerchandise; ;
                            MerchandiseListDS.Tables[0].Rows[i]["PLU"] = PLU;
                            MerchandiseListDS.Tables[0].Rows[i]["服务类商品"] = serviceMerchandise;
                            MerchandiseListDS.Tables[0].Rows[i]["说明"] = Memo;
                            MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"] = "是";
                            MerchandiseListDS.Tables[0].Rows[i]["图片位置"] = PicURL;
                            MerchandiseListDS.Tables[0].Rows[i]["销售状态"] = SaleState;
                            MerchandiseListDS.Tables[0].Rows[i]["是否预警过期"] = deadlineAlert;
                            SetMerchandiseSNState();
                            // Reusing i ends the main-list row index; from this point i refers to
                            // a row of the filtered list.
                            for (i = 0; MerchandiseListDSByFilter.Tables.Count > 0 && i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                            {
                                // The filtered lookup compares the code with OldCode untrimmed,
                                // while the main-list lookup above trimmed it.
                                if (((MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"].ToString().Trim().ToUpper()) == (OldShortName.Trim().ToUpper())) && (MerchandiseListDSByFilter.Tables[0].Rows[i]["商品编号"].ToString() == OldCode))
                                {
                                    // "////" as OperatingCategory keeps the row in the filtered
                                    // list whatever its category; otherwise a row moved to another
                                    // category is removed from the view.
                                    if ((OperatingCategory == Category) || (OperatingCategory == "////"))
                                    {
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"] = ShortName;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["商品类别"] = Category;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["商品编号"] = newCode;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["计量单位"] = Unit;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["尺码"] = Size;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["颜色"] = Color;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"] = Specification;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["型号"] = Model;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["厂商"] = Vendor;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["品牌"] = Band;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否预警库存数量"] = Alertstring;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["预警数量"] = AlertAmount;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["参考进价"] = RefCost;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["零售价"] = RetailPrice;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["最低售价"] = MinPrice;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否积分"] = IntegralStateString;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["积分单价"] = IntegralPrice;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["积分比率"] = IntegralRate;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["条形码"] = BarCode;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["店内码"] = StorageCode;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["助记码"] = AidCode;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否管理序列号"] = ManageSN;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否称重"] = weightSellMerchandise; ;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["PLU"] = PLU;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["服务类商品"] = serviceMerchandise;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["说明"] = Memo;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否正在经营"] = "是";
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["图片位置"] = PicURL;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["销售状态"] = SaleState;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否预警过期"] = deadlineAlert;

                                        string specification = MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"].ToString();
                                        string model = MerchandiseListDSByFilter.Tables[0].Rows[i]["型号"].ToString();
                                        string size = MerchandiseListDSByFilter.Tables[0].Rows[i]["尺码"].ToString();
                                        string color = MerchandiseListDSByFilter.Tables[0].Rows[i]["颜色"].ToString();
                                        string band = MerchandiseListDSByFilter.Tables[0].Rows[i]["品牌"].ToString();
                                        string vendor = MerchandiseListDSByFilter.Tables[0].Rows[i]["厂商"].ToString();
                                        string result = "";
                                        if (specification != "")
                                        {
                                            result = result + specification + " / ";
                                        }
                                        if (model != "")
                                        {
                                            result = result + model + " / ";
                                        }
                                        if (size != "")
                                        {
                                            result = result + size + " / ";
                                        }
                                        if (color != "")
                                        {
                                            result = result + color + " / ";
                                        }
                                        if (band != "")
                                        {
                                            result = result + band + " / ";
                                        }
                                        if (vendor != "")
                                        {
                                            result = result + vendor + " / ";
                                        }
                                        if (result != "")
                                        {
                                            result = result.Substring(0, result.Length - 3);
                                            MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"] = result;
                                        }
                                    }
                                    else
                                    {
                                        MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                                        MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                    }
                                    // Only the first matching filtered row is changed or removed.
                                    break;
                                }
                            }
                            succeed = true;
                        }
                        else
                        {
                            // Second lookup, used for the removal. Here both name and code are
                            // compared case-insensitively and neither is trimmed. When no row
                            // matches, nothing is removed and the method still reports success.
                            int matchRow = 0;
                            match = false;
                            for (i = 0; i < MerchandiseListRowCount; i++)
                            {
                                if (MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == OldShortName.ToUpper() && MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == OldCode.ToUpper())
                                {
                                    matchRow = i;
                                    match = true;
                                    break;
                                }
                            }
                            if (match)
                            {
                                MerchandiseListDS.Tables[0].Rows.RemoveAt(matchRow);
                                MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                                SetMerchandiseSNState();
                                if (MerchandiseListDSByFilter.Tables.Count > 0)
                                {
                                    for (i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                                    {
                                        if (MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == OldShortName.ToUpper() && MerchandiseListDSByFilter.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == OldCode.ToUpper())
                                        {
                                            MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                                            MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                            break;
                                        }
                                    }
                                }
                            }
                            succeed = true;
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503111420。更新商品基本信息失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0503111421。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503111422。该商品基本信息不存在。" + "\n";
            }
            return succeed;
        }

        #endregion

        #region ClassMerchandiseInfo.MerchandiseListShortNameExist 商品基本信息检查

        /// <summary>
        /// Looks for a case-insensitive name match in the loaded list only, not on the server; it
        /// returns false when the list has no rows.
        /// </summary>
        public bool MerchandiseListShortNameExist(string ShortName)
        {
            // A name held only by a product outside the loaded list, such as one marked 暂不销售, is
            // not found.
            bool succeed = false;
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                if (MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == ShortName.ToUpper())
                {
                    succeed = true;
                    break;
                }
            }
            return succeed;
        }

        /// <summary>
        /// Case-insensitive search of the loaded main list by 商品内码. Returns false when nothing is
        /// loaded, because MerchandiseListRowCount is then zero.
        /// </summary>
        public bool MerchandiseIDExist(string merchandiseID)
        {
            bool succeed = false;
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                if (MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    succeed = true;
                    break;
                }
            }
            return succeed;
        }

        #endregion

        /// <summary>
        /// 判断该商品是否存在序列号属性
        /// </summary>
        /// <param name="merchandiseID"></param>
        /// <returns></returns>
        public string IsManageSN(string merchandiseID)
        {
            // Defaults to 否 when no row has the ID. Tables[0] must exist, so the list has to be
            // loaded before the call.
            string isManageSN = "否";
            // The ID is put straight into a DataTable filter expression, so a quote character in
            // it breaks the expression.
            DataRow[] foundRows = MerchandiseListDS.Tables[0].Select("商品内码='" + merchandiseID + "'");
            if (foundRows.Length > 0)
            {
                // The value is trimmed, so a stored 是 with trailing spaces still reads as 是.
                isManageSN = foundRows[0]["是否管理序列号"].ToString().Trim();
            }
            return isManageSN;

        }

        #region ClassMerchandiseInfo.MerchandiseListDecode 条码解释

        /// <summary>
        /// Short form that decodes in barcode mode, where name, code, barcode and store code must
        /// match exactly and only the "助记码" column is searched by substring.
        /// </summary>
        public DataRow MerchandiseListDecode(string Code)
        {
            DataRow DR = MerchandiseListDecode(Code, true);
            return DR;
        }

        /// <summary>
        /// Drops the canceled flag, so callers of this overload get null both when nothing matches
        /// and when the dialog was cancelled.
        /// </summary>
        public DataRow MerchandiseListDecode(string Code, bool BarCodeMode)
        {
            bool canceled = false;
            DataRow DR = MerchandiseListDecode(Code, BarCodeMode, ref canceled);
            return DR;
        }

        public DataRow MerchandiseListDecode(string Code, bool BarCodeMode, ref bool canceled)
        {
            // Reset first so that the flag reports only this call.
            canceled = false;
            DataRow[] 商品;
            // Stays null when neither the display-name match nor the filter finds a row.
            DataRow DR = null;
            // An exact match on the full display name, as built by GetMerchandiseShowName, is
            // tried first, so a value picked from a list resolves to one row without a dialog.
            if (!DecodeByShowName(Code,ref DR))
            {
                // Quotes are doubled so the code can sit inside the quoted literals below.
                Code = Code.Replace("'", "''");
                // The quote-doubled code is copied before the LIKE escapes, so the exact
                // comparisons below get doubled quotes but unescaped brackets.
                string temp = Code;
                // "[" is escaped first; escaping it after "%" and "*" would also change the
                // brackets those two replacements add. Example: "50%" becomes "50[%]" for LIKE.
                temp = temp.Replace("[", "[[]");
                temp = temp.Replace("%", "[%]");
                temp = temp.Replace("*", "[*]");
                string filterString = "";
                string[] tempArray;
                int i = 0;
                // Barcode mode expects a scanned or typed code, so it compares whole values; text
                // mode searches for substrings.
                if (BarCodeMode)
                {
                    // The exact-match parts use Code, not the escaped temp, because brackets only
                    // need escaping inside LIKE patterns.
                    filterString = "商品名称='" + Code + "' OR " +
                        "商品编号='" + Code + "' OR " +
                        "条形码='" + Code + "' OR " +
                        "店内码='" + Code + "' OR " +
                        "助记码 LIKE '%" + temp + "%'";
                }
                else
                {
                    // In text mode every space-separated word must appear in one of the searched
                    // columns: the word groups are joined with AND. Example: "red cup" needs both
                    // "red" and "cup".
                    tempArray = temp.Split(' ');
                    // Split(' ') keeps empty words from doubled spaces. An empty word becomes LIKE
                    // '%%', which makes its word group true for any row where one of the five
                    // searched columns is not null.
                    if (tempArray.Length > 1)
                    {
                        for (i = 0; i < tempArray.Length; i++)
                        {
                            filterString = filterString +
                                "(商品名称 LIKE '%" + tempArray[i] + "%' OR " +
                                "商品编号 LIKE '%" + tempArray[i] + "%' OR " +
                                "条形码 LIKE '%" + tempArray[i] + "%' OR " +
                                "店内码 LIKE '%" + tempArray[i] + "%' OR " +
                                "助记码 LIKE '%" + tempArray[i] + "%') AND ";
                        }
                        // Removes the trailing " AND ", which is five characters long.
                        filterString = filterString.Substring(0, filterString.Length - 5);
                    }
                    else
                    {
                        // A single word is matched against the same five columns without inner
                        // parentheses; the wrapper added below supplies the outer ones.
                        filterString = "商品名称 LIKE '%" + temp + "%' OR " +
                            "商品编号 LIKE '%" + temp + "%' OR " +
                            "条形码 LIKE '%" + temp + "%' OR " +
                            "店内码 LIKE '%" + temp + "%' OR " +
                            "助记码 LIKE '%" + temp + "%'";
                    }
                }
                // Products marked "暂不销售" are never returned, whichever matching mode was used.
                filterString = "(" + filterString + ") and 销售状态<>'暂不销售'";
                // Select without a sort order returns rows in table order, so the dialog lists the
                // hits in main-list order.
                商品 = MerchandiseListDS.Tables[0].Select(filterString);
                if (商品.Length > 0)
                {
                    if (商品.Length == 1)
                    {
                        // A single hit is returned directly. It is the live row of the main list,
                        // so writing to it changes the list.
                        DR = 商品[0];
                    }
                    else
                    {
                        // More than one hit opens a dialog over a copy of the hits; the dialog
                        // reports its choice through MerchandiseListSelectedRow, and null means
                        // the user cancelled.
                        DataSet tempDS = MerchandiseListDS.Clone();
                        for (i = 0; i < 商品.Length; i++)
                        {
                            // ImportRow copies each hit into the cloned table, so the dialog works
                            // on copies and cannot change the main list through them.
                            tempDS.Tables[0].ImportRow(商品[i]);
                        }
                        FormChooseMerchandiseInMultiCode FMX = new FormChooseMerchandiseInMultiCode(this, tempDS);
                        // ShowDialog blocks until the dialog closes, so the field below is read
                        // only after the choice has been made.
                        FMX.ShowDialog();
                        // Because DR is MerchandiseListSelectedRow, the dialog must set or clear
                        // that field each time; otherwise an earlier selection could be returned
                        // here.
                        DR = MerchandiseListSelectedRow;
                        if (DR == null)
                        {
                            canceled = true;
                        }
                    }
                }
            }
            return DR;
        }
        /// <summary>
        /// Same word search as MerchandiseListDecode, but over the caller's tempDS, with no
        /// sale-state filter; it returns the "商品内码" or an empty string when nothing is found or the
        /// choice is cancelled.
        /// </summary>
        public string MerchandiseListDecodeDeleted(DataSet tempDS, string Code)
        {
            // Returns an ID string rather than a row, because the rows searched belong to the
            // caller's DataSet.
            string DR = "";
            DataRow[] 商品;
            string temp = Code;
            // Same escaping as the other decoder, except that quotes are doubled last. The bracket
            // escapes add no quotes, so the order does not change the result.
            temp = temp.Replace("[", "[[]");
            temp = temp.Replace("%", "[%]");
            temp = temp.Replace("*", "[*]");
            temp = temp.Replace("'", "''");
            string filterString = "";
            string[] tempArray;
            int i = 0;
            string codeString = temp;
            // There is no exact-match stage and no barcode mode: every word is searched as a
            // substring of the five columns, which must all exist in tempDS.
            tempArray = codeString.Split(' ');
            if (tempArray.Length > 1)
            {
                // Each word gets its own bracketed group of five LIKE tests, and the groups are
                // joined with AND.
                for (i = 0; i < tempArray.Length; i++)
                {
                    filterString = filterString +
                        "(商品名称 LIKE '%" + tempArray[i] + "%' OR " +
                        "商品编号 LIKE '%" + tempArray[i] + "%' OR " +
                        "条形码 LIKE '%" + tempArray[i] + "%' OR " +
                        "店内码 LIKE '%" + tempArray[i] + "%' OR " +
                        "助记码 LIKE '%" + tempArray[i] + "%') AND ";
                }
                filterString = filterString.Substring(0, filterString.Length - 5);
            }
            else
            {
                filterString = "商品名称 LIKE '%" + temp + "%' OR " +
                    "商品编号 LIKE '%" + temp + "%' OR " +
                    "条形码 LIKE '%" + temp + "%' OR " +
                    "店内码 LIKE '%" + temp + "%' OR " +
                    "助记码 LIKE '%" + temp + "%'";
            }

            商品 = tempDS.Tables[0].Select(filterString);
            if (商品.Length > 0)
            {
                if (商品.Length == 1)
                {
                    // One hit returns its 商品内码 without showing the dialog.
                    DR = 商品[0]["商品内码"].ToString();
                }
                else
                {
                    // The copy uses the schema of MerchandiseListDS rather than tempDS, so
                    // ImportRow only copies columns that exist in the main list.
                    DataSet tempDS1 = MerchandiseListDS.Clone();
                    for (i = 0; i < 商品.Length; i++)
                    {
                        tempDS1.Tables[0].ImportRow(商品[i]);
                    }
                    FormChooseMerchandiseInMultiCode FMX = new FormChooseMerchandiseInMultiCode(this, tempDS1);
                    FMX.ShowDialog();
                    if (MerchandiseListSelectedRow != null)
                    {
                        DR = MerchandiseListSelectedRow["商品内码"].ToString();
                    }
                }
            }
            return DR;
        }


        /// <summary>
        /// Compares against the full display name ("全部" mode) after trimming and ignoring case, and
        /// skips products marked "暂不销售".
        /// </summary>
        private bool DecodeByShowName(string Code, ref DataRow FoundRow)
        {
            // Builds the display name of each non-暂不销售 row until one matches, so every decode call
            // costs time in proportion to the list size.
            bool succeed = false;
            // Unlike most lookups here, this checks that a table exists, so it returns false
            // instead of throwing before the first load.
            if (MerchandiseListDS.Tables.Count > 0)
            {
                for (int row = 0; row < MerchandiseListDS.Tables[0].Rows.Count; row++)
                {
                    // Rows marked 暂不销售 are skipped here as well, matching the filter the decoder
                    // adds for the second stage.
                    if (!MerchandiseListDS.Tables[0].Rows[row]["销售状态"].ToString().Equals("暂不销售"))
                    {
                        string merchandiseID = MerchandiseListDS.Tables[0].Rows[row]["商品内码"].ToString();
                        string categoryCode = MerchandiseListDS.Tables[0].Rows[row]["商品类别"].ToString();
                        string merchandiseName = MerchandiseListDS.Tables[0].Rows[row]["商品名称"].ToString();
                        string merchandiseCode = MerchandiseListDS.Tables[0].Rows[row]["商品编号"].ToString();
                        string merchandiseSpecification = MerchandiseListDS.Tables[0].Rows[row]["规格"].ToString();
                        string merchandiseModel = MerchandiseListDS.Tables[0].Rows[row]["型号"].ToString();
                        string merchandiseSize = MerchandiseListDS.Tables[0].Rows[row]["尺码"].ToString();
                        string merchandiseColor = MerchandiseListDS.Tables[0].Rows[row]["颜色"].ToString();
                        string merchandiseBand = MerchandiseListDS.Tables[0].Rows[row]["品牌"].ToString();
                        string merchandiseVendor = MerchandiseListDS.Tables[0].Rows[row]["厂商"].ToString();
                        // The eight-argument overload uses the full mode and cuts names to 200
                        // characters, so input longer than 200 characters never matches.
                        string merchandiseShowName = GetMerchandiseShowName(merchandiseCode, merchandiseName, merchandiseSpecification,
                            merchandiseModel, merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor);
                        // The first match wins; of two products with the same display name, the
                        // earlier row is returned.
                        if (merchandiseShowName.Trim().ToUpper() == Code.Trim().ToUpper())
                        {
                            FoundRow = MerchandiseListDS.Tables[0].Rows[row];
                            succeed = true;
                            break;
                        }
                    }
                }
            }

            return succeed;
        }

        #endregion

        /// <summary>
        /// Returns the live row from the main list, not a copy, or null when no row has the ID. The
        /// ID goes into the filter without escaping.
        /// </summary>
        public System.Data.DataRow GetMerchandiseInfo(string merchandiseID)
        {
            System.Data.DataRow foundRow = null;
            System.Data.DataRow[] tempDR;
            string filterString = "";
            // The filter compares the whole stored ID; Select follows the table's CaseSensitive
            // setting for the comparison.
            filterString = "商品内码='" + merchandiseID + "'";
            tempDR = MerchandiseListDS.Tables[0].Select(filterString);
            if (tempDR.Length > 0)
            {
                foundRow = tempDR[0];
            }
            return foundRow;
        }

		#region 其他独立函数
		//装载对应的商品内码及客户的跟踪价格
		public decimal GetMerchandiseTrackPrice(string merchandiseID,string customer, ref string ErrorMessage)
		{
			// Stays 0 when the call throws. The error then holds the full exception text from
			// ToString, not only its message.
			decimal Price=new decimal(0);

            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
            	string tempString=WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
            	WSMI.Url=tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // The server's price is passed through unchanged, including 0.
                Price = WSMI.GetMerchandiseTrackPrice(UserInfoString, merchandiseID, customer, ref ErrorMessage);
            }
            catch (Exception eee)
            {
				ErrorMessage = ErrorMessage + "错误代码：200812011823。加载跟踪价格信息失败。\n" + eee.ToString();
            }
			
			return Price;
		}
        //装载对应的商品内码的零售价
        public decimal GetPrice(string merchandiseID)
        {
            // Reads the stored retail price of the first row with this ID; the loaded list must
            // exist.
            decimal Price = new decimal(0);
            DataRow[] tempDR;
            string filterString = "";
            filterString = "商品内码='" + merchandiseID + "'";
            tempDR = MerchandiseListDS.Tables[0].Select(filterString);
            // An ID that no row has gives 0.
            if (tempDR.Length > 0)
            {
                // The value goes through ToString, so a null price becomes an empty string and
                // fails the number check below.
                string tempString = tempDR[0]["零售价"].ToString();
                // IsValidNumber guards decimal.Parse, so an empty or non-numeric value returns 0
                // instead of throwing.
                if (ClassData.IsValidNumber(tempString))
                {
                    Price = decimal.Parse(tempString);
                }
            }
            return Price;
        }
        //装载对应的商品内码的积分比率
        public decimal GetIntegralRate(string merchandiseID)
        {
            // Same lookup as GetPrice, reading 积分比率; an unknown ID or a non-numeric value gives 0.
            decimal Rate = 0.0m;
            DataRow[] tempDR;
            string filterString = "";
            filterString = "商品内码='" + merchandiseID + "'";
            tempDR = MerchandiseListDS.Tables[0].Select(filterString);
            if (tempDR.Length > 0)
            {
                string tempString = tempDR[0]["积分比率"].ToString();
                if (ClassData.IsValidNumber(tempString))
                {
                    Rate = decimal.Parse(tempString);
                }
            }
            return Rate;
        }
        //装载对应的商品内码的价格
        public void GetPrice(string merchandiseID, ref decimal Price, ref decimal MinPrice)
        {
            // Both prices start at zero, so a non-numeric value in the row leaves that price at 0.
            Price = new decimal(0);
            MinPrice = new decimal(0);
            DataRow[] tempDR;
            string filterString = "";
            filterString = "商品内码='" + merchandiseID + "'";
            tempDR = MerchandiseListDS.Tables[0].Select(filterString);
            if (tempDR.Length > 0)
            {
                string tempString = tempDR[0]["零售价"].ToString();
                if (ClassData.IsValidNumber(tempString))
                {
                    Price = decimal.Parse(tempString);
                }
                tempString = tempDR[0]["最低售价"].ToString();
                if (ClassData.IsValidNumber(tempString))
                {
                    MinPrice = decimal.Parse(tempString);
                }
            }
        }

        //装载对应的商品内码的价格
        public void GetPrice(string merchandiseID, ref decimal REFCost, ref decimal Price, ref decimal MinPrice)
        {
            // All three outputs are set to zero first, so a missing row or a bad value gives 0 for
            // that output only.
            REFCost = new decimal(0);
            Price = new decimal(0);
            MinPrice = new decimal(0);
            DataRow[] tempDR;
            string filterString = "";
            filterString = "商品内码='" + merchandiseID + "'";
            tempDR = MerchandiseListDS.Tables[0].Select(filterString);
            if (tempDR.Length > 0)
            {
                string tempString = tempDR[0]["参考进价"].ToString();
                if (ClassData.IsValidNumber(tempString))
                {
                    REFCost = decimal.Parse(tempString);
                }
                tempString = tempDR[0]["零售价"].ToString();
                if (ClassData.IsValidNumber(tempString))
                {
                    Price = decimal.Parse(tempString);
                }
                tempString = tempDR[0]["最低售价"].ToString();
                if (ClassData.IsValidNumber(tempString))
                {
                    MinPrice = decimal.Parse(tempString);
                }
            }
        }

		/// <summary>
		/// Rebuilds the filtered list as a new clone of the main list, not in place, so references
		/// held to the old MerchandiseListDSByFilter no longer see the current rows.
		/// </summary>
		public void GetMerchandiseListDSByFilter(string State,string KeyWord)
		{
            // Escapes LIKE wildcards and quotes so that the keyword is searched as literal text. A
            // null keyword throws at the first Replace.
            KeyWord = KeyWord.Replace("[", "[[]");
            KeyWord = KeyWord.Replace("%", "[%]");
            KeyWord = KeyWord.Replace("*", "[*]");
            KeyWord = KeyWord.Replace("'", "''");

            DataRow[] tempDR;
			string FilterString="";
			
			// State is added without escaping and is used as a LIKE pattern; "%" matches every
			// state.
			FilterString="是否正在经营 LIKE '"+State+"' "
                + "AND (商品名称 LIKE '%" + KeyWord + "%' "
                + "OR 商品类别 LIKE '%" + KeyWord + "%' "
                + "OR 计量单位 LIKE '%" + KeyWord + "%' "
                + "OR 商品编号 LIKE '%" + KeyWord + "%' "
                + "OR 规格 LIKE '%" + KeyWord + "%' "
                + "OR 型号 LIKE '%" + KeyWord + "%' "
                + "OR 尺码 LIKE '%" + KeyWord + "%' "
                + "OR 颜色 LIKE '%" + KeyWord + "%' "
                + "OR 品牌 LIKE '%" + KeyWord + "%' "
                + "OR 厂商 LIKE '%" + KeyWord + "%' "
                + "OR 条形码 LIKE '%" + KeyWord + "%' "
                + "OR 店内码 LIKE '%" + KeyWord + "%' "
                + "OR 助记码 LIKE '%" + KeyWord + "%' "
                + "OR 说明 LIKE '%" + KeyWord + "%' "
                + ")";
			// Select without a sort order, so the view keeps the main list's row order.
			tempDR=MerchandiseListDS.Tables[0].Select(FilterString);
            // Clear empties the old object before the field is replaced, so a control still bound
            // to it shows no rows rather than stale ones.
            MerchandiseListDSByFilter.Clear();
			// Clone copies the structure of the main list, meaning tables, columns and
			// constraints, but no rows.
			MerchandiseListDSByFilter=MerchandiseListDS.Clone();
			for(int i=0;i<tempDR.Length;i++)
			{
				MerchandiseListDSByFilter.Tables[0].ImportRow(tempDR[i]);
			}
			// The "序号" column exists only in filtered lists built here, numbered from 1 in the
			// order returned by Select.
			MerchandiseListDSByFilter.Tables[0].Columns.Add("序号",System.Type.GetType("System.Int32"));
			// Rows were imported in the order of tempDR, so index i in the new table is the
			// product in tempDR[i].
			for(int i=0;i<tempDR.Length;i++)
			{
				// 序号 numbers the view rows from 1 to n in view order; later inserts and removals
				// do not renumber them.
				MerchandiseListDSByFilter.Tables[0].Rows[i]["序号"]=i+1;

                string specification = MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"].ToString();
                string model = MerchandiseListDSByFilter.Tables[0].Rows[i]["型号"].ToString();
                string size = MerchandiseListDSByFilter.Tables[0].Rows[i]["尺码"].ToString();
                string color = MerchandiseListDSByFilter.Tables[0].Rows[i]["颜色"].ToString();
                string band = MerchandiseListDSByFilter.Tables[0].Rows[i]["品牌"].ToString();
                string vendor = MerchandiseListDSByFilter.Tables[0].Rows[i]["厂商"].ToString();
                string result = "";
                if (specification != "")
                {
                    result = result + specification + " / ";
                }
                if (model != "")
                {
                    result = result + model + " / ";
                }
                if (size != "")
                {
                    result = result + size + " / ";
                }
                if (color != "")
                {
                    result = result + color + " / ";
                }
                if (band != "")
                {
                    result = result + band + " / ";
                }
                if (vendor != "")
                {
                    result = result + vendor + " / ";
                }
                if (result != "")
                {
                    result = result.Substring(0, result.Length - 3);
                    MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"] = result;
                }
			}
			// Set from the hit count, which equals the number of rows imported.
			MerchandiseListRowCountByFilter=tempDR.Length;

		}
		
		/// <summary>
		/// Retires a product by name and code. The server state changes first; then only the
		/// main-list row is flagged 否.
		/// </summary>
		public bool MerchandiseListDisable(string ShortName, string MerchandiseCode, ref string ErrorMessage)
		{
            bool succeed = false;
            bool match = false;
            bool isZiMerchandise = false;
            int i = 0;
            for (i = 0; i < MerchandiseListRowCount; i++)
            {
                // Name and code are both compared case-insensitively; the first match is the row
                // the server is told about.
                if ((MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == ShortName.ToUpper()) && (MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper()))
                {
                    // A 子 product is reported to the server through isZiMerchandise; the local
                    // change below is the same for both kinds.
                    if (MerchandiseListDS.Tables[0].Rows[i]["主子类别"].ToString() == "子")
                    {
                        isZiMerchandise = true;
                    }
                    match = true;
                    break;
                }
            }
            if (match)
            {
                try
                {
                    string MerchandiseNewCode = "";
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    // Passes the fixed text 已淘汰商品 in the position where MerchandiseEnable passes
                    // the target category.
                    if (WSMI.UpdateMerchandiseState(UserInfoString, ShortName, MerchandiseCode, "已淘汰商品", isZiMerchandise, "否", ref ErrorMessage))
                    {
                        // i still points at the matched row because the loop broke there. The
                        // filtered view and the counts are left unchanged.
                        MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"] = "否";
                        succeed = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505252132。更新商品基本信息失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0505252133。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0505252134。该商品基本信息不存在。" + "\n";
            }
			return succeed;
		}
		
		/// <summary>
		/// Wraps MerchandiseEnable and only adds an extra error line on failure.
		/// </summary>
		public bool MerchandiseListEnable(string MerchandiseName,string MerchandiseCode, string Category,ref string ErrorMessage)
		{
			// Starts true and becomes false only when the inner call fails, which also adds a
			// second code line.
			bool succeed=true;
            if (!MerchandiseEnable(MerchandiseName, MerchandiseCode, Category, ref ErrorMessage))
			{
                ErrorMessage = ErrorMessage + "错误代码：0512041343。激活商品基本信息失败。" + "\n";
                succeed = false;
			}
			return succeed;		
		}
		
		private bool MerchandiseEnable(string MerchandiseName,string MerchandiseCode, string Category,ref string ErrorMessage)
		{
            bool succeed = false;
            bool match = false;
            // isZiMerchandise is never set to true in this method, so the server always receives
            // false and the product is always added to the filtered list once one is built.
            bool isZiMerchandise = false;
            int i = 0;
            for (i = 0; i < MerchandiseListRowCount; i++)
            {
                // Same case-insensitive name-and-code match as the disable method; i keeps the
                // matched index after the break.
                if ((MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper()) && (MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper()))
                {
                    match = true;
                    break;
                }
            }
            if (match)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (WSMI.UpdateMerchandiseState(UserInfoString, MerchandiseName, MerchandiseCode, Category, isZiMerchandise, "是", ref ErrorMessage))
                    {
                        // The main-list row is reactivated in place. Code and category are
                        // rewritten with the caller's values, which can change their case or move
                        // the product to another category.
                        MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"] = "是";
                        MerchandiseListDS.Tables[0].Rows[i]["商品编号"] = MerchandiseCode;
                        MerchandiseListDS.Tables[0].Rows[i]["商品类别"] = Category;
                        if (!isZiMerchandise && MerchandiseListDSByFilter.Tables.Count > 0)
                        {
                            // The copied row names its columns one by one. Columns not named here,
                            // such as 积分比率, 图片位置, 销售状态, 是否称重 and PLU, keep their defaults. 规格 is
                            // copied raw, not combined, and the row goes at the end without
                            // checking the view's filter or order.
                            DataRow tempDR = MerchandiseListDSByFilter.Tables[0].NewRow();
                            tempDR["商品内码"] = MerchandiseListDS.Tables[0].Rows[i]["商品内码"];
                            tempDR["用户编号"] = MerchandiseListDS.Tables[0].Rows[i]["用户编号"];
                            tempDR["商品名称"] = MerchandiseListDS.Tables[0].Rows[i]["商品名称"];
                            tempDR["商品编号"] = MerchandiseListDS.Tables[0].Rows[i]["商品编号"];
                            tempDR["商品类别"] = MerchandiseListDS.Tables[0].Rows[i]["商品类别"];
                            tempDR["计量单位"] = MerchandiseListDS.Tables[0].Rows[i]["计量单位"];
                            tempDR["尺码"] = MerchandiseListDS.Tables[0].Rows[i]["尺码"];
                            tempDR["颜色"] = MerchandiseListDS.Tables[0].Rows[i]["颜色"];
                            tempDR["规格"] = MerchandiseListDS.Tables[0].Rows[i]["规格"];
                            tempDR["型号"] = MerchandiseListDS.Tables[0].Rows[i]["型号"];
                            tempDR["厂商"] = MerchandiseListDS.Tables[0].Rows[i]["厂商"];
                            tempDR["品牌"] = MerchandiseListDS.Tables[0].Rows[i]["品牌"];
                            tempDR["可拆"] = MerchandiseListDS.Tables[0].Rows[i]["可拆"];
                            tempDR["主子类别"] = MerchandiseListDS.Tables[0].Rows[i]["主子类别"];
                            tempDR["参考进价"] = MerchandiseListDS.Tables[0].Rows[i]["参考进价"];
                            tempDR["零售价"] = MerchandiseListDS.Tables[0].Rows[i]["零售价"];
                            tempDR["最低售价"] = MerchandiseListDS.Tables[0].Rows[i]["最低售价"];
                            tempDR["条形码"] = MerchandiseListDS.Tables[0].Rows[i]["条形码"];
                            tempDR["店内码"] = MerchandiseListDS.Tables[0].Rows[i]["店内码"];
                            tempDR["助记码"] = MerchandiseListDS.Tables[0].Rows[i]["助记码"];
                            tempDR["说明"] = MerchandiseListDS.Tables[0].Rows[i]["说明"];
                            tempDR["是否正在经营"] = MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"];
                            tempDR["是否积分"] = MerchandiseListDS.Tables[0].Rows[i]["是否积分"];
                            tempDR["积分单价"] = MerchandiseListDS.Tables[0].Rows[i]["积分单价"];
                            // 是否为赠品, 抵扣积分 and 总库存数量 must exist in both tables; otherwise the
                            // indexer throws and the catch reports it after the server change.
                            tempDR["是否为赠品"] = MerchandiseListDS.Tables[0].Rows[i]["是否为赠品"];
                            tempDR["抵扣积分"] = MerchandiseListDS.Tables[0].Rows[i]["抵扣积分"];
                            tempDR["是否预警库存数量"] = MerchandiseListDS.Tables[0].Rows[i]["是否预警库存数量"];
                            tempDR["预警数量"] = MerchandiseListDS.Tables[0].Rows[i]["预警数量"];
                            tempDR["总库存数量"] = MerchandiseListDS.Tables[0].Rows[i]["总库存数量"];
                            tempDR["是否管理序列号"] = MerchandiseListDS.Tables[0].Rows[i]["是否管理序列号"];

                            // The view's count is refreshed; the main-list count is unchanged
                            // because no main-list row was added.
                            MerchandiseListDSByFilter.Tables[0].Rows.Add(tempDR);
                            MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                        }
                        succeed = true;

                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505252227。更新商品基本信息失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0505252228。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0505252229。该商品基本信息不存在。" + "\n";
            }
			return succeed;
		}
		

		/// <summary>
		/// Rebuilds the filtered view for one category code, or for all codes when Category is %.
		/// State and Category go into the filter without escaping.
		/// </summary>
		public void GetMerchandiseListDSByCategory(string State,string Category)
		{
			DataRow[] tempDR;
			string FilterString="";
			// "%" selects every category; any other value is used as a LIKE pattern on "商品类别", so
			// a category code that contains wildcards matches more than one category.
			if(Category=="%")
			{
				FilterString="是否正在经营 LIKE '"+State+"'";
			}
			else
			{
				FilterString="是否正在经营 LIKE '"+State+"' "+
					"AND 商品类别 LIKE '"+Category+"'";
			}
			// Sorted by name then code, which gives the order that the name-ordered insertion in
			// MerchandiseListAdd keeps.
			tempDR=MerchandiseListDS.Tables[0].Select(FilterString,"商品名称 asc,商品编号 asc");
			// Clears the old view before replacing it, as GetMerchandiseListDSByFilter does; this
			// version adds no 序号 column.
			MerchandiseListDSByFilter.Clear();
			MerchandiseListDSByFilter=MerchandiseListDS.Clone();
			// Rows are imported in name-then-code order, which the sorted Select gave.
			for(int i=0;i<tempDR.Length;i++)
			{
				MerchandiseListDSByFilter.Tables[0].ImportRow(tempDR[i]);
			}
			// The count is set before the loop because the loop uses it as its bound.
			MerchandiseListRowCountByFilter=tempDR.Length;
            for (int i = 0; i < MerchandiseListRowCountByFilter; i++)
            {
                string specification = MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"].ToString();
                string model = MerchandiseListDSByFilter.Tables[0].Rows[i]["型号"].ToString();
                string size = MerchandiseListDSByFilter.Tables[0].Rows[i]["尺码"].ToString();
                string color = MerchandiseListDSByFilter.Tables[0].Rows[i]["颜色"].ToString();
                string band = MerchandiseListDSByFilter.Tables[0].Rows[i]["品牌"].ToString();
                string vendor = MerchandiseListDSByFilter.Tables[0].Rows[i]["厂商"].ToString();
                string result = "";
                if (specification != "")
                {
                    result = result + specification + " / ";
                }
                if (model != "")
                {
                    result = result + model + " / ";
                }
                if (size != "")
                {
                    result = result + size + " / ";
                }
                if (color != "")
                {
                    result = result + color + " / ";
                }
                if (band != "")
                {
                    result = result + band + " / ";
                }
                if (vendor != "")
                {
                    result = result + vendor + " / ";
                }
                if (result != "")
                {
                    result = result.Substring(0, result.Length - 3);
                    MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"] = result;
                }
            }
		}

		/// <summary>
		/// Fills the caller's DS with the matching rows, unsorted and without the combined "规格"
		/// text that the other overload builds.
		/// </summary>
		public void GetMerchandiseListDSByCategory(string State,string Category, ref DataSet DS)
		{
			// Always applies the category pattern, so % here matches any category that is not null
			// rather than skipping the test.
			DataRow[] tempDR;
			string FilterString="";
			{
				FilterString="是否正在经营 LIKE '"+State+"' "+
					"AND 商品类别 LIKE '"+Category+"'";
			}
			tempDR=MerchandiseListDS.Tables[0].Select(FilterString);
			// DS.Clear throws when the caller passes null, because Clear runs before DS is
			// replaced.
			DS.Clear();
			// The ref parameter lets the new clone replace the caller's variable.
			DS=MerchandiseListDS.Clone();
			for(int i=0;i<tempDR.Length;i++)
			{
				// Rows keep the raw 规格 text, since no combined attribute text is built in this
				// overload.
				DS.Tables[0].ImportRow(tempDR[i]);
			}
		}
		
		/// <summary>
		/// Changes the user for later web calls only. The loaded lists and their flags stay as they
		/// are, so they keep the earlier user's rows until something reloads them.
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			UserInfoString=UIS;
		}
		
		/// <summary>
		/// Takes effect on the next web call, because each call builds its proxy URL from this
		/// field.
		/// </summary>
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;		
		}

        /// <summary>
        /// The server decides whether the product can be deleted; false is returned both for a
        /// refusal and when the call throws.
        /// </summary>
        public bool MerchandiseCanBeDeleted(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
		{
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                succeed = WSMI.MerchandiseCanBeDeleted(UserInfoString, MerchandiseName, MerchandiseCode, ref ErrorMessage);
                // The web method reports problems through ErrorMessage; any text there, even from
                // an earlier call, adds this code.
                if (ErrorMessage != "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0508011036。检查商品库存数量失败。" + "\n";
                }
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508011037。检查商品库存数量失败。" + "\n";
            }
            return succeed;
		}

        /// <summary>
        /// Maps the ID to name and code through the loaded list, then asks the server with that
        /// pair.
        /// </summary>
        public bool MerchandiseCanBeDeleted(string merchandiseID, ref string ErrorMessage)
		{
            string MerchandiseName = "";
            string MerchandiseCode = "";
            // Does not stop at the first match, so with duplicate IDs the last matching row
            // supplies the name and code; with no match, empty strings are sent.
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                if (MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString() == merchandiseID)
                {
                    MerchandiseName = MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString();
                    MerchandiseCode = MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString();
                }
            }
			bool succeed=false;
			try
			{
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
				string tempString=WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
				WSMI.Url=tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                succeed = WSMI.MerchandiseCanBeDeleted(UserInfoString, MerchandiseName, MerchandiseCode, ref ErrorMessage);
				// Any text in ErrorMessage after the call adds the code line, whichever call wrote
				// it.
				if(ErrorMessage!="")
				{
					ErrorMessage=ErrorMessage+"错误代码：0712091205。检查商品库存数量失败。"+"\n";
				}
			}
			catch(Exception E)
			{
				ErrorMessage=ErrorMessage+E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0712091206。检查商品库存数量失败。" + "\n";
			}
			return succeed;
		}

        //检查商品信息是否被删除，返回商品当前状态
        public string GetMerchandiseState(string merchandiseName, string merchandiseCode, ref string ErrorMessage)
        {
            // Returns the server's state text, or an empty string when the call throws.
            string merchandiseState = "";
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                merchandiseState = WSMI.GetMerchandiseState(UserInfoString, merchandiseName, merchandiseCode, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0712101540。检查商品名称是否重复失败。" + "\n";
                }
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0712101541。检查商品名称是否重复失败。" + "\n";
            }
            return merchandiseState;
        }

        public string GetMerchandiseID(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            // Name and code are compared case-insensitively. Returns an empty string when no
            // loaded row matches.
            string merchandiseID = "";
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                if ((MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper()) && (MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper()))
                {
                    merchandiseID = MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
                    break;
                }
            }
            return merchandiseID;
        }

        /// <summary>
        /// Returns the category of the first row with this ID, compared case-insensitively, or an
        /// empty string when not found.
        /// </summary>
        public string GetMerchandiseCategoryCode(string merchandiseID)
        {
            string categoryCode="";
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                if (MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    categoryCode = MerchandiseListDS.Tables[0].Rows[i]["商品类别"].ToString();
                    break;
                }
            }
            return categoryCode;
        }
        /// <summary>
        /// Same as the ID lookup above, but keyed by a case-insensitive name-and-code pair.
        /// </summary>
        public string GetMerchandiseCategoryCode(string merchandiseName, string merchandiseCode)
        {
            string categoryCode = "";
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                if ((MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() ==
                    merchandiseName.ToUpper())
                    && (MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == 
                    merchandiseCode.ToUpper()))
                {
                    categoryCode = MerchandiseListDS.Tables[0].Rows[i]["商品类别"].ToString();
                    break;
                }
            }
            return categoryCode;
        }

        #endregion
        #endregion

        #region 商品类别定义相关函数
        #region ClassMerchandiseInfo.CategoryList_~~   商品类别列表处理
        #region ClassMerchandiseInfo.CategoryListLoad 商品类别列表装载

        public bool CategoryListLoad(ref string ErrorMessage)
        {
            bool succeed = false;
            // A second caller that arrives while a load is running waits for it through
            // GetCategoryLoadState and does not start another request.
            if (loadingCategoryList)
            {
                // The waiting caller returns whatever the running load ended with; it does not
                // start a load of its own afterwards.
                succeed =GetCategoryLoadState(ref ErrorMessage);
            }
            else
            {
                // The flag is set before the loaded check and cleared after every branch, so any
                // caller that sees it true waits for this one call to finish.
                loadingCategoryList = true;

                // An already loaded list returns at once, but the flag was raised above, so it is
                // lowered again at the end of this branch too.
                if (CategoryListLoaded)
                {
                    succeed = true;
                }
                else
                {
                    loadingCategoryList = true;
                    try
                    {
                        WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                        string tempString = WSMI.Url;
                        ClassData.SetUrl(ref tempString, ServerAddress);
                        WSMI.Url = tempString;
                        System.Net.ServicePointManager.Expect100Continue = false;
                        // Sends the credentials of the account the process runs under to the web
                        // server for authentication.
                        WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                        // The count is zeroed together with the rows, so the search loops see an
                        // empty list until the merge has finished.
                        CategoryListDS.Clear();
                        CategoryListRowCount = 0;
                        // Merge onto a cleared DataSet keeps the same CategoryListDS instance, so
                        // anything already holding this object sees the new rows.
                        CategoryListDS.Merge(WSMI.GetMerchandiseCategory(UserInfoString, ref ErrorMessage));
                        // The web method reports failure through ErrorMessage, so success here
                        // also needs ErrorMessage to be empty when this method is called.
                        if (ErrorMessage == "")
                        {
                            // Reads Tables[0] of the merged result, so the server must have
                            // returned at least one table.
                            CategoryListRowCount = CategoryListDS.Tables[0].Rows.Count;
                            CategoryListLoaded = true;
                            succeed = true;
                        }
                        else
                        {
                            // The rows already merged stay in CategoryListDS, but the flag stays
                            // false, so the next call asks the server again.
                            CategoryListLoaded = false;
                            ErrorMessage = ErrorMessage + "错误代码：0503111644。装载商品类别列表失败。" + "\n";
                        }
                    }
                    catch (Exception E)
                    {
                        CategoryListLoaded = false;
                        ErrorMessage = ErrorMessage + E.Message;
                        ErrorMessage = ErrorMessage + "错误代码：0503111645。装载商品类别列表失败。" + "\n";
                    }
                }
                // Not reached if an exception escapes the try block, but every exception is caught
                // there, so the flag is always reset.
                loadingCategoryList = false;
            }
            return succeed;
        }

        /// <summary>
        /// Same polling scheme as GetMerchandiseLoadState, at most 180 one-second waits, applied to
        /// the category list.
        /// </summary>
        private bool GetCategoryLoadState(ref string ErrorMessage)
        {
            bool succeed = false;
            for (int i = 0; i < 180; i++)
            {
                System.Threading.Thread.Sleep(1000);
                if (!loadingCategoryList)
                {
                    if (!CategoryListLoaded)
                    {
                        break;
                    }
                    else
                    {
                        succeed = true;
                        break;
                    }
                }
            }
            if (!succeed)
            {
                ErrorMessage = ErrorMessage + "错误代码：0803061012。装载商品分类信息失败。" + "\n";
            }
            return succeed;
        }
        #endregion

        #region ClassMerchandiseInfo.CategoryListLoad 商品类别列表装载       本地装载商品类别
        //输入当前营业员用户  装载商品类别信息 并填写到CategoryListDS中
        public bool CategoryListLoad(string localConnectionString, ref string ErrorMessage)
        {
            // Reads the category list from the local cache database instead of the server. It
            // shares CategoryListLoaded with the server overload but not the loading flag.
            bool succeed = false;
            if (CategoryListLoaded)
            {
                succeed = true;
            }
            else
            {
                try
                {
                    ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
                    OleDbConnection MyConnection;
                    MyConnection = new OleDbConnection(localConnectionString);
                    
                    // Sorted by 分类全称, so the fill methods list categories in full-name order.
                    OleDbDataAdapter MyCommand = new OleDbDataAdapter("SELECT * FROM 商品类别信息 WHERE 用户编号 = ? order by 分类全称", MyConnection);
                    MyCommand.SelectCommand.Parameters.AddWithValue("@UserID", CUInfo.UserID ?? "");
                    CategoryListDS.Clear();
                    MyCommand.Fill(CategoryListDS);
                    // Counts the rows after the fill; the flag is set only when the fill did not
                    // throw.
                    CategoryListRowCount = CategoryListDS.Tables[0].Rows.Count;
                    succeed = true;
                    CategoryListLoaded = true;
                }
                catch (OleDbException e)
                {
                    // Each provider error adds its index, message and source; other exception
                    // types are not caught here.
                    for (int i = 0; i < e.Errors.Count; i++)
                    {
                        ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                              "Message: " + e.Errors[i].Message + "\n" +
                              "Source: " + e.Errors[i].Source + "\n";
                    }
                    CategoryListLoaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0706261835。本地数据库操作失败。" + "\n";
                }
            }
            return succeed;
        }

        #endregion

        #region ClassMerchandiseInfo.CategoryListAdd   商品类别新增
        /// <summary>
        /// Saves a category on the server and, on success, appends it to the local category list.
        /// </summary>
        public bool CategoryListAdd(string Category, string CategoryID, string Memo, string categoryFullName, ref string ErrorMessage)
        {
            bool succeed = false;
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString=WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url=tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                if (WSMI.InsertCategory(UserInfoString, Category, CategoryID, Memo, categoryFullName, ref ErrorMessage))
                {
                    // Requires the category list to be loaded. With no table the indexer throws,
                    // and the catch reports it after the server insert has happened.
                    DataRow tempDR = CategoryListDS.Tables[0].NewRow();
                    tempDR["用户编号"] = CUInfo.UserID;
                    tempDR["商品类别"] = Category;
                    tempDR["类别编号"] = CategoryID;
                    tempDR["说明"] = Memo;
                    tempDR["分类全称"] = categoryFullName;

                    CategoryListDS.Tables[0].Rows.Add(tempDR);
                    // The new row goes at the end, not in 分类全称 order, until the next load sorts
                    // the list.
                    CategoryListRowCount = CategoryListDS.Tables[0].Rows.Count;
                    succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503111708。新增商品类别信息失败。" + "\n";
                }
            }
            catch (Exception E)
            {
                // The exception object itself is appended, which adds its full ToString text,
                // including the stack trace, not only its message.
                ErrorMessage = ErrorMessage + E;
                ErrorMessage = ErrorMessage + "错误代码：0503111709。连接服务器失败。" + "\n";
            }
            return succeed;
        }
        public bool CategoryListAddToLocalDS(string Category, string CategoryID, string Memo, string categoryFullName, ref string ErrorMessage)
        {
            bool succeed = false;
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
            // Local-only counterpart of CategoryListAdd. With no table loaded nothing is added,
            // and true is still returned.
            if (CategoryListDS.Tables.Count > 0)
            {
                DataRow tempDR = CategoryListDS.Tables[0].NewRow();
                tempDR["用户编号"] = CUInfo.UserID;
                tempDR["商品类别"] = Category;
                tempDR["类别编号"] = CategoryID;
                tempDR["说明"] = Memo;
                tempDR["分类全称"] = categoryFullName;
                CategoryListDS.Tables[0].Rows.Add(tempDR);
                CategoryListRowCount = CategoryListDS.Tables[0].Rows.Count;
            }
            succeed = true;
            return succeed;
        }

        #endregion
        #region 列表装入ComboBox
        public void CategoryListFillComboBox(ref ComboBox CB)
        {
            // The placeholder goes to index 0, so category row i appears as item i + 1.
            CB.Items.Clear();
            // BeginUpdate stops the box from redrawing after each Add until EndUpdate is called.
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                string tempCategory = CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString();
                CB.Items.Add(tempCategory);
            }
            CB.EndUpdate();
        }
        public void CategoryListFillComboBox(ref ComboBox CB, int FillMode)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            // A FillMode other than 1 or 2 adds no placeholder, the same as 0, and category row i
            // is item i.
            switch (FillMode)
            {
                case 1://选择模式
                    CB.Items.Add("- 请选择 -");
                    break;
                case 2://任意模式
                    CB.Items.Add("- 请输入或选择 -");
                    break;
                case 0:
                    break;
            }
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                string tempCategory = CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString();
                CB.Items.Add(tempCategory);
            }
            CB.EndUpdate();
        }
        public void CategoryListFillListBox(ref ListBox LB)
        {
            LB.Items.Clear();
            LB.BeginUpdate();
            // The 所有类别 entry is index 0, so category row i is item i + 1.
            LB.Items.Add("- 所有类别 -");
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                string tempCategory = CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString();
                LB.Items.Add(tempCategory);
            }
            LB.EndUpdate();
        }

        #endregion



        #endregion

        #region ClassMerchandiseInfo.CategoryList_Delete

        /// <summary>
        /// Only the exact category row is removed locally, whereas DeleteCategory also removes
        /// every subcategory by code prefix.
        /// </summary>
        public bool CategoryListDelete(string Category, ref string ErrorMessage)
        {
            bool succeed = false;
            int row = -1;
            bool match = false;
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                // Case-insensitive match on the category name. The server receives the caller's
                // name as given.
                if (CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString().ToUpper() == Category.ToUpper())
                {
                    row = i;
                    match = true;
                    break;
                }
            }
            if (match)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (WSMI.DeleteMerchandiseCategory(UserInfoString, Category, ref ErrorMessage))
                    {
                        // row still holds the index found before the call, and no other row was
                        // removed in between.
                        CategoryListDS.Tables[0].Rows.RemoveAt(row);
                        CategoryListRowCount = CategoryListDS.Tables[0].Rows.Count;
                        succeed = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503182204。删除商品类别失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E;
                    ErrorMessage = ErrorMessage + "错误代码：0503182205。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503182206。该商品类别不存在。" + "\n";
            }
            return succeed;
        }
        #endregion


        #region ClassMerchandiseInfo.CategoryListExist  商品类别列表是否存在

        /// <summary>
        /// Case-insensitive search of the loaded category names; false when none are loaded.
        /// </summary>
        public bool CategoryNameExist(string categoryName)
        {
            bool succeed = false;
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                if (CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString().ToUpper() == categoryName.ToUpper())
                {
                    succeed = true;
                    break;
                }
            }
            return succeed;
        }

        /// <summary>
        /// Same search on 分类全称.
        /// </summary>
        public bool CategoryFullNameExist(string categoryFullName)
        {
            bool succeed = false;
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                if (CategoryListDS.Tables[0].Rows[i]["分类全称"].ToString().ToUpper() == categoryFullName.ToUpper())
                {
                    succeed = true;
                    break;
                }
            }
            return succeed;
        }

        /// <summary>
        /// Empty string when no full name matches, including when the list is not loaded.
        /// </summary>
        public string GetCategoryCode(string categoryFullName)
        {
            string categoryCode = "";
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                if (CategoryListDS.Tables[0].Rows[i]["分类全称"].ToString().ToUpper() == categoryFullName.ToUpper())
                {
                    categoryCode = CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                    break;
                }
            }
            return categoryCode;
        }
        #endregion

        #region ClassMerchandiseInfo.CategoryListUpdate 商品类别修改
        /// <summary>
        /// The category name is the key and cannot change here. Locally only 说明 and 类别编号 are
        /// updated; 分类全称 keeps its value.
        /// </summary>
        public bool CategoryListUpdate(string Category, string CategoryID, string Memo, ref string ErrorMessage)
        {
            bool succeed = false;
            bool match = false;
            int i = 0;
            for (i = 0; i < CategoryListRowCount; i++)
            {
                // i is kept outside the loop so that after the break it still indexes the matched
                // row.
                if (CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString().ToUpper() == Category.ToUpper())
                {
                    match = true;
                    break;
                }
            }
            if (match)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (WSMI.UpdateCategory(UserInfoString, Category, CategoryID, Memo, ref ErrorMessage))
                    {
                        CategoryListDS.Tables[0].Rows[i]["说明"] = Memo;
                        CategoryListDS.Tables[0].Rows[i]["类别编号"] = CategoryID;
                        succeed = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503191545。更新商品类别信息失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E;
                    ErrorMessage = ErrorMessage + "错误代码：0503191546。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503191547。该商品类别信息不存在。" + "\n";
            }
            return succeed;
        }

        #endregion
        #endregion


        #region ClassMerchandiseInfo.TransCategory  商品类别转换



        /// <summary>
        /// Renames only the category row in the local list; product rows are not touched.
        /// </summary>
        public bool TransCategory(string OperatingCategory,string NewCategory,ref string ErrorMessage)
        {
            bool succeed=false;
            bool match = false;
            int i = 0;
            for (i = 0; i < CategoryListRowCount; i++)
            {
                // The old name is found case-insensitively, and the server receives it as the
                // caller gave it.
                if (CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString().ToUpper() == OperatingCategory.ToUpper())
                {
                    match = true;
                    break;
                }
            }
            if (match)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI=new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
					string tempString=WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
					WSMI.Url=tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (WSMI.TransCategory(UserInfoString, OperatingCategory, NewCategory, ref ErrorMessage))
                    {
                        CategoryListDS.Tables[0].Rows[i]["商品类别"] = NewCategory;
                        succeed = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0507300933。更新商品类别信息失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E;
                    ErrorMessage = ErrorMessage + "错误代码：0507300934。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0507300935。该商品类别信息不存在。" + "\n";
            }
            return succeed;
        }

        #endregion

        #region ClassMerchandiseInfo.CategoryUsed 商品类别是否使用

        /// <summary>
        /// False both when the server says the category is unused and when the call throws; only
        /// ErrorMessage tells the two apart.
        /// </summary>
        public bool CategoryUsed(string Category, ref string ErrorMessage)
        {
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                succeed = WSMI.CategoryUsed(UserInfoString, Category, ref ErrorMessage);
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E;
                ErrorMessage = ErrorMessage + "错误代码：0507310955。连接服务器失败。" + "\n";
            }
            return succeed;
        }

        #endregion

		#region GetCategoryName 从分类字符串中分解出原来类别和新类别

		/// <summary>
		/// Splits at the last backslash. Example: "A\B\C" gives OldCategory "A\B" and NewCategory
		/// "C"; without a backslash it returns false and leaves both unchanged.
		/// </summary>
		public bool GetCategoryName(string CategoryString,ref string OldCategory,ref string NewCategory)
		{
			// x starts at 0 but is used only when a backslash was found. A string such as \C gives
			// an empty OldCategory and NewCategory C.
			int x=0;
			bool succeed=false;
			for(int i=0;i<CategoryString.Length;i++)
			{
				// The loop keeps overwriting x, so x ends at the last backslash.
				if(CategoryString[i]=='\\')
				{
					x=i;
					succeed=true;
				}
			}
			if(succeed)
			{
				OldCategory=CategoryString.Substring(0,x);
				NewCategory=CategoryString.Substring(x+1,CategoryString.Length-x-1);
			}
			return succeed;
		}


        #endregion

        #region 列表中删除及淘汰商品

        /// <summary>
        /// Removes the main product and then each sub-product from both lists, using IDs given by
        /// the caller.
        /// </summary>
        private void DeletedMainMerchandiseInList(string merchandiseID, ArrayList SubMerchandiseList)
        {
            // Takes the IDs from the caller; it does not work out from the list which products are
            // sub-products.
            DeleteMerchandiseInList(merchandiseID);
            for (int i = 0; i < SubMerchandiseList.Count; i++)
            {
                string SubMerchandiseID = SubMerchandiseList[i].ToString();
                DeleteMerchandiseInList(SubMerchandiseID);
            }
        }

        private void DeleteMerchandiseInList(string merchandiseID)
        {
            // The main-list pass stops at the first matching ID. The filtered pass below reads
            // Tables[0] without checking Tables.Count, so the view must have been built first.
            for (int i = 0; i < MerchandiseListDS.Tables[0].Rows.Count; i++)
            {
                if (MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    MerchandiseListDS.Tables[0].Rows.RemoveAt(i);
                    MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                    SetMerchandiseSNState();
                    break;
                }
            }
            // The filtered loop keeps going after a removal, and the row that moves up into index
            // i is not checked.
            for (int i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
            {
                if (MerchandiseListDSByFilter.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                }
            }
        }

        private void DisableMainMerchandiseInList(string merchandiseID, ArrayList SubMerchandiseList)
        {
            DisableMerchandiseInList(merchandiseID);
            for (int i = 0; i < SubMerchandiseList.Count; i++)
            {
                string SubMerchandiseID = SubMerchandiseList[i].ToString();
                DisableMerchandiseInList(SubMerchandiseID);
            }
        }

        private void DisableMerchandiseInList(string merchandiseID)
        {
            // Flags the first matching main row 否 and leaves the counts unchanged, then removes
            // the ID from the filtered view, which must already exist.
            for (int i = 0; i < MerchandiseListDS.Tables[0].Rows.Count; i++)
            {
                if (MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"] = "否";
                    break;
                }
            }
            for (int i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
            {
                if (MerchandiseListDSByFilter.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                }
            }
        }

        #endregion

        #region 参考进价及计量单位

        public decimal GetRefCost(string merchandiseID)
        {
            // The same lookup as GetPrice: an ID that no row has gives 0.
            decimal REFCost = new decimal(00);
            System.Data.DataRow[] tempDR;
            string filterString = "";
            filterString = "商品内码='" + merchandiseID + "'";
            tempDR = MerchandiseListDS.Tables[0].Select(filterString);
            if (tempDR.Length > 0)
            {
                string tempString = tempDR[0]["参考进价"].ToString();
                if (ClassData.IsValidNumber(tempString))
                {
                    REFCost = decimal.Parse(tempString);
                }
            }
            return REFCost;
        }

        /// <summary>
        /// Returns the unit of the first row with this ID, or an empty string.
        /// </summary>
        public string GetUnit(string merchandiseID)
        {
            string unit = "";
            System.Data.DataRow[] tempDR;
            string filterString = "";
            filterString = "商品内码='" + merchandiseID + "'";
            tempDR = MerchandiseListDS.Tables[0].Select(filterString);
            if (tempDR.Length > 0)
            {
                unit = tempDR[0]["计量单位"].ToString();
            }
            return unit;
        }

        #endregion

        #region 获得对应图片位置的函数

        /// <summary>
        /// Returns the stored picture location of the first row with this ID, or an empty string.
        /// </summary>
        public string GetPicURL(string merchandiseID)
        {

            string picURL = "";
            System.Data.DataRow[] tempDR;
            string filterString = "";
            filterString = "商品内码='" + merchandiseID + "'";
            tempDR = MerchandiseListDS.Tables[0].Select(filterString);
            if (tempDR.Length > 0)
            {
                picURL = tempDR[0]["图片位置"].ToString();
            }
            return picURL;

        }

        #endregion

        #region 

        /// <summary>
        /// Fills the caller's DataSet with the unit list from the server. DS must not be null, and
        /// success also needs ErrorMessage to be empty on entry.
        /// </summary>
        public bool GetAllUnitFromMerchandiseList( ref DataSet DS,ref string ErrorMessage)
        {
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                DS.Merge(WSMI.GetAllUnitFromMerchandiseList(UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0701100843。从商品基本信息列表中获得所有商品计量单位信息失败。" + "\n";
                }
            }
            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：0701100844。连接服务器失败。" + "\n";
            }
            return succeed;
        }

        #endregion

        #region 增加修改赠品的标记和抵扣积分
        #region 修改是否赠品标志

        /// <summary>
        /// Both IDs are trimmed and compared case-insensitively for the local match; the server
        /// receives merchandiseID untrimmed.
        /// </summary>
        public bool UpdatePresentState(string merchandiseID, string State, ref string ErrorMessage)
        {
            bool succeed = false;
            bool match = false;
            int i = 0;
            for (i = 0; i < MerchandiseListRowCount; i++)
            {
                if (((MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper()) == (merchandiseID.Trim().ToUpper())))
                {
                    match = true;
                    break;
                }
            }
            if (match)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (WSMI.UpdatePresentState(UserInfoString, merchandiseID, State, ref ErrorMessage))
                    {
                        // i still indexes the matched main row here; the loop below then reuses it
                        // for the filtered view.
                        MerchandiseListDS.Tables[0].Rows[i]["是否为赠品"] = State;
                        if (MerchandiseListDSByFilter.Tables.Count > 0)
                        {
                            for (i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                            {
                                if (((MerchandiseListDSByFilter.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper()) == (merchandiseID.Trim().ToUpper())))
                                {
                                    MerchandiseListDSByFilter.Tables[0].Rows[i]["是否为赠品"] = State;
                                    break;
                                }
                            }
                        }
                        succeed = true;

                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0703301715。更新赠品状态失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0703301716。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0703301717。该商品基本信息不存在。" + "\n";
            }
            return succeed;
        }
        #endregion
        #region 修改抵扣积分

        /// <summary>
        /// Same flow as UpdatePresentState, writing 抵扣积分 instead of 是否为赠品.
        /// </summary>
        public bool UpdatePresentRequireIntegral(string merchandiseID, decimal RequireIntegral, ref string ErrorMessage)
        {
            bool succeed = false;
            bool match = false;
            int i = 0;
            for (i = 0; i < MerchandiseListRowCount; i++)
            {
                if (((MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper()) == (merchandiseID.Trim().ToUpper())))
                {
                    match = true;
                    break;
                }
            }
            if (match)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (WSMI.UpdatePresentRequireIntegral(UserInfoString, merchandiseID, RequireIntegral, ref ErrorMessage))
                    {
                        MerchandiseListDS.Tables[0].Rows[i]["抵扣积分"] = RequireIntegral;
                        if (MerchandiseListDSByFilter.Tables.Count > 0)
                        {
                            for (i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                            {
                                if (((MerchandiseListDSByFilter.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper()) == (merchandiseID.Trim().ToUpper())))
                                {
                                    MerchandiseListDSByFilter.Tables[0].Rows[i]["抵扣积分"] = RequireIntegral;
                                    break;
                                }
                            }
                        }
                        succeed = true;

                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0703310820。更新赠品状态失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0703310821。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0703310822。该商品基本信息不存在。" + "\n";
            }
            return succeed;
        }
        #endregion

        #region 重命名商品分类
        /// <summary>
        /// 重命名商品分类
        /// </summary>
        /// <param name="categoryCode"></param>
        /// <param name="newCategoryName"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool RenameCategory(string categoryCode, string newCategoryName, ref string errorMessage)
        {
            // Looks the code up case-insensitively before calling the server. An unknown code
            // gives the not-found error without a server call.
            bool succeed = false;
            bool match = false;
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                if (CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString().ToUpper() == categoryCode.ToUpper())
                {
                    match = true;
                    break;
                }
            }
            if (match)
            {
                try
                {
                    // The new full name is computed from the local list before the server call.
                    // For a code whose parent row is not loaded, it is an empty string.
                    string newCategoryFullName = GetCategoryFullName(categoryCode,newCategoryName);
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    // The server receives the code, the new short name and the derived full name
                    // together.
                    if (WSMI.RenameCategory(UserInfoString, categoryCode,newCategoryName, newCategoryFullName, ref errorMessage))
                    {
                        // The cache flag is cleared before reloading so that CategoryListLoad asks
                        // the server again instead of returning the old tree.
                        CategoryListLoaded = false;
                        // A failed reload still returns false, although the server rename has
                        // already happened.
                        if (CategoryListLoad(ref errorMessage))
                        {
                            succeed = true;
                        }
                        else
                        {
                            errorMessage = errorMessage + "错误代码：0705100923。刷新商品分类信息失败。" + "\n";
                        }
                    }
                    else
                    {
                        errorMessage = errorMessage + "错误代码：0705100924。更新商品分类名称失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    errorMessage = errorMessage + E;
                    errorMessage = errorMessage + "错误代码：0705100925。连接服务器失败。" + "\n";
                }
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0705100926。该商品分类信息不存在。" + "\n";
            }
            return succeed;
        }

        /// <summary>
        /// Category codes grow by four digits per level, with an optional "P" prefix at the top.
        /// Example: "P00010002" has parent "P0001" and gets "&lt;parent full name&gt; -
        /// &lt;name&gt;"; a four or five character code is a top-level name.
        /// </summary>
        private string GetCategoryFullName(string categoryCode, string categoryName)
        {
            string categoryFullName = "";
            // With any other code length and no parent row found, the result is an empty string.
            if ((categoryCode.Length == 4) || (categoryCode.Length == 5))
            {
                categoryFullName = categoryName;
            }
            else
            {
                for (int i = 0; i < CategoryListDS.Tables[0].Rows.Count; i++)
                {
                    string transCategoryCode = CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                    // Dropping the last four characters gives the parent code, whose row supplies
                    // the prefix of the full name.
                    if (transCategoryCode == categoryCode.Substring(0, categoryCode.Length - 4))
                    {
                        string parentCategoryFullName = CategoryListDS.Tables[0].Rows[i]["分类全称"].ToString();
                        categoryFullName = parentCategoryFullName + " - " + categoryName;
                        break;
                    }
                }
            }
            return categoryFullName;
        }

        #endregion

        #region 删除商品分类
        /// <summary>
        /// 删除商品分类
        /// </summary>
        /// <param name="categoryCode"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool DeleteCategory(string categoryCode, ref string ErrorMessage)
        {
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // The local list changes only after the server delete succeeded.
                if (WSMI.DeleteCategory(UserInfoString, categoryCode, ref ErrorMessage))
                {
                    int i = 0;
                    // Walks the list with a while loop so that a removed row does not skip the
                    // next one; every code that starts with the deleted code, meaning the category
                    // and all its subcategories, is removed.
                    while (i < CategoryListDS.Tables[0].Rows.Count)
                    {
                        string tempCategoryCode = CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                        // IndexOf(...) == 0 is a prefix test, so deleting P0001 also removes
                        // P00010002. IndexOf with a string argument compares using the current
                        // culture.
                        if (tempCategoryCode.IndexOf(categoryCode) == 0)
                        {
                            CategoryListDS.Tables[0].Rows.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }
                    CategoryListRowCount = CategoryListDS.Tables[0].Rows.Count;
                    succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0705111042。删除商品分类失败。" + "\n";
                }
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E;
                ErrorMessage = ErrorMessage + "错误代码：0705111043。连接服务器失败。" + "\n";
            }
            return succeed;
        }
        #endregion

        #region 移动商品分类

        public bool MoveCategory(string localConnectionString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string newCategoryCode, ref string errorMessage)
        {
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // newCategoryCode is filled by the server with the moved category's new code.
                if (WSMI.MoveCategory(UserInfoString, sourceCategoryCode, sourceCategoryFullName, targetCategoryCode, targetCategoryFullName, ref newCategoryCode, ref errorMessage))
                {
                    CategoryListLoaded = false;
                    if (CategoryListLoad(ref errorMessage))
                    {
                        // Moving a category changes product category codes on the server, so the
                        // product list is marked stale and reloaded as well.
                        MerchandiseListLoaded = false;
                        // Reloads products with mode 是 through the incremental path, whatever mode
                        // was loaded before. A failure here gives false without adding a code
                        // line.
                        if (MerchandiseListLoadIncremental(localConnectionString, "是", ref errorMessage))
                        {
                            succeed = true;
                        }
                    }
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0705112334。移动商品分类失败。" + "\n";
                }
            }
            catch (Exception E)
            {
                errorMessage = errorMessage + E;
                errorMessage = errorMessage + "错误代码：0705112335。连接服务器失败。" + "\n";
            }
            return succeed;
        }
        #endregion
        #region 合并商品分类

        /// <summary>
        /// Same flow as MoveCategory, but no new code comes back.
        /// </summary>
        public bool CombinationCategory(string localConnectionString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string errorMessage)
        {
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                if (WSMI.CombinationCategory(UserInfoString, sourceCategoryCode, sourceCategoryFullName, targetCategoryCode, targetCategoryFullName, ref errorMessage))
                {
                    CategoryListLoaded = false;
                    if (CategoryListLoad(ref errorMessage))
                    {
                        MerchandiseListLoaded = false;
                        if (MerchandiseListLoadIncremental(localConnectionString, "是", ref errorMessage))
                        {
                            succeed = true;
                        }
                    }
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0705111416。合并商品分类失败。" + "\n";
                }
            }
            catch (Exception E)
            {
                errorMessage = errorMessage + E;
                errorMessage = errorMessage + "错误代码：0705111417。连接服务器失败。" + "\n";
            }
            return succeed;
        }
        #endregion
        #region 更新商品类别
        public bool UpdateMerchandiseCategory(string merchandiseNames, string categoryCode, ref string errorMessage)
        {
            bool succeed = false;
            // The permission check runs first and uses only the loaded list. A refusal skips the
            // server call and returns false with the refusal text.
            if (checkIsCanUpdateCategory(merchandiseNames, ref errorMessage))
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (WSMI.UpdateMerchandiseCategory(UserInfoString, merchandiseNames, categoryCode, ref errorMessage))
                    {
                        // merchandiseNames holds code/name pairs separated by backslashes.
                        // Example: "000001\Cup\000002\Plate" gives two pairs; an odd number of
                        // parts makes j + 1 read past the array.
                        string[] merchandiseNameArray = merchandiseNames.Split('\\');
                        // Only the main list is patched; the filtered view keeps the old category
                        // until it is rebuilt.
                        UpdateMerchandiseCategoryInDS(ref MerchandiseListDS, merchandiseNameArray, categoryCode);
                        // Clearing this flag makes the list of products that can be split get
                        // reloaded after a category change.
                        ApartListLoaded = false;
                        succeed = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + "错误代码：0705151615。更新商品基本信息失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    errorMessage = errorMessage + E.Message;
                    errorMessage = errorMessage + "错误代码：0705151614。连接服务器失败。" + "\n";
                }
            }
            return succeed;
        }

        private bool checkIsCanUpdateCategory(string merchandiseNames, ref string errorMessage)
        {
            bool canUpdateCategory = true;
            // ChainStoreCategory is read from UserInfoString; the check applies only when it is
            // not 总店.
            ClassUserInfo userInfo = new ClassUserInfo(UserInfoString);
            // Only a head store ("总店") may move products whose category code starts with "P";
            // other stores are refused for those products.
            if (!(userInfo.ChainStoreCategory.Equals("总店")))
            {
                string tempString = merchandiseNames;
                string[] tempArray = tempString.Split('\\');
                for (int i = 0; i < MerchandiseListDS.Tables[0].Rows.Count; i++)
                {
                    // Steps by two because the array holds code-and-name pairs: tempArray[j] is
                    // the code and tempArray[j + 1] the name.
                    for (int j = 0; j < tempArray.Length; j = j +2)
                    {
                        if (MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString() ==
                                            tempArray[j] && MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString()
                                            == tempArray[j + 1] && MerchandiseListDS.Tables[0].Rows[i]["商品类别"].ToString().Substring(0,1).Equals("P"))
                        {
                            canUpdateCategory = false;
                            errorMessage = errorMessage + "您不能拖动总店的商品更改其所属商品分类。\n";
                            // break only leaves the inner loop, so the same refusal text can be
                            // added once for each matching product.
                            break;
                        }
                    }
                }
            }
            return canUpdateCategory;
        }

        /// <summary>
        /// Exact, case-sensitive match on code and name. Each row takes the new category from the
        /// first pair that matches it.
        /// </summary>
        private void UpdateMerchandiseCategoryInDS(ref DataSet DS, string[] merchandiseNamesArray, string categoryCode)
        {
            for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < merchandiseNamesArray.Length; j += 2)
                {
                    if (DS.Tables[0].Rows[i]["商品编号"].ToString() ==
                        merchandiseNamesArray[j] && DS.Tables[0].Rows[i]["商品名称"].ToString()
                        == merchandiseNamesArray[j + 1])
                    {
                        // Only 商品类别 changes; the counts and the serial-number flag are unaffected.
                        DS.Tables[0].Rows[i]["商品类别"] = categoryCode;
                        break;
                    }
                }
            }
        }

        #endregion
        #region 取得分类全名
        /// <summary>
        /// Returns the 分类全称 of the row with exactly this code. It returns an empty string for the
        /// root label or an unknown code.
        /// </summary>
        public string GetCategoryFullName(string categoryCode)
        {
            string categoryFullName = "";
            // The root label has no category row, so its full name is left empty.
            if (categoryCode != merchandiseTreeRootNodeName)
            {
                for (int i = 0; i < CategoryListDS.Tables[0].Rows.Count; i++)
                {
                    string rowCode = CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                    if (categoryCode==rowCode)
                    {
                        categoryFullName = CategoryListDS.Tables[0].Rows[i]["分类全称"].ToString();
                        break;
                    }
                }
            }
            return categoryFullName;
        }
        #endregion
        #region 取得新的分类编号
        /// <summary>
        /// A new child code is the highest existing sibling code plus one, as four digits. Example:
        /// parent "P0001" with children "P00010001" and "P00010003" gives "P00010004"; no children
        /// gives "P00010001".
        /// </summary>
        public string GetNewCategoryCode(string ChainStoreType, string parentCategoryCode)
        {
            // The root label is replaced by the top-level prefix before any code is compared.
            if (parentCategoryCode == merchandiseTreeRootNodeName)
            {
                if (ChainStoreType.Equals("总店"))
                {
                    // A root-level category gets prefix "P" for a head store and no prefix
                    // otherwise, which is how other code tells head-store categories apart.
                    parentCategoryCode = "P";
                }
                else
                {
                    parentCategoryCode = "";
                }
            }
            // Starting from parent + 0000 means the first child gets 0001 when no sibling exists.
            string newCode = parentCategoryCode + "0000";
            for (int i = 0; i < CategoryListDS.Tables[0].Rows.Count; i++)
            {
                // Each row's code is checked; the length test also skips deeper descendants, whose
                // codes are longer.
                string tempCode = CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                // Only codes of the same length under the same parent are compared; the string
                // comparison works because every level is zero-padded to four digits.
                if (tempCode.Length == newCode.Length && string.Compare(tempCode, newCode) > 0 &&
                    tempCode.Substring(0, parentCategoryCode.Length) == parentCategoryCode)
                {
                    // newCode keeps the largest sibling seen so far.
                    newCode = tempCode;
                }
            }
            // The last four characters of the largest sibling are its level number.
            int temp = int.Parse(newCode.Substring(newCode.Length - 4, 4));
            temp = temp + 1;
            // A level already at 9999 gives the five digits "10000", so the code gets one
            // character longer than its siblings.
            newCode = parentCategoryCode + temp.ToString("0000");
            return newCode;
        }
        #endregion
        #region 取得新商品编号
        /// <summary>
        /// Returns an empty string, together with the error code, when the reload fails.
        /// </summary>
        public string GetNewMerchandiseCode(string localConnectionString, ref string ErrorMessage)
        {
            string newCode="";
            // The list is reloaded first so that codes added by other users are included before
            // the next number is chosen.
            if (MerchandiseListLoadIncremental(localConnectionString, "是", ref ErrorMessage))
            {
                // Only six-character codes count, taken in descending order; the first purely
                // numeric one plus one is the next code. Example: "000123" gives "000124", and
                // "00012A" is skipped.
                DataRow[] foundRow = MerchandiseListDS.Tables[0].Select("len(商品编号)=6", "商品编号 desc");
                // Rows come sorted by code descending, so the first numeric code is the largest.
                for (int i = 0; i < foundRow.Length; i++)
                {
                    if (ClassData.IsValidInteger(foundRow[i]["商品编号"].ToString()))
                    {
                        // A code of 999999 gives 1000000, which is seven characters long.
                        newCode = (int.Parse(foundRow[i]["商品编号"].ToString()) + 1).ToString("000000");
                        break;
                    }
                }
                if (newCode.Equals(""))
                {
                    // When no numeric six-digit code exists, numbering starts at "000001".
                    newCode = "000001";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0708151455。装载商品名称基本信息列表失败。" + "\n";
            }
            return newCode;
        }
        #endregion
        #region 判断是否可拆商品
        /// <summary>
        /// Checks by name only, ignoring case. True if any loaded row with this name has 可拆 equal
        /// to 是.
        /// </summary>
        public bool IsApartMerchandise(string merchandiseName)
        {
            bool isApart = false;
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                if (MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == merchandiseName.ToUpper()&& MerchandiseListDS.Tables[0].Rows[i]["可拆"].ToString()=="是")
                {
                    isApart = true;
                    break;
                }
            }
            return isApart;
        }
        #endregion

        /// <summary>
        /// An exact 商品内码 match and 服务类商品 = 是 are combined in one filter; false for unknown IDs.
        /// </summary>
        public bool IsServiceMerchandise(string merchandiseID)
        {
            bool isServiceMerchandise = false;
            // The ID goes into the filter without escaping, as in the other Select lookups.
            DataRow[] foundRow = MerchandiseListDS.Tables[0].Select("商品内码='" + merchandiseID + "' and 服务类商品='是'");
            if (foundRow.Length > 0)
            {
                isServiceMerchandise = true;
            }
            return isServiceMerchandise;

        }

        #region 取得商品全名

        public string GetMerchandiseShowName(string merchandiseID)
        {
            // Full mode includes every attribute and the vendor.
            return GetMerchandiseShowNameByID(merchandiseID, "全部");
        }

        public string GetMerchandiseShowNameByID(string merchandiseID, string merchandiseNameMode)
        {
            string showName = "";
            // Returns an empty string before any load and for unknown IDs.
            if (MerchandiseListDS.Tables.Count > 0)
            {
                string merchandiseCode = "";
                string merchandiseName = "";
                string merchandiseSpecification = "";
                string merchandiseModel = "";
                string merchandiseSize = "";
                string merchandiseColor = "";
                string merchandiseBand = "";
                string merchandiseVendor = "";
                // Select returns the first row in table order when an ID appears more than once.
                DataRow[] foundRow = MerchandiseListDS.Tables[0].Select("商品内码='" + merchandiseID + "'");
                if (foundRow.Length > 0)
                {
                    merchandiseCode = foundRow[0]["商品编号"].ToString();
                    merchandiseName = foundRow[0]["商品名称"].ToString();
                    merchandiseSpecification = foundRow[0]["规格"].ToString();
                    merchandiseModel = foundRow[0]["型号"].ToString();
                    merchandiseSize = foundRow[0]["尺码"].ToString();
                    merchandiseColor = foundRow[0]["颜色"].ToString();
                    merchandiseBand = foundRow[0]["品牌"].ToString();
                    merchandiseVendor = foundRow[0]["厂商"].ToString();
                    showName = GetMerchandiseShowName(merchandiseCode, merchandiseName, merchandiseSpecification,
                        merchandiseModel, merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor, merchandiseNameMode);
                }
            }
            // Display names are cut to at most 200 characters.
            if (showName.Length > 200)
            {
                showName = showName.Substring(0, 200);
            }

            return showName;
        }

        /// <summary>
        /// Reverse lookup: finds the row whose full "全部" display name equals the input and rebuilds
        /// it in the requested mode; without a match the input is returned as it is.
        /// </summary>
        public string GetMerchandiseShowNameByName(string merchandiseFullName, string merchandiseNameMode)
        {
            string showName = merchandiseFullName;
            if (MerchandiseListDS.Tables.Count > 0)
            {
                for (int i = 0; i < MerchandiseListDS.Tables[0].Rows.Count; i++)
                {
                    string merchandiseCode = MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString();
                    string merchandiseName = MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString();
                    string merchandiseSpecification = MerchandiseListDS.Tables[0].Rows[i]["规格"].ToString();
                    string merchandiseModel = MerchandiseListDS.Tables[0].Rows[i]["型号"].ToString();
                    string merchandiseSize = MerchandiseListDS.Tables[0].Rows[i]["尺码"].ToString();
                    string merchandiseColor = MerchandiseListDS.Tables[0].Rows[i]["颜色"].ToString();
                    string merchandiseBand = MerchandiseListDS.Tables[0].Rows[i]["品牌"].ToString();
                    string merchandiseVendor = MerchandiseListDS.Tables[0].Rows[i]["厂商"].ToString();
                    string tempName = GetMerchandiseShowName(merchandiseCode, merchandiseName, merchandiseSpecification,
                        merchandiseModel, merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor, "全部");
                    // Exact, case-sensitive comparison, unlike DecodeByShowName, which trims and
                    // ignores case.
                    if (merchandiseFullName == tempName)
                    {
                        showName = GetMerchandiseShowName(merchandiseCode, merchandiseName, merchandiseSpecification,
                            merchandiseModel, merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor, merchandiseNameMode);
                        break;
                    }
                }
            }
            if (showName.Length > 200)
            {
                showName = showName.Substring(0, 200);
            }
           
            return showName;
        }

        /// <summary>
        /// The comparison here is case-sensitive, whereas GetUnit uses DataTable.Select, which
        /// follows the table's CaseSensitive setting; both return the first row's unit.
        /// </summary>
        public string GetMerchandiseUnit(string merchandiseID)
        {
            string unit = "";
            if (MerchandiseListDS.Tables.Count > 0)
            {
                for (int i = 0; i < MerchandiseListDS.Tables[0].Rows.Count; i++)
                {
                    if (MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString() == merchandiseID)
                    {
                        unit = MerchandiseListDS.Tables[0].Rows[i]["计量单位"].ToString();
                        break;
                    }
                }
            }
            return unit;
        }

        /// <summary>
        /// 获得商品全名
        /// </summary>
        /// <param name="merchandiseName"></param>
        /// <param name="merchandiseCode"></param>
        /// <param name="merchandiseSpecification"></param>
        /// <param name="merchandiseModel"></param>
        /// <param name="merchandiseSize"></param>
        /// <param name="merchandiseColor"></param>
        /// <param name="merchandiseBand"></param>
        /// <param name="merchandiseVendor"></param>
        /// <returns></returns>
        public string GetMerchandiseShowName(string merchandiseCode, string merchandiseName,
            string merchandiseSpecification, string merchandiseModel, string merchandiseSize,
            string merchandiseColor, string merchandiseBand, string merchandiseVendor)
        {
            // Shortcut for the full mode.
            return GetMerchandiseShowName(merchandiseCode, merchandiseName, merchandiseSpecification, merchandiseModel,
                merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor, "全部");
        }

        /// <summary>
        /// Name modes: "编号名称" gives only "code - name"; "全部" adds the attributes including vendor
        /// in " [ ... ]"; any other mode adds the attributes but not the vendor. Example: "0001",
        /// "Cup", color "Red" in "全部" gives "0001 - Cup [ Red ]".
        /// </summary>
        public string GetMerchandiseShowName(string merchandiseCode, string merchandiseName,
            string merchandiseSpecification, string merchandiseModel, string merchandiseSize,
            string merchandiseColor, string merchandiseBand, string merchandiseVendor, string merchandiseNameMode)
        {
            string merchandiseFullName = "";
            // Without a code the name is used alone; without a name the code is used alone; the "
            // - " separator appears only when both exist.
            if (merchandiseCode != "")
            {
                if (merchandiseName != "")
                {
                    merchandiseFullName = merchandiseCode + " - " + merchandiseName;
                }
                else
                {
                    merchandiseFullName = merchandiseCode;
                }
            }
            else
            {
                merchandiseFullName = merchandiseName;
            }

            if (merchandiseNameMode != "编号名称")
            {
                string merchandiseInfo = "";
                if (merchandiseSpecification != "")
                {
                    merchandiseInfo = merchandiseInfo + merchandiseSpecification + " / ";
                }
                if (merchandiseModel != "")
                {
                    merchandiseInfo = merchandiseInfo + merchandiseModel + " / ";
                }
                if (merchandiseSize != "")
                {
                    merchandiseInfo = merchandiseInfo + merchandiseSize + " / ";
                }
                if (merchandiseColor != "")
                {
                    merchandiseInfo = merchandiseInfo + merchandiseColor + " / ";
                }
                if (merchandiseBand != "")
                {
                    merchandiseInfo = merchandiseInfo + merchandiseBand + " / ";
                }
                // The vendor is added only in 全部 mode; in any other mode except 编号名称 the attribute
                // list stops at the brand.
                if (merchandiseNameMode == "全部" && merchandiseVendor != "")
                {
                    merchandiseInfo = merchandiseInfo + merchandiseVendor + " / ";
                }
                if (merchandiseInfo != "")
                {
                    // Cuts the trailing separator, three characters, before wrapping the text in
                    // brackets.
                    merchandiseInfo = merchandiseInfo.Substring(0, merchandiseInfo.Length - 3);
                    merchandiseInfo = " [ " + merchandiseInfo + " ]";
                    merchandiseFullName = merchandiseFullName + merchandiseInfo;
                }
            }
            if (merchandiseFullName.Length > 200)
            {
                merchandiseFullName = merchandiseFullName.Substring(0, 200);
            }
            return merchandiseFullName;

        }

        #endregion
        #region 整理商品个性化属性
        /// <summary>
        /// Asks the server to tidy the stored attribute values; the local lists are not changed.
        /// </summary>
        public bool TidyUpMerchandiseAttribute()
        {
            // The error text is kept in a local variable and is not returned, so callers only see
            // the boolean result.
            string errorMessage = "";
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                if (WSMI.TidyUpMerchandiseAttribute(UserInfoString, ref errorMessage))
                {
                    succeed = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0708211109。维护商品个性化属性失败失败。" + "\n";
                }
            }
            catch (Exception E)
            {
                errorMessage = errorMessage + E.Message;
                errorMessage = errorMessage + "错误代码：0708211110。连接服务器失败。" + "\n";
            }
            return succeed;
        }

        /// <summary>
        /// The ref DataSet parameters hide the fields of the same names, so this fills the caller's
        /// objects, not this instance's lists.
        /// </summary>
        public bool LoadAllMerchandiseInfo(ref DataSet merchandiseAllBaseInfoDS, ref DataSet MerchandiseListDS, ref DataSet CategoryListDS, ref DataSet MerchandiseUnitListDS, ref DataSet MerchandiseColorListDS, ref DataSet MerchandiseVendorListDS, ref DataSet MerchandiseSizeListDS, ref DataSet MerchandiseBandListDS, ref DataSet MerchandiseModelListDS, ref DataSet MerchandiseSpecificationListDS, ref string ErrorMessage)
        {
            // Fills the caller's DataSets in one server call and returns false when ErrorMessage
            // is not empty afterwards.
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                merchandiseAllBaseInfoDS.Clear();
                // The server fills the nine list DataSets through the ref arguments and returns
                // one more DataSet, which is merged into the cleared merchandiseAllBaseInfoDS.
                merchandiseAllBaseInfoDS.Merge(WSMI.LoadAllMerchandiseInfo(UserInfoString, ref MerchandiseListDS, ref CategoryListDS, ref MerchandiseUnitListDS, ref MerchandiseColorListDS, ref MerchandiseVendorListDS, ref MerchandiseSizeListDS, ref MerchandiseBandListDS, ref MerchandiseModelListDS, ref MerchandiseSpecificationListDS, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0711301201。装载所有商品基本信息失败。" + "\n";
                }
            }
            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：0711301202。连接服务器失败。" + "\n";
            }
            return succeed;
        }
        #endregion

        /// <summary>
        /// Marks the row as active with the new category and copies it into the main list; the
        /// filtered list is left as it is.
        /// </summary>
        public bool ActiveMerchandiseInfo(DataRow merchandiseRow, string categoryCode, ref string errorMessage)
        {
            // Name and code are taken from the caller's row; the server call passes false for the
            // sub-product flag.
            bool succeed = false;
            string MerchandiseName = merchandiseRow["商品名称"].ToString();
            string MerchandiseCode = merchandiseRow["商品编号"].ToString();
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                if (WSMI.UpdateMerchandiseState(UserInfoString, MerchandiseName, MerchandiseCode, categoryCode, false, "是", ref errorMessage))
                {
                    // The caller's row is changed before being copied, so the caller sees the new
                    // state and category too.
                    merchandiseRow["是否正在经营"] = "是";
                    merchandiseRow["商品类别"] = categoryCode;
                    // ImportRow adds a copy, so later changes to merchandiseRow do not reach the
                    // list.
                    MerchandiseListDS.Tables[0].ImportRow(merchandiseRow);
                    MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                    // The copied row is appended at the end of the main list, and the
                    // serial-number flag is recomputed because the new row may manage serial
                    // numbers.
                    SetMerchandiseSNState();
                    succeed = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0712121104。更新商品基本信息失败。" + "\n";
                }
            }
            catch (Exception E)
            {
                errorMessage = errorMessage + E.Message;
                errorMessage = errorMessage + "错误代码：0712121105。连接服务器失败。" + "\n";
            }
            return succeed;
        }

        /// <summary>
        /// Local change only, with no server call. The first row whose ID equals MerchandiseID
        /// exactly gets the new reference cost; the filtered view is not touched.
        /// </summary>
        public void UpdateLocalMerchandiseREFPrice(string MerchandiseID, decimal REFPrice)
        {
            if (MerchandiseListDS.Tables.Count > 0)
            {
                string tempID = "";
                for (int i = 0; i < MerchandiseListDS.Tables[0].Rows.Count; i++)
                {
                    tempID = MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
                    if (tempID.Equals(MerchandiseID))
                    {
                        MerchandiseListDS.Tables[0].Rows[i]["参考进价"] = REFPrice;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the retail price on the server, then in the first main-list row with this exact
        /// ID; the filtered view is not updated.
        /// </summary>
        public bool UpdateRetailPrice(string merchandiseID, decimal RetailPrice, ref string ErrorMessage)
        {
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // The server's result is the method's result; when it is false, nothing local
                // changes and no code line is added.
                succeed = WSMI.UpdateRetailPriceByMerchandise(UserInfoString, merchandiseID, RetailPrice, ref ErrorMessage);
                if (succeed && MerchandiseListDS.Tables.Count > 0)
                {
                    string tempID = "";
                    for (int i = 0; i < MerchandiseListDS.Tables[0].Rows.Count; i++)
                    {
                        tempID = MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
                        if (tempID.Equals(merchandiseID))
                        {
                            MerchandiseListDS.Tables[0].Rows[i]["零售价"] = RetailPrice;
                            break;
                        }
                    }
                }
            }
            catch
            {
                // On an exception the error code goes in front of the existing message, which is
                // the reverse of most methods here.
                ErrorMessage = "错误代码：0801291006。更新商品零售价失败。\n" + ErrorMessage;
            }
            return succeed;
        }
        /// <summary>
        /// 更新商品售价
        /// </summary>
        /// <param name="merchandiseID"></param>
        /// <param name="RetailPrice"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool UpdateMerchandisePriceInfo(string merchandiseID, decimal RetailPrice, decimal MinPrice,
            string IsIntegral, decimal IntegralPrice, ref string ErrorMessage)
        {
            // Same pattern as UpdateRetailPrice for four price fields; again only the main list is
            // patched.
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                succeed = WSMI.UpdateMerchandisePriceInfo(UserInfoString, merchandiseID, RetailPrice, MinPrice, IsIntegral, IntegralPrice, ref ErrorMessage);
                if (succeed && MerchandiseListDS.Tables.Count > 0)
                {
                    string tempID = "";
                    for (int i = 0; i < MerchandiseListDS.Tables[0].Rows.Count; i++)
                    {
                        tempID = MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
                        if (tempID.Equals(merchandiseID))
                        {
                            MerchandiseListDS.Tables[0].Rows[i]["零售价"] = RetailPrice;
                            MerchandiseListDS.Tables[0].Rows[i]["最低售价"] = MinPrice;
                            MerchandiseListDS.Tables[0].Rows[i]["是否积分"] = IsIntegral;
                            MerchandiseListDS.Tables[0].Rows[i]["积分单价"] = IntegralPrice;
                            break;
                        }
                    }
                }
            }
            catch
            {
                ErrorMessage = "错误代码：0801291307。更新售价信息失败。\n" + ErrorMessage;
            }
            return succeed;
        }

        /// <summary>
        /// Sends the caller's edited rows to the server and, on success, writes them back into both
        /// lists.
        /// </summary>
        public bool UpdateMerchandiseInfoByDS(DataSet DS, ref string ErrorMessage)
        {
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // A copy is sent so that "规格" can be reset to the stored raw value, replacing the
                // combined text of the filtered view, without changing the caller's DataSet.
                DataSet tempDS = DS.Copy();
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    string merchandiseID = tempDS.Tables[0].Rows[i]["商品内码"].ToString();
                    // Looks up the stored row to recover the raw 規格 text; a row whose ID is not
                    // loaded keeps the caller's value.
                    DataRow[] foundRows = MerchandiseListDS.Tables[0].Select("商品内码='" + merchandiseID + "'");
                    if (foundRows.Length > 0)
                    {
                        tempDS.Tables[0].Rows[i]["规格"] = foundRows[0]["规格"];
                    }

                }
                // The server receives the copy, with the raw 规格 restored.
                succeed = WSMI.UpdateMerchandiseInfoByDS(UserInfoString, tempDS, ref ErrorMessage);
                if (succeed)
                {
                    // Copy keeps the row order, so index i is the same product in DS and tempDS.
                    for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                    {
                        // The main list gets the corrected copy, while the filtered list keeps the
                        // caller's row with the combined "规格" text.
                        UpdateMerchandiseDS(tempDS.Tables[0].Rows[i], ref MerchandiseListDS);
                        UpdateMerchandiseDS(DS.Tables[0].Rows[i], ref MerchandiseListDSByFilter);
                    }
                }
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0806211439。保存商品信息失败。" + "\n";
            }
            return succeed;
        }

        
        /// <summary>
        /// 更新商品表中的数据，更新时以商品名称为条件
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="DesDS"></param>
        private void UpdateMerchandiseDS(DataRow dr, ref DataSet DesDS)
        {
            // Columns are matched by position, with column 1 taken as the product name; the source
            // row must have at least as many columns, in the same order, as the target table.
            string merchandiseName = dr[1].ToString();
            for (int i = 0; i < DesDS.Tables[0].Rows.Count; i++)
            {
                // Rows are matched on column 1 as text; the first matching row is overwritten.
                if (DesDS.Tables[0].Rows[i][1].ToString() == merchandiseName)
                {
                    for (int j = 0; j < DesDS.Tables[0].Columns.Count; j++)
                    {
                        // Every target column j takes source column j, so the column orders of the
                        // two tables must agree.
                        DesDS.Tables[0].Rows[i][j] = dr[j];
                    }
                    break;
                }

            }
        }

        /// <summary>
        /// 更新DS中商品的名称
        /// </summary>
        /// <param name="sourceDS"></param>
        /// <param name="merchandiseNameMode"></param>
        /// <returns></returns>
        public DataSet RebuildMerchandiseName(DataSet sourceDS, string merchandiseNameMode)
        {
            // Works on a copy, so the source DataSet is not changed.
            DataSet returnDS = sourceDS.Copy();
            if (returnDS.Tables.Count > 0 && returnDS.Tables[0].Rows.Count > 0)
            {
                // Rows are resolved by "商品内码" when that column exists; otherwise the stored
                // display name is matched against each product's full name.
                if (ExistMerchandiseID(sourceDS))
                {
                    for (int i = 0; i < returnDS.Tables[0].Rows.Count; i++)
                    {
                        // Reads 商品内码 from each row of the copy and rebuilds the name in the
                        // requested mode.
                        string merchandiseID = returnDS.Tables[0].Rows[i]["商品内码"].ToString();
                        string merchandiseName = GetMerchandiseShowNameByID(merchandiseID, merchandiseNameMode);
                        // An empty result, from an ID that is not loaded, keeps the stored name.
                        if (merchandiseName.Trim() != "")
                        {
                            returnDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < returnDS.Tables[0].Rows.Count; i++)
                    {
                        string merchandiseFullName = returnDS.Tables[0].Rows[i]["商品名称"].ToString();
                        // A name with no matching product comes back unchanged, so the row keeps
                        // it.
                        string merchandiseName = GetMerchandiseShowNameByName(merchandiseFullName, merchandiseNameMode);
                        if (merchandiseName.Trim() != "")
                        {
                            returnDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
                        }
                    }
                }
            }
            return returnDS;
        }

        /// <summary>
        /// Always resolves by display name in the given column. An unmatched name comes back
        /// unchanged, so the column keeps its value.
        /// </summary>
        public DataSet RebuildMerchandiseName(DataSet sourceDS, string ColName, string merchandiseNameMode)
        {
            DataSet returnDS = sourceDS.Copy();
            if (returnDS.Tables.Count > 0 && returnDS.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < returnDS.Tables[0].Rows.Count; i++)
                {
                    string merchandiseFullName = returnDS.Tables[0].Rows[i][ColName].ToString();
                    string merchandiseName = GetMerchandiseShowNameByName(merchandiseFullName, merchandiseNameMode);
                    if (merchandiseName != "")
                    {
                        returnDS.Tables[0].Rows[i][ColName] = merchandiseName;
                    }
                }
            }
            return returnDS;
        }

        /// <summary>
        /// True when the first table has a column whose trimmed name is 商品内码; false for a DataSet
        /// with no tables.
        /// </summary>
        private bool ExistMerchandiseID(DataSet DS)
        {
            bool succeed = false;
            if (DS.Tables.Count > 0)
            {
                for (int i = 0; i < DS.Tables[0].Columns.Count; i++)
                {
                    if (DS.Tables[0].Columns[i].ColumnName.Trim() == "商品内码")
                    {
                        succeed = true;
                        break;
                    }
                }
            }
            return succeed;
        }

        /// <summary>
        /// Finds the product by name and code in the loaded list, marks it 暂不销售 on the server by
        /// its 商品内码, then removes it locally.
        /// </summary>
        public bool UpdateMerchandiseNotSale(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            bool succeed = false;
            bool match = false;
            int tempRow = -1;
            string merchandiseID = "";
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                // Case-insensitive match; the ID read here is what the server call uses.
                if (MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper() && MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper())
                {
                    tempRow = i;
                    match = true;
                    merchandiseID = MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
                    break;
                }
            }
            if (match)
            {
                try
                {
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string tempString = WSMI.Url;
                    ClassData.SetUrl(ref tempString, ServerAddress);
                    WSMI.Url = tempString;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    // The server call is keyed by the ID read above, not by name and code.
                    if (WSMI.UpdateMerchandiseSaleSate(UserInfoString, merchandiseID, "暂不销售", ref ErrorMessage))
                    {
                        // A product marked "暂不销售" leaves both in-memory lists, because the loaders
                        // never include that state.
                        MerchandiseListDS.Tables[0].Rows.RemoveAt(tempRow);
                        MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                        SetMerchandiseSNState();
                        if (MerchandiseListDSByFilter.Tables.Count > 0)
                        {
                            for (int i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                            {
                                if (MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() ==
                                    MerchandiseName.ToUpper() && MerchandiseListDSByFilter.Tables[0].Rows[i]["商品编号"]
                                    .ToString().ToUpper() == MerchandiseCode.ToUpper())
                                {
                                    MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                    break;
                                }
                            }
                        }
                        succeed = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0812101320。更新商品基本信息销售状态失败。" + "\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0812101321。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0812101322。该商品基本信息不存在。" + "\n";
            }
            return succeed;
        }
        /// <summary>
        /// 修改商品为正在销售
        /// </summary>
        /// <param name="MerchandiseRow"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool UpdateMerchandiseOnSale(DataRow MerchandiseRow, ref string ErrorMessage)
        {
            // Marks the caller's row 正在销售 on the server and copies it into both lists; the
            // caller's row itself is not changed.
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                string merchandiseID = MerchandiseRow["商品内码"].ToString();
                if (WSMI.UpdateMerchandiseSaleSate(UserInfoString, merchandiseID, "正在销售", ref ErrorMessage))
                {
                    // The row is added at the end of both lists without sorting.
                    MerchandiseListDS.Tables[0].ImportRow(MerchandiseRow);
                    MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                    // ImportRow copies the row, so the state is set on the copy, which is the last
                    // row after the import.
                    MerchandiseListDS.Tables[0].Rows[MerchandiseListRowCount - 1]["销售状态"] = "正在销售";

                    SetMerchandiseSNState();
                    if (MerchandiseListDSByFilter.Tables.Count > 0)
                    {
                        // The filtered copy keeps the raw 规格 text rather than the combined form
                        // the view uses elsewhere.
                        MerchandiseListDSByFilter.Tables[0].ImportRow(MerchandiseRow);
                        MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                        MerchandiseListDSByFilter.Tables[0].Rows[MerchandiseListRowCountByFilter - 1]["销售状态"] = "正在销售";
                    }
                    
                    succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0812101459。更新商品基本信息销售状态失败。" + "\n";
                }
            }
            catch
            {
                // Only the code line is added; the exception text is not included.
                ErrorMessage = ErrorMessage + "错误代码：0812101500。更新商品基本信息销售状态失败。" + "\n";
            }
            return succeed;
        }
        /// <summary>
        /// 加载暂不销售商品
        /// </summary>
        /// <param name="tempDS"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadNotSaleMerchandiseList(ref DataSet tempDS, ref string ErrorMessage)
        {
            // Fills the caller's DataSet with the products marked 暂不销售, which the main list never
            // holds.
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                tempDS.Clear();
                // The caller's DataSet is cleared and merged in place, so references to it see the
                // new rows.
                tempDS.Merge(WSMI.LoadNotSaleMerchandiseList(UserInfoString, ref ErrorMessage));
                if (ErrorMessage.Equals(""))
                {
                    succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0812101546。加载暂不销售商品基本信息失败。";
                }
            }
            catch
            {
                ErrorMessage = ErrorMessage + "错误代码：0812101540。加载暂不销售商品基本信息失败。" + "\n";
            }
            return succeed;

        }
     
        #endregion

        #region 增量

        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes so a value can be placed inside a quoted SQL literal; null
            // becomes an empty string. Example: O'Neil becomes O''Neil.
            return value == null ? "" : value.Replace("'", "''");
        }

        //增量装载
        private bool MerchandiseListLocalDataSet(string localConnectionString, string merchandiseMode, ref DataSet MerchandiseListDS, ref string errorMessage)
        {
            // Reads the current user's cached rows for the mode into the DataSet passed by ref,
            // not into the field of the same name unless the caller passes that field.
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
            // User ID and mode are escaped here because this query is built as text rather than
            // with OLE DB parameters.
            bool succeed = ClassDatabase.LocalSelectDataSet(localConnectionString, "select * from 商品基本信息 where 用户编号='" + EscapeSqlValue(CUInfo.UserID) + "' and 是否正在经营 like '" + EscapeSqlValue(merchandiseMode) + "' and 销售状态<>'暂不销售'", ref MerchandiseListDS, ref errorMessage);
            return succeed;
        }

        //删除本地多余数据
        private void MerchandiseListDeleteLocalData(string deleteString)
        {
            // Deletes each backslash-separated ID from the local cache table for the current user,
            // one statement per ID, and discards the error text.
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
            string errorMessage = "";

            // An empty string deletes nothing.
            if (deleteString.Length > 0)
            {
                char[] splitterArray = { '\\' };
                string[] deleteStringArray;
                // IDs are separated by backslashes; RemoveEmptyEntries drops the empty pieces from
                // leading, trailing or doubled separators. Example: "\A\\B\" gives A and B.
                deleteStringArray = deleteString.Split(splitterArray, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < deleteStringArray.Length; i++)
                {
                    // Uses LocalCacheDatabaseConnectionString, which is only set in
                    // AdjustmentMerchandiseListLocalDatabase; before that it is still its empty
                    // initial value.
                    ClassDatabase.LocalExecuteNonQuery(LocalCacheDatabaseConnectionString, "delete from 商品基本信息 where 用户编号='" + EscapeSqlValue(CUInfo.UserID) + "' and 商品内码='" + EscapeSqlValue(deleteStringArray[i]) + "'", ref errorMessage);
                }
            }
        }

        //装载增量数据
        private bool GetMerchandiseListIncremental(string merchandiseMode, DataSet dataCheckSum, ref string deleteCommand, ref DataSet addDS, ref string errorMessage)
        {
            // Sends the compressed local checks to the server in one call; it gets back the rows
            // to add and, through deleteCommand, a delete string.
            bool succeed = false;

            // The local checksum DataSet is serialized, then gzip-compressed into a memory stream,
            // and that stream is serialized again before it is sent.
            byte[] tempBuffer = ClassData.Serialize(dataCheckSum);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // leaveOpen is true so that closing the gzip stream flushes the compressed bytes
            // without closing ms, which is still read on the next line.
            System.IO.Compression.GZipStream s = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress, true);
            // The whole serialized buffer is written to the gzip stream in one call.
            s.Write(tempBuffer, 0, tempBuffer.Length);
            // Close must come before ms is read; until then the gzip stream may still hold
            // buffered data that has not reached ms.
            s.Close();
            byte[] compressedData = ClassData.Serialize(ms);

            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                byte[] incrementalBuffer = WSMI.GetMerchandiseListIncremental(UserInfoString, merchandiseMode, compressedData, ref deleteCommand, ref succeed, ref errorMessage);
                // The returned buffer is decompressed only when the server reports success, so
                // addDS is left unchanged on failure.
                if (succeed)
                {
                    // DecompressDataSet turns the returned bytes into the DataSet that replaces
                    // addDS.
                    addDS = ClassData.DecompressDataSet(incrementalBuffer);
                }
            }
            catch (Exception eee)
            {
                // A communication failure clears the loaded flag so the next load goes back to the
                // server.
                MerchandiseListLoaded = false;
                errorMessage = errorMessage + eee.Message;
                errorMessage = errorMessage + "错误代码：201206211652。连接服务器失败。" + "\n";
            }

            return succeed;
        }

        //增量装载
        public bool MerchandiseListLoadIncremental(string localConnectionString, string merchandiseMode, ref string errorMessage)
        {
            // Starts true, so a call served from the cache returns success without doing anything.
            bool succeed = true;
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);

            // Reloads only when nothing is loaded yet or the requested mode differs from the
            // cached one, so repeated calls with the same mode skip the server and the local
            // database entirely.
            if ((!MerchandiseListLoaded) || (MerchandiseListMode != merchandiseMode))
            {
                // The in-memory list is emptied before the local read, so it is empty if that read
                // fails.
                MerchandiseListDS.Clear();
                // This struct is created but not used in this method; the checksum table used for
                // the comparison is built inside GetSynchronizeCommand.
                DataSet checkSumDataSetStruct = ClassData.GetCheckSumDataSetStruct1();
                // The local cache is read first; its row count decides between a full download and
                // a diff.
                succeed = MerchandiseListLocalDataSet(localConnectionString, merchandiseMode, ref MerchandiseListDS, ref errorMessage);

                if (succeed)
                {
                    // A local cache holding fewer than 100 rows is treated as not worth diffing:
                    // the whole list is downloaded again and the local table is overwritten,
                    // instead of comparing checksums row by row.
                    if (MerchandiseListDS.Tables[0].Rows.Count < 100)
                    {
                        succeed = MerchandiseListLoadFull(merchandiseMode, ref MerchandiseListDS, ref errorMessage);
                        if (succeed)
                        {
                            // An empty DataSet and an empty ID list stand for no rows to add and
                            // none to delete.
                            DataSet emptyDS = new DataSet();
                            ArrayList deleteID = new ArrayList();

                            // An empty delete list and an empty add set are passed so that the
                            // adjustment only normalizes MerchandiseListDS by the "商品编号,商品名称"
                            // ordering, with no rows added or removed.
                            ClassData.AdjustmentLocalListDS(deleteID, "商品内码", "商品编号,商品名称", emptyDS, ref MerchandiseListDS);
                            // The overwrite is limited to the current user's rows, so cached rows
                            // of other users in the same local table survive a full reload.
                            ClassDataTransport.OverWriteLocalDatabase(localConnectionString, "商品基本信息", "用户编号='" + EscapeSqlValue(CUInfo.UserID) + "'", MerchandiseListDS);
                        }
                    }
                    else
                    {
                        // For a larger cache only per-row check values are fetched from the
                        // server; the ID lists built from them decide which rows are deleted
                        // locally and which are downloaded.
                        DataSet serverCheckDataSet = MerchandiseListCheckDataLoad(merchandiseMode, ref succeed, ref errorMessage);

                        if (succeed)
                        {
                            ArrayList deleteID1 = new ArrayList();
                            ArrayList loadID1 = new ArrayList();
                            // Compares checksums of the local rows with the server checks to get
                            // the IDs to delete locally and the IDs to download.
                            GetSynchronizeCommand(MerchandiseListDS, serverCheckDataSet, ref deleteID1, ref loadID1);

                            DataSet incrementalDataSet = new DataSet();
                            // No request is made when nothing needs downloading;
                            // incrementalDataSet then stays empty and succeed keeps the value from
                            // the check load.
                            if (loadID1.Count > 0)
                            {
                                // This overload downloads only the listed IDs.
                                succeed = MerchandiseListLoadIncremental(loadID1, ref incrementalDataSet, ref errorMessage);
                            }

                            if (succeed)
                            {
                                // Removes the deleted IDs from the in-memory list and adds the
                                // downloaded rows, ordered by code and name.
                                ClassData.AdjustmentLocalListDS(deleteID1, "商品内码", "商品编号,商品名称", incrementalDataSet, ref MerchandiseListDS);
                                // The local database is adjusted on a background thread after the
                                // in-memory list is already updated, so this method returns before
                                // the cache file is written.
                                AdjustmentMerchandiseListLocalDatabase(localConnectionString, deleteID1, incrementalDataSet);
                            }
                        }
                    }
                }

                // The loaded flag and mode are set only on success; after a failure the next call
                // retries the whole load, even though MerchandiseListDS may already have been
                // cleared.
                if (succeed)
                {
                    MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                    SetMerchandiseSNState();
                    MerchandiseListLoaded = true;
                    MerchandiseListMode = merchandiseMode;

                }

            }

            return succeed;
        }

        /// <summary>
        /// Clears the target, then downloads every column of the 商品基本信息 rows whose 商品内码 is in
        /// loadID1.
        /// </summary>
        private bool MerchandiseListLoadIncremental(ArrayList loadID1, ref DataSet incrementalDataSet, ref string errorMessage)
        {
            bool succeed = false;
            // The target is cleared even when the download then fails.
            incrementalDataSet.Clear();
            succeed = ClassDataTransport.LoadServerDataIncremental(UserInfoString, ServerAddress, "商品基本信息", "*", loadID1, "商品内码", ref incrementalDataSet, ref errorMessage);

            return succeed;
        }
        //全部下载
        private bool MerchandiseListLoadFull(string merchandiseMode, ref DataSet MerchandiseListDS, ref string errorMessage)
        {
            // Clears the target, then downloads every column of the products in the given mode
            // that are not 暂不销售; the mode goes into the filter unescaped.
            bool succeed = false;
            MerchandiseListDS.Clear();
            succeed = ClassDataTransport.LoadServerData(UserInfoString, ServerAddress, "商品基本信息", "*", "是否正在经营 like '" + merchandiseMode + "' and 销售状态<>'暂不销售'", ref MerchandiseListDS, ref errorMessage);
            return succeed;
        }
        //下载校对值
        private DataSet MerchandiseListCheckDataLoad(string merchandiseMode, ref bool succeed, ref string errorMessage)
        {
            // Fetches per-row check values keyed by 商品内码 for the same filter as the full download;
            // succeed is set by the transport call.
            succeed = false;
            DataSet checkDataSet = ClassDataTransport.LoadServerDataCheck(UserInfoString, ServerAddress, "商品基本信息", "*", "是否正在经营 like '" + merchandiseMode + "' and 销售状态<>'暂不销售'", "商品内码", ref succeed, ref errorMessage);

            return checkDataSet;
        }
        /// <summary>
        /// The parameter MerchandiseListDS hides the field of the same name; here it is the list
        /// just read from the cache.
        /// </summary>
        private void GetSynchronizeCommand(DataSet MerchandiseListDS, DataSet serverCheckDataSet, ref ArrayList deleteID1, ref ArrayList loadID1)
        {
            // Checksums are computed from the local rows into a fresh checksum structure, then
            // compared with the server's.
            DataSet checkString = ClassData.GetCheckSumDataSetStruct1();
            ClassData.GetCheckSumDataSet(MerchandiseListDS, "商品内码", ref checkString);
            ClassData.GetSynchronizeCommand(checkString, serverCheckDataSet, ref deleteID1, ref loadID1);
        }
        private void AdjustmentMerchandiseListLocalDatabase(string localConnectionString, ArrayList deleteID1, DataSet addDS)
        {
            // The arguments are stored in fields because ThreadStart takes no parameters; a second
            // call before the worker reads them would replace them.
            LocalCacheDatabaseConnectionString = localConnectionString;
            deleteLocalData1 = deleteID1;
            // The field now refers to the same DataSet the caller passed; the caller and the
            // worker share it.
            addServerDataDS = addDS;

            System.Threading.Thread myThread = new System.Threading.Thread(new System.Threading.ThreadStart(AdjustmentMerchandiseListLocalDatabase));
            // A background thread does not keep the process alive, so closing the application can
            // interrupt the local delete/insert partway.
            myThread.IsBackground = true;
            // Start returns at once; the caller continues while the worker writes the cache.
            myThread.Start();

        }

        private void AdjustmentMerchandiseListLocalDatabase()
        {
            // Deletes run before inserts so that a row that changed on the server is removed and
            // then inserted again, not inserted twice.
            MechandiseListDeleteLocalData(deleteLocalData1);
            // Inserts use addServerDataDS as it is when the worker reaches this line.
            MerchandiseListAddLocalData(addServerDataDS);
        }

        /// <summary>
        /// One delete statement per ID, limited to the current user's rows; errors go into a local
        /// string and are discarded.
        /// </summary>
        private void MechandiseListDeleteLocalData(ArrayList deleteID1)
        {
            ClassUserInfo CUInfo = new ClassUserInfo(UserInfoString);
            string errorMessage = "";


            // An empty list sends no statements.
            if (deleteID1.Count > 0)
            {
                for (int i = 0; i < deleteID1.Count; i++)
                {
                    ClassDatabase.LocalExecuteNonQuery(LocalCacheDatabaseConnectionString, "delete from 商品基本信息 where 用户编号='" + EscapeSqlValue(CUInfo.UserID) + "' and 商品内码='" + EscapeSqlValue(deleteID1[i].ToString()) + "'", ref errorMessage);
                }
            }
        }

        /// <summary>
        /// Inserts all downloaded rows into the local cache table; error text is discarded.
        /// </summary>
        private void MerchandiseListAddLocalData(DataSet addDS)
        {
            string errorMessage = "";
            ClassDatabase.LocalInsertDataset(LocalCacheDatabaseConnectionString, "商品基本信息", addDS, ref errorMessage);
        }
        #endregion
        #region 装载仓库报警信息

        /// <summary>
        /// Loads the warehouse alert data from the server into merchandiseWarehouseAlertDS.
        /// </summary>
        public bool LoadMerchandiseWarehouseAlertDS(ref string ErrorMessage)
        {
            bool succeed = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The old DataSet is emptied here but only replaced at the end, so on failure the
                // field keeps an empty object.
                merchandiseWarehouseAlertDS.Clear();
                // The timeout is in milliseconds: 300000 gives the alert calls five minutes.
                WSMI.Timeout = 300000;
                // The server returns the data compressed, so it must be decompressed before use.
                byte[] compressedData = WSMI.GetMerchandiseWarehouseAlertDS(UserInfoString, ref ErrorMessage);

                // The compressed data is decoded only when ErrorMessage is empty, so it must be
                // empty on entry for this to succeed.
                if (ErrorMessage == "")
                {
                    // A new DataSet object replaces the field; it is not merged into the old one.
                    merchandiseWarehouseAlertDS = ClassData.DecompressDataSet(compressedData);
                    succeed = true;
                }
            }

            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：201211271100。获取商品仓库预警信息失败。" + "\n";
            }
            return succeed;
        }
        //装载需要报警的商品信息
        public bool LoadMerchandiseWarehouseAlertInfo(ref DataSet tempDS, ref string ErrorMessage)
        {
            // Fills the caller's DataSet with the products that need an alert; the server's
            // boolean is returned as is.
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                WSMI.Timeout = 300000;

                // tempDS is passed by ref, so the server can hand back a different DataSet object.
                Succeeded = WSMI.GetMerchandiseAlertDS(UserInfoString, ref tempDS, ref ErrorMessage);
            }

            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：201211291636。获取商品仓库报警信息失败。" + "\n";
            }
            return Succeeded;
        }

        /// <summary>
        /// IsAlert is set by the server; the return value only says whether the check itself
        /// worked.
        /// </summary>
        public bool CheckIsHaveMerchandiseAlert(ref bool IsAlert, ref string ErrorMessage)
        {
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                WSMI.Timeout = 300000;

                Succeeded = WSMI.CheckIsHaveMerchandiseAlert(UserInfoString, ref IsAlert, ref ErrorMessage);
            }

            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：201211291637。检查商品仓库报警信息失败。" + "\n";
            }
            return Succeeded;
        }
        /// <summary>
        /// Saves the caller's alert settings through the server; no local list is changed.
        /// </summary>
        public bool SaveMerchandiseWarehouseAlertSet(DataSet tempDS, ref string ErrorMessage)
        {
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                WSMI.Timeout = 300000;

                Succeeded = WSMI.SaveMerchandiseWarehouseAlertSet(UserInfoString, tempDS, ref ErrorMessage);
            }
            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：201211271100。获取员工销售明细信息失败。" + "\n";
            }
            return Succeeded;
        }
        /// <summary>
        /// 解决导入总店EXCEL中仓库报警的数据时，商品名称带了规格等信息，在上传时保存不了的问题。
        /// </summary>
        /// <param name="tempDS"></param>
        /// <param name="ErrorMessage"></param>
        public void RebuildMerchandiseNameOnlyName(ref DataSet tempDS, ref string ErrorMessage)
        {
            // Replaces each row's display name with the plain stored name, matched by 商品内码;
            // ErrorMessage is left as it was passed.
            string filterString="";
            for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
            {
               // The ID is put straight into a filter expression; rows with an unknown ID keep
               // their original name.
               filterString= "商品内码='"+tempDS.Tables[0].Rows[i]["商品内码"].ToString()+"'";
               // The main list must be loaded; the first row with the ID supplies the name.
               DataRow [] tempDR=MerchandiseListDS.Tables[0].Select(filterString);
               if(tempDR.Length>0)
               {
                   tempDS.Tables[0].Rows[i]["商品名称"]=tempDR[0]["商品名称"];
               }
            }
        }
        #endregion
        #region 异步加载商品对作废的报警信息的检查
        /// <summary>
        /// Same pattern as CheckIsHaveMerchandiseAlert, for expiry alerts.
        /// </summary>
        public bool CheckIsHaveMerchandiseDeadlineAlert(ref bool IsAlert, ref string errorMessage)
        {
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                WSMI.Timeout = 300000;

                Succeeded = WSMI.CheckIsHaveMerchandiseDeadlineAlert(UserInfoString, ref IsAlert, ref errorMessage);
            }

            catch (Exception ee)
            {
                errorMessage = errorMessage + ee.Message;
                errorMessage = errorMessage + "错误代码：201212151637。检查商品过期报警信息失败。" + "\n";
            }
            return Succeeded;
        }
        #endregion

        #region 商品库存搜索里加的些方法
        /// <summary>
        /// The date range goes to the server unchanged, and the caller's DataSet receives the
        /// price-change records.
        /// </summary>
        public bool LoadModifyPriceDS(DateTime startDate, DateTime stopDate, ref DataSet tempDS, ref string ErrorMessage)
        {
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                WSMI.Timeout = 300000;

                Succeeded = WSMI.GetModifyPriceDS(UserInfoString, startDate, stopDate, ref tempDS, ref ErrorMessage);
            }

            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：201212171110。获取商品调价信息失败。" + "\n";
            }
            return Succeeded;
        }
        /// <summary>
        /// Deletes one price-change bill on the server; nothing local changes.
        /// </summary>
        public bool DeleteMerchandiseModifyPrice(string BillID, ref string ErrorMessage)
        {
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                WSMI.Timeout = 300000;

                Succeeded = WSMI.DeleteMerchandiseModifyPrice(UserInfoString, BillID, ref ErrorMessage);
            }

            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：201212171350。删除商品调价信息失败。" + "\n";
            }
            return Succeeded;
        }
        /// <summary>
        /// isExist reports whether the bill ID is already taken; the return value only says whether
        /// the check ran.
        /// </summary>
        public bool CheckModifyIDDup(string BillID, ref bool isExist, ref string ErrorMessage)
        {
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSMI.Credentials = System.Net.CredentialCache.DefaultCredentials;
                WSMI.Timeout = 300000;

                Succeeded = WSMI.CheckModifyPriceIDDup(UserInfoString, BillID, ref isExist, ref ErrorMessage);
            }

            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.Message;
                ErrorMessage = ErrorMessage + "错误代码：201212171355。检查商品调价单编号信息失败。" + "\n";
            }
            return Succeeded;
        }
        /// <summary>
        /// newBillID is filled by the server. This call and the insert and update calls below set
        /// no credentials or timeout, so the proxy defaults apply.
        /// </summary>
        public bool GetNewModifyPriceBillID(ref string newBillID, ref string ErrorMessage)
        {
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                Succeeded = WSMI.GetNewModifyPriceBillID(UserInfoString, ref newBillID, ref ErrorMessage);
            }
            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee;
                ErrorMessage = ErrorMessage + "错误代码：201212171446。连接服务器失败。" + "\n";
            }
            return Succeeded;
        }
        public bool InsertModifyPriceBill(string billID, DateTime billDate, string merchandiseInnerID, decimal oldPrice, decimal newPrice, string memo, string staffName, string loginStaff, ref string ErrorMessage)
        {
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // All bill fields are sent in one call; the server's result is returned as is.
                Succeeded = WSMI.InsertModifyPriceBill(UserInfoString, billID, billDate, merchandiseInnerID, oldPrice, newPrice, memo, staffName, loginStaff, ref ErrorMessage);
            }
            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee.ToString();
                ErrorMessage = ErrorMessage + "错误代码：201212171448。连接服务器失败。" + "\n";
            }
            return Succeeded;
        }
        public bool UpdateModifyPriceBill(string billID, DateTime billDate, string merchandiseInnerID, decimal oldPrice, decimal newPrice, string memo, string staffName, string loginStaff, ref string ErrorMessage)
        {
            bool Succeeded = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo WSMI = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string tempString = WSMI.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSMI.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                // Same arguments as the insert, keyed by billID.
                Succeeded = WSMI.UpdateModifyPriceBill(UserInfoString, billID, billDate, merchandiseInnerID, oldPrice, newPrice, memo, staffName, loginStaff, ref ErrorMessage);
            }
            catch (Exception ee)
            {
                ErrorMessage = ErrorMessage + ee;
                ErrorMessage = ErrorMessage + "错误代码：201212171447。连接服务器失败。" + "\n";
            }
            return Succeeded;
        }
        #endregion

        /// <summary>
        /// Local change only. The filtered view is not touched, and with no list loaded the loop
        /// does nothing.
        /// </summary>
        public void MerchandiseListUpdatePrice(string merchandiseID, decimal RetailPrice)
        {
            for (int i = 0; i < MerchandiseListRowCount; i++)
            {
                // Only the stored ID is trimmed; merchandiseID must already have no surrounding
                // spaces to match.
                if (MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim() == merchandiseID)
                {
                    MerchandiseListDS.Tables[0].Rows[i]["零售价"] = RetailPrice;
                    break;
                }
            }
        }

        #region 商品组合函数
        //装载商品的表单信息
        public bool LoadMerchandiseCombineAllBill(ref DataSet DS, string merchandiseOriginalInnerID, ref string errorMessage)
        {
            // Fills the caller's DataSet with the bills for the original product ID.
            bool Succeeded = false;
            try
            {
                // Product combine calls go to a separate web service, set up with the same server
                // address handling.
                WebServiceRebuildBOOK.WebServiceRebuildBOOK WSM = new WebServiceRebuildBOOK.WebServiceRebuildBOOK();
                string tempString = WSM.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSM.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                Succeeded = WSM.LoadMerchandiseCombineAllBill(UserInfoString, ref DS, merchandiseOriginalInnerID, ref errorMessage);
            }
            catch (Exception E)
            {
                errorMessage = errorMessage + E.ToString();
                errorMessage = errorMessage + "错误代码：201301302300。连接服务器失败。" + "\n";
            }
            return Succeeded;
        }
        //执行商品组合
        public bool CombineMerchandiseAndRebuildBook(string BillType, string BillID, DateTime BillDate, string merchandiseOrginInnerID, string merchandiseLastInnerID, string merchandiseLastName, ref string errorMessage)
        {
            // Runs the combine on the server; the in-memory lists are not changed by this method.
            bool Succeeded = false;
            try
            {
                WebServiceRebuildBOOK.WebServiceRebuildBOOK WSM = new WebServiceRebuildBOOK.WebServiceRebuildBOOK();
                string tempString = WSM.Url;
                ClassData.SetUrl(ref tempString, ServerAddress);
                WSM.Url = tempString;
                System.Net.ServicePointManager.Expect100Continue = false;
                Succeeded = WSM.CombineMerchandiseAndRebuildBook(UserInfoString, BillType, BillID, BillDate, merchandiseOrginInnerID, merchandiseLastInnerID, merchandiseLastName, ref errorMessage);
            }
            catch (Exception E)
            {
                errorMessage = errorMessage + E.ToString();
                errorMessage = errorMessage + "错误代码：201301302301。连接服务器失败。" + "\n";
            }
            return Succeeded;
        }
        #endregion

	}
}
