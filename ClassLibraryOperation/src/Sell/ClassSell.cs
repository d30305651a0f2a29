/*
 * Holds the list of sales documents for a date range, plus one detail object per document, and
 * keeps both in step with a web service. The constructor takes the server address and operator
 * string from the system parameters. Load fetches a compressed DataSet for a date range, caches it
 * in SellListDS, and builds a ClassSellDetail for every row in SellDetail at the same index. Add
 * and Delete call the service and then append to, or remove from, both collections at matching
 * positions. DeleteFromLocalDS only changes local state, LoadSellInfo merges in a single document,
 * and LoadAllData fills a caller-supplied DataSet without touching the cache.
 */
using System;
using System.Collections;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.Sell
{
        /// <summary>
        /// 销售单类
        /// </summary>
        public class ClassSell
        {
            /// <summary>
            /// 已经装载
            /// </summary>
            public Boolean Loaded = false;

            /// <summary>
            /// 装载的起始日期
            /// </summary>
            public DateTime StartDate;

            /// <summary>
            /// 装载的截止日期
            /// </summary>
            public DateTime EndDate;

            /// <summary>
            /// 销售单数量
            /// </summary>
            public Int32 RowCount = 0;

            /// <summary>
            /// Web服务器地址
            /// </summary>
            private String ServerAddress = "";

            /// <summary>
            /// 操作员信息字符串
            /// </summary>
            private String UserInfoString = "";

            /// <summary>
            /// 销售单基本信息
            /// </summary>
            public DataSet SellListDS = new DataSet();

            /// <summary>
            /// 销售单详单列表
            /// </summary>
            public ArrayList SellDetail = new ArrayList();

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="SystemParameter">系统参数</param>
            public ClassSell(ClassSystemParameter SystemParameter)
            {
                // Only copies the two settings; nothing is loaded until Load or LoadSellInfo is
                // called.
                this.ServerAddress = SystemParameter.ServerAddress;
                this.UserInfoString = SystemParameter.UserInfoString;
            }

            /// <summary>
            /// 装载
            /// </summary>
            /// <param name="StaffReportPermission">员工报表权限</param>
            /// <param name="FromDate">起始日期</param>
            /// <param name="BeforeDate">截止日期</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean Load(String StaffReportPermission, DateTime FromDate, DateTime BeforeDate, ref String ErrorMessage)
            {
                Boolean Success = false;

                // The cache is reused only when a load succeeded and both dates equal the ones
                // recorded then. Any other range refetches, and LoadSellInfo clears Loaded so the
                // next call always refetches.
                if (Loaded && StartDate == FromDate && EndDate == BeforeDate)
                {
                    Success = true;
                }
                else
                {
                    try
                    {
                        // Each call builds its own service proxy and redirects its default Url to
                        // ServerAddress through ClassData.SetUrl before any request is made.
                        ClassLibraryOperation.WebServiceSell.WebServiceSell Sell = new ClassLibraryOperation.WebServiceSell.WebServiceSell();

                        string url = Sell.Url;
                        ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                        Sell.Url = url;

                        // This ServicePointManager setting is global to the process: requests are
                        // sent without first waiting for an HTTP 100-Continue reply. Every method
                        // here that calls the service sets it again before doing so.
                        System.Net.ServicePointManager.Expect100Continue = false;

                        // Sends the current Windows user's default credentials with the request.
                        Sell.Credentials = System.Net.CredentialCache.DefaultCredentials;

                        // Emptied before the call, so on the error path no rows from an earlier
                        // range remain in the cached tables.
                        SellListDS.Clear();

                        // The service receives the operator string, the staff report permission
                        // and both dates, and returns the list as a compressed byte array.
                        Byte[] Data = Sell.GetSellListPlus(UserInfoString, StaffReportPermission, FromDate, BeforeDate, ref ErrorMessage);

                        // Success depends only on ErrorMessage still being empty after the call,
                        // so text already present on entry makes the load fail.
                        if (ErrorMessage == "")
                        {
                            if (Data != null)
                            {
                                // The decompressed result is assigned to SellListDS instead of
                                // being merged into it. A result with no tables gives RowCount 0.
                                SellListDS = ClassLibraryCommon.ClassData.DecompressDataSet(Data);

                                if (SellListDS.Tables.Count > 0)
                                {
                                    // RowCount bounds every later loop over Tables[0] in this
                                    // class, so it has to follow the table after each change.
                                    RowCount = SellListDS.Tables[0].Rows.Count;
                                }
                                else
                                {
                                    RowCount = 0;
                                }
                            }

                            // SellDetail is rebuilt from scratch, one ClassSellDetail per row in
                            // row order. Each is given the server address, the operator string and
                            // that row's 销售单编号; only Init is called on them here.
                            SellDetail.Clear();

                            if (RowCount > 0)
                            {
                                // Example: three rows with IDs A, B and C give SellDetail entries
                                // 0, 1 and 2, initialised with A, B and C respectively.
                                for (Int32 i = 0; i < RowCount; i++)
                                {
                                    String SellID = SellListDS.Tables[0].Rows[i]["销售单编号"].ToString();
                                    ClassSellDetail Detail = new ClassSellDetail();
                                    Detail.Init(ServerAddress, UserInfoString, SellID);
                                    SellDetail.Add(Detail);
                                }
                            }

                            Loaded = true;
                            Success = true;
                            // The range is recorded only on success, and it is what the cache
                            // check at the top compares against.
                            StartDate = FromDate;
                            EndDate = BeforeDate;
                        }
                        else
                        {
                            // Both failure paths reset Loaded, RowCount and SellDetail, so a
                            // failed load leaves no count or detail objects from an earlier load.
                            Loaded = false;
                            RowCount = 0;
                            SellDetail.Clear();
                            ErrorMessage = ErrorMessage + "错误代码：201212012152。装载销售单基本信息失败。\n";
                        }
                    }
                    catch (Exception e)
                    {
                        Loaded = false;
                        RowCount = 0;
                        SellDetail.Clear();
                        ErrorMessage = ErrorMessage + e.Message;
                        ErrorMessage = ErrorMessage + "错误代码：201212012153。装载销售单基本信息失败。\n";
                    }
                }

                return Success;
            }

            /// <summary>
            /// 增加
            /// </summary>
            /// <param name="SellID">销售单编号</param>
            /// <param name="SellDate">销售日期</param>
            /// <param name="Category">业务类型</param>
            /// <param name="Warehouse">仓库</param>
            /// <param name="Buyer">顾客</param>
            /// <param name="Money">总金额</param>
            /// <param name="GatherMoney">收款金额</param>
            /// <param name="State">结算状态</param>
            /// <param name="Account">货款收款账户</param>
            /// <param name="Staff">收款员</param>
            /// <param name="Memo">备注</param>
            /// <param name="Integral">获得积分</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean Add(String SellID, DateTime SellDate, String Category, String Warehouse, String Buyer, Decimal Money, Decimal GatherMoney, String State, String Account, String Staff, String Memo, Decimal Integral, ref String ErrorMessage)
            {
                Boolean Success = false;

                // Parsed from the operator string only to fill 用户编号 in the new local row.
                ClassUserInfo UI = new ClassUserInfo(UserInfoString);

                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell Sell = new ClassLibraryOperation.WebServiceSell.WebServiceSell();

                    string url = Sell.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Sell.Url = url;

                    System.Net.ServicePointManager.Expect100Continue = false;

                    // The service insert runs first; the local row and its detail object are added
                    // only when it returns true. This requires Tables[0] from a successful Load;
                    // without it, the exception is caught and reported as a connection failure.
                    if (Sell.InsertSellBaseInfo(UserInfoString, SellID, SellDate, Category, Warehouse, Buyer, Money, GatherMoney, State, Account, Staff, Memo, Integral, ref ErrorMessage))
                    {
                        DataRow drNew = SellListDS.Tables[0].NewRow();

                        drNew["用户编号"] = UI.UserID;
                        drNew["销售单编号"] = SellID;
                        drNew["销售日期"] = SellDate;
                        drNew["业务类型"] = Category;
                        drNew["仓库"] = Warehouse;
                        drNew["顾客"] = Buyer;
                        drNew["总金额"] = Money;
                        drNew["收款金额"] = GatherMoney;
                        drNew["结算状态"] = State;
                        drNew["货款收款账户"] = Account;
                        drNew["收款员"] = Staff;
                        drNew["备注"] = Memo;
                        drNew["获得积分"] = Integral;

                        SellListDS.Tables[0].Rows.Add(drNew);

                        RowCount = SellListDS.Tables[0].Rows.Count;

                        // Appended at the end, like the row above, so SellDetail stays
                        // index-aligned with the table.
                        ClassSellDetail Detail = new ClassSellDetail();
                        Detail.Init(ServerAddress, UserInfoString, SellID);
                        SellDetail.Add(Detail);

                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508200402。新增销售单失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0508200403。连接服务器失败。\n";
                }

                return Success;
            }

            /// <summary>
            /// 更新
            /// </summary>
            /// <param name="SellID">销售单编号</param>
            /// <param name="SellDate">销售日期</param>
            /// <param name="Category">业务类型</param>
            /// <param name="Warehouse">仓库</param>
            /// <param name="Buyer">顾客</param>
            /// <param name="Money">总金额</param>
            /// <param name="GatherMoney">收款金额</param>
            /// <param name="State">结算状态</param>
            /// <param name="Account">货款收款账户</param>
            /// <param name="Staff">收款员</param>
            /// <param name="Memo">备注</param>
            /// <param name="Integral">获得积分</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean Update(String SellID, DateTime SellDate, String Category, String Warehouse, String Buyer, Decimal Money, Decimal GatherMoney, String State, String Account, String Staff, String Memo, Decimal Integral, ref String ErrorMessage)
            {
                Boolean Success = false;
                Boolean IsFindRow = false;

                ClassUserInfo UI = new ClassUserInfo(UserInfoString);

                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell Sell = new ClassLibraryOperation.WebServiceSell.WebServiceSell();

                    string url = Sell.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Sell.Url = url;

                    System.Net.ServicePointManager.Expect100Continue = false;

                    // The service update happens before the local lookup. An ID absent from the
                    // cached list is therefore still sent to the server, and the method then
                    // reports it as not existing.
                    if (Sell.UpdateSellBaseInfo(UserInfoString, SellID, SellDate, Category, Warehouse, Buyer, Money, GatherMoney, State, Account, Staff, Memo, Integral, ref ErrorMessage))
                    {
                        for (Int32 i = 0; i < RowCount; i++)
                        {
                            // Matches by the text of 销售单编号 and updates only the first matching
                            // row; 用户编号 and the key column keep their loaded values.
                            if (SellListDS.Tables[0].Rows[i]["销售单编号"].ToString() == SellID)
                            {
                                SellListDS.Tables[0].Rows[i]["销售日期"] = SellDate;
                                SellListDS.Tables[0].Rows[i]["业务类型"] = Category;
                                SellListDS.Tables[0].Rows[i]["仓库"] = Warehouse;
                                SellListDS.Tables[0].Rows[i]["顾客"] = Buyer;
                                SellListDS.Tables[0].Rows[i]["总金额"] = Money;
                                SellListDS.Tables[0].Rows[i]["收款金额"] = GatherMoney;
                                SellListDS.Tables[0].Rows[i]["结算状态"] = State;
                                SellListDS.Tables[0].Rows[i]["货款收款账户"] = Account;
                                SellListDS.Tables[0].Rows[i]["收款员"] = Staff;
                                SellListDS.Tables[0].Rows[i]["备注"] = Memo;
                                SellListDS.Tables[0].Rows[i]["获得积分"] = Integral;

                                IsFindRow = true;
                                break;
                            }
                        }

                        if (IsFindRow)
                        {
                            Success = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0508200404。该销售单不存在。\n";
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508200405。更新销售单失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0508200406。连接服务器失败。\n";
                }

                return Success;
            }

            /// <summary>
            /// 获得新的销售单编号
            /// </summary>
            /// <param name="sellIDCategory">销售单编号类别</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>新的销售单编号</returns>
            public String GetNewSellID(String sellIDCategory, ref String ErrorMessage)
            {
                String NewSellID = "";

                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell Sell = new ClassLibraryOperation.WebServiceSell.WebServiceSell();

                    string url = Sell.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Sell.Url = url;

                    System.Net.ServicePointManager.Expect100Continue = false;

                    // An empty string from the service is treated as failure, so callers can test
                    // the returned value for empty.
                    NewSellID = Sell.NewSellID(UserInfoString, sellIDCategory, ref ErrorMessage);

                    if (NewSellID == "")
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508200407。获得新销售单编号失败。\n";
                    }
                }
                catch (Exception e)
                {
                    // Appends the whole exception text, including its type and stack trace, rather
                    // than only its Message.
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0508200408。连接服务器失败。\n";
                }

                return NewSellID;
            }

            /// <summary>
            /// 销售单编号已经存在
            /// </summary>
            /// <param name="SellID">销售单编号</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean SellIDExist(String SellID, ref String ErrorMessage)
            {
                Boolean Exist = false;

                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell Sell = new ClassLibraryOperation.WebServiceSell.WebServiceSell();

                    string url = Sell.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Sell.Url = url;

                    System.Net.ServicePointManager.Expect100Continue = false;

                    // The service's answer counts only while ErrorMessage stays empty. Any text,
                    // including text passed in, forces false, so false can mean either that the ID
                    // was not found or that the check failed.
                    Exist = Sell.SellIDExist(UserInfoString, SellID, ref ErrorMessage);

                    if (ErrorMessage != "")
                    {
                        Exist = false;
                        ErrorMessage = ErrorMessage + "错误代码：0508200409。检查销售单编号失败。\n";
                    }
                }
                catch (Exception e)
                {
                    Exist = false;
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0508200410。连接服务器失败。\n";
                }

                return Exist;
            }

            /// <summary>
            /// 删除
            /// </summary>
            /// <param name="SellID">销售单编号</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean Delete(String SellID, ref String ErrorMessage)
            {
                Boolean Success = false;
                Int32 iRecord = -1;
                Boolean IsFindRow = false;

                // Locates the row index first; when the ID is not in the cached list, no delete
                // request is sent at all.
                for (Int32 i = 0; i < RowCount; i++)
                {
                    if (SellListDS.Tables[0].Rows[i]["销售单编号"].ToString() == SellID)
                    {
                        iRecord = i;
                        IsFindRow = true;
                        break;
                    }
                }

                if (IsFindRow)
                {
                    ClassUserInfo UI = new ClassUserInfo(UserInfoString);

                    try
                    {
                        ClassLibraryOperation.WebServiceSell.WebServiceSell Sell = new ClassLibraryOperation.WebServiceSell.WebServiceSell();

                        string url = Sell.Url;
                        ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                        Sell.Url = url;

                        System.Net.ServicePointManager.Expect100Continue = false;

                        if (Sell.DeleteSell(UserInfoString, SellID, ref ErrorMessage))
                        {
                            // Removes the same index from the table and from SellDetail so the two
                            // stay aligned; RowCount is then recounted from the table.
                            SellListDS.Tables[0].Rows.RemoveAt(iRecord);
                            SellDetail.RemoveAt(iRecord);
                            RowCount = SellListDS.Tables[0].Rows.Count;

                            Success = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0508200413。删除销售单失败。\n";
                        }
                    }
                    catch (Exception e)
                    {
                        ErrorMessage = ErrorMessage + e.Message;
                        ErrorMessage = ErrorMessage + "错误代码：0508200414。连接服务器失败。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0508200415。该销售单不存在。\n";
                }

                return Success;
            }

            /// <summary>
            /// 设置操作员信息字符串
            /// </summary>
            /// <param name="UIS">操作员信息字符串</param>
            public void SetUserInfoString(String UIS)
            {
                // Only later service calls use the new string; cached rows, detail objects and
                // Loaded are left unchanged.
                this.UserInfoString = UIS;
            }

            /// <summary>
            /// 设置服务器地址
            /// </summary>
            /// <param name="SA">服务器地址</param>
            public void SetServerAddress(String SA)
            {
                // Read when each method rebuilds its proxy Url, so the next service call uses the
                // new address.
                this.ServerAddress = SA;
            }

            /// <summary>
            /// 装载全部数据
            /// </summary>
            /// <param name="FromDate">起始日期</param>
            /// <param name="BeforeDate">截止日期</param>
            /// <param name="DS">数据集</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref String ErrorMessage)
            {
                Boolean Success = false;

                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell Sell = new ClassLibraryOperation.WebServiceSell.WebServiceSell();

                    string url = Sell.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Sell.Url = url;

                    System.Net.ServicePointManager.Expect100Continue = false;

                    Sell.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // Fills the DataSet supplied by the caller, which must not be null.
                    // SellListDS, RowCount and Loaded are left unchanged.
                    DS.Clear();

                    // Unlike Load, this service call takes no staff report permission and returns
                    // a plain DataSet, which is merged into the caller's.
                    DS.Merge(Sell.GetSellAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                    // As in Load, success here means only that ErrorMessage is still empty after
                    // the call.
                    if (ErrorMessage == "")
                    {
                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0512131810。装载销售单基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0512131811。装载销售单基本信息失败。\n";
                }

                return Success;
            }

            /// <summary>
            /// 从本地数据中删除
            /// </summary>
            /// <param name="SellID">销售单编号</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean DeleteFromLocalDS(String SellID, ref String ErrorMessage)
            {
                Boolean Success = false;
                Int32 iRecord = -1;

                // Uses the same lookup as Delete but makes no server call, so the row and its
                // detail object are dropped locally only. An unknown ID returns false without
                // adding any message.
                for (Int32 i = 0; i < RowCount; i++)
                {
                    if (SellListDS.Tables[0].Rows[i]["销售单编号"].ToString() == SellID)
                    {
                        iRecord = i;
                        // RemoveAt runs inside the loop and the break follows at once, so the
                        // shifted indices are never read again.
                        SellListDS.Tables[0].Rows.RemoveAt(iRecord);
                        SellDetail.RemoveAt(iRecord);
                        RowCount = SellListDS.Tables[0].Rows.Count;
                        Success = true;
                        break;
                    }
                }

                return Success;
            }

            /// <summary>
            /// 装载单张销售单信息
            /// </summary>
            /// <param name="SellID">销售单编号</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean LoadSellInfo(String SellID, ref String ErrorMessage)
            {
                Boolean Success = false;

                // Cleared first and left false even on success, so the next Load call always
                // refetches from the server, even for the same dates.
                Loaded = false;

                try
                {
                    ClassLibraryOperation.WebServiceSell.WebServiceSell Sell = new ClassLibraryOperation.WebServiceSell.WebServiceSell();

                    string url = Sell.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Sell.Url = url;

                    System.Net.ServicePointManager.Expect100Continue = false;

                    Sell.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // Merged into the existing SellListDS without clearing it, so the fetched
                    // document joins whatever rows are already cached.
                    SellListDS.Merge(Sell.LoadSellInfo(UserInfoString, SellID, ref ErrorMessage));

                    // On the error path no detail object is added, though anything the service
                    // returned has already been merged into SellListDS.
                    if (ErrorMessage == "")
                    {
                        // RowCount is recounted from the table, and one detail object for SellID
                        // is appended to SellDetail.
                        RowCount = SellListDS.Tables[0].Rows.Count;

                        ClassSellDetail Detail = new ClassSellDetail();
                        Detail.Init(ServerAddress, UserInfoString, SellID);
                        SellDetail.Add(Detail);

                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0804141955。装载销售单基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are reported as text, so this method does not throw to its
                    // caller.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0804141956。装载销售单基本信息失败。\n";
                }

                return Success;
            }
        }
}
