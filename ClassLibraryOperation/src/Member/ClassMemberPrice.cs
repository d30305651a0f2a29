/*
 * Keeps client-side copies of member-price rows and keeps them in step with a remote member-price
 * web service. Two caches are held. MemberPriceListDS holds one merchandise and is filled by Load.
 * AllMemberPriceListDS holds every row of the current user and is filled either by AllLoad from a
 * local OleDb database or by AllLoadIncremental, which reads the local table and then fetches only
 * the rows that differ from the server. Add, Update and Delete call the service first and patch
 * the cached tables only after the service reports success. Most failures are caught: the method
 * returns false and appends text to the ref error message, so callers read that message after a
 * false result.
 */
using System;
using System.Data;
using System.Collections;

namespace ClassLibraryOperation.Member
{
    public class ClassMemberPrice
    {
        /// <summary>
        /// This field and the three below hold the arguments that the four-argument
        /// AdjustmentMemberPriceListLocalDatabase stores for the parameterless overload. That
        /// overload runs on a background thread. The fields are set just before the thread starts
        /// and are read only by that thread.
        /// </summary>
        private string LocalCacheDatabaseConnectionString = "";
        /// <summary>
        /// Paired with deleteLocalData2 by index: item i of each list together names one row, by
        /// its 商品内码 and its 会员等级.
        /// </summary>
        private System.Collections.ArrayList deleteLocalData1;
        private System.Collections.ArrayList deleteLocalData2;
        private DataSet addServerDataDS = new DataSet();
        private string ServerAddress = "";
        private string UserInfoString = "";

        /// <summary>
        /// Cache for the single merchandise named by loadedMerchandiseID. RowCount mirrors the row
        /// count of its first table and bounds the scans in Delete and in the single-row Update, so
        /// it must be refreshed after every row change.
        /// </summary>
        public DataSet MemberPriceListDS = new DataSet();
        public string loadedMerchandiseID = "";
        public int RowCount = 0;
        /// <summary>
        /// Set true only when Load gets an empty error message back from the service. It is reset
        /// to false on any failed Load.
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// Cache of all member-price rows of the current user. AllRowCount and AllLoaded describe
        /// it the same way RowCount and Loaded describe the per-merchandise cache.
        /// </summary>
        public DataSet AllMemberPriceListDS = new DataSet();
        public int AllRowCount = 0;
        public bool AllLoaded = false;
        /// <summary>
        /// Records which path filled the full list: "Local" for AllLoad and "Network" for
        /// AllLoadIncremental. Each method skips reloading only when the value matches its own, so
        /// calling the other method forces a reload.
        /// </summary>
        public string DataSource = "";
        /// <summary>
        /// Marked volatile so a thread polling in GetMemberPriceLoadState sees the value that the
        /// loading thread writes.
        /// </summary>
        public volatile bool loadingMemberPriceList = false;

