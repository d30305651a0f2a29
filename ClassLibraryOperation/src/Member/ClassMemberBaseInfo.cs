/*
 * Keeps an in-memory list of the current user's members in MemberBaseInfoListDS and routes member
 * edits, integral-ledger calls and password changes to the member web service. The list is filled
 * in one of two ways. Load reads the local OleDb table. LoadIncremental compares the local copy
 * with the server by checksum, fetches only changed rows and rewrites the local table on a
 * background thread. Write methods call the service first and change the cached rows only when it
 * reports success. Results come back as booleans, and error text is appended to a caller-supplied
 * ref string. RowCount must track the row count of Tables[0], because most lookups loop up to it.
 */
using ClassLibraryCommon;
using ClassLibraryOperation.WebServiceMemberBaseInfo;
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace ClassLibraryOperation.Member
{
    /// <summary>
    /// Apart from the volatile loading flag and the background writer thread, no member
    /// synchronizes access to the cached DataSets or fields.
    /// </summary>
    public class ClassMemberBaseInfo
    {
        /// <summary>
        /// Connection string used by the background cache writer. It is set only by
        /// AdjustmentMemberListLocalDatabase just before the thread starts, because a ThreadStart
        /// delegate takes no arguments.
        /// </summary>
        private string LocalCacheDatabaseConnectionString = "";

        /// <summary>
        /// Member numbers that the background writer deletes from the local table. It is handed
        /// over together with addServerDataDS by AdjustmentMemberListLocalDatabase.
        /// </summary>
        private ArrayList deleteLocalData1;

        /// <summary>
        /// Rows fetched from the server that the background writer inserts into the local table.
        /// Each incremental sync replaces this reference with that sync's DataSet.
        /// </summary>
        private DataSet addServerDataDS = new DataSet();

        /// <summary>
        /// Given to ClassData.SetUrl before each web service call, so changing it through
        /// SetServerAddress redirects later calls.
        /// </summary>
        private string ServerAddress = "";

        /// <summary>
        /// Sent with each service request and parsed into ClassUserInfo wherever the user number is
        /// needed for a local query.
        /// </summary>
        private string UserInfoString = "";

        /// <summary>
        /// Tables[0] holds the user's member rows, keyed in practice by 往来单位名称. Most lookups and
        /// cache edits index Tables[0] without checking that it exists, so a load must have run
        /// first.
        /// </summary>
        public DataSet MemberBaseInfoListDS = new DataSet();

        /// <summary>
        /// Mirrors the row count of Tables[0]. Load, LoadIncremental, Add and Delete refresh it.
        /// Several loops use it as their bound, so a row added to the table without updating it is
        /// skipped by those loops.
        /// </summary>
        public int RowCount;

        /// <summary>
        /// True after a successful load. Together with DataSource it decides whether a later load
        /// call can return at once.
        /// </summary>
        public bool Loaded;

        /// <summary>
        /// Set when LoadIntegralRule succeeds. No member of this class clears it after a success,
        /// so the rules are fetched once per instance.
        /// </summary>
        public bool IntegralRuleLoaded;

        /// <summary>
        /// Holds "Local" after Load and "Network" after LoadIncremental. Each loader reuses the
        /// cache only when DataSource holds its own value, so alternating between the two loaders
        /// reloads every time.
        /// </summary>
        public string DataSource = "";

        public DataSet MemberIntegralRuleDS = new DataSet();

        /// <summary>
        /// Together with the member ID and the two dates below, this forms the cache key for the
        /// integral book. GetMemberIntegralBook reuses MemberIntegralBookDS only when the flag is
        /// set and all three values equal the request.
        /// </summary>
        public bool MemberIntegralBookLoaded;

        public string MemberIntegralBookMemberID = "";

        public DateTime MemberIntegralBookBeginDate;

        public DateTime MemberIntegralBookEndDate;

        public DataSet MemberIntegralBookDS = new DataSet();

        public string SelectedMemberID = "";

        /// <summary>
        /// True while LoadIncremental is running. It is volatile so that the polling loop in
        /// GetMemberBaseInfoLoadState, running on another thread, reads the current value on each
        /// check.
        /// </summary>
        public volatile bool loadingMemberBaseInfoList;

        /// <summary>
        /// Copies the server address and the user string once. Later changes must go through
        /// SetServerAddress or SetUserInfoString to reach this instance.
        /// </summary>
        public ClassMemberBaseInfo(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Doubles each single quote so that the value can sit inside a quoted literal, for example
        /// a'b becomes a''b. It is used both for OleDb SQL text and for DataTable filter
        /// expressions.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Called when LoadIncremental finds another load in progress. It waits for that load and
        /// reports its outcome instead of starting a second one. It returns true only if loading
        /// stopped and Loaded is true. A finished but failed load, or one still running after the
        /// last check, returns false and appends the error code.
        /// </summary>
        private bool GetMemberBaseInfoLoadState(ref string ErrorMessage)
        {
            bool flag = false;
            for (int i = 0; i < 180; i++)
            {
                // The sleep comes before the check, so even an already finished load costs one
                // second. 180 rounds cap the wait at about three minutes.
                Thread.Sleep(1000);
                if (!this.loadingMemberBaseInfoList)
                {
                    // Loading has stopped but Loaded is false, so the other load failed. The loop
                    // ends early and flag stays false.
                    if (!this.Loaded)
                    {
                        break;
                    }
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                ErrorMessage += "错误代码：0803060150。装载会员基本信息失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Fills the cache straight from the local database, without any server contact, and marks
        /// the source as "Local". On success RowCount is set from Tables[0]. Only OleDbException is
        /// caught, so other exceptions reach the caller.
        /// </summary>
        public bool Load(string LocalConnectionString, ref string ErrorMessage)
        {
            bool result = false;
            // A cache filled by LoadIncremental has DataSource "Network". It therefore does not
            // satisfy this check, and the local table is read again.
            if (this.Loaded && this.DataSource == "Local")
            {
                result = true;
            }
            else
            {
                try
                {
                    ClassLibraryUserInfo.ClassUserInfo classUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
                    OleDbConnection oleDbConnection = new OleDbConnection(LocalConnectionString);
                    // OleDb binds parameters by position, so the "?" name given below is only a
                    // label. The query keeps only this user's rows flagged as members.
                    OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter("SELECT * FROM 往来单位基本信息 WHERE 用户编号 = ? AND 是否为会员='是'", oleDbConnection);
                    oleDbDataAdapter.SelectCommand.Parameters.AddWithValue("?", Convert.ToString(classUserInfo.UserID));
                    // Clearing before Fill stops rows from an earlier load from staying next to
                    // the freshly read ones.
                    this.MemberBaseInfoListDS.Clear();
                    oleDbDataAdapter.Fill(this.MemberBaseInfoListDS);
                    this.RowCount = this.MemberBaseInfoListDS.Tables[0].Rows.Count;
                    result = true;
                    this.Loaded = true;
                    this.DataSource = "Local";
                }
                catch (OleDbException ex)
                {
                    // Each provider error is appended with its index, message and source before
                    // the generic error code, so one failure can add several blocks of text.
                    for (int i = 0; i < ex.Errors.Count; i++)
                    {
                        ErrorMessage = ErrorMessage + "Index #" + i + "\nMessage: " + ex.Errors[i].Message + "\nSource: " + ex.Errors[i].Source + "\n";
                    }
                    this.Loaded = false;
                    ErrorMessage += "错误代码：0702131023。本地数据库操作失败。\n";
                }
            }
            return result;
        }

        /// <summary>
        /// Creates the member on the server first. Only if the service reports success is a
        /// matching row appended to the cached list, with RowCount updated. A server failure
        /// appends an error code and leaves the cache untouched.
        /// </summary>
        public bool Add(string MID, string MemberName, string Password, string ID, string Sex, string Title, DateTime JoinDate, DateTime Birthday, string Email, string QQ, string MSN, string Tel, string MobTel, string PostCode, string Address, int TotalIntegral, int UsageIntegral, string MemberLevel, string Memo, string aidCode, DateTime validDate, ref string ErrorMessage)
        {
            bool flag = false;
            ClassLibraryUserInfo.ClassUserInfo classUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                // This is a process-wide ServicePointManager setting. It makes the POST body go
                // out without first waiting for an HTTP 100-Continue reply.
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.InsertMemberBaseInfo(this.UserInfoString, MID, MemberName, Password, ID, Sex, Title, JoinDate, Birthday, Email, QQ, MSN, Tel, MobTel, PostCode, Address, TotalIntegral, UsageIntegral, MemberLevel, Memo, aidCode, "是", validDate, ref ErrorMessage))
                {
                    // Before any load there is no table. The server record is still created, but
                    // no cached row is added.
                    if (this.MemberBaseInfoListDS.Tables.Count > 0)
                    {
                        DataRow dataRow = this.MemberBaseInfoListDS.Tables[0].NewRow();
                        dataRow["用户编号"] = classUserInfo.UserID;
                        dataRow["往来单位名称"] = MID;
                        dataRow["姓名"] = MemberName;
                        dataRow["密码"] = Password;
                        dataRow["身份证号"] = ID;
                        dataRow["性别"] = Sex;
                        dataRow["称谓"] = Title;
                        dataRow["入会日期"] = JoinDate;
                        dataRow["生日"] = Birthday;
                        dataRow["email"] = Email;
                        dataRow["QQ"] = QQ;
                        dataRow["MSN"] = MSN;
                        dataRow["联系电话"] = Tel;
                        dataRow["手机电话"] = MobTel;
                        dataRow["邮政编码"] = PostCode;
                        dataRow["邮政地址"] = Address;
                        dataRow["当前总积分"] = TotalIntegral;
                        dataRow["当前可用积分"] = UsageIntegral;
                        dataRow["当前等级"] = MemberLevel;
                        dataRow["说明"] = Memo;
                        dataRow["往来单位助记码"] = aidCode;
                        // Uses the same value that was passed to the service above, so the cached
                        // row matches what the server stored.
                        dataRow["有效"] = "是";
                        dataRow["有效期"] = validDate;
                        this.MemberBaseInfoListDS.Tables[0].Rows.Add(dataRow);
                        this.RowCount = this.MemberBaseInfoListDS.Tables[0].Rows.Count;
                    }
                    flag = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0701201242。新增会员基本信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                // Adding the exception object to the string appends its full ToString text,
                // including the stack trace, not just the message.
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0701201243。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Item 0 is the placeholder, so combo item k maps to row k-1 of Tables[0]. When RowCount
        /// is 0, only the placeholder is added and Tables[0] is never read.
        /// </summary>
        public void FillComboBox(ref ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < this.RowCount; i++)
            {
                string item = this.MemberBaseInfoListDS.Tables[0].Rows[i]["会员基本信息"].ToString();
                CB.Items.Add(item);
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// Modes 1 and 2 add different placeholder texts, and 0 or any other value adds none. The
        /// offset between combo index and row index is therefore 1 or 0 depending on the mode, and
        /// callers that map a selection back to a row must use the same offset.
        /// </summary>
        public void FillComboBox(ref ComboBox CB, int FillMode)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            switch (FillMode)
            {
                case 1:
                    CB.Items.Add("- 请选择 -");
                    break;
                case 2:
                    CB.Items.Add("- 请输入或选择 -");
                    break;
                case 0:
                    break;
            }
            for (int i = 0; i < this.RowCount; i++)
            {
                string item = this.MemberBaseInfoListDS.Tables[0].Rows[i]["会员基本信息"].ToString();
                CB.Items.Add(item);
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// Runs LoadIncremental first, which may contact the server or wait up to about three
        /// minutes for another load, then scans the cache ignoring case. For example "ab12" matches
        /// a row holding "AB12". It returns false both when the member is absent and when loading
        /// fails; only ErrorMessage tells these apart.
        /// </summary>
        public bool MemberIDExist(string localConnectionString, string MID, ref string ErrorMessage)
        {
            bool result = false;
            if (this.LoadIncremental(localConnectionString, ref ErrorMessage))
            {
                for (int i = 0; i < this.RowCount; i++)
                {
                    if (this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == MID.ToUpper())
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same lookup as the overload above, but on a match it also copies the level, name and
        /// mobile phone from the cached row into the ref arguments. When there is no match they
        /// keep the caller's values.
        /// </summary>
        public bool MemberIDExist(string localConnectionString, string MID, ref string memberName, ref string memberLevel, ref string mobilPhone, ref string errorMessage)
        {
            bool result = false;
            if (this.LoadIncremental(localConnectionString, ref errorMessage))
            {
                for (int i = 0; i < this.RowCount; i++)
                {
                    if (this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == MID.ToUpper())
                    {
                        memberLevel = this.MemberBaseInfoListDS.Tables[0].Rows[i]["当前等级"].ToString();
                        memberName = this.MemberBaseInfoListDS.Tables[0].Rows[i]["姓名"].ToString();
                        mobilPhone = this.MemberBaseInfoListDS.Tables[0].Rows[i]["手机电话"].ToString();
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Asks the server directly and ignores the cache. False means either "not found" or a
        /// failed call; the caller can tell them apart only by whether ErrorMessage grew.
        /// </summary>
        public bool MemberIDExistInNetwork(string memberID, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                result = webServiceMemberBaseInfo.MemberIDExistInNetwork(this.UserInfoString, memberID, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0711091055。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Looks the member up in the cache with an exact, case-sensitive comparison, unlike
        /// Update's upper-cased one. A member missing from the cache is reported without contacting
        /// the server. Otherwise the server delete runs first.
        /// </summary>
        public bool Delete(string ShortName, ref string ErrorMessage)
        {
            bool result = false;
            int foundIndex = -1;
            bool flag = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == ShortName)
                {
                    foundIndex = i;
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                try
                {
                    WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                    string Url = webServiceMemberBaseInfo.Url;
                    ClassData.SetUrl(ref Url, this.ServerAddress);
                    webServiceMemberBaseInfo.Url = Url;
                    ServicePointManager.Expect100Continue = false;
                    if (webServiceMemberBaseInfo.DeleteMemberBaseInfo(this.UserInfoString, ShortName, ref ErrorMessage))
                    {
                        // The row is removed only after the server confirms. RowCount is refreshed
                        // because the loops in this class use it as their bound.
                        this.MemberBaseInfoListDS.Tables[0].Rows.RemoveAt(foundIndex);
                        this.RowCount = this.MemberBaseInfoListDS.Tables[0].Rows.Count;
                        result = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0701171603。删除会员基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage += ex;
                    ErrorMessage += "错误代码：0701171604。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0701171605。该会员基本信息不存在。\n";
            }
            return result;
        }

        /// <summary>
        /// Requires the member to be in the cache, matched ignoring case. It then sends the full
        /// record to the server and, on success, copies the same values into the cached row.
        /// </summary>
        public bool Update(string MID, string MemberName, string Password, string ID, string Sex, string Title, DateTime JoinDate, DateTime Birthday, string Email, string QQ, string MSN, string Tel, string MobTel, string PostCode, string Address, string MemberLevel, string Memo, string aidCode, DateTime validDate, ref string ErrorMessage)
        {
            bool result = false;
            bool flag = false;
            int foundIndex = -1;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == MID.ToUpper())
                {
                    foundIndex = i;
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                try
                {
                    WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                    string Url = webServiceMemberBaseInfo.Url;
                    ClassData.SetUrl(ref Url, this.ServerAddress);
                    webServiceMemberBaseInfo.Url = Url;
                    ServicePointManager.Expect100Continue = false;
                    if (webServiceMemberBaseInfo.UpdateMemberBaseInfo(this.UserInfoString, MID, MemberName, Password, ID, Sex, Title, JoinDate, Birthday, Email, QQ, MSN, Tel, MobTel, PostCode, Address, MemberLevel, Memo, aidCode, validDate, ref ErrorMessage))
                    {
                        // Only the fields sent to the service are copied. 当前总积分, 当前可用积分 and 有效
                        // keep their cached values.
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["姓名"] = MemberName;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["密码"] = Password;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["身份证号"] = ID;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["性别"] = Sex;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["称谓"] = Title;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["入会日期"] = JoinDate;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["生日"] = Birthday;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["email"] = Email;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["QQ"] = QQ;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["MSN"] = MSN;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["联系电话"] = Tel;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["手机电话"] = MobTel;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["邮政编码"] = PostCode;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["邮政地址"] = Address;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["当前等级"] = MemberLevel;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["说明"] = Memo;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["往来单位助记码"] = aidCode;
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["有效期"] = validDate;
                        result = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0701201305。更新会员基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage += ex;
                    ErrorMessage += "错误代码：0701201306。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0701201307。该会员基本信息不存在。\n";
            }
            return result;
        }

        /// <summary>
        /// Checks the card number without the validity-date test.
        /// </summary>
        public bool IsValidMID(string MID, ref string ErrorMessage)
        {
            return this.IsValidMID(MID, false, ref ErrorMessage);
        }

        /// <summary>
        /// Returns true without contacting the server for IDs that fall in the locally accepted
        /// case described below. Any other ID of eight or more characters is checked by the
        /// service. With checkDeadline set, the service also applies its validity-date check. The
        /// result variable shares the method's name.
        /// </summary>
        public bool IsValidMID(string MID, bool checkDeadline, ref string ErrorMessage)
        {
            bool IsValidMID = false;
            // The else branch, which accepts the ID locally, runs only when all of these hold: the
            // ID is exactly eight characters, ClassData.StringCompare against "00000050" returns
            // -1, and either StringCompare against "00000000" returns 1 or the ID equals
            // "00000000". Every other ID falls into this branch.
            if ((ClassData.StringCompare(MID, "00000000") != 1 && !(MID == "00000000")) || (ClassData.StringCompare(MID, "00000050") != -1 || MID.Length != 8))
            {
                // IDs shorter than eight characters that get this far return false without any
                // message. An unchanged ErrorMessage together with false therefore means the ID
                // was too short.
                if (MID.Length >= 8)
                {
                    try
                    {
                        WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                        string Url = webServiceMemberBaseInfo.Url;
                        ClassData.SetUrl(ref Url, this.ServerAddress);
                        webServiceMemberBaseInfo.Url = Url;
                        ServicePointManager.Expect100Continue = false;
                        if (checkDeadline)
                        {
                            if (webServiceMemberBaseInfo.IsValidAndActiveMID(this.UserInfoString, MID, ref ErrorMessage))
                            {
                                IsValidMID = true;
                            }
                            else if (ErrorMessage != "" && ErrorMessage.IndexOf("过期") < 0 && ErrorMessage.IndexOf("不存在") < 0)
                            {
                                ErrorMessage += "错误代码：0809121055。检查会员卡号失败。\n";
                            }
                        }
                        else if (webServiceMemberBaseInfo.IsValidMID(this.UserInfoString, MID, ref ErrorMessage))
                        {
                            IsValidMID = true;
                        }
                        else if (ErrorMessage != "")
                        {
                            ErrorMessage += "错误代码：0612041126。检查会员卡号失败。\n";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is kept here, not the full exception text
                        // used elsewhere.
                        ErrorMessage += ex.Message;
                        ErrorMessage += "错误代码：0612041125。检查会员卡号失败。";
                    }
                }
            }
            else
            {
                IsValidMID = true;
            }
            return IsValidMID;
        }

        /// <summary>
        /// Fetches the integral rules once and keeps them in MemberIntegralRuleDS. Later calls
        /// return true at once, because nothing in this class clears IntegralRuleLoaded after a
        /// success.
        /// </summary>
        public bool LoadIntegralRule(ref string ErrorMessage)
        {
            bool result = false;
            if (this.IntegralRuleLoaded)
            {
                result = true;
            }
            else
            {
                try
                {
                    WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                    string Url = webServiceMemberBaseInfo.Url;
                    ClassData.SetUrl(ref Url, this.ServerAddress);
                    webServiceMemberBaseInfo.Url = Url;
                    ServicePointManager.Expect100Continue = false;
                    // The service call authenticates with the process's default Windows
                    // credentials.
                    webServiceMemberBaseInfo.Credentials = CredentialCache.DefaultCredentials;
                    this.MemberIntegralRuleDS.Clear();
                    // Clear then Merge keeps the same DataSet instance, so references that callers
                    // already hold to MemberIntegralRuleDS see the new rows.
                    this.MemberIntegralRuleDS.Merge(webServiceMemberBaseInfo.GetMemberIntegralRule(this.UserInfoString, ref ErrorMessage));
                    // Success is judged only by ErrorMessage staying empty. A caller that passes
                    // in a non-empty message gets false even when the service returned rules.
                    if (ErrorMessage == "")
                    {
                        this.IntegralRuleLoaded = true;
                        result = true;
                    }
                    else
                    {
                        this.IntegralRuleLoaded = false;
                        ErrorMessage += "错误代码：0702041539。装载会员积分规则失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    this.IntegralRuleLoaded = false;
                    ErrorMessage += ex.Message;
                    ErrorMessage += "错误代码：0702041540。连接数据库失败。\n";
                }
            }
            return result;
        }

        /// <summary>
        /// Sends the new rule settings to the server. MemberIntegralRuleDS and IntegralRuleLoaded
        /// are left as they are, so a later LoadIntegralRule on this instance returns the rules it
        /// loaded before.
        /// </summary>
        public bool UpdateIntegralRule(string IntegralMode, DateTime StartDate, string AutoGrade, decimal IntegralRate, string FunctionState, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.UpdateIntegralRule(this.UserInfoString, IntegralMode, StartDate, AutoGrade, IntegralRate, FunctionState, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0702041616。更新会员积分规则失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0702041617。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Finds a cached member row by exact 往来单位名称 through DataTable.Select, with quotes escaped
        /// so that a name such as O'Neil stays one literal. It returns the first match, or null
        /// when there is none. Tables[0] must exist.
        /// </summary>
        public DataRow Decode(string MID)
        {
            DataRow result = null;
            string filterExpression = "往来单位名称 = '" + EscapeSqlText(MID) + "'";
            DataRow[] array = this.MemberBaseInfoListDS.Tables[0].Select(filterExpression);
            if (array.Length > 0)
            {
                result = array[0];
            }
            return result;
        }

        /// <summary>
        /// Posts one integral ledger entry to the server. The cached 当前总积分 and 当前可用积分 columns are
        /// not adjusted here.
        /// </summary>
        public bool InsertIntegral(string MID, DateTime BillDate, string OperationCategory, string BillID, string Abstract, decimal IncreaseTotalIntegral, decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral, decimal DecreaseUsageIntegral, string AutoGrade, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.InsertIntegral(this.UserInfoString, MID, BillDate, OperationCategory, BillID, Abstract, IncreaseTotalIntegral, DecreaseTotalIntegral, IncreaseUsageIntegral, DecreaseUsageIntegral, AutoGrade, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0703151851。新增会员积分失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0703151852。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Both the new and the old member number and category go to the service in one call. The
        /// cached member rows are not touched.
        /// </summary>
        public bool UpdateIntegral(string MID, string OldMID, DateTime BillDate, string OperationCategory, string OldCategory, string BillID, string Abstract, decimal IncreaseTotalIntegral, decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral, decimal DecreaseUsageIntegral, string AutoGrade, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.UpdateIntegral(this.UserInfoString, MID, OldMID, BillDate, OperationCategory, OldCategory, BillID, Abstract, IncreaseTotalIntegral, DecreaseTotalIntegral, IncreaseUsageIntegral, DecreaseUsageIntegral, AutoGrade, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0703151853。更新会员积分失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0703151854。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Removes a ledger entry on the server only. The cache is not touched.
        /// </summary>
        public bool DeleteIntegral(string MID, string OperationCategory, string BillID, string AutoGrade, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.DeleteIntegral(this.UserInfoString, MID, OperationCategory, BillID, AutoGrade, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0703211116。删除会员积分失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0703211117。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// The server fills MID through ref with the member tied to the category and bill. Because
        /// ErrorMessage accumulates, the extra code is added whenever it is non-empty after the
        /// call, including text the caller passed in.
        /// </summary>
        public bool IntegralItemExist(string OperationCategory, string BillID, ref string MID, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                result = webServiceMemberBaseInfo.IntegralItemExist(this.UserInfoString, OperationCategory, BillID, ref MID, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0703211909。检查会员积分明细账失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0703211910。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Fetches a member's integral ledger for a date range and keeps it in
        /// MemberIntegralBookDS. A repeated request for the same member and dates is answered from
        /// the cache. As in LoadIntegralRule, success needs ErrorMessage to stay empty.
        /// </summary>
        public bool GetMemberIntegralBook(string MemberID, DateTime BeginDate, DateTime EndDate, ref string ErrorMessage)
        {
            bool result = false;
            if (this.MemberIntegralBookLoaded && this.MemberIntegralBookMemberID == MemberID && this.MemberIntegralBookBeginDate == BeginDate && this.MemberIntegralBookEndDate == EndDate)
            {
                result = true;
            }
            else
            {
                try
                {
                    WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                    string Url = webServiceMemberBaseInfo.Url;
                    ClassData.SetUrl(ref Url, this.ServerAddress);
                    webServiceMemberBaseInfo.Url = Url;
                    ServicePointManager.Expect100Continue = false;
                    webServiceMemberBaseInfo.Credentials = CredentialCache.DefaultCredentials;
                    this.MemberIntegralBookDS.Clear();
                    this.MemberIntegralBookDS.Merge(webServiceMemberBaseInfo.GetMemberIntegralBook(this.UserInfoString, MemberID, BeginDate, EndDate, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        // The key is stored only on success. After a failure the loaded flag is
                        // false, so the next call fetches again even for the same key.
                        this.MemberIntegralBookLoaded = true;
                        this.MemberIntegralBookMemberID = MemberID;
                        this.MemberIntegralBookBeginDate = BeginDate;
                        this.MemberIntegralBookEndDate = EndDate;
                        result = true;
                    }
                    else
                    {
                        this.MemberIntegralBookLoaded = false;
                        ErrorMessage += "错误代码：0703241128。装载会员积分明细账失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    this.MemberIntegralBookLoaded = false;
                    ErrorMessage += ex.Message;
                    ErrorMessage += "错误代码：0703241129。装载会员积分明细账失败。\n";
                }
            }
            return result;
        }

        /// <summary>
        /// Has three outcomes. True means the service found the member. False with a message means
        /// the call failed. False with an empty message means no such member: the outputs are then
        /// set to the fixed name text, an empty level and zero balance.
        /// </summary>
        public bool GetMemberPrepaidInfo(string MemberID, ref string MemberName, ref string MemberLevel, ref decimal prepaidBalance, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.GetMemberPrepaidInfo(this.UserInfoString, MemberID, ref MemberName, ref MemberLevel, ref prepaidBalance, ref ErrorMessage))
                {
                    result = true;
                }
                else if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0805091027。检查会员卡储值明细账失败。\n";
                }
                else
                {
                    MemberName = "无此会员";
                    MemberLevel = "";
                    prepaidBalance = new decimal(0);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0805091028。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Same three-way result as GetMemberPrepaidInfo, but for the total and usable integral.
        /// When no member is found, both integral values are set to zero.
        /// </summary>
        public bool GetMemberIntegralInfo(string MemberID, ref string MemberName, ref string MemberLevel, ref decimal TotalIntegral, ref decimal UsageIntegral, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.GetMemberIntegralInfo(this.UserInfoString, MemberID, ref MemberName, ref MemberLevel, ref TotalIntegral, ref UsageIntegral, ref ErrorMessage))
                {
                    result = true;
                }
                else if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0703211909。检查会员积分明细账失败。\n";
                }
                else
                {
                    MemberName = "无此会员";
                    MemberLevel = "";
                    TotalIntegral = new decimal(0);
                    UsageIntegral = new decimal(0);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0703211910。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Asks the server to recompute the level of every member under gradeMode. The cached 当前等级
        /// values are not refreshed.
        /// </summary>
        public bool ResetAllMemberLevel(string gradeMode, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.ResetAllMemberLevel(this.UserInfoString, gradeMode, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0704031404。重新设置所有会员的会员等级信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0704031405。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// The old number must exist in the cache, matched ignoring case. After the server renames
        /// the member, only the cached row's 往来单位名称 changes. The integral-book cache key is left as
        /// it is.
        /// </summary>
        public bool UpdateMemberID(string OldMemberID, string NewMemberID, ref string ErrorMessage)
        {
            bool result = false;
            bool flag = false;
            int foundIndex = -1;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == OldMemberID.ToUpper())
                {
                    foundIndex = i;
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                try
                {
                    WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                    string Url = webServiceMemberBaseInfo.Url;
                    ClassData.SetUrl(ref Url, this.ServerAddress);
                    webServiceMemberBaseInfo.Url = Url;
                    ServicePointManager.Expect100Continue = false;
                    if (webServiceMemberBaseInfo.UpdateMemberID(this.UserInfoString, OldMemberID, NewMemberID, ref ErrorMessage))
                    {
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["往来单位名称"] = NewMemberID;
                        result = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0704091716。更新会员基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage += ex;
                    ErrorMessage += "错误代码：0704091717。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0704091718。该会员基本信息不存在。\n";
            }
            return result;
        }

        /// <summary>
        /// False covers both "not used" and a failed call. A false reply from the service adds no
        /// error code, so only a caught exception leaves text behind.
        /// </summary>
        public bool MemberIDUsed(string MemberID, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.MemberIDUsed(this.UserInfoString, MemberID, ref ErrorMessage))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0704091835。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Unlike the other methods, this resets ErrorMessage at the start instead of appending to
        /// it. It always returns the DataSet created here, which stays empty when the call throws.
        /// </summary>
        public DataSet FindMember(string keyword, ref string ErrorMessage)
        {
            DataSet DS = new DataSet();
            ErrorMessage = "";
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                webServiceMemberBaseInfo.Credentials = CredentialCache.DefaultCredentials;
                DS.Clear();
                DS.Merge(webServiceMemberBaseInfo.FindMember(this.UserInfoString, keyword, ref ErrorMessage));
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                ErrorMessage += "错误代码：0801171747。连接数据库失败。\n";
            }
            return DS;
        }

        /// <summary>
        /// Searches the cache for rows whose name, aid code, member number, phones, Email, QQ or
        /// MSN contain Code, sorted by 往来单位名称. Tables[0] must exist.
        /// </summary>
        public DataRow[] DecodeByAidCode(string Code)
        {
            // The LIKE wildcards are wrapped in brackets so that they match literally, and "[" is
            // handled first. For example "a%b" becomes "a[%]b". If "[" were handled afterwards,
            // that result would turn into "a[[]%]b".
            Code = Code.Replace("[", "[[]");
            Code = Code.Replace("%", "[%]");
            Code = Code.Replace("*", "[*]");
            Code = Code.Replace("'", "''");
            // Each column is matched as a substring. For example, Code 12 matches a row whose
            // phone number or member number merely contains 12.
            string filterExpression = "姓名 LIKE '%" + Code + "%' OR 往来单位助记码 LIKE '%" + Code + "%' OR 往来单位名称 LIKE '%" + Code + "%' OR 联系电话 LIKE '%" + Code + "%' OR Email LIKE '%" + Code + "%' OR QQ LIKE '%" + Code + "%' OR MSN LIKE '%" + Code + "%' OR 手机电话 LIKE '%" + Code + "%'";
            return this.MemberBaseInfoListDS.Tables[0].Select(filterExpression, "往来单位名称 ASC");
        }

        /// <summary>
        /// Updates the level on the server, then on success sets 当前等级 on the first cached row
        /// matching MID ignoring case. The cache step is skipped when no table is loaded.
        /// </summary>
        public bool UpdateMemberLevel(string MID, string MemberLevel, ref string ErrorMessage)
        {
            bool flag = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.UpdateMemberLevel(this.UserInfoString, MID, MemberLevel, ref ErrorMessage))
                {
                    flag = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0805151040。更新会员等级信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0805151041。连接服务器失败。\n";
            }
            if (flag && this.MemberBaseInfoListDS.Tables.Count > 0)
            {
                for (int i = 0; i < this.RowCount; i++)
                {
                    if (this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == MID.ToUpper())
                    {
                        this.MemberBaseInfoListDS.Tables[0].Rows[i]["当前等级"] = MemberLevel;
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns the password the server reports. It returns an empty string when the call
        /// throws, with the reason appended to errorMessage.
        /// </summary>
        public string GetMemberPassword(string memberID, ref string errorMessage)
        {
            string MemberPassword = "";
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                MemberPassword = webServiceMemberBaseInfo.GetMemberPassword(this.UserInfoString, memberID, ref errorMessage);
            }
            catch (Exception ex)
            {
                errorMessage += ex;
                errorMessage += "错误代码：0805151610。连接服务器失败。\n";
            }
            return MemberPassword;
        }

        /// <summary>
        /// Needs the member in the cache, matched ignoring case, before contacting the server. On
        /// success the cached 密码 is emptied to match.
        /// </summary>
        public bool ClearPassword(string MID, ref string ErrorMessage)
        {
            bool flag = false;
            bool found = false;
            int foundIndex = -1;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == MID.ToUpper())
                {
                    foundIndex = i;
                    found = true;
                    break;
                }
            }
            if (found)
            {
                try
                {
                    WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                    string Url = webServiceMemberBaseInfo.Url;
                    ClassData.SetUrl(ref Url, this.ServerAddress);
                    webServiceMemberBaseInfo.Url = Url;
                    ServicePointManager.Expect100Continue = false;
                    if (webServiceMemberBaseInfo.ClearPassword(this.UserInfoString, MID, ref ErrorMessage))
                    {
                        this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["密码"] = "";
                        flag = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0805260937。清除会员消费密码失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage += ex;
                    ErrorMessage += "错误代码：0805260938。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0805260939。该会员基本信息不存在。\n";
            }
            return flag;
        }

        /// <summary>
        /// Unlike ClearPassword, this does not require the member to be cached. The server change
        /// alone decides the result, and the cached 密码 is updated only if a matching row is found.
        /// </summary>
        public bool ChangePassword(string MID, string oldPassword, string newPassword, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.ChangePassword(this.UserInfoString, MID, oldPassword, newPassword, ref ErrorMessage))
                {
                    int foundIndex = -1;
                    for (int i = 0; i < this.RowCount; i++)
                    {
                        if (this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == MID.ToUpper())
                        {
                            foundIndex = i;
                            this.MemberBaseInfoListDS.Tables[0].Rows[foundIndex]["密码"] = newPassword;
                            break;
                        }
                    }
                    result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0805261032。修改会员消费密码失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0805261033。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Sends every listed ID in one delimited string. On success each ID's cached integral
        /// values are zeroed and its level set. A false reply from the service adds no error code
        /// of its own.
        /// </summary>
        public bool ClearIntegralAndMoneyBalance(ArrayList memberIDs, ref string errorMessage)
        {
            bool result = false;
            string MemberIDString = this.GetMemberIDString(memberIDs);
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.ClearIntegralAndMoneyBalance(this.UserInfoString, MemberIDString, ref errorMessage))
                {
                    for (int i = 0; i < memberIDs.Count; i++)
                    {
                        string memberID = memberIDs[i].ToString();
                        this.ClearIntegralInDS(memberID);
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                errorMessage += ex;
                errorMessage += "错误代码：0808220931。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Joins the trimmed IDs with a backslash before each and one after the last. For example
        /// "A1" and " B2 " give \A1\B2\. An empty list gives an empty string with no separator.
        /// </summary>
        private string GetMemberIDString(ArrayList memberIDs)
        {
            string text = "";
            for (int i = 0; i < memberIDs.Count; i++)
            {
                text = text + "\\" + memberIDs[i].ToString().Trim();
            }
            if (text.Length > 0)
            {
                text += "\\";
            }
            return text;
        }

        /// <summary>
        /// Sets one validity date for all listed members on the server, then writes the same date
        /// into their cached rows.
        /// </summary>
        public bool SetMemberValidDate(ArrayList memberIDs, DateTime validDate, ref string errorMessage)
        {
            bool flag = false;
            string MemberIDString = this.GetMemberIDString(memberIDs);
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                // This assigns the service's result to flag and tests it, so a false reply returns
                // false without adding an error code.
                if (flag = webServiceMemberBaseInfo.SetMemberValidDate(this.UserInfoString, MemberIDString, validDate, ref errorMessage))
                {
                    for (int i = 0; i < memberIDs.Count; i++)
                    {
                        string memberID = memberIDs[i].ToString();
                        this.UpdateMemberValidDate(memberID, validDate);
                    }
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                errorMessage += ex;
                errorMessage += "错误代码：0808221107。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Extends validity on the server by addDays for all listed members, then shifts each
        /// cached date by the same amount. A negative value moves dates back.
        /// </summary>
        public bool MemberValidAddDays(ArrayList memberIDs, int addDays, ref string errorMessage)
        {
            bool flag = false;
            string MemberIDString = this.GetMemberIDString(memberIDs);
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.MemberValidAddDays(this.UserInfoString, MemberIDString, addDays, ref errorMessage))
                {
                    for (int i = 0; i < memberIDs.Count; i++)
                    {
                        string memberID = memberIDs[i].ToString();
                        this.UpdateMemberValidDateAddDays(memberID, addDays);
                    }
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                errorMessage += ex;
                errorMessage += "错误代码：0808221107。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Shifts the cached 有效期 of the first row whose 往来单位名称 equals memberID exactly. The stored
        /// value is round-tripped through ToString and TryParse, so the current culture's date
        /// format applies.
        /// </summary>
        private void UpdateMemberValidDateAddDays(string memberID, int addDays)
        {
            for (int i = 0; i < this.MemberBaseInfoListDS.Tables[0].Rows.Count; i++)
            {
                string text = this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                if (memberID == text)
                {
                    DateTime dateTime = new DateTime(2999, 12, 31, 0, 0, 0, 0);
                    DateTime dateTime2;
                    // Rows whose date does not parse, or is not before the cutoff built above, are
                    // left unchanged. Otherwise a date 10 days before the cutoff with addDays 30
                    // ends up 20 days past it.
                    if (!DateTime.TryParse(this.MemberBaseInfoListDS.Tables[0].Rows[i]["有效期"].ToString(), out dateTime2) || !(dateTime2 < dateTime))
                    {
                        break;
                    }
                    DateTime dateTime3 = dateTime2.AddDays((double)addDays);
                    this.MemberBaseInfoListDS.Tables[0].Rows[i]["有效期"] = dateTime3;
                    return;
                }
            }
        }

        /// <summary>
        /// Writes the date into the first row whose 往来单位名称 matches exactly. It loops over
        /// Rows.Count rather than RowCount.
        /// </summary>
        private void UpdateMemberValidDate(string memberID, DateTime validDate)
        {
            for (int i = 0; i < this.MemberBaseInfoListDS.Tables[0].Rows.Count; i++)
            {
                string text = this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                if (memberID == text)
                {
                    this.MemberBaseInfoListDS.Tables[0].Rows[i]["有效期"] = validDate;
                    break;
                }
            }
        }

        /// <summary>
        /// Mirrors the server reset in the cache: both integral columns become 0 and the level is
        /// set to the fixed text, for the first exact match only.
        /// </summary>
        private void ClearIntegralInDS(string memberID)
        {
            for (int i = 0; i < this.MemberBaseInfoListDS.Tables[0].Rows.Count; i++)
            {
                string text = this.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                if (memberID == text)
                {
                    this.MemberBaseInfoListDS.Tables[0].Rows[i]["当前总积分"] = 0;
                    this.MemberBaseInfoListDS.Tables[0].Rows[i]["当前可用积分"] = 0;
                    this.MemberBaseInfoListDS.Tables[0].Rows[i]["当前等级"] = "无等级";
                    break;
                }
            }
        }

        /// <summary>
        /// Affects later calls only. The cached DataSets and their Loaded flags stay as they are,
        /// so a cache filled for the previous user is reused until a reload.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            this.UserInfoString = UIS;
        }

        /// <summary>
        /// Later service calls pass this address to ClassData.SetUrl. Already cached data is kept.
        /// </summary>
        public void SetServerAddress(string SA)
        {
            this.ServerAddress = SA;
        }

        /// <summary>
        /// Passes the member's online-state request to the server. The online info and the allow
        /// and forbid flags come back through ref arguments.
        /// </summary>
        public bool LoadSelectedMemberState(ref string oneMenberOnlineInfo, ref bool IsAllow, ref bool IsForbid, string memberID, ref string errorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.LoadSelectedMemberState(this.UserInfoString, ref oneMenberOnlineInfo, ref IsAllow, ref IsForbid, memberID, ref errorMessage))
                {
                    result = true;
                }
                else
                {
                    errorMessage += "错误代码：0903201730。加载选中会员状态失败。\n";
                }
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + "错误代码：0903201659。" + ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// Sends the rows of tempDS to the server's import call. The cached member list is not
        /// updated, so imported members appear only after a reload.
        /// </summary>
        public bool ImportOneMemberInfo(DataSet tempDS, ref string errorMessage)
        {
            bool result = false;
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                if (webServiceMemberBaseInfo.ImportOneMemberInfo(this.UserInfoString, tempDS, ref errorMessage))
                {
                    result = true;
                }
                else
                {
                    errorMessage += "错误代码：0908241520。导入会员基本信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + "错误代码：0908241521。导入会员基本信息失败。\n" + ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// Reads this user's member rows from the local table into the given DataSet, through
        /// ClassDatabase. The user number is escaped before it is placed in the SQL text.
        /// </summary>
        private bool MemberListLocalDataSet(string localConnectionString, ref DataSet MemberBaseInfoListDS, ref string errorMessage)
        {
            ClassLibraryUserInfo.ClassUserInfo classUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            string cmdText = "select * from 往来单位基本信息 where 用户编号='" + EscapeSqlText(classUserInfo.UserID) + "' AND 是否为会员='是'";
            bool flag = ClassDatabase.LocalSelectDataSet(localConnectionString, cmdText, ref MemberBaseInfoListDS, ref errorMessage);
            return flag;
        }

        private bool GetMemberListIncremental(DataSet localDataCheckSum, ref string deleteCommand, ref DataSet addServerDataDS, ref string errorMessage)
        {
            bool result = false;
            byte[] buffer = ClassData.CompressDataSet(localDataCheckSum);
            try
            {
                WebServiceMemberBaseInfo.WebServiceMemberBaseInfo webServiceMemberBaseInfo = new WebServiceMemberBaseInfo.WebServiceMemberBaseInfo();
                string Url = webServiceMemberBaseInfo.Url;
                ClassData.SetUrl(ref Url, this.ServerAddress);
                webServiceMemberBaseInfo.Url = Url;
                ServicePointManager.Expect100Continue = false;
                webServiceMemberBaseInfo.Credentials = CredentialCache.DefaultCredentials;
                byte[] compressDataSet = webServiceMemberBaseInfo.GetMemberListIncremental(this.UserInfoString, buffer, ref deleteCommand, ref result, ref errorMessage);
                if (result)
                {
                    addServerDataDS = ClassData.DecompressDataSet(compressDataSet);
                }
            }
            catch (Exception ex)
            {
                errorMessage += ex.Message;
                errorMessage += "错误代码：201206250911。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Brings the cached member list up to date with the server, starting from the local
        /// database copy. When fewer than 100 rows are cached locally, it reloads everything and
        /// overwrites the local table. Otherwise it compares checksums and fetches only the changed
        /// rows. A second caller arriving during a load waits for that load instead of starting
        /// another.
        /// </summary>
        public bool LoadIncremental(string localConnectionString, ref string errorMessage)
        {
            bool result = false;
            ClassLibraryUserInfo.ClassUserInfo classUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            if (this.loadingMemberBaseInfoList)
            {
                // Another load is in progress. This call waits for it and reports its outcome
                // rather than loading again.
                result = this.GetMemberBaseInfoLoadState(ref errorMessage);
            }
            else
            {
                this.loadingMemberBaseInfoList = true;
                // Only a network-sourced cache is reused. After Load the source is "Local", so a
                // full sync still runs.
                if (this.Loaded && this.DataSource == "Network")
                {
                    result = true;
                }
                else
                {
                    try
                    {
                        // The cache is emptied and Loaded cleared before reading. If anything
                        // below fails, the instance is left unloaded rather than half-filled.
                        this.MemberBaseInfoListDS.Clear();
                        this.RowCount = 0;
                        this.Loaded = false;
                        ClassData.GetCheckSumDataSetStruct1();
                        result = this.MemberListLocalDataSet(localConnectionString, ref this.MemberBaseInfoListDS, ref errorMessage);
                        if (result)
                        {
                            // Fewer than 100 local rows triggers a full download and overwrites
                            // the user's local member rows. A larger local copy is synced
                            // incrementally instead.
                            if (this.MemberBaseInfoListDS.Tables[0].Rows.Count < 100)
                            {
                                result = this.MemberListLoadFull(ref this.MemberBaseInfoListDS, ref errorMessage);
                                if (result)
                                {
                                    ClassLibraryOperation.DataTransport.ClassDataTransport.OverWriteLocalDatabase(localConnectionString, "往来单位基本信息", "用户编号='" + EscapeSqlText(classUserInfo.UserID) + "' AND 是否为会员='是'", this.MemberBaseInfoListDS);
                                }
                            }
                            else
                            {
                                DataSet serverCheckDataSet = this.MemberListCheckDataLoad(ref result, ref errorMessage);
                                if (result)
                                {
                                    ArrayList deleteIDs = new ArrayList();
                                    ArrayList loadIDs = new ArrayList();
                                    // Compares local and server checksums per member number.
                                    // deleteIDs gets the numbers to remove; loadIDs gets the
                                    // numbers to fetch.
                                    this.GetSynchronizeCommand(this.MemberBaseInfoListDS, serverCheckDataSet, ref deleteIDs, ref loadIDs);
                                    DataSet incrementalDataSet = new DataSet();
                                    // When nothing changed, result stays true from the checksum
                                    // load, and the empty incrementalDataSet still lets the
                                    // deletions below be applied.
                                    if (loadIDs.Count > 0)
                                    {
                                        result = this.MemberListLoadIncremental(loadIDs, ref incrementalDataSet, ref errorMessage);
                                    }
                                    if (result)
                                    {
                                        // The in-memory list is corrected at once. The local
                                        // database is updated on a background thread, so this
                                        // method can return before the local table is rewritten.
                                        ClassData.AdjustmentLocalListDS(deleteIDs, "往来单位名称", incrementalDataSet, ref this.MemberBaseInfoListDS);
                                        this.AdjustmentMemberListLocalDatabase(localConnectionString, deleteIDs, incrementalDataSet);
                                    }
                                }
                            }
                        }
                        // RowCount, DataSource and Loaded are set together only on success, which
                        // keeps lookups bounded by RowCount consistent with Tables[0].
                        if (result)
                        {
                            this.RowCount = this.MemberBaseInfoListDS.Tables[0].Rows.Count;
                            this.DataSource = "Network";
                            this.Loaded = true;
                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Loaded = false;
                        errorMessage += ex.Message;
                        errorMessage += "错误代码：201207062342。连接数据库失败。\n";
                    }
                }
                // Cleared after the try and catch, so a caught failure also releases waiting
                // callers. They then see Loaded false and report failure.
                this.loadingMemberBaseInfoList = false;
            }
            return result;
        }

        /// <summary>
        /// Clears the DataSet and downloads all member rows of the table through
        /// ClassDataTransport, using this instance's user string and server address.
        /// </summary>
        private bool MemberListLoadFull(ref DataSet MemberListDS, ref string errorMessage)
        {
            bool flag = false;
            MemberListDS.Clear();
            flag = ClassLibraryOperation.DataTransport.ClassDataTransport.LoadServerData(this.UserInfoString, this.ServerAddress, "往来单位基本信息", "*", "是否为会员='是'", ref MemberListDS, ref errorMessage);
            return flag;
        }

        /// <summary>
        /// Hands the arguments to the parameterless overload through fields, because ThreadStart
        /// passes none. As a background thread, it does not keep the process running at exit.
        /// </summary>
        private void AdjustmentMemberListLocalDatabase(string localConnectionString, ArrayList deleteID1, DataSet addDS)
        {
            this.LocalCacheDatabaseConnectionString = localConnectionString;
            this.deleteLocalData1 = deleteID1;
            this.addServerDataDS = addDS;
            Thread thread = new Thread(new ThreadStart(this.AdjustmentMemberListLocalDatabase));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Deletions run before inserts, so an ID that is both removed and re-fetched ends up with
        /// the new server row in the local table.
        /// </summary>
        private void AdjustmentMemberListLocalDatabase()
        {
            this.MechandiseListDeleteLocalData(this.deleteLocalData1);
            this.MemberListAddLocalData(this.addServerDataDS);
        }

        /// <summary>
        /// Deletes each listed member number from this user's local rows, one statement per ID. The
        /// error text of each statement is discarded.
        /// </summary>
        private void MechandiseListDeleteLocalData(ArrayList deleteID1)
        {
            ClassLibraryUserInfo.ClassUserInfo classUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            string text = "";
            if (deleteID1.Count > 0)
            {
                for (int i = 0; i < deleteID1.Count; i++)
                {
                    ClassDatabase.LocalExecuteNonQuery(this.LocalCacheDatabaseConnectionString, "delete from 往来单位基本信息 where 用户编号='" + EscapeSqlText(classUserInfo.UserID) + "' and 往来单位名称='" + EscapeSqlText(deleteID1[i]) + "'", ref text);
                }
            }
        }

        /// <summary>
        /// Inserts the fetched rows into the local table. Any error text is discarded, since no
        /// caller waits for this thread.
        /// </summary>
        private void MemberListAddLocalData(DataSet addDS)
        {
            string errorMessage = "";
            ClassDatabase.LocalInsertDataset(this.LocalCacheDatabaseConnectionString, "往来单位基本信息", addDS, ref errorMessage);
        }

        /// <summary>
        /// Downloads only the rows whose 往来单位名称 appears in loadID1, into a cleared DataSet.
        /// </summary>
        private bool MemberListLoadIncremental(ArrayList loadID1, ref DataSet incrementalDataSet, ref string errorMessage)
        {
            bool flag = false;
            incrementalDataSet.Clear();
            flag = ClassLibraryOperation.DataTransport.ClassDataTransport.LoadServerDataIncremental(this.UserInfoString, this.ServerAddress, "往来单位基本信息", "*", loadID1, "往来单位名称", ref incrementalDataSet, ref errorMessage);
            return flag;
        }

        /// <summary>
        /// Fetches the server's per-member checksums for member rows, keyed by 往来单位名称. succeed is
        /// reset first so that it reports only this call's outcome.
        /// </summary>
        private DataSet MemberListCheckDataLoad(ref bool succeed, ref string errorMessage)
        {
            succeed = false;
            DataSet result = ClassLibraryOperation.DataTransport.ClassDataTransport.LoadServerDataCheck(this.UserInfoString, this.ServerAddress, "往来单位基本信息", "*", "是否为会员='是'", "往来单位名称", ref succeed, ref errorMessage);
            return result;
        }

        /// <summary>
        /// Builds an empty checksum structure, fills it from the cached rows keyed by 往来单位名称, and
        /// passes it with the server's checksums to ClassData.GetSynchronizeCommand.
        /// </summary>
        private void GetSynchronizeCommand(DataSet MemberListDS, DataSet serverCheckDataSet, ref ArrayList deleteID1, ref ArrayList loadID1)
        {
            DataSet dataSet = ClassData.GetCheckSumDataSetStruct1();
            ClassData.GetCheckSumDataSet(MemberListDS, "往来单位名称", ref dataSet);
            ClassData.GetSynchronizeCommand(dataSet, serverCheckDataSet, ref deleteID1, ref loadID1);
        }
    }
}
