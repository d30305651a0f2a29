/*
 * Keeps a client-side cache of the staff list, the staff permission list and the staff report
 * permissions, and changes staff records through the WebServiceStaff proxy. Nearly every method
 * builds a fresh proxy, passes its Url through ClassData.SetUrl with ServerAddress, and sends
 * UserInfoString with the request; most then copy a successful change into StaffListDS, whose
 * first table holds one row per staff member. RowCount and the Loaded flags are shared state:
 * lookups scan the first RowCount rows, and each load method returns at once while its flag is
 * set. The combo-box helpers fill WinForms lists from the cached names, and UpdateList can create
 * a missing staff member on the server from typed text. Errors are appended as coded text to a ref
 * ErrorMessage string with a false return, and several calls also count a non-empty ErrorMessage
 * as failure, so a non-empty string passed in makes them fail.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Net;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryOperation.WebServiceStaff;

namespace ClassLibraryOperation.Staff
{
    /// <summary>
    /// 系统人员(用户)类
    /// </summary>
    public class ClassStaff
    {
        /// <summary>
        /// 记录条数
        /// </summary>
        public int RowCount;

        /// <summary>
        /// 是否已装载数据
        /// </summary>
        public bool Loaded;

        /// <summary>
        /// 员工权限是否已装载
        /// </summary>
        public bool StaffPermissionListLoaded = false;

        /// <summary>
        /// 员工报表权限是否已装载
        /// </summary>
        public bool StaffReportPermissionLoaded = false;

        /// <summary>
        /// 是否正在装载员工基本信息列表
        /// </summary>
        public volatile bool loadingStaffBaseInfoList = false;

        /// <summary>
        /// 系统人员(用户)记录集
        /// 用户编号；员工姓名；登录名称；登录密码；身份证号；性别；生日；住址；电话；POS营业员（"是"或"否"）；是否在职（"是"或"否"）；备注字段。
        /// </summary>
        public DataSet StaffListDS = new DataSet();

        /// <summary>
        /// 员工权限记录集。
        /// </summary>
        public DataSet StaffPermissionListDS = new DataSet();

        /// <summary>
        /// 员工报表权限
        /// </summary>
        public DataSet StaffReportPermissionDS = new DataSet();

        /// <summary>
        /// 服务器地址
        /// </summary>
        private string ServerAddress = "";

        /// <summary>
        /// 用户信息
        /// </summary>
        private string UserInfoString = "";
        

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="SystemParameter">系统参数</param>
        public ClassStaff(ClassSystemParameter SystemParameter)
        {
            // The address and the user info string are copied once here. SetServerAddress and
            // SetUserInfoString can replace them later, and every method reads the current values
            // when it builds its proxy, so a change applies from the next request on.
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 根据用户资料获取系统的人员信息
        /// </summary> 
        /// <param name="ErrorMessage">错误信息</param> 
        public bool Load(ref string ErrorMessage)
        {
            bool flag = false;
            // loadingStaffBaseInfoList marks a network load that is still running. A caller that
            // arrives meanwhile does not start a second request; it polls until the first load
            // finishes and takes its result from Loaded.
            if ( loadingStaffBaseInfoList )
            {
                // 等待装载结束
                flag = this.GetStaffBaseInfoLoadState(ref ErrorMessage);
            }
            else
            {
                // The flag is raised before the Loaded check and lowered at the end of this branch
                // on every path, including the catch. A waiting caller is therefore released
                // whether the load succeeds, fails or throws.
                loadingStaffBaseInfoList = true;
                // A list that is already loaded is reused. SystemAutoAdd clears Loaded after a
                // restore and ActiveStaff clears it before reloading, which forces the next call
                // here to fetch again.
                if (Loaded)
                {
                    flag = true;
                }
                else
                {
                    try
                    {
                        WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                        string url = WebServiceStaff1.Url;
                        ClassData.SetUrl(ref url, ServerAddress);
                        WebServiceStaff1.Url = url;
                        // Expect100Continue is a process-wide ServicePointManager setting. Turning
                        // it off makes later HTTP requests send their body at once instead of
                        // first waiting for a 100 Continue reply from the server.
                        ServicePointManager.Expect100Continue = false;
                        // Only the load methods attach the current Windows credentials to the
                        // proxy. The other server calls in this class leave Credentials unset.
                        WebServiceStaff1.Credentials = CredentialCache.DefaultCredentials;
                        // DataSet.Clear removes the rows but keeps the tables and their schema,
                        // and Merge then adds rows to tables that match by name. RowCount is
                        // zeroed first, so if the request throws, the lookup loops see an empty
                        // list.
                        StaffListDS.Clear();
                        RowCount = 0;
                        StaffListDS.Merge(WebServiceStaff1.GetStaffList(UserInfoString, ref ErrorMessage));
                        // Success depends only on ErrorMessage still being empty after the call.
                        // Text already in ErrorMessage on entry makes this branch fail even when
                        // rows arrived, and Loaded then stays false so the next call fetches
                        // again.
                        if (ErrorMessage == "")
                        {
                            // RowCount bounds most lookup loops in this class, so it is recounted
                            // whenever Tables[0] gains or loses rows.
                            RowCount = StaffListDS.Tables[0].Rows.Count;
                            Loaded = true;
                            flag = true;
                        }
                        else
                        {
                            Loaded = false;
                            ErrorMessage = ErrorMessage + "错误代码：0503121027。装载员工基本信息列表失败。\n";
                        }
                    }
                    catch (Exception exception)
                    {
                        Loaded = false;
                        // Only the exception message is kept here, followed by the coded
                        // connection error.
                        ErrorMessage = ErrorMessage + exception.Message;
                        ErrorMessage = ErrorMessage + "错误代码：0503121028。连接服务器失败。\n";
                    }
                }
                loadingStaffBaseInfoList = false;
            }
            return flag;
        }


        /// <summary>
        /// 系统参数-用户权限管理-员工信息
        /// 从本地数据中读取
        /// </summary>
        /// <param name="LocalConnectionString">用于连接本地系统参数的连接工具类</param>
        /// <param name="ErrorMessage">错误消息</param>
        /// <returns>从本地数据中读取成功(true) or Not (false)</returns>
        public bool Load(string LocalConnectionString, ref string ErrorMessage)
        {
            bool flag = false;
            // This overload shares the Loaded flag with the network load, so whichever load ran
            // first satisfies the other. It does not look at loadingStaffBaseInfoList.
            if (Loaded)
            {
                flag = true;
            }
            else
            {
                try
                {
                    // The user ID parsed from UserInfoString selects the rows. Only staff whose
                    // 是否在职 column is '是' are read, so staff who have left never reach the cache on
                    // this path.
                    ClassUserInfo ClassUserInfo1 = new ClassUserInfo(UserInfoString);
                    System.Data.OleDb.OleDbConnection Conn = new System.Data.OleDb.OleDbConnection(LocalConnectionString);
                    System.Data.OleDb.OleDbDataAdapter DA = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM 员工基本信息 WHERE 用户编号 = ? AND 是否在职='是'", Conn);
                    // OleDb binds '?' placeholders by position, so the name given to the parameter
                    // plays no part. The ID is converted to a string before binding.
                    DA.SelectCommand.Parameters.AddWithValue("用户编号", Convert.ToString(ClassUserInfo1.UserID));
                    StaffListDS.Clear();
                    DA.Fill(StaffListDS);
                    RowCount = StaffListDS.Tables[0].Rows.Count;
                    Loaded = true;
                    flag = true;
                }
                catch (System.Data.OleDb.OleDbException DBException)
                {
                    // Each provider error is listed with its index, message and source before the
                    // coded line. Only OleDbException is caught here, so other exceptions reach
                    // the caller with Loaded still false.
                    for (int i = 0; i < DBException.Errors.Count; i++)
                    {
                        ErrorMessage += "Index #" + i + "\n" + "Message: " + DBException.Errors[i].Message + "\n" + "Source: " + DBException.Errors[i].Source + "\n";
                    }
                    Loaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0808291150。本地数据库操作失败。\n";
                }
            }
            return flag;
        }


        /// <summary>
        /// 等待员工基本信息列表装载结束
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>等待员工基本信息列表装载结束成功(true) or not(false)</returns>
        private bool GetStaffBaseInfoLoadState(ref string ErrorMessage)
        {
            bool ready = false;
            // Polls at most 180 times and sleeps one second before each check. A waiting caller
            // therefore blocks its thread for at least one second and gives up after about three
            // minutes.
            for (int i = 0; i < 180; i++)
            {
                System.Threading.Thread.Sleep(1000);

                // A cleared flag means the other load has finished. Loaded then tells success from
                // failure, and in either case the loop stops.
                if (loadingStaffBaseInfoList == false)
                {
                    if (Loaded == false)
                        break;
                    else
                    {
                        ready = true;
                        break;
                    }
                }
            }

            // A failed load and a timeout both arrive here with ready false, and both get the same
            // coded message.
            if (ready == false)
            {
                ErrorMessage = ErrorMessage + "错误代码：0803060155。装载员工基本信息失败。\n";
            }

            return ready;
        }

        /// <summary>
        ///  删除员工信息
        /// 过程：[DeleteStaffInfo]
        /// </summary>
        /// <param name="StaffName">人员姓名</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        public bool Delete(string StaffName, ref string ErrorMessage)
        {
            bool flag = false;
            int FoundRow = -1; //定位行方便删除DataSet
            bool Found = false; //是否找到
            //查找记录是否存在
            for (int i = 0; i < RowCount; i++)
            {
                // The match is exact, with no trimming or case folding. Unlike in Update and
                // NameExist, ' 管理员' and '管理员' are different names here.
                if (StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString() == StaffName)
                {
                    FoundRow = i;
                    Found = true;
                    break;
                }
            }
            if (Found == true)
            {
                try
                {
                    WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                    string url = WebServiceStaff1.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    WebServiceStaff1.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    // The server is asked first. The cached row is removed only when the server
                    // reports success, so after a failure or an exception StaffListDS still holds
                    // the row.
                    if (WebServiceStaff1.DeleteStaffInfo(UserInfoString, StaffName, ref ErrorMessage))
                    {
                        // RemoveAt takes the row out of the collection rather than marking it
                        // deleted. RowCount is recounted right after, so the later loops stay
                        // within the table.
                        StaffListDS.Tables[0].Rows.RemoveAt(FoundRow);
                        RowCount = StaffListDS.Tables[0].Rows.Count;
                        flag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505221807。删除员工基本信息失败。\n";
                    }

                }
                catch (Exception ex)
                {
                    // The whole exception is appended, including its type and stack trace, while
                    // the load methods append only ex.Message.
                    ErrorMessage = ErrorMessage + ex;
                    ErrorMessage = ErrorMessage + "错误代码：0505221808。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0505221809。该员工基本信息不存在。\n";
            }
            return flag;
        }

        /// <summary>
        /// 系统自动增加员工信息
        /// </summary>
        /// <param name="StaffName">人员姓名</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        public bool SystemAutoAdd(string StaffName, ref string ErrorMessage)
        {
            bool flag = false;
            // The parsed user info supplies the 用户编号 written into any row created below.
            ClassUserInfo ClassUserInfo1 = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                // A true answer means the name already exists on the server. The dialog text
                // treats such a name as a deleted staff member with past business and offers to
                // restore that person with the related history.
                if (WebServiceStaff1.StaffNameExist(UserInfoString, StaffName, ref ErrorMessage))
                {
                    // The restore path runs only when the existence check left ErrorMessage empty.
                    // Any text already in ErrorMessage on entry sends the call to the coded
                    // failure below.
                    if (ErrorMessage == "")
                    {
                        // MessageBox.Show is modal, so the method blocks here until the user
                        // answers Yes or No.
                        if (MessageBox.Show("系统发现您在经手人一项中输入的“" + StaffName + "”是已被删除但曾经发生过经手业务的员工。\n\n若您现在输入的员工就是以前的那个员工的话，系统可以为您自动恢复这个员工以及与其相关的历史信息。\n\n恢复请点是，不恢复请点否。", "确认恢复数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (WebServiceStaff1.ActiveStaff(UserInfoString, StaffName, ref ErrorMessage))
                            {
                                // The restored staff member is cached as a placeholder row: login
                                // name '禁止登录', which FillComboBox type 10 filters out, position
                                // '尚未设置岗位', a fixed birthday of 2005-01-01 and an explanatory
                                // memo. All other columns keep their defaults.
                                DataRow StaffDataRow = StaffListDS.Tables[0].NewRow();
                                StaffDataRow["用户编号"] = ClassUserInfo1.UserID;
                                StaffDataRow["员工姓名"] = StaffName;
                                StaffDataRow["登录名称"] = "禁止登录";
                                StaffDataRow["岗位"] = "尚未设置岗位";
                                StaffDataRow["生日"] = DateTime.Parse("2005-01-01");
                                StaffDataRow["备注"] = "系统自动增加项目";
                                StaffListDS.Tables[0].Rows.Add(StaffDataRow);
                                RowCount = StaffListDS.Tables[0].Rows.Count;
                                // Clearing Loaded makes the next Load(ref ErrorMessage) fetch the
                                // full list from the server in place of this placeholder row.
                                Loaded = false;
                                flag = true;
                            }
                            else
                            {
                                ErrorMessage = ErrorMessage + "错误代码：0603122336。新增员工基本信息失败。\n";
                            }
                        }
                        else
                        {
                            // CheckAndMaintenanceList searches for exactly this text to treat a
                            // refusal as a non-error, so its wording and this method's output are
                            // tied together.
                            ErrorMessage = ErrorMessage + "用户取消恢复操作。\n";
                            flag = false;
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0603122335。新增员工基本信息失败。\n";
                    }
                }
                else
                {
                    if (ErrorMessage == "")
                    {
                        // A name the server does not know is inserted as a new automatic staff
                        // member and cached with the same placeholder values. Loaded is left set
                        // here, so the placeholder row stays until the list is reloaded some other
                        // way.
                        if (WebServiceStaff1.InsertSystemAutoStaff(UserInfoString, StaffName, ref ErrorMessage))
                        {
                            DataRow StaffDataRow = StaffListDS.Tables[0].NewRow();
                            StaffDataRow["用户编号"] = ClassUserInfo1.UserID;
                            StaffDataRow["员工姓名"] = StaffName;
                            StaffDataRow["登录名称"] = "禁止登录";
                            StaffDataRow["岗位"] = "尚未设置岗位";
                            StaffDataRow["生日"] = DateTime.Parse("2005-01-01");
                            StaffDataRow["备注"] = "系统自动增加项目";
                            StaffListDS.Tables[0].Rows.Add(StaffDataRow);
                            RowCount = StaffListDS.Tables[0].Rows.Count;
                            flag = true;
                        }
                        else
                        {
                            // Server-side refusal of the insert leaves the cache unchanged.
                            ErrorMessage = ErrorMessage + "错误代码：0505221810。新增员工基本信息失败。\n";
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0603122334。新增员工基本信息失败。\n";
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505221811。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// 更新员工信息
        /// </summary>
        /// <param name="OldStaffName">人员姓名</param>
        /// <param name="StaffName">新的人员姓名</param>
        /// <param name="LoginName">登录名称</param>
        /// <param name="Pwd">登录密码</param>
        /// <param name="modifyPermission">修改单据权限</param>
        /// <param name="selectStaffPermission">添加经手人权限</param>
        /// <param name="modifyDatePermission">修改时间权限</param>
        /// <param name="accessOtherStaffDataPermission">访问其他用户单据权限</param>
        /// <param name="viewCost">查看成本权限</param>
        /// <param name="ID">身份证号</param>
        /// <param name="Sex">性别</param>
        /// <param name="Birthday">生日</param>
        /// <param name="Position">岗位</param>
        /// <param name="Address">住址</param>
        /// <param name="IsMessageConfirm">是否短信确认</param>
        public bool Update(string OldStaffName, string StaffName, string LoginName, string TelNo, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string ID, string Sex, System.DateTime Birthday, string Position, string Address, string Memo,string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string ErrorMessage)
        {
            bool flag = false;
            //管理员的名字加1个空格
            if (StaffName.Trim() == "管理员")
            {
                // The padded name is what the server receives and what the cache stores. Update,
                // NameExist, ChangePassword and SetSalesList trim before comparing, so ' 管理员'
                // still matches a typed '管理员' in those lookups.
                StaffName = " 管理员";
            }

            //查找记录是否存在
            bool Found = false; //是否找到
            int FoundRow = 0; //定位行方便更改DataSet
            // The scan is trimmed and case-insensitive, so an old name ' abc ' finds a row stored
            // as 'ABC'. When Found is true, FoundRow holds the index of the matching row after the
            // break.
            for (; FoundRow < RowCount; FoundRow++)
            {
                if (StaffListDS.Tables[0].Rows[FoundRow]["员工姓名"].ToString().Trim().ToUpper() == OldStaffName.Trim().ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found == true)
            {
                try
                {
                    WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                    string url = WebServiceStaff1.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    WebServiceStaff1.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    // The server is updated first, and the cached row is changed only if the
                    // server accepts.
                    if (WebServiceStaff1.UpdateStaffInfo(UserInfoString, OldStaffName, StaffName, LoginName, TelNo, Pwd, modifyPermission, selectStaffPermission, modifyDatePermission, accessOtherStaffDataPermission, viewCost, ID, Sex, Birthday, Position, Address, Memo,IsMessageConfirm,SecurityQuestion,SecurityAnswer, ref ErrorMessage))
                    {

                        // All edited columns are copied into the cached row. 用户编号, 是否在职 and POS营业员
                        // are not among the parameters, so they keep their cached values.
                        StaffListDS.Tables[0].Rows[FoundRow]["员工姓名"] = StaffName;
                        StaffListDS.Tables[0].Rows[FoundRow]["登录名称"] = LoginName;
                        StaffListDS.Tables[0].Rows[FoundRow]["电话"] = TelNo;
                        StaffListDS.Tables[0].Rows[FoundRow]["登录密码"] = Pwd;
                        StaffListDS.Tables[0].Rows[FoundRow]["允许修改单据"] = modifyPermission;
                        StaffListDS.Tables[0].Rows[FoundRow]["允许选择经手人"] = selectStaffPermission;
                        StaffListDS.Tables[0].Rows[FoundRow]["允许修改票据时间"] = modifyDatePermission;
                        StaffListDS.Tables[0].Rows[FoundRow]["允许操作其他员工票据"] = accessOtherStaffDataPermission;
                        StaffListDS.Tables[0].Rows[FoundRow]["允许查看敏感数据"] = viewCost;
                        StaffListDS.Tables[0].Rows[FoundRow]["身份证号"] = ID;
                        StaffListDS.Tables[0].Rows[FoundRow]["性别"] = Sex;
                        StaffListDS.Tables[0].Rows[FoundRow]["岗位"] = Position;
                        StaffListDS.Tables[0].Rows[FoundRow]["住址"] = Address;
                        StaffListDS.Tables[0].Rows[FoundRow]["备注"] = Memo;
                        StaffListDS.Tables[0].Rows[FoundRow]["生日"] = Birthday;
                        StaffListDS.Tables[0].Rows[FoundRow]["是否短信认证"] = IsMessageConfirm;
                        StaffListDS.Tables[0].Rows[FoundRow]["安全问题"] = SecurityQuestion;
                        StaffListDS.Tables[0].Rows[FoundRow]["安全问题答案"] = SecurityAnswer;
                        flag = true;
                        // A rename marks the permission list stale, so LoadStaffPermission fetches
                        // it again. The comparison uses the padded name: an old name '管理员' with a
                        // new name '管理员' becomes ' 管理员' != '管理员' and also counts as a rename.
                        if (StaffName != OldStaffName)
                        {
                            StaffPermissionListLoaded = false;
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505221804。更新员工基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text goes into the message, ahead of the coded connection
                    // error.
                    ErrorMessage = ErrorMessage + ex;
                    ErrorMessage = ErrorMessage + "错误代码：0505221805。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0505221806。该员工基本信息不存在。\n";
            }
            return flag;
        }

        /// <summary>
        /// 填充下拉窗(不带空选项)
        /// </summary>
        /// <param name="CB">下拉窗</param>
        public void FillComboBox(ref ComboBox CB)
        {
            // Clear runs before BeginUpdate. The placeholder goes in as item 0, so staff row i
            // ends up at combo index i + 1.
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            // Only the first RowCount rows are listed, so the list shows the cache as it was last
            // counted.
            for (int i = 0; i < RowCount; i++)
            {
                string StaffName = StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString();
                CB.Items.Add(StaffName);
            }
            CB.EndUpdate();

        }

        /// <summary>
        /// 填充下拉窗（带或不带空选项、岗位判断选项）
        /// </summary>
        /// <param name="CB">下拉窗</param>
        /// <param name="TipMessageType">提示选项种类（7签到；1商品信息经办人；2客户供应商会计；3核批;4经办;10POS营业员）</param>
        public void FillComboBox(ref ComboBox CB,int TipMessageType)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            // Type 3 lists only rows whose 岗位 is exactly '经理', with no placeholder. Types 1 and 10
            // get the '- 请输入或选择 -' placeholder first. Any other type, such as 7, 2 or 4, lists
            // every name with no placeholder.
            if (TipMessageType == 3)
            {
                for (int i = 0; i < RowCount; i++)
                {
                    string StaffName = StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString();
                    if (StaffListDS.Tables[0].Rows[i]["岗位"].ToString() == "经理")
                    {
                        CB.Items.Add(StaffName);
                    } 
                }
            }
            else
            {
                if (TipMessageType == 1 || TipMessageType == 10)
                {
                    CB.Items.Add("- 请输入或选择 -");
                }
                // This branch bounds its loop by Rows.Count, while the type 3 branch uses
                // RowCount.
                for (int i = 0; i < StaffListDS.Tables[0].Rows.Count; i++)
                {
                    string StaffName = StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString();

                    if (TipMessageType == 10)
                    {
                        string LoginName = StaffListDS.Tables[0].Rows[i]["登录名称"].ToString();
                        // For type 10, names that trim to '管理员' are left out, and so are rows
                        // whose login name is '禁止登录'. The automatic rows that SystemAutoAdd
                        // creates carry that login name, so a restored or auto-inserted staff
                        // member does not appear here.
                        if (StaffName.Trim() != "管理员" && LoginName != "禁止登录")
                        {
                            CB.Items.Add(StaffName);
                        }
                    }
                    else
                    {
                        CB.Items.Add(StaffName);
                    }
                }
            }
            // EndUpdate pairs with the BeginUpdate above on every branch, so the list repaints
            // once after filling.
            CB.EndUpdate();

        }

        /// <summary>
        /// 根据情况更新人员信息列表
        /// </summary> 
        /// <param name="CB">下拉窗</param>
        /// <param name="ErrorMessage">错误信息</param> 
        /// <returns>成功(true) or 失败(false)</returns>
        public bool UpdateList(ref ComboBox CB, ref string ErrorMessage)
        {
            bool flag = false;
            // The combo text is what the user typed or picked. Empty text and both placeholder
            // strings count as nothing to maintain and return true.
            string name = CB.Text.Trim();
            if ((name == "") || (name == "- 请选择 -") || (name == "- 请输入或选择 -"))
            {
                flag = true;
            }
            else
            {
                bool found = false;
                // The name is searched among the combo items, not in StaffListDS, trimmed and
                // case-insensitive. Typing 'abc' where the list holds 'ABC' counts as found, and
                // nothing is added.
                for (int i = 0, count = CB.Items.Count; i < count; i++)
                {
                    if (CB.Items[i].ToString().Trim().ToUpper() == name.Trim().ToUpper())
                    {
                        found = true;
                        flag = true;
                        break;
                    }
                }
                if (!found)
                {
                    // An unknown name is created on the server through SystemAutoAdd, which may
                    // show the restore dialog. Only on success is the typed text appended to the
                    // combo items.
                    if (SystemAutoAdd(name, ref ErrorMessage))
                    {
                        CB.Items.Add(name);
                        flag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503140126。自动新增员工信息失败。\n";
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// 检查员工姓名是否已经存在（只在本地缓存中找）
        /// </summary>
        /// <param name="StaffName">人员姓名</param>
        /// <returns>验证通过(true) or 没找到(false)</returns>
        public bool NameExist(string StaffName)
        {
            bool flag = false; 
            // Searches only the first RowCount cached rows, trimmed and case-insensitive. Before
            // any load it finds nothing, and it never asks the server; StaffNameExistInDatabase
            // does that.
            for (int i = 0; i < RowCount; i++)
            {
                if ( StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString().Trim().ToUpper() == StaffName.Trim().ToUpper() )
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// 检查用户登录名是否已经存在（只在本地缓存中找）
        /// </summary>
        /// <param name="LoginName">登录名字</param>
        /// <returns>已存在(true) or 没找到(false)</returns>
        public bool LoginNameExist(string LoginName)
        {
            bool flag = false;
            for (int i = 0; i < RowCount; i++)
            {
                // Case-insensitive but untrimmed, unlike NameExist: 'Abc' matches 'ABC' but 'Abc '
                // does not.
                if (StaffListDS.Tables[0].Rows[i]["登录名称"].ToString().ToUpper() == LoginName.ToUpper())
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// 新增员工信息
        /// </summary>
        /// <param name="StaffName">人员姓名</param>
        /// <param name="LoginName">登录名称</param>
        /// <param name="Pwd">登录密码</param>
        /// <param name="modifyPermission">修改单据权限</param>
        /// <param name="selectStaffPermission">添加经手人权限</param>
        /// <param name="modifyDatePermission">修改时间权限</param>
        /// <param name="accessOtherStaffDataPermission">访问其他用户单据权限</param> 
        /// <param name="viewCost">查看成本权限</param>
        /// <param name="Post">岗位</param>
        /// <param name="Id">身份证号</param>
        /// <param name="Sex">性别</param>
        /// <param name="Birthday">生日</param>
        /// <param name="Address">住址</param>
        /// <param name="Tel">电话</param>
        /// <param name="IsPost">POS营业员</param>
        /// <param name="Memo">备注有</param>
        /// <param name="IsMessageConfirm">是否短信认证</param>
        /// <returns>成功(true) or not(false)</returns>
        public bool Add(string StaffName, string LoginName, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string Post, string Id, string Sex, System.DateTime Birthday, string Address, string Tel, string IsPost, string Memo, string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string ErrorMessage)
        {
 
            bool flag = false;
            ClassUserInfo ClassUserInfo1 = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                // Nothing is cached unless the server insert succeeds. The local row is then built
                // from the same arguments, so the list matches the server without a reload.
                if (WebServiceStaff1.InsertStaffInfo(UserInfoString, StaffName, LoginName, Pwd, modifyPermission,  selectStaffPermission,  modifyDatePermission,  accessOtherStaffDataPermission,  viewCost, Post, Id, Sex, Birthday, Address, Tel, IsPost, Memo, IsMessageConfirm, SecurityQuestion, SecurityAnswer, ref ErrorMessage))
                {

                    DataRow StaffDataRow = StaffListDS.Tables[0].NewRow();
                    StaffDataRow["用户编号"] = ClassUserInfo1.UserID;
                    StaffDataRow["员工姓名"] = StaffName;
                    StaffDataRow["登录名称"] = LoginName;
                    StaffDataRow["登录密码"] = Pwd;
                    StaffDataRow["允许修改单据"] = modifyPermission;
                    StaffDataRow["允许选择经手人"] = selectStaffPermission;
                    StaffDataRow["允许修改票据时间"] = modifyDatePermission;
                    StaffDataRow["允许操作其他员工票据"] = accessOtherStaffDataPermission;
                    StaffDataRow["允许查看敏感数据"] = viewCost;
                    StaffDataRow["岗位"] = Post;
                    StaffDataRow["身份证号"] = Id;
                    StaffDataRow["性别"] = Sex;
                    StaffDataRow["生日"] = Birthday;
                    StaffDataRow["住址"] = Address;
                    StaffDataRow["电话"] = Tel;
                    // New staff are cached as active.
                    StaffDataRow["是否在职"] = "是";
                    StaffDataRow["备注"] = Memo;
                    // IsPost is stored as the POS营业员 value, the column that SetSalesList later
                    // rewrites to '是' or '否'.
                    StaffDataRow["POS营业员"] = IsPost;
                    StaffDataRow["是否短信认证"] = IsMessageConfirm;
                    StaffDataRow["安全问题"] = SecurityQuestion;
                    StaffDataRow["安全问题答案"] = SecurityAnswer;

                    // Rows.Add appends the row at the end of the table. RowCount is recounted so
                    // the lookup loops include it.
                    StaffListDS.Tables[0].Rows.Add(StaffDataRow);
                    RowCount = StaffListDS.Tables[0].Rows.Count;
                    flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503111831。新增人员基本信息失败。\n";
                }

            }
            catch (Exception ex)
            {
                // Whole exception text plus the coded connection error; no row was added in this
                // case.
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0503111832。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// 更改登录密码
        /// </summary>
        /// <param name="NewPassword">新密码</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功(true) or 失败(false)</returns>
        public bool ChangePassword(string NewPassword, ref string ErrorMessage)
        {
            
            //获取我的UserInfoString中的员工姓名字段
            ClassUserInfo ClassUserInfo1 = new ClassUserInfo(UserInfoString);
            // The staff member is the one named inside the current UserInfoString, not an
            // argument, so this changes the password of the user that string describes.
            string StaffName = ClassUserInfo1.StaffName;
            //查找当前员工的记录是否存在
            bool flag = false;
            bool Found = false;
            int FoundRow = 0;
            FoundRow = 0;
            // The scan is trimmed and case-insensitive. The cached row must exist before the
            // server is called, so an unloaded list ends in the not-found error without contacting
            // the server.
            for (; FoundRow < RowCount; FoundRow++)
            {
                if (StaffListDS.Tables[0].Rows[FoundRow]["员工姓名"].ToString().Trim().ToUpper() == StaffName.Trim().ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found == true)
            {
                try
                {
                    WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                    string url = WebServiceStaff1.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    WebServiceStaff1.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    // The server call identifies the user only through UserInfoString. On success
                    // the new password is written into the cached 登录密码 column, so later reads of
                    // StaffListDS see it.
                    if (WebServiceStaff1.ChangeStaffPassword(UserInfoString, NewPassword, ref ErrorMessage))
                    {
                        StaffListDS.Tables[0].Rows[FoundRow]["登录密码"] = NewPassword;
                        flag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0506031013。更新员工基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage = ErrorMessage + ex;
                    ErrorMessage = ErrorMessage + "错误代码：0506031014。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0506031015。该员工基本信息不存在。\n";
            }
            return flag;
        }
        
        /// <summary>
        /// 设置当前用户信息字符串
        /// </summary>
        /// <param name="UIS">用户信息字符串</param>
        public void SetUserInfoString(string UIS)
        {
            // Takes effect on the next request, since each method reads UserInfoString when it
            // sends one. Cached lists and Loaded flags stay as they are.
            UserInfoString = UIS;
        }

        /// <summary>
        /// 设置服务器
        /// </summary>
        /// <param name="SA">服务器名或地址</param>
        public void SetServerAddress(string SA)
        {
            // Each method builds its proxy URL from ServerAddress when it runs, so the new address
            // applies to the next request. Cached data is not reloaded.
            ServerAddress = SA;
        }

        /// <summary>
        /// 更改员工登录名称
        /// </summary>
        /// <param name="StaffName">员工姓名</param>
        /// <param name="NewLoginName">新的员工登录名称</param>
        /// <param name="ErrorMessage">错误消息</param>
        /// <returns>成功(true) or 失败(false)</returns>
        public bool UpdateLoginName(string StaffName, string NewLoginName, ref string ErrorMessage)
        {
            bool flag = false;
            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                // The server is updated before the cache is searched. A false return can therefore
                // follow a change the server already accepted: when no cached row matches the name
                // exactly, only the refresh error is added.
                if (WebServiceStaff1.UpdateLoginName(UserInfoString, StaffName, NewLoginName, ref ErrorMessage))
                {
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Exact, untrimmed match on the staff name. Only the first matching row is
                        // changed.
                        if (StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString() == StaffName)
                        {
                            StaffListDS.Tables[0].Rows[i]["登录名称"] = NewLoginName;
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0507280933。刷新员工登录名称失败。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507182319。更新员工登录名称失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0507182320。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// 检查员工姓名是否已经存在（在服务器数据库）
        /// </summary>
        /// <param name="StaffName">员工姓名</param>
        /// <param name="ErrorMessage">错误消息</param>
        /// <returns>已存在(true) or 没找到(false)</returns>
        public bool StaffNameExistInDatabase(string StaffName, ref string ErrorMessage)
        {
            // flag starts true, so when the request throws, the method answers true and only
            // ErrorMessage shows that the server was not reached.
            bool flag = true;
            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                // Otherwise the server's answer is returned unchanged, and any message the server
                // wrote into ErrorMessage is left as it is.
                flag = WebServiceStaff1.StaffNameExist(UserInfoString, StaffName, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0507182320。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// 检查用户登录名是否已经存在（在服务器数据库）
        /// </summary>
        /// <param name="LoginName">登录名字</param>
        /// <param name="ErrorMessage">错误消息</param>
        /// <returns>已存在(true) or 没找到(false)</returns>
        public bool LoginNameExistInDatabase(string LoginName, ref string ErrorMessage)
        {
            // As in StaffNameExistInDatabase, a thrown request leaves the default true, so the
            // login name is reported as existing.
            bool flag = true;
            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                flag = WebServiceStaff1.LoginNameExist(UserInfoString, LoginName, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0507182321。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// 更改员工姓名
        /// </summary>
        /// <param name="StaffName">员工姓名</param>
        /// <param name="NewStaffName">新员工姓名</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功(true) or not(false)</returns>
        public bool UpdateStaffName(string StaffName, string NewStaffName, ref string ErrorMessage)
        {
            bool flag = false;
            try
            {
                bool found = false;

                int i;
                // The proxy is built before the cached row is searched, so the lookup below also
                // runs inside the try.
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                // Exact, untrimmed comparison. After the break, i holds the matching row index,
                // which the cache update below reuses.
                for (i = 0; i < RowCount; i++)
                {
                    if (StaffName == StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString())
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    // The cached name changes only after the server accepts. When the name is not
                    // cached, the server is not called at all.
                    if (WebServiceStaff1.UpdateStaffName(UserInfoString, StaffName, NewStaffName, ref ErrorMessage))
                    {
                        StaffListDS.Tables[0].Rows[i]["员工姓名"] = NewStaffName;
                        flag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0507191352。更新员工姓名失败。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507280936。更新员工姓名失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0507191353。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// 激活员工信息
        /// </summary>
        /// <param name="StaffName">人员姓名</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        public bool ActiveStaff(string StaffName, ref string ErrorMessage)
        {
            bool flag = false;
            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                // After the server reactivates the staff member, Loaded is cleared and the whole
                // list is fetched again by Load. An exact name match then confirms that the
                // reactivated row came back.
                if (WebServiceStaff1.ActiveStaff(UserInfoString,StaffName, ref ErrorMessage))
                {
                    Loaded = false;
                    // Load waits if another load is running and judges success by an empty
                    // ErrorMessage, so any text already in ErrorMessage at this point makes it
                    // report failure.
                    if (Load(ref ErrorMessage))
                    {
                        bool found = false;
                        for (int i = 0; i < RowCount; i++)
                        {
                            if (StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString() == StaffName)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found == false)
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0507220904。装载新员工基本信息失败。\n";
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0507220901。装载新员工基本信息失败。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507220902。激活员工基本信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0507220903。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// 更新员工权限
        /// </summary>
        /// <param name="StaffName">员工姓名</param>
        /// <param name="LoginName">员工登录名称</param>
        /// <param name="FunctionNameList">功能选项列表</param>
        /// <param name="ErrorMessage">错误消息</param>
        /// <returns>成功(true) or 失败(false)</returns>
        public bool UpdateStaffPermissionList(string StaffName, string LoginName, System.Collections.ArrayList FunctionNameList, ref string ErrorMessage)
        {
            bool flag = false;

            // 将ArrayList转换成字符串
            string inputString = ClassData.GetListString(FunctionNameList);

            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, this.ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                // The server result is returned as is. StaffPermissionListDS and
                // StaffPermissionListLoaded are not touched, so LoadStaffPermission keeps
                // returning the cached list until that flag is cleared, which Update does on a
                // rename.
                flag = WebServiceStaff1.UpdateStaffPermissionList(UserInfoString, StaffName, LoginName, inputString, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0606091000。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// 装载员工权限
        /// </summary>
        /// <param name="ErrorMessage">错误消息</param>
        /// <returns>成功(true) or 失败(false)</returns>
        public bool LoadStaffPermission(ref string ErrorMessage)
        {
            bool flag = false;
            // The cached permission list is returned while StaffPermissionListLoaded is set.
            if (StaffPermissionListLoaded == true)
            {
                flag = true;
            }
            else
            {
                try
                {
                    WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                    string url = WebServiceStaff1.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    WebServiceStaff1.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    WebServiceStaff1.Credentials = CredentialCache.DefaultCredentials;
                    StaffPermissionListDS.Clear();
                    // Old rows are cleared and the server result is merged in. The flag is set
                    // only if ErrorMessage stays empty, so text passed in on entry also counts as
                    // failure here.
                    StaffPermissionListDS.Merge(WebServiceStaff1.GetStaffsPermissionList(UserInfoString, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        StaffPermissionListLoaded = true;
                        flag = true;
                    }
                    else
                    {
                        StaffPermissionListLoaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0606082020。装载员工基本信息列表失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    StaffPermissionListLoaded = false;
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0606082021。连接服务器失败。\n";
                }
            }

            return flag;
        }

        /// <summary>
        /// 检查并根据需要维护列表
        /// </summary>
        public bool CheckAndMaintenanceList(ref ComboBox CB, ref string ErrorMessage)
        {
            bool flag = true;
            // A false from UpdateList is turned into success when its message contains the cancel
            // text that SystemAutoAdd writes after the user answers No.
            if (UpdateList(ref CB, ref ErrorMessage) == false)
            {
                if (ErrorMessage.IndexOf("用户取消恢复操作") >= 0)
                {
                    // The whole ErrorMessage is reset, including any text it held before this
                    // call, so a refused restore leaves no message at all.
                    ErrorMessage = "";
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0610271000。自动维护员工信息列表失败。\n";
                    // Any other failure keeps the accumulated messages, adds this code, and
                    // returns false.
                    flag = false;
                }
            }
            return flag;
        }


        /// <summary>
        /// 设置POS营业员记录
        /// </summary>
        /// <param name="salesList">POS营业员字符串（用\\分隔）</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功(true) or 失败(false)</returns>
        public bool SetSalesList(string salesList, ref string ErrorMessage)
        {
            bool flag = false;
            // Names are separated by a single backslash, so a runtime string A\B gives 'A' and
            // 'B'. An empty salesList gives one empty name, which matches only rows whose name
            // trims to empty, so in effect every row ends up '否'.
            string[] salesName = salesList.Split("\\".ToCharArray());

            //初始化所有记录为非POS营业员
            for (int r = 0; r < StaffListDS.Tables[0].Rows.Count; r++)
            {
                // Every row, counted by Rows.Count, is first reset to '否', so staff left out of
                // salesList lose the flag.
                StaffListDS.Tables[0].Rows[r]["POS营业员"] = "否"; 
            }

            for (int l = 0; l < salesName.Length; l++)
            {
                // Padded to the form that Update writes. The trimmed comparison below matches
                // either form.
                if (salesName[l].Trim() == "管理员")
                    salesName[l] = " 管理员";

                for (int i = 0; i < RowCount; i++)
                {
                    // Trimmed and case-insensitive. Only the first matching row is flagged, and
                    // names with no cached row are skipped without an error.
                    if (StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString().Trim().ToUpper() == salesName[l].Trim().ToUpper())
                    {
                        StaffListDS.Tables[0].Rows[i]["POS营业员"] = "是";
                        break;
                    }
                }

            }

            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                // The local flags are already rewritten before this request, and this method does
                // not restore them when the call returns false or throws. The server receives the
                // salesList string as passed in, not the padded names.
                if (WebServiceStaff1.SetSalesList(UserInfoString, salesList, ref ErrorMessage))
                {
                    flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0809011726。更新员工基本信息失败。\n";
                }

            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0809011727。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
          /// 装载员工报表权限
          /// </summary>
          /// <param name="errorMessage">错误消息</param>
          /// <returns>成功(true) or 失败(false)</returns>
        public bool LoadStaffReportPermission(ref string errorMessage)
        {
            bool flag = false;
            // Cached behind StaffReportPermissionLoaded. SaveReportStaffPermission does not clear
            // this flag, so after a save the cached report permissions stay as they were loaded.
            if (StaffReportPermissionLoaded == true)
            {
                flag = true;
            }
            else
            {
                try
                {
                    WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                    string url = WebServiceStaff1.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    WebServiceStaff1.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    WebServiceStaff1.Credentials = CredentialCache.DefaultCredentials;
                    StaffReportPermissionDS.Clear();
                    // Same pattern as the other loads. The result is merged after Clear, and
                    // success requires errorMessage to stay empty.
                    StaffReportPermissionDS.Merge(WebServiceStaff1.GetStaffReportPermission(UserInfoString, ref errorMessage));
                    if (errorMessage == "")
                    {
                        StaffReportPermissionLoaded = true;
                        flag = true;
                    }
                    else
                    {
                        StaffReportPermissionLoaded = false;
                        errorMessage = errorMessage + "错误代码：201211261117。装载员工报表权限失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    StaffReportPermissionLoaded = false;
                    errorMessage = errorMessage + ex.Message;
                    errorMessage = errorMessage + "错误代码：201211261118。连接服务器失败。\n";
                }
            }

            return flag;
        }


        /// <summary>
        /// 更改员工报表权限
        /// </summary>
        /// <param name="ReportName">报表名称</param>
        /// <param name="staffName">员工姓名</param>
        /// <param name="permission">权限</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns>成功(true) or 失败(false)</returns>
        public bool SaveReportStaffPermission(string ReportName, string staffName, string permission, ref string errorMessage)
        {
            bool flag = false;

      
            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, this.ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                // The server's answer is returned, and no local data set is changed.
                if (WebServiceStaff1.SaveReportStaffPermission(UserInfoString, ReportName, staffName, permission, ref errorMessage ))
                {
                    flag = true;
                }
                else
                { 
                    errorMessage = errorMessage + "错误代码：201211271043。保存报表员工权限失败。\n";
                }
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex;
                errorMessage = errorMessage + "错误代码：201211271044。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// 装载某报表的员工权限
        /// </summary>
        /// <param name="reportName">报表名称</param>
        /// <param name="peportStaffPermissionDS">报表员工权限记录集</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns>成功(true) or 失败(false)</returns>
        public bool LoadReportStaffPermission(string reportName, ref DataSet peportStaffPermissionDS, ref string errorMessage)
        {
            bool flag = false; 
            try
            {
                WebServiceStaff.WebServiceStaff WebServiceStaff1 = new WebServiceStaff.WebServiceStaff();
                string url = WebServiceStaff1.Url;
                ClassData.SetUrl(ref url, this.ServerAddress);
                WebServiceStaff1.Url = url;
                ServicePointManager.Expect100Continue = false;
                WebServiceStaff1.Credentials = CredentialCache.DefaultCredentials;
                // The caller owns this DataSet. It is cleared and refilled on each call, with no
                // caching flag, so every call goes to the server. The merge happens before the
                // error check, so on a reported error the DataSet still holds what the merge
                // added.
                peportStaffPermissionDS.Clear();
                peportStaffPermissionDS.Merge( WebServiceStaff1.GetReportStaffPermission(this.UserInfoString, reportName, ref errorMessage) );
                if (errorMessage == "")
                {
                    flag = true;
                }
                else
                { 
                    errorMessage = errorMessage + "错误代码：201211271049。装载报表员工权限失败。\n";
                }
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：201211271048。连接服务器失败。\n";
            }
            return flag;
        }

    }  //End of Class ClassStaff
}