        /// <summary>
        /// Only the server address and the user info string are copied. SetServerAddress and
        /// SetUserInfoString can replace them later, and those changes affect only calls made
        /// afterwards.
        /// </summary>
        public ClassMemberPrice(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example,
        /// O'Neil becomes O''Neil. A null value becomes an empty string, so the filter then matches
        /// an empty 用户编号.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        public bool Load(string merchandiseID, ref string ErrorMessage)
        {
            Boolean Succeed = false;
            // Skips the round trip when this merchandise is already cached. The comparison here is
            // exact and case-sensitive, while Add and Update compare with ToUpper.
            if (!Loaded || loadedMerchandiseID != merchandiseID)
            {
                try
                {
                    // A new proxy is built on each call. SetUrl rewrites the proxy's default Url
                    // with ServerAddress, and every service call in this class repeats the same
                    // setup.
                    ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice WebServiceMemberPriceObject = new ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice();
                    string url = WebServiceMemberPriceObject.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    WebServiceMemberPriceObject.Url = url;
                    // This is a process-wide ServicePointManager setting. It stops requests from
                    // sending an Expect: 100-continue header and waiting for the server before the
                    // body is sent.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    WebServiceMemberPriceObject.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // The rows are cleared before the call, so a failed or throwing call leaves
                    // the cache empty and Loaded false rather than still showing the previous
                    // merchandise.
                    MemberPriceListDS.Clear();
                    RowCount = 0;
                    // Success is judged only by ErrorMessage still being "" after the call. The
                    // caller must therefore pass in an empty message, or an earlier text makes
                    // even a good response count as failure.
                    MemberPriceListDS.Merge(WebServiceMemberPriceObject.GetMemberPrice(UserInfoString, merchandiseID, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        // This assumes the merged result brought at least one table; the first
                        // table is treated as the list.
                        RowCount = MemberPriceListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        loadedMerchandiseID = merchandiseID;
                        Succeed = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0701250825。装载商品会员价列表失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0701250826。连接数据库失败。\n";
                }
            }
            else
            {
                Succeed = true;
            }
            return Succeed;
        }

        /// <summary>
        /// Stores the price through the same UpdateMemberPrice service call that Update uses, then
        /// appends a row to each cache that can take it. The per-merchandise cache takes the row
        /// only when it holds this merchandise (compared case-insensitively) and has a table. The
        /// full list takes it whenever it has a table. Rows are appended without checking for an
        /// existing row of the same level.
        /// </summary>
        public bool Add(string merchandiseID, string merchandiseName, string MemberLevel, decimal Price, ref string ErrorMessage)
        {
            Boolean Succeed = false;
            // Parsed from UserInfoString only to fill the 用户编号 column of the new rows.
            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice WebServiceMemberPriceObject = new ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice();
                string url = WebServiceMemberPriceObject.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                WebServiceMemberPriceObject.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                if (WebServiceMemberPriceObject.UpdateMemberPrice(UserInfoString, merchandiseID, merchandiseName, MemberLevel, Price, ref ErrorMessage))
                {
                    if (merchandiseID.ToUpper() == loadedMerchandiseID.ToUpper() && MemberPriceListDS.Tables.Count > 0)
                    {
                        DataRow dr = MemberPriceListDS.Tables[0].NewRow();
                        dr["用户编号"] = UserInfoObject.UserID;
                        dr["商品内码"] = merchandiseID;
                        dr["商品名称"] = merchandiseName;
                        dr["会员等级"] = MemberLevel;
                        dr["会员价"] = Price;
                        MemberPriceListDS.Tables[0].Rows.Add(dr);
                        RowCount = MemberPriceListDS.Tables[0].Rows.Count;
                    }
                    if (AllMemberPriceListDS.Tables.Count > 0)
                    {
                        DataRow dr = AllMemberPriceListDS.Tables[0].NewRow();
                        dr["用户编号"] = UserInfoObject.UserID;
                        dr["商品内码"] = merchandiseID;
                        dr["商品名称"] = merchandiseName;
                        dr["会员等级"] = MemberLevel;
                        dr["会员价"] = Price;
                        AllMemberPriceListDS.Tables[0].Rows.Add(dr);
                        AllRowCount = AllMemberPriceListDS.Tables[0].Rows.Count;
                    }
                    Succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0701311604。新增商品会员价失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0701311605。连接服务器失败。\n";
            }
            return Succeed;
        }

        /// <summary>
        /// Looks the row up in the per-merchandise cache before contacting the server. If no row is
        /// found, the service is never called and the method fails, so a row can be deleted only
        /// after Load has cached its merchandise.
        /// </summary>
        public bool Delete(string merchandiseID, string MemberLevel, ref string ErrorMessage)
        {
            bool Succeed = false;
            int rowIndex = -1;
            bool Found = false;
            for (int i = 0; i < RowCount; i++)
            {
                // Both columns must match exactly, case included. Only the first RowCount rows are
                // scanned, so with RowCount 0 no table is touched.
                if (MemberPriceListDS.Tables[0].Rows[i]["商品内码"].ToString() == merchandiseID && MemberPriceListDS.Tables[0].Rows[i]["会员等级"].ToString() == MemberLevel)
                {
                    rowIndex = i;
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try
                {
                    ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice WebServiceMemberPriceObject = new ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice();
                    string url = WebServiceMemberPriceObject.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    WebServiceMemberPriceObject.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    if (WebServiceMemberPriceObject.DeleteMemberPrice(UserInfoString, merchandiseID, MemberLevel, ref ErrorMessage))
                    {
                        // The row is removed by the index found before the service call.
                        MemberPriceListDS.Tables[0].Rows.RemoveAt(rowIndex);
                        RowCount = MemberPriceListDS.Tables[0].Rows.Count;
                        // The full list is matched as Update matches it.
                        if (AllMemberPriceListDS.Tables.Count > 0)
                        {
                            for (int i = 0; i < AllMemberPriceListDS.Tables[0].Rows.Count; i++)
                            {
                                // In the full list only the first row matching both keys, ignoring
                                // case, is removed.
                                if (AllMemberPriceListDS.Tables[0].Rows[i]["会员等级"].ToString().ToUpper() == MemberLevel.ToUpper() && AllMemberPriceListDS.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                                {
                                    AllMemberPriceListDS.Tables[0].Rows.RemoveAt(i);
                                    break;
                                }
                            }
                            AllRowCount = AllMemberPriceListDS.Tables[0].Rows.Count;
                        }
                        Succeed = true;

                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0701251048。删除商品会员价失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage = ErrorMessage + ex;
                    ErrorMessage = ErrorMessage + "错误代码：0701251049。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0701251047。该商品会员价不存在。\n";
            }
            return Succeed;
        }

        /// <summary>
        /// Finds the cached row by member level alone, because the merchandise has already been
        /// matched against loadedMerchandiseID. The service is called whether or not a cached row
        /// exists. When none exists, rowIndex stays -1 and only the full list is patched. Unlike
        /// the DataSet overload, this method never appends missing rows.
        /// </summary>
        public bool Update(string merchandiseID, string merchandiseName, string MemberLevel, decimal Price, ref string ErrorMessage)
        {
            Boolean Succeed = false;
            int rowIndex = -1;
            if (merchandiseID.ToUpper() == loadedMerchandiseID.ToUpper())
            {
                for (int i = 0; i < RowCount; i++)
                {
                    if (MemberPriceListDS.Tables[0].Rows[i]["会员等级"].ToString().ToUpper() == MemberLevel.ToUpper())
                    {
                        rowIndex = i;
                        break;
                    }
                }
            }
            try
            {
                ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice WebServiceMemberPriceObject = new ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice();
                string url = WebServiceMemberPriceObject.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                WebServiceMemberPriceObject.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                if (WebServiceMemberPriceObject.UpdateMemberPrice(UserInfoString, merchandiseID, merchandiseName, MemberLevel, Price, ref ErrorMessage))
                {
                    if (rowIndex >= 0)
                    {
                        // Only 会员价 changes in the cache; 商品名称 keeps its cached value even when
                        // merchandiseName differs.
                        MemberPriceListDS.Tables[0].Rows[rowIndex]["会员价"] = Price;
                    }
                    if (AllMemberPriceListDS.Tables.Count > 0)
                    {
                        for (int i = 0; i < AllMemberPriceListDS.Tables[0].Rows.Count; i++)
                        {
                            if (AllMemberPriceListDS.Tables[0].Rows[i]["会员等级"].ToString().ToUpper() == MemberLevel.ToUpper() && AllMemberPriceListDS.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                            {
                                AllMemberPriceListDS.Tables[0].Rows[i]["会员价"] = Price;
                                break;
                            }
                        }
                    }
                    Succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0701311608。更新商品会员价失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0701311609。连接服务器失败。\n";
            }
            return Succeed;
        }

        /// <summary>
        /// Sends a whole set of level prices for one merchandise in one UpdateMemberGradePrice
        /// call. On success it upserts each row of the first table of MerchandiseMemberPriceDS into
        /// both caches: the price of a row with the same level and merchandise is overwritten,
        /// otherwise a new row is appended. The input table must have 会员等级 and 会员价 columns.
        /// </summary>
        public bool Update(string merchandiseID, string merchandiseName, DataSet MerchandiseMemberPriceDS, ref string ErrorMessage)
        {
            Boolean Succeed = false;
            Boolean haveRecord = false;
            Boolean haveRecord1 = false;
            try
            {
                ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice WebServiceMemberPriceObject = new ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice();
                string url = WebServiceMemberPriceObject.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                WebServiceMemberPriceObject.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                if (WebServiceMemberPriceObject.UpdateMemberGradePrice(UserInfoString, merchandiseID, merchandiseName, MerchandiseMemberPriceDS, ref ErrorMessage))
                {
                    string memberLevelValue = "";
                    decimal memberPriceValue = 0;
                    for (int i = 0; i < MerchandiseMemberPriceDS.Tables[0].Rows.Count; i++)
                    {
                        memberLevelValue = MerchandiseMemberPriceDS.Tables[0].Rows[i]["会员等级"].ToString();
                        // Both found-flags are reset for each incoming row, so one row's match
                        // cannot suppress the append for the next.
                        haveRecord = false;
                        haveRecord1 = false;
                        // The price is read as text and parsed with the current culture. A value
                        // that doesn't parse throws FormatException after the server has already
                        // accepted the batch. The catch below then appends its message and the
                        // method returns false, while the rows processed before it stay patched in
                        // the caches.
                        memberPriceValue = decimal.Parse(MerchandiseMemberPriceDS.Tables[0].Rows[i]["会员价"].ToString());
                        // The per-merchandise list is changed only when it holds the same
                        // merchandise, compared case-insensitively as in Add.
                        if (merchandiseID.ToUpper() == loadedMerchandiseID.ToUpper() && MemberPriceListDS.Tables.Count > 0)
                        {
                            for (int j = 0; j < MemberPriceListDS.Tables[0].Rows.Count; j++)
                            {
                                if (MemberPriceListDS.Tables[0].Rows[j]["会员等级"].ToString().ToUpper() == memberLevelValue.ToUpper() && MemberPriceListDS.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                                {
                                    MemberPriceListDS.Tables[0].Rows[j]["会员价"] = memberPriceValue;
                                    haveRecord = true;
                                    break;
                                }
                            }
                            if (!haveRecord)
                            {
                                ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                                DataRow dr = MemberPriceListDS.Tables[0].NewRow();
                                dr["用户编号"] = UserInfoObject.UserID;
                                dr["商品内码"] = merchandiseID;
                                dr["商品名称"] = merchandiseName;
                                dr["会员等级"] = memberLevelValue;
                                dr["会员价"] = memberPriceValue;
                                MemberPriceListDS.Tables[0].Rows.Add(dr);
                                RowCount = MemberPriceListDS.Tables[0].Rows.Count;
                            }
                        }
                        if (AllMemberPriceListDS.Tables.Count > 0)
                        {
                            for (int j = 0; j < AllMemberPriceListDS.Tables[0].Rows.Count; j++)
                            {
                                if (AllMemberPriceListDS.Tables[0].Rows[j]["会员等级"].ToString().ToUpper() == memberLevelValue.ToUpper() && AllMemberPriceListDS.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                                {
                                    AllMemberPriceListDS.Tables[0].Rows[j]["会员价"] = memberPriceValue;
                                    haveRecord1 = true;
                                    break;
                                }
                            }
                            // For example, an incoming level absent from the full list is
                            // appended, and AllRowCount grows by one.
                            if (!haveRecord1)
                            {
                                ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                                DataRow dr = AllMemberPriceListDS.Tables[0].NewRow();
                                dr["用户编号"] = UserInfoObject.UserID;
                                dr["商品内码"] = merchandiseID;
                                dr["商品名称"] = merchandiseName;
                                dr["会员等级"] = memberLevelValue;
                                dr["会员价"] = memberPriceValue;
                                AllMemberPriceListDS.Tables[0].Rows.Add(dr);
                                AllRowCount = AllMemberPriceListDS.Tables[0].Rows.Count;
                            }
                        }
                    }
                    Succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0701311608。更新商品会员价失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0701311609。连接服务器失败。\n";
            }
            return Succeed;
        }

        /// <summary>
        /// Sends one price to the service and touches neither cache. A caller that needs the cached
        /// lists to reflect the change must reload them or use Update instead.
        /// </summary>
        public bool UpdateMemberPrice(string merchandiseID, string merchandiseName, string MemberLevel, decimal MemberPrice, ref string ErrorMessage)
        {
            bool Succeed = false;
            try
            {
                ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice WebServiceMemberPriceObject = new ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice();
                string url = WebServiceMemberPriceObject.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                WebServiceMemberPriceObject.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                if (WebServiceMemberPriceObject.UpdateMemberPrice(UserInfoString, merchandiseID, merchandiseName, MemberLevel, MemberPrice, ref ErrorMessage))
                {
                    Succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0701231157。更新商品会员价失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0701231158。连接服务器失败。\n";
            }
            return Succeed;
        }

        /// <summary>
        /// Polls once a second, up to 180 times, for a load already running on another thread. It
        /// sleeps before the first check, so it always waits at least one second. It returns true
        /// only when loading has ended with AllLoaded set. A load that ends unsuccessfully stops
        /// the wait early as a failure, and one still running after 180 checks also counts as
        /// failure.
        /// </summary>
        private bool GetMemberPriceLoadState(ref string ErrorMessage)
        {
            bool Succeed = false;
            for (int h = 0; h < 180; h++)
            {
                System.Threading.Thread.Sleep(1000);
                if (!loadingMemberPriceList)
                {
                    if (AllLoaded)
                    {
                        Succeed = true;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            if (!Succeed)
            {
                ErrorMessage = ErrorMessage + "错误代码：0804120914。装载会员价格信息失败。\n";
            }
            return Succeed;
        }

        /// <summary>
        /// Fills the full list straight from the local table for the current user, with no server
        /// contact. A second call does nothing while DataSource is still "Local". Only
        /// OleDbException is caught here, so any other exception reaches the caller.
        /// </summary>
        public bool AllLoad(string LocalConnectionString, ref string ErrorMessage)
        {
            bool Succeed = false;
            if (AllLoaded && DataSource == "Local")
            {
                Succeed = true;
            }
            else
            {
                try
                {
                    ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                    System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(LocalConnectionString);
                    System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM 商品会员价格信息 WHERE 用户编号 = '" + QuoteSqlValue(UserInfoObject.UserID) + "'", conn);
                    // The list is cleared first so that Fill does not add the same rows twice.
                    // Fill opens and closes the connection itself when it is closed.
                    AllMemberPriceListDS.Clear();
                    adapter.Fill(AllMemberPriceListDS);
                    AllRowCount = AllMemberPriceListDS.Tables[0].Rows.Count;
                    AllLoaded = true;
                    DataSource = "Local";
                    Succeed = true;
                }
                catch (System.Data.OleDb.OleDbException esql)
                {
                    for (int ii = 0; ii < esql.Errors.Count; ii++)
                    {
                        // Each provider error is appended with its index, message and source,
                        // before the method's own error text.
                        ErrorMessage = ErrorMessage + "Index #" + ii + "\n" + "Message: " + esql.Errors[ii].Message + "\n" + "Source: " + esql.Errors[ii].Source + "\n";
                    }
                    AllLoaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0703261811。本地数据库操作失败。\n";
                }
            }
            return Succeed;
        }

        /// <summary>
        /// Returns the service's answer about whether member prices exist for the given level name.
        /// A failed call also returns false, so ErrorMessage is what tells "none" apart from
        /// "failed".
        /// </summary>
        public bool MemberPriceExist(string MemberLevelName, ref string ErrorMessage)
        {
            bool Succeed = false;
            try
            {
                ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice WebServiceMemberPriceObject = new ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice();
                string url = WebServiceMemberPriceObject.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                WebServiceMemberPriceObject.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                Succeed = WebServiceMemberPriceObject.MemberPriceExist(UserInfoString, MemberLevelName, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0704032150。连接服务器失败。\n";
            }
            return Succeed;
        }

        /// <summary>
        /// The cached lists and their loaded flags are left unchanged when the user changes.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

        /// <summary>
        /// Reads the current user's rows from the local cache table into the ref DataSet through
        /// LocalSelectDataSet. It returns that helper's success flag.
        /// </summary>
        private bool MemberPriceListLocalDataSet(string localConnectionString, ref DataSet memberPriceListDS, ref string errorMessage)
        {
            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            bool Succeed = ClassLibraryCommon.ClassDatabase.LocalSelectDataSet(localConnectionString, "select * from 商品会员价格信息 where 用户编号='" + QuoteSqlValue(UserInfoObject.UserID) + "'", ref memberPriceListDS, ref errorMessage);
            return Succeed;
        }

        private bool GetMemberPriceListIncremental(DataSet dataCheckSum, ref string deleteCommand, ref DataSet addDS, ref string errorMessage)
        {
            bool Succeed = false;
            byte[] bb = ClassLibraryCommon.ClassData.Serialize(dataCheckSum);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.Compression.GZipStream gzip = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress, true);
            gzip.Write(bb, 0, bb.Length);
            gzip.Close();
            byte[] compressedDataCheckSum = ClassLibraryCommon.ClassData.Serialize(ms);
            try
            {
                ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice WebServiceMemberPriceObject = new ClassLibraryOperation.WebServiceMemberPrice.WebServiceMemberPrice();
                string url = WebServiceMemberPriceObject.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                WebServiceMemberPriceObject.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                WebServiceMemberPriceObject.Credentials = System.Net.CredentialCache.DefaultCredentials;
                byte[] compressedData = WebServiceMemberPriceObject.GetMemberPriceListIncremental(UserInfoString, compressedDataCheckSum, ref deleteCommand, ref Succeed, ref errorMessage);
                if (Succeed)
                {
                    addDS = ClassLibraryCommon.ClassData.DecompressDataSet(compressedData);
                }
            }
            catch (Exception ex)
            {
                AllLoaded = false;
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：201206242023。连接服务器失败。\n";
            }
            return Succeed;
        }

        /// <summary>
        /// Deletes local rows one at a time, pairing deleteID1[i] with deleteID2[i], so deleteID2
        /// must be at least as long as deleteID1. Per-row errors go into a local string and are not
        /// reported to anyone.
        /// </summary>
        private void MemberPriceListDeleteLocalData(System.Collections.ArrayList deleteID1, System.Collections.ArrayList deleteID2)
        {
            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            string updateErrorMessage = "";
            if (deleteID1.Count > 0)
            {
                for (int i = 0; i < deleteID1.Count; i++)
                {
                    ClassLibraryCommon.ClassDatabase.LocalExecuteNonQuery(LocalCacheDatabaseConnectionString, "delete from 商品会员价格信息 where 用户编号='" + QuoteSqlValue(UserInfoObject.UserID) + "' and 商品内码='" + QuoteSqlValue(deleteID1[i].ToString()) + "' and 会员等级='" + QuoteSqlValue(deleteID2[i].ToString()) + "'", ref  updateErrorMessage);
                }
            }
        }

        /// <summary>
        /// Inserts every row of addDS into the local table, using the connection string left in the
        /// field by the four-argument overload.
        /// </summary>
        private void MemberPriceListAddLocalData(DataSet addDS)
        {
            string updateErrorMessage = "";
            ClassLibraryCommon.ClassDatabase.LocalInsertDataset(LocalCacheDatabaseConnectionString, "商品会员价格信息", addDS, ref updateErrorMessage);
        }

        /// <summary>
        /// Returns immediately after starting the thread. The in-memory list has already been
        /// adjusted by the caller, and the local database catches up afterwards. As a background
        /// thread, it is stopped when the process's foreground threads end, so writes still pending
        /// at exit may not finish.
        /// </summary>
        private void AdjustmentMemberPriceListLocalDatabase(string localConnectionString, System.Collections.ArrayList deleteID1, System.Collections.ArrayList deleteID2, System.Data.DataSet addDS)
        {
            LocalCacheDatabaseConnectionString = localConnectionString;
            deleteLocalData1 = deleteID1;
            deleteLocalData2 = deleteID2;
            addServerDataDS = addDS;
            System.Threading.Thread execute = new System.Threading.Thread(AdjustmentMemberPriceListLocalDatabase);
            execute.IsBackground = true;
            execute.Start();
        }

        /// <summary>
        /// Deletes run before inserts, so a key that appears in both lists is removed and then
        /// written back from addServerDataDS.
        /// </summary>
        private void AdjustmentMemberPriceListLocalDatabase()
        {
            MemberPriceListDeleteLocalData(deleteLocalData1, deleteLocalData2);
            MemberPriceListAddLocalData(addServerDataDS);
        }

        /// <summary>
        /// Builds the full list from the local cache plus server changes. A caller arriving while
        /// another load runs waits for that load instead of starting its own. Otherwise the local
        /// rows are read. With fewer than 100 rows, the whole list is downloaded and overwrites
        /// this user's local rows. With more, server checksums keyed by 商品内码 and 会员等级 are compared
        /// with local ones, only the differing rows are downloaded, and the changes are applied in
        /// memory and then written locally in the background.
        /// </summary>
        public bool AllLoadIncremental(string localConnectionString, ref string errorMessage)
        {
            bool Succeed = false;
            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            if (loadingMemberPriceList)
            {
                Succeed = GetMemberPriceLoadState(ref errorMessage);
            }
            else
            {
                // The flag is raised before any work and cleared at the end, on every path through
                // this branch.
                loadingMemberPriceList = true;
                if (AllLoaded && DataSource == "Network")
                {
                    Succeed = true;
                }
                else
                {
                    // A new DataSet is assigned rather than clearing the old one, so references to
                    // the previous instance held elsewhere keep the old rows.
                    AllMemberPriceListDS = new DataSet();
                    Succeed = MemberPriceListLocalDataSet(localConnectionString, ref AllMemberPriceListDS, ref errorMessage);
                    if (Succeed)
                    {
                        // For example, 40 local rows lead to a full download, while 250 lead to
                        // the checksum comparison.
                        if (AllMemberPriceListDS.Tables[0].Rows.Count < 100)
                        {
                            Succeed = MemberPriceListLoadFull(ref AllMemberPriceListDS, ref errorMessage);
                            if (Succeed)
                            {
                                // Replaces only the rows whose 用户编号 matches the current user, with
                                // the downloaded list.
                                ClassLibraryOperation.DataTransport.ClassDataTransport.OverWriteLocalDatabase(localConnectionString, "商品会员价格信息", "用户编号='" + QuoteSqlValue(UserInfoObject.UserID) + "'", AllMemberPriceListDS);
                            }
                        }
                        else
                        {
                            // Succeed is passed by ref and set false inside before the call, so
                            // from here it reflects only the checksum download.
                            DataSet serverCheckDataSet1 = MemberPriceListCheckDataLoad(ref Succeed, ref errorMessage);
                            if (Succeed)
                            {
                                ArrayList deleteID1 = new ArrayList();
                                ArrayList deleteID2 = new ArrayList();
                                ArrayList loadID1 = new ArrayList();
                                ArrayList loadID2 = new ArrayList();
                                GetSynchronizeCommand(AllMemberPriceListDS, serverCheckDataSet1, ref deleteID1, ref deleteID2, ref loadID1, ref loadID2);
                                DataSet incrementalDataSet = new DataSet();
                                // With nothing to load, no download happens, Succeed stays true
                                // and incrementalDataSet stays empty, but the deletes are still
                                // applied below.
                                if (loadID1.Count > 0)
                                {
                                    Succeed = MemberPriceListLoadIncremental(loadID1, loadID2, ref incrementalDataSet, ref errorMessage);
                                }
                                if (Succeed)
                                {
                                    // Applies the delete key pairs and the downloaded rows to the
                                    // in-memory list, matching rows by 商品内码 and 会员等级.
                                    ClassLibraryCommon.ClassData.AdjustmentLocalListDS(deleteID1, deleteID2, "商品内码", "会员等级", incrementalDataSet, ref AllMemberPriceListDS);
                                    AdjustmentMemberPriceListLocalDatabase(localConnectionString, deleteID1, deleteID2, incrementalDataSet);
                                }
                            }
                        }
                    }
                    if (Succeed)
                    {
                        // AllRowCount is recounted from the final table, whichever path filled it.
                        AllRowCount = AllMemberPriceListDS.Tables[0].Rows.Count;
                        AllLoaded = true;
                        DataSource = "Network";
                        Succeed = true;
                    }
                    else
                    {
                        AllLoaded = false;
                    }
                }
                // Cleared after both success and failure, which lets threads waiting in
                // GetMemberPriceLoadState stop polling.
                loadingMemberPriceList = false;
            }
            return Succeed;
        }

        /// <summary>
        /// The parameter has the same name as the field and hides it. Because AllLoadIncremental
        /// passes the field by ref, both names refer to the same DataSet here.
        /// </summary>
        private bool MemberPriceListLoadFull(ref DataSet AllMemberPriceListDS, ref string errorMessage)
        {
            bool Succeed = false;
            AllMemberPriceListDS.Clear();
            Succeed = ClassLibraryOperation.DataTransport.ClassDataTransport.LoadServerData(UserInfoString, ServerAddress, "商品会员价格信息", "*", "", ref AllMemberPriceListDS, ref errorMessage);
            return Succeed;
        }

        /// <summary>
        /// The flag starts false so the result depends only on what LoadServerDataCheck reports for
        /// the two key columns.
        /// </summary>
        private DataSet MemberPriceListCheckDataLoad(ref bool succeed, ref string errorMessage)
        {
            succeed = false;
            DataSet serverCheckDataSet = ClassLibraryOperation.DataTransport.ClassDataTransport.LoadServerDataCheck(UserInfoString, ServerAddress, "商品会员价格信息", "*", "", "商品内码", "会员等级", ref succeed, ref errorMessage);
            return serverCheckDataSet;
        }

        /// <summary>
        /// Builds a local checksum set from the cached rows, keyed by 商品内码 and 会员等级, in the
        /// structure returned by GetCheckSumDataSetStruct2. Both checksum sets then go to the
        /// shared comparer, which fills the four lists as two parallel key pairs: rows to delete
        /// locally and rows to download.
        /// </summary>
        private void GetSynchronizeCommand(DataSet AllMemberPriceListDS, DataSet serverCheckDataSet, ref ArrayList deleteID1, ref ArrayList deleteID2, ref ArrayList loadID1, ref ArrayList loadID2)
        {
            DataSet localCheckDataSet = ClassLibraryCommon.ClassData.GetCheckSumDataSetStruct2();
            ClassLibraryCommon.ClassData.GetCheckSumDataSet(AllMemberPriceListDS, "商品内码", "会员等级", ref localCheckDataSet);
            ClassLibraryCommon.ClassData.GetSynchronizeCommand(localCheckDataSet, serverCheckDataSet, ref deleteID1, ref deleteID2, ref loadID1, ref loadID2);
        }

        /// <summary>
        /// The target set is cleared first, then only the rows named by the paired key lists
        /// loadID1 and loadID2 are requested from the server.
        /// </summary>
        private bool MemberPriceListLoadIncremental(System.Collections.ArrayList  loadID1, System.Collections.ArrayList  loadID2, ref System.Data.DataSet incrementalDataSet, ref string errorMessage)
        {
            bool Succeed = false;
            incrementalDataSet.Clear();
            Succeed = ClassLibraryOperation.DataTransport.ClassDataTransport.LoadServerDataIncremental(UserInfoString, ServerAddress, "商品会员价格信息", "*", loadID1, loadID2, "商品内码", "会员等级", ref incrementalDataSet, ref errorMessage);
            return Succeed;
        }
    }
}
