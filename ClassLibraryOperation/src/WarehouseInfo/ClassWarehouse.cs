/*
 * Keeps a local copy of the shop and warehouse list visible to the current user, and sends every
 * change to the ServiceWarehouse web service. Load fetches the list into WarehouseListDS. FillDS
 * then splits it by the 类别 column into WListDS (rows equal to 仓库) and SListDS (rows equal to 店铺).
 * Delete, Add, Update and UpdateWarehouseName call the service first. Only when the service
 * reports success do they patch the master table and the matching subset, and refresh the RowCount
 * fields the loops rely on. The FillComboBox overloads and WarehouseNameExist read the master
 * table only, so they show or find nothing until Load has succeeded. The remaining methods wrap
 * single service calls and report failures by appending to the caller's ErrorMessage.
 */
using System;
using System.Net;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryOperation.Warehouse;

namespace ClassLibraryOperation.WarehouseInfo
{
    /// <summary>
    /// 店铺或仓库信息管理类
    /// </summary>
    public class ClassWarehouse
    {
        #region 参数定义

        //外部使用的参数定义
        public int RowCount;                                        //表的行数
        /// <summary>
        /// RowCountW and RowCountS, like RowCount above, cache Rows.Count of their tables. Every
        /// lookup loop is bounded by these fields rather than by Rows.Count, so each method that
        /// adds or removes rows reassigns them right after the change.
        /// </summary>
        public int RowCountW;                                       //仓库的行数
        public int RowCountS;                                       //店铺数量
        /// <summary>
        /// Together with ActiveState this forms the cache key that Load checks. It is set to true
        /// only after a successful fetch and split, and to false on any Load failure.
        /// </summary>
        public bool Loaded;                                         //是否已经装载店铺或仓库信息数据库表
        /// <summary>
        /// Master table of all rows returned by the service. It is Tables[0] after the first
        /// successful Load; before that the DataSet has no tables.
        /// </summary>
        public DataSet WarehouseListDS = new DataSet();             //该类可以访问的店铺下或仓库的基本信息表
        /// <summary>
        /// FillDS assigns a new DataSet to this field and to SListDS through ref. A reference a
        /// caller took before a refill keeps pointing at the old set.
        /// </summary>
        public DataSet WListDS = new DataSet();                     //本操作可以访问的仓库的基本信息
        public DataSet SListDS = new DataSet();                     //本操作可以访问的店铺的基本信息
        /// <summary>
        /// Holds the State argument of the last successful Load. It is left unchanged when a Load
        /// fails.
        /// </summary>
        public string ActiveState = "";                             //仓库或店铺基本信息表的装载状态

        //参数对象的定义
        private string ServerAddress = "";                          //服务器的地址
        /// <summary>
        /// Passed as the first argument of every service call. Add also parses it with
        /// ClassUserInfo to get the UserID written into new rows.
        /// </summary>
        private string UserInfoString = "";                         //操作店铺的用户授权字符串

        #endregion
        /// <summary>
        /// 构造方法，系统参数在这里传递
        /// </summary>
        /// <param name="SystemParameter">系统参数类</param>
        public ClassWarehouse(ClassSystemParameter SystemParameter)
        {
            // Both values are copied once here. Later changes go only through SetServerAddress and
            // SetUserInfoString.
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        /// <summary>
        /// 装载店铺或仓库信息数据集
        /// </summary>
        /// <param name="State">店铺或仓库基本信息的状态</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool Load(string State, ref string ErrorMessage)
        {
            //是否成功
            bool Success = false;           
           
            // A repeated call with the same State after a successful load returns true without
            // contacting the server. A different State, or a previous failure that cleared Loaded,
            // triggers a fresh fetch.
            if (Loaded && ActiveState == State)
            {
                Success = true;
            }
            else
            {
                try
                {
                    //网络服务
                    ServiceWarehouse SWS = new ServiceWarehouse();
                    // The proxy's built-in URL is passed with ServerAddress through
                    // ClassData.SetUrl, and the result is written back to the proxy. Every service
                    // call in this class repeats this setup.
                    string ServiceUrl = SWS.Url;
                    ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                    SWS.Url = ServiceUrl;
                    // This is a process-wide ServicePointManager setting. It stops later HTTP
                    // POSTs from sending an Expect: 100-continue header and waiting for the
                    // server's interim reply.
                    ServicePointManager.Expect100Continue = false;
                    // Load is the only method here that passes the default Windows credentials to
                    // the proxy.
                    SWS.Credentials = CredentialCache.DefaultCredentials;

                    // Clear removes rows but keeps any existing tables. Zeroing RowCount before
                    // the call means a failed fetch leaves every loop in this class with nothing
                    // to scan.
                    WarehouseListDS.Clear();
                    RowCount = 0;
                    // Merge copies the tables and rows of the returned DataSet into the cleared
                    // master set, so WarehouseListDS remains the same object callers may already
                    // hold.
                    WarehouseListDS.Merge(SWS.GetWarehouseList(UserInfoString, State, ref ErrorMessage));

                    // Success is judged only by ErrorMessage still being empty after the service
                    // call, so callers should pass it in empty.
                    if (ErrorMessage == "")
                    {
                        // RowCount must be set before FillDS runs, and the master rows must
                        // already be merged, because FillDS selects from Tables[0] of the master
                        // set.
                        RowCount = WarehouseListDS.Tables[0].Rows.Count;
                        FillDS("仓库", ref WListDS);
                        RowCountW = WListDS.Tables[0].Rows.Count;
                        FillDS("店铺", ref SListDS);
                        RowCountS = SListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        ActiveState = State;
                        Success = true;
                    }
                    else
                    {
                        Loaded = false;
                        // The service's own message, if any, stays in front of this appended code.
                        ErrorMessage = ErrorMessage + "错误代码：0503111822。装载店铺或仓库信息失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    Loaded = false;
                    // Only Err.Message is appended here, whereas the other methods append the
                    // whole exception text.
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0503111823。装载店铺或仓库信息失败。\n";
                }
            }
            return Success;
        }
        /// <summary>
        /// 重载装载店铺或仓库信息数据集
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool Load(ref string ErrorMessage)
        {
            // Uses "是" as the default state filter. Because of the cache check in the other
            // overload, a second call returns at once once that state has been loaded.
            return Load("是", ref ErrorMessage);
        }
        /// <summary>
        /// 删除某一店铺或仓库基本信息
        /// </summary>
        /// <param name="ShortName">店铺或仓库简称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool Delete(string ShortName, ref string ErrorMessage)
        {
            // Deletes through the service by short name, then removes the row from the master
            // table and from the subset named by that row's own 类别 value. A name that is not in
            // the local list is reported without any server call.
            bool Success = false;
            int Row = -1;
            bool Found = false;
            string Category = "";
           
            // Only the exact text 我的店铺 is rewritten to carry a leading space. The rewritten value
            // is used both for the local search and for the service call.
            if (ShortName == "我的店铺")
            {
                ShortName = " 我的店铺";
            }
            
            //找行号
            for (int i = 0; i < RowCount; i++)
            {
                // Matching ignores letter case but not surrounding spaces, and it stops at the
                // first match. For example, "ab" finds a row stored as "AB".
                if (WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                {
                    Row = i;
                    // The category is taken from the stored row, not from an argument. It decides
                    // which subset is cleaned up after the delete.
                    Category = WarehouseListDS.Tables[0].Rows[i]["类别"].ToString();
                    Found = true;
                    break;
                }
            }

            if (Found)
            {
                try
                {
                    //网络服务
                    ServiceWarehouse SWS = new ServiceWarehouse();
                    string ServiceUrl = SWS.Url;
                    ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                    SWS.Url = ServiceUrl;
                    ServicePointManager.Expect100Continue = false;

                    // Local tables are touched only after the server confirms the delete. If the
                    // call fails or throws, the cached lists still contain the row.
                    if (SWS.DeleteWarehouseInfo(UserInfoString, ShortName, ref ErrorMessage))
                    {
                        //网格的数据集
                        WarehouseListDS.Tables[0].Rows.RemoveAt(Row);
                        // RowCount must be refreshed here because the loop above and all later
                        // lookups are bounded by it.
                        RowCount = WarehouseListDS.Tables[0].Rows.Count;

                        //仓库或店铺的数据集
                        if (Category == "仓库")
                        {
                            // Breaking right after RemoveAt matters, because removing shifts the
                            // later rows down and RowCountW is reassigned inside the loop.
                            for (int Row2 = 0; Row2 < RowCountW; Row2++)
                            {
                                if (WListDS.Tables[0].Rows[Row2]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                                {
                                    WListDS.Tables[0].Rows.RemoveAt(Row2);
                                    RowCountW = WListDS.Tables[0].Rows.Count;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Every category other than 仓库, including an empty one, is treated as
                            // a shop here.
                            for (int Row2 = 0; Row2 < RowCountS; Row2++)
                            {
                                if (SListDS.Tables[0].Rows[Row2]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                                {
                                    SListDS.Tables[0].Rows.RemoveAt(Row2);
                                    RowCountS = SListDS.Tables[0].Rows.Count;
                                    break;
                                }
                            }
                        }
                       
                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503111824。删除店铺或仓库基本信息失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    
                    // The whole exception is concatenated, so its ToString text (type, message and
                    // stack trace) goes into ErrorMessage.
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0503111825。连接服务器失败。\n";
                }
            }
            else
            {
                // Reached when no row matched. No service call is made and false is returned.
                ErrorMessage = ErrorMessage + "错误代码：0503111826。该店铺或仓库基本信息不存在。\n";
            }

            return Success;
        }
        /// <summary>
        /// 新增某一店铺或仓库基本信息
        /// </summary>
        /// <param name="WarehouseName">店铺或仓库简称</param>
        /// <param name="Category">类别</param>
        /// <param name="FullName">店铺或仓库全称</param>
        /// <param name="TelNo">联系电话</param>
        /// <param name="Staff">负责人</param>
        /// <param name="Address">地址</param>
        /// <param name="Memo">说明</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool Add(string WarehouseName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string ErrorMessage)
        {
            // Nothing here checks for a duplicate name locally; WarehouseNameExist is a separate
            // call, and the service decides whether the insert succeeds. The local update needs a
            // prior successful Load so that Tables[0] exists in the master and subset sets.
            bool Success = false;           

            // The user ID put into the new rows is parsed from the stored authorization string.
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);

            //上传
            try
            {
                //网络服务
                ServiceWarehouse SWS = new ServiceWarehouse();
                string ServiceUrl = SWS.Url;
                ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                SWS.Url = ServiceUrl;
                ServicePointManager.Expect100Continue = false;

                if (SWS.InsertWarehouseInfo(UserInfoString, WarehouseName, Category, FullName, TelNo, Staff, Address, Memo, ref ErrorMessage))
                {
                    // NewRow takes the schema of the master table. Only the eight columns assigned
                    // below are filled, and any other columns keep their defaults.
                    DataRow NewRow = WarehouseListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["仓库简称"] = WarehouseName;
                    NewRow["类别"] = Category;
                    NewRow["仓库全称"] = FullName;
                    NewRow["联系电话"] = TelNo;
                    NewRow["地址"] = Address;
                    NewRow["负责人"] = Staff;
                    NewRow["说明"] = Memo;
                    WarehouseListDS.Tables[0].Rows.Add(NewRow);
                    RowCount = WarehouseListDS.Tables[0].Rows.Count;

                    // The Category argument picks the subset. Any value other than 仓库 adds the row
                    // to SListDS, matching how Delete treats categories.
                    if (Category == "仓库")
                    {
                        NewRow = WListDS.Tables[0].NewRow();
                        NewRow["用户编号"] = UserInfo.UserID;
                        NewRow["仓库简称"] = WarehouseName;
                        NewRow["类别"] = Category;
                        NewRow["仓库全称"] = FullName;
                        NewRow["联系电话"] = TelNo;
                        NewRow["地址"] = Address;
                        NewRow["负责人"] = Staff;
                        NewRow["说明"] = Memo;
                        WListDS.Tables[0].Rows.Add(NewRow);
                        RowCountW = WListDS.Tables[0].Rows.Count;
                    }
                    else
                    {
                        NewRow = SListDS.Tables[0].NewRow();
                        NewRow["用户编号"] = UserInfo.UserID;
                        NewRow["仓库简称"] = WarehouseName;
                        NewRow["类别"] = Category;
                        NewRow["仓库全称"] = FullName;
                        NewRow["联系电话"] = TelNo;
                        NewRow["地址"] = Address;
                        NewRow["负责人"] = Staff;
                        NewRow["说明"] = Memo;
                        SListDS.Tables[0].Rows.Add(NewRow);
                        RowCountS = SListDS.Tables[0].Rows.Count;
                    }

                    Success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503111831。新增店铺或仓库基本信息失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0503111832。连接服务器失败。\n";
            }

            return Success;
        }
        /// <summary>
        /// 修改某一店铺或仓库基本信息
        /// </summary>
        /// <param name="ShortName">店铺或仓库简称</param>
        /// <param name="Category">类别</param>
        /// <param name="FullName">店铺或仓库全称</param>
        /// <param name="TelNo">联系电话</param>
        /// <param name="Staff">负责人</param>
        /// <param name="Address">地址</param>
        /// <param name="Memo">说明</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool Update(string ShortName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string ErrorMessage)
        {
            // Updates every field except the short name, which only UpdateWarehouseName changes.
            // The service is called only when the name is found in the master table.
            bool Success = false;
            bool Found = false;
            int Row = 0;

            // When a match breaks the loop, Row keeps that index. Row is used below only when
            // Found is true.
            for (Row = 0; Row < RowCount; Row++)
            {
                if (WarehouseListDS.Tables[0].Rows[Row]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                {
                    Found = true;
                    break;
                }
            }

            if (Found)
            {
                try
                {
                    //网络服务
                    ServiceWarehouse SWS = new ServiceWarehouse();
                    string ServiceUrl = SWS.Url;
                    ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                    SWS.Url = ServiceUrl;
                    ServicePointManager.Expect100Continue = false;

                    if (SWS.UpdateWarehouseInfo(UserInfoString, ShortName, Category, FullName, TelNo, Staff, Address, Memo, ref ErrorMessage))
                    {
                        // The old category must be read before the assignment on the next line
                        // overwrites it, because the comparison near the end of this branch needs
                        // the value from before the update.
                        string OldCategory = WarehouseListDS.Tables[0].Rows[Row]["类别"].ToString();
                        WarehouseListDS.Tables[0].Rows[Row]["类别"] = Category;
                        WarehouseListDS.Tables[0].Rows[Row]["仓库全称"] = FullName;
                        WarehouseListDS.Tables[0].Rows[Row]["联系电话"] = TelNo;
                        WarehouseListDS.Tables[0].Rows[Row]["地址"] = Address;
                        WarehouseListDS.Tables[0].Rows[Row]["负责人"] = Staff;
                        WarehouseListDS.Tables[0].Rows[Row]["说明"] = Memo;

                        // The subset to update is picked from the Category argument. If the
                        // category changed, both subsets are rebuilt below, so the row moves
                        // from one to the other.
                        if (Category == "仓库")
                        {
                            for (int Row2 = 0; Row2 < RowCountW; Row2++)
                            {
                                if (WListDS.Tables[0].Rows[Row2]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                                {
                                    WListDS.Tables[0].Rows[Row2]["类别"] = Category;
                                    WListDS.Tables[0].Rows[Row2]["仓库全称"] = FullName;
                                    WListDS.Tables[0].Rows[Row2]["联系电话"] = TelNo;
                                    WListDS.Tables[0].Rows[Row2]["地址"] = Address;
                                    WListDS.Tables[0].Rows[Row2]["负责人"] = Staff;
                                    WListDS.Tables[0].Rows[Row2]["说明"] = Memo;
                                    break;
                                }
                            }
                        }
                        else//店铺的情形
                        {
                            for (int Row2 = 0; Row2 < RowCountS; Row2++)
                            {
                                if (SListDS.Tables[0].Rows[Row2]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                                {
                                    SListDS.Tables[0].Rows[Row2]["类别"] = Category;
                                    SListDS.Tables[0].Rows[Row2]["仓库全称"] = FullName;
                                    SListDS.Tables[0].Rows[Row2]["联系电话"] = TelNo;
                                    SListDS.Tables[0].Rows[Row2]["地址"] = Address;
                                    SListDS.Tables[0].Rows[Row2]["负责人"] = Staff;
                                    SListDS.Tables[0].Rows[Row2]["说明"] = Memo;
                                    break;
                                }
                            }
                        }
                        // Example: row A was 店铺 and is updated to 仓库. The 仓库 loop finds no A in
                        // WListDS, so this rebuild from the already updated master table moves it,
                        // and RowCountW grows by one while RowCountS shrinks by one.
                        if (OldCategory != Category)
                        {
                            FillDS("仓库", ref WListDS);
                            RowCountW = WListDS.Tables[0].Rows.Count;
                            FillDS("店铺", ref SListDS);
                            RowCountS = SListDS.Tables[0].Rows.Count;
                        }

                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503111834。更新店铺或仓库基本信息失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0503111835。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503111836。该店铺或仓库基本信息不存在。\n";
            }

            return Success;
        }
        /// <summary>
        /// 给这个方法传入一个ComboBox控件对象。它将自动加载所有的店铺或仓库简称
        /// </summary>
        /// <param name="CB">ComboBox控件对象</param>
        public void FillComboBox(ref ComboBox CB)
        {
            // Items is cleared before BeginUpdate, and the placeholder stays at index 0, so short
            // names start at index 1 in master table order.
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");

            for (int i = 0; i < RowCount; i++)
            {
                string WName = WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString();
                CB.Items.Add(WName);
            }

            CB.EndUpdate();
        }
        /// <summary>
        /// 给这个方法传入一个ComboBox控件对象和类型。它将自动加载所有的店铺或仓库简称
        /// </summary>
        /// <param name="WarehouseType">仓库或店铺类型 = "仓库"或"店铺"</param>
        /// <param name="CB">ComboBox控件对象</param>
        public void FillComboBox(string WarehouseType, ref ComboBox CB)
        {
            // Same layout as the plain overload, but only rows whose 类别 equals WarehouseType are
            // listed.
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");

            for (int i = 0; i < RowCount; i++)
            {
                // Equals is an exact, case-sensitive comparison without trimming, unlike the
                // ToUpper matching used by the lookup methods.
                if (WarehouseListDS.Tables[0].Rows[i]["类别"].ToString().Equals(WarehouseType))
                {
                    string WName = WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString();
                    CB.Items.Add(WName);
                }
               
            }

            CB.EndUpdate();
        }
        /// <summary>
        /// 给这个方法传入一个ComboBox控件对象。它将自动加载所有的店铺或仓库简称
        /// </summary>
        /// <param name="AllItemVisible">是否包含“所有”这一项</param>
        /// <param name="ChooseItemVisible">是否包含“请选择”这一项</param>
        /// <param name="CB">ComboBox控件对象</param>
        public void FillComboBox(bool AllItemVisible, bool ChooseItemVisible, ref ComboBox CB)
        {
            // The optional entries come first in a fixed order. With both flags true the names
            // start at index 2; with one flag at index 1; with neither at index 0.
            CB.Items.Clear();
            CB.BeginUpdate();

            if (AllItemVisible)
            {
                CB.Items.Add("- 所有店铺或仓库 -");
            }

            if (ChooseItemVisible)
            {
                CB.Items.Add("- 请选择 -");
            }

            for (int i = 0; i < RowCount; i++)
            {
                string WName = WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString();

                CB.Items.Add(WName);
            }

            CB.EndUpdate();
        }
          /// <summary>
        /// 给这个方法传入一个ComboBox控件对象。它将自动加载操作员管辖的所有的店铺或仓库简称
        /// </summary>
        /// <param name="AllItemVisible">是否包含“所有”这一项</param>
        /// <param name="ChooseItemVisible">是否包含“请选择”这一项</param>
        /// <param name="CB">ComboBox控件对象</param>
        /// <param name="warehouseListString">管辖的仓库列表</param>
        public void FillComboBox(bool AllItemVisible, bool ChooseItemVisible, ref ComboBox CB,string warehouseListString)
        {
            // Lists only the rows covered by warehouseListString, and drops the 所有 entry when any
            // row is left out. warehouseListString must not be null, since IndexOf is called on
            // it.
            CB.Items.Clear();
            CB.BeginUpdate();
            bool can = true;

            if (AllItemVisible)
            {
                CB.Items.Add("- 所有店铺或仓库 -");
            }

            if (ChooseItemVisible)
            {
                CB.Items.Add("- 请选择 -");
            }

            for (int i = 0; i < RowCount; i++)
            {
                string WName = WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString();
                // Each name is trimmed and wrapped in backslashes before the search. For example,
                // with the list "\A\B\", row "A" looks for "\A\" and row "B" looks for "\B\", and
                // both are found. A row "C" is skipped, and can becomes false.
                string txt1 = "\\" + WName.Trim() + "\\";
                // The text 管理员 or an empty string grants every row. The entry added to the combo
                // box is the untrimmed name.
                if (warehouseListString.IndexOf(txt1)>=0 ||warehouseListString=="管理员" || warehouseListString=="")
                {
                    CB.Items.Add(WName);
                }
                else
                {
                    can = false;
                }
            }

            // A user who does not cover every row loses the "所有" entry.
            if (can == false && AllItemVisible)
            {
                // Index 0 holds the 所有 entry because, when AllItemVisible is true, it was the
                // first item added after Clear.
                CB.Items.RemoveAt(0);
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// 给这个方法传入一个ComboBox控件对象。它将自动加载所有的店铺或仓库简称
        /// </summary>
        /// <param name="CB">ComboBox控件对象</param>
        /// <param name="warehouseListString">管辖的仓库列表</param>
        public void FillComboBox(ref ComboBox CB, string warehouseListString)
        {
            // Applies the same backslash-delimited filter as the previous overload, always with
            // the 请选择 placeholder at index 0 and never with an 所有 entry.
            CB.Items.Clear();
            CB.BeginUpdate();
            
            CB.Items.Add("- 请选择 -");

            for (int i = 0; i < RowCount; i++)
            {
                string WName = WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString();
                string txt1 = "\\" + WName.Trim() + "\\";
                if (warehouseListString.IndexOf(txt1)>=0 || warehouseListString == "管理员" || warehouseListString == "")
                {
                    CB.Items.Add(WName);
                }
                 
            }

            CB.EndUpdate();
        }
        /// <summary>
        /// 检查某一店铺或仓库简称在本地数据集中是否存在
        /// </summary>
        /// <param name="WarehouseName">需要检查的仓库缩写名称</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool WarehouseNameExist(string WarehouseName)
        {
            // Checks the local master table only, ignoring case but not surrounding spaces. It
            // returns false before any successful Load, because RowCount is then 0.
            bool Exist = false;

            for (int i = 0; i < RowCount; i++)
            {
                if (WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == WarehouseName.ToUpper())
                {
                    Exist = true;
                    break;
                }
            }

            return Exist;
        }
        /// <summary>
        /// 设置操作员授权字符串
        /// </summary>
        /// <param name="UIS">操作员授权字符串</param>
        public void SetUserInfoString(string UIS)
        {
            // Only later service calls see the new string. Loaded is not reset, so a Load with the
            // already active State still returns the cached list.
            UserInfoString = UIS;
        }
        /// <summary>
        /// 设置服务器的地址
        /// </summary>
        /// <param name="SA">服务器的地址</param>
        public void SetServerAddress(string SA)
        {
            // Like SetUserInfoString, this leaves the cached list and the Loaded flag as they are.
            // It only changes where later service calls are sent.
            ServerAddress = SA;
        }
        /// <summary>
        /// 更新仓库简称
        /// </summary>
        /// <param name="OperatingWarehouseName">操作的仓库简称</param>
        /// <param name="NewWarehouseName">新的仓库简称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool UpdateWarehouseName(string OperatingWarehouseName, string NewWarehouseName, ref string ErrorMessage)
        {
            // Renames a row after the server accepts the change. The master row and the subset row
            // are both located by the old name, ignoring case.
            bool Success = false;
            bool Found = false;
            int Row = 0;

            for (Row = 0; Row < RowCount; Row++)
            {
                if (WarehouseListDS.Tables[0].Rows[Row]["仓库简称"].ToString().ToUpper() == OperatingWarehouseName.ToUpper())
                {
                    Found = true;
                    break;
                }
            }

            if (Found)
            {
                try
                {
                    //网络服务
                    ServiceWarehouse SWS = new ServiceWarehouse();
                    string ServiceUrl = SWS.Url;
                    ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                    SWS.Url = ServiceUrl;
                    ServicePointManager.Expect100Continue = false;

                    if (SWS.UpdateWarehouseName(UserInfoString, OperatingWarehouseName, NewWarehouseName, ref ErrorMessage))
                    {
                        // The master row's 类别 is read right after this rename. Since 类别 is
                        // unchanged, it still selects the subset that holds the old name.
                        WarehouseListDS.Tables[0].Rows[Row]["仓库简称"] = NewWarehouseName;
                        if (WarehouseListDS.Tables[0].Rows[Row]["类别"].ToString() == "仓库")
                        {
                            for (int Row2 = 0; Row2 < RowCountW; Row2++)
                            {
                                // The subset is searched by OperatingWarehouseName, because its
                                // row has not been renamed yet.
                                if (WListDS.Tables[0].Rows[Row2]["仓库简称"].ToString().ToUpper() == OperatingWarehouseName.ToUpper())
                                {
                                    WListDS.Tables[0].Rows[Row2]["仓库简称"] = NewWarehouseName;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int Row2 = 0; Row2 < RowCountS; Row2++)
                            {
                                if (SListDS.Tables[0].Rows[Row2]["仓库简称"].ToString().ToUpper() == OperatingWarehouseName.ToUpper())
                                {
                                    SListDS.Tables[0].Rows[Row2]["仓库简称"] = NewWarehouseName;
                                    break;
                                }
                            }

                        }

                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508021730。更新店铺或仓库基本信息失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0508021732。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0508021731。该店铺或仓库基本信息不存在。\n";
            }

            return Success;
        }
        
        /// <summary>
        /// 检查某仓库简称是否已经被利用
        /// </summary>
        /// <param name="WarehouseName">需要被检查的仓库简称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool WarehouseUsing(string WarehouseName, ref string ErrorMessage)
        {
            // The result starts as true, so if the service call throws, the error is appended and
            // true is returned as if the name were in use.
            bool Success = true;

            try
            {
                //网络服务
                ServiceWarehouse SWS = new ServiceWarehouse();
                string ServiceUrl = SWS.Url;
                ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                SWS.Url = ServiceUrl;
                ServicePointManager.Expect100Continue = false;

                // Whatever the service returns is passed straight through, and ErrorMessage is
                // filled only by the service.
                Success = SWS.WarehouseUsing(UserInfoString, WarehouseName, ref ErrorMessage);
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0507182320。连接服务器失败。\n";
            }

            return Success;
        }
        /// <summary>
        /// 启用或关闭某一仓库或店铺
        /// </summary>
        /// <param name="WarehouseName">需要检查的仓库简称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool ActiveWarehouse(string WarehouseName, ref string ErrorMessage)
        {
            // The result starts as false, so a thrown exception reports failure. The local lists
            // are not changed by this call.
            bool Success = false;

            try
            {
                //网络服务
                ServiceWarehouse SWS = new ServiceWarehouse();
                string ServiceUrl = SWS.Url;
                ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                SWS.Url = ServiceUrl;
                ServicePointManager.Expect100Continue = false;

                Success = SWS.ActiveWarehouse(UserInfoString, WarehouseName, ref ErrorMessage);
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0511151731。连接服务器失败。\n";
            }

            return Success;
        }
        /// <summary>
        /// 检查某一仓库简称是否存在业务单据
        /// </summary>
        /// <param name="WarehouseName">需要检查的仓库简称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool WarehouseExistPOS(string WarehouseName, ref string ErrorMessage)
        {
            // The result starts as true, so when the call throws, the caller sees the name as
            // having documents, just as WarehouseUsing does.
            bool Success = true;

            try
            {
                //网络服务
                ServiceWarehouse SWS = new ServiceWarehouse();
                string ServiceUrl = SWS.Url;
                ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                SWS.Url = ServiceUrl;
                ServicePointManager.Expect100Continue = false;

                Success = SWS.WarehouseExistPOS(UserInfoString, WarehouseName, ref ErrorMessage);
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0511151129。连接服务器失败。\n";
            }

            return Success;
        }
        /// <summary>
        /// 获取允许设置仓库或店铺数量。
        /// </summary>
        /// <param name="WarehouseType">仓库或店铺类型 = "仓库"或"店铺"</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>允许设置的数量，失败返回0</returns>
        public int GetMaxWarehouseAmount(string WarehouseType, ref string ErrorMessage)
        {
            // Returns 0 when the call throws. A 0 returned by the service cannot be told apart
            // from that case except through ErrorMessage.
            int MaxWarehouseAmount=0;

            try
            {
                //网络服务
                ServiceWarehouse SWS = new ServiceWarehouse();
                string ServiceUrl = SWS.Url;
                ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                SWS.Url = ServiceUrl;
                ServicePointManager.Expect100Continue = false;

                MaxWarehouseAmount = SWS.GetMaxWarehouseAmount(UserInfoString, WarehouseType, ref ErrorMessage);
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0812051910。连接服务器失败。\n";
            }

            return MaxWarehouseAmount;
        }
        /// <summary>
        /// 将指定的仓库类别的行粘贴到另外一个数据集中
        /// </summary>
        /// <param name="Category">仓库基本信息的类别</param>
        /// <param name="DS">目标数据集</param>
        private void FillDS(string Category, ref DataSet DS)
        {
            // Copies the master rows of one category into a fresh DataSet. Load calls it to build
            // the subsets, and Update calls it when a row's category changes.
            DataRow[] SubRows;
            int i = 0;
            // The category is placed inside single quotes in a DataTable.Select expression. Load
            // and Update only call this with the literals 仓库 and 店铺.
            string Filter = "类别 = '" + Category + "'";
            SubRows = WarehouseListDS.Tables[0].Select(Filter);

            //目标数据集
            DS.Clear();
            // Clone copies the master's schema without its rows, and the ref parameter makes the
            // caller's field point to this new DataSet. The Clear on the line above only affects
            // the old one.
            DS = WarehouseListDS.Clone();

            for (i = 0; i < SubRows.Length; i++)
            {
                // ImportRow copies each selected row into the new table, so the subset rows are
                // separate from the master rows. This is why every edit method updates both
                // places.
                DS.Tables[0].ImportRow(SubRows[i]);
            }
        }
        /// <summary>
        /// 仓库或店铺简称的状态
        /// </summary>
        /// <param name="WarehouseName">仓库或店铺简称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>仓库或店铺的类别，已失效的加“失效”，未找到返回空字符串</returns>
        public string WarehouseNameState(string WarehouseName,ref string ErrorMessage)
        {
            // Returns the category of a name found in the local list, comparing trimmed values and
            // ignoring case. Otherwise it asks the service and appends 失效 to any non-empty answer.
            // It returns an empty string when the name is found in neither place, or when the call
            // throws.
            string Category = "";

            for (int i = 0; i < RowCount; i++)
            {
                if (WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString().Trim().ToUpper() == WarehouseName.Trim().ToUpper())
                {
                    Category = WarehouseListDS.Tables[0].Rows[i]["类别"].ToString();
                    break;
                }
            }
            // The service is also consulted when a local row matched but its 类别 value is empty.
            if (Category == "")
            {
                try
                {
                    //网络服务
                    ServiceWarehouse SWS = new ServiceWarehouse();
                    string ServiceUrl = SWS.Url;
                    ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                    SWS.Url = ServiceUrl;
                    ServicePointManager.Expect100Continue = false;

                    Category = SWS.WarehouseNameState(UserInfoString, WarehouseName,ref ErrorMessage);
                    if (Category != "")
                    {
                        // Example: a name absent from the loaded list, for which the service
                        // returns 店铺, yields 店铺失效.
                        Category += "失效";
                    }
                }
                catch (Exception Err)
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0511151603。连接服务器失败。\n";
                }
            }
            return Category;
        }
    }
}
