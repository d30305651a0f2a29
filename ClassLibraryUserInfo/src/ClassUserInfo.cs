/*
 * Holds one user's session fields as public strings and converts them to and from a single encoded
 * text of "Key:Value;" pairs. GetUserInfoString joins the eleven fields and passes the text to
 * ClassLibraryCommon.ClassData.DataEncode. SetUserInfo, which the string constructor also calls,
 * runs DataDecode and reads each field back by key through GetUserInfoSession. IsValidUser checks
 * the current field values against database rows in a fixed order: account expiry date, then
 * stored password, then an active-connection row. When asked to, it writes an entry to the
 * operation log table through LogUserValid.
 */
using System;
using System.Data.SqlClient;

namespace ClassLibraryUserInfo
{
    /// <summary>
    /// 用户信息类
    /// </summary>
    public class ClassUserInfo
    {
        public string UserID = "";//用户编号
        public string UserName = "";//用户名称
        public string LoginName = "";//登录名称
        /// <summary>
        /// Compared in IsValidUser with the password stored for UserID and StaffName. It is written
        /// into the encoded string but never into the log table.
        /// </summary>
        public string Password = "";//登录密码
        public string StaffName = "";//员工姓名
        public string StaffPosition = "";//员工职位
        public string AccessOtherStaffData = "";//访问员工范围
        public string ChainStoreCategory = "";//连锁店模式
        /// <summary>
        /// SetUserInfo overwrites this default with the parsed value, so it becomes an empty string
        /// when the decoded text lacks the IsMessageConfirm key.
        /// </summary>
        public string IsMessageConfirm = "否";//是否有新的短信已发送并等待确认
        /// <summary>
        /// IsValidUser accepts a normal user only when an active-connection row has a 登录标识 equal to
        /// this value.
        /// </summary>
        public string LoginTimeFlag = "";//是否允许多员工同时登录
        public string UserType = "";//用户类型

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClassUserInfo()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClassUserInfo(string UserInfoString)  
        {
            // Fills every field from the encoded text. The parameterless constructor keeps the
            // field defaults instead.
            SetUserInfo(UserInfoString);
        }

        /// <summary>
        /// 从解密后的用户信息中，获取指定会话的值
        /// </summary>
        /// <param name="UserInfoStringText">解密后的用户信息文本</param>
        /// <param name="SessionName">需要获取的信息会话名称</param>
        /// <returns>会话的值</returns>
        private string GetUserInfoSession(string UserInfoStringText, string SessionName)
        {
            // Finds the first occurrence of SessionName and skips it plus the one character after
            // it. It then copies characters up to the next ';' or the end of the text. Example:
            // with text "UserID:7;UserName:a;" (length 20) and key "UserID" (length 6), start
            // positions 0 to 12 are tried and the match is at 0. StartUserInfo becomes 7 and the
            // value is "7". A missing key, or a text not longer than the key plus one, gives "".
            bool ExistIt = false;
            string SessionValue = "";
            int StringLen = UserInfoStringText.Length;
            int SessionLen = SessionName.Length;
            int StartUserInfo = 0;

            if (StringLen - SessionLen - 1 > 0)
            {
                for (int i = 0; i < StringLen - SessionLen - 1; i++)
                {
                    // The first exact, case-sensitive match wins.
                    if (UserInfoStringText.Substring(i, SessionLen) == SessionName)
                    {
                        ExistIt = true;
                        // The +1 skips the character after the key, which GetUserInfoString always
                        // writes as ':'.
                        StartUserInfo = i + SessionLen + 1;
                        break;
                    }
                }
                if (ExistIt == true)
                {
                    for (int i = StartUserInfo; i < StringLen; i++)
                    {
                        // A value cannot contain ';', because everything from the first ';' onward
                        // is cut off.
                        if (UserInfoStringText.Substring(i, 1) == ";")
                        {
                            break;
                        }
                        SessionValue = SessionValue + UserInfoStringText.Substring(i, 1);
                    }
                }
            }

            return SessionValue;
        }

        /// <summary>
        /// 从加密后的用户信息中，获取用户信息
        /// </summary>
        /// <param name="UserInfoString">加密后的用户信息文本</param>
        public void SetUserInfo(string UserInfoString)
        {
            // Every field is reassigned here. Keys missing from the decoded text therefore reset
            // fields to "" rather than keeping earlier values.
            string UserInfoStringText = ClassLibraryCommon.ClassData.DataDecode(UserInfoString);

            UserID = GetUserInfoSession(UserInfoStringText, "UserID");
            UserName = GetUserInfoSession(UserInfoStringText, "UserName");
            LoginName = GetUserInfoSession(UserInfoStringText, "LoginName");
            Password = GetUserInfoSession(UserInfoStringText, "Password");
            StaffName = GetUserInfoSession(UserInfoStringText, "StaffName");
            // An exact StaffName of 管理员 is stored with a leading space. GetUserInfoString writes
            // it back with the space, so a later parse leaves it unchanged.
            if (StaffName == "管理员")
            {
                StaffName = " 管理员";
            }
            StaffPosition = GetUserInfoSession(UserInfoStringText, "StaffPosition");
            AccessOtherStaffData = GetUserInfoSession(UserInfoStringText, "AccessOtherStaffData");
            ChainStoreCategory = GetUserInfoSession(UserInfoStringText, "ChainStoreCategory");
            IsMessageConfirm = GetUserInfoSession(UserInfoStringText, "IsMessageConfirm");
            LoginTimeFlag = GetUserInfoSession(UserInfoStringText, "LoginTimeFlag");
            UserType = GetUserInfoSession(UserInfoStringText, "UserType");
        }

        /// <summary>
        /// 获取加密的用户信息
        /// </summary>
        /// <returns>加密的用户信息文本</returns>
        public string GetUserInfoString()
        {
            // Each field is written as Key:Value; with the same key names that SetUserInfo
            // searches for. Parsing finds keys by search, so the order here does not matter to it.
            string OnLineUserInfo = "";

            OnLineUserInfo = "";
            OnLineUserInfo = OnLineUserInfo + "UserID:";
            OnLineUserInfo = OnLineUserInfo + UserID;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "UserName:";
            OnLineUserInfo = OnLineUserInfo + UserName;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "LoginName:";
            OnLineUserInfo = OnLineUserInfo + LoginName;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "Password:";
            OnLineUserInfo = OnLineUserInfo + Password;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "StaffName:";
            OnLineUserInfo = OnLineUserInfo + StaffName;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "StaffPosition:";
            OnLineUserInfo = OnLineUserInfo + StaffPosition;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "AccessOtherStaffData:";
            OnLineUserInfo = OnLineUserInfo + AccessOtherStaffData;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "ChainStoreCategory:";
            OnLineUserInfo = OnLineUserInfo + ChainStoreCategory;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "IsMessageConfirm:";
            OnLineUserInfo = OnLineUserInfo + IsMessageConfirm;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "LoginTimeFlag:";
            OnLineUserInfo = OnLineUserInfo + LoginTimeFlag;
            OnLineUserInfo = OnLineUserInfo + ";";
            OnLineUserInfo = OnLineUserInfo + "UserType:";
            OnLineUserInfo = OnLineUserInfo + UserType;
            OnLineUserInfo = OnLineUserInfo + ";";

            // SetUserInfo reads these pairs back after calling the matching DataDecode.
            string UserInfoString = ClassLibraryCommon.ClassData.DataEncode(OnLineUserInfo);

            return UserInfoString;
        }

        /// <summary>
        /// 用户合法性检查.
        /// </summary>
        /// <returns>true: 用户有效 , false: 用户无效.</returns>
        public bool IsValidUser(string OperationCategory, bool checkValidDate, bool RecodeLog, ref string ErrorMessage)
        {
            // IsValid stays false unless one of the two acceptance branches sets it. ErrorMessage
            // carries each failure reason back to the caller.
            bool IsValid = false;
            DateTime ValidDate = new DateTime(); ;
            string Password = "";

            //检查日期是否有效
            ValidDate = ClassLibraryCommon.ClassDatabase.SelectDateTimeData("用户基本信息", "用户编号", UserID, "有效日期", ref ErrorMessage);
            // An empty ErrorMessage after a lookup is taken as success. If the expiry lookup
            // fails, its code is appended to whatever message the lookup left.
            if (ErrorMessage == "")
            {
                // With checkValidDate false the expiry date is ignored, but the lookup above must
                // still have succeeded.
                if (ValidDate > System.DateTime.Now || checkValidDate == false)
                {
                    //检查登录密码和姓名是否有效
                    Password = ClassLibraryCommon.ClassDatabase.SelectData("员工基本信息", "用户编号", UserID, "员工姓名", StaffName, "登录密码", ref ErrorMessage);
                    // If the password lookup reports an error, no branch below runs. The method
                    // then returns false with only the lookup's message.
                    if (ErrorMessage == "")
                    {
                        // The local Password holds the stored value, while this.Password is the
                        // one parsed from the session string.
                        if (this.Password == Password)
                        {
                            //检查是否需要排队
                            if (!UserID.Equals("浩莲短信控制台") && !UserID.Equals("浩莲客服中心"))
                            {
                                // Acceptance requires an active-connection row matching UserID,
                                // StaffName and LoginTimeFlag. The two fixed user IDs checked
                                // above skip this step.
                                Boolean UserExist = ClassLibraryCommon.ClassDatabase.DataExist("员工活跃连接信息", "用户编号", UserID, "员工姓名", StaffName, "登录标识", this.LoginTimeFlag, ref ErrorMessage);
                                if (UserExist == true)
                                {
                                    //允许登录
                                    IsValid = true;
                                    //记录登录时间
                                    if (RecodeLog == true)
                                    {
                                        //从数据库中提取等待时间
                                        int SleepInterval = ClassLibraryCommon.ClassDatabase.SelectIntData("用户基本信息", "用户编号", UserID, "SleepInterval", ref ErrorMessage);
                                        // Thread.Sleep takes milliseconds, so a stored 500 pauses
                                        // the calling thread for half a second before the log
                                        // entry. Zero or negative values skip the pause.
                                        if (SleepInterval > 0)
                                        {
                                            //睡眠一段时间
                                            System.Threading.Thread.Sleep(SleepInterval);
                                        }

                                        // With this argument order, the success text goes into the
                                        // log's operation category column and the caller's
                                        // OperationCategory goes into the memo column. The
                                        // software version is logged as empty.
                                        LogUserValid("", "身份认证 成功", OperationCategory);
                                    }
                                }
                                else
                                {
                                    // No matching active-connection row means another login holds
                                    // the slot, so this message is set and IsValid stays false.
                                    ErrorMessage = "检测到同名员工登录，为了您的帐户安全生财宝将自动退出！\n"
                                                 + "请您核实是否密码丢失！\n"
                                                 + "\n"
                                                 + "如果您需要继续进行业务操作，请重新登录生财宝。\n"
                                                 + "注：重新登录后，其他同名员工登录的生财宝将被强制退出。\n"
                                                 + "    如果是密码被盗，建议您登录后立刻更改登录密码。\n"
                                                 + " cysalin-support";
                                }
                            }
                            else
                            {
                                //允许登录
                                IsValid = true;
                                //记录登录时间
                                if (RecodeLog == true)
                                {
                                    LogUserValid("", "身份认证 成功", OperationCategory);
                                }
                            }
                        }
                        else
                        {
                            // A password mismatch is logged as a failure only when RecodeLog is
                            // true. The expired-account branch below writes no log entry.
                            ErrorMessage = "错误代码：0607251400。用户身份无效。\n";
                            //记录登录异常
                            if (RecodeLog == true)
                            {
                                LogUserValid("", "身份认证 失败", OperationCategory);
                            }
                        }
                    }
                }
                else
                {
                    // Reached when checkValidDate is true and the stored expiry date is not later
                    // than now.
                    ErrorMessage = "错误代码：0808251026。用户账户已经过期。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0808251025。用户身份无效。\n";
            }

            return IsValid;
        }

        /// <summary>
        /// 记录用户登录日志
        /// </summary>
        /// <param name="SoftwareVersion">软件版本号</param>
        /// <param name="OperationCategory">操作类别</param>
        /// <param name="Memo">备注信息</param>
        private void LogUserValid(string SoftwareVersion, string OperationCategory, string Memo)
        {
            string connectionString = ClassLibraryCommon.ClassDatabase.GetDatabaseConnectionString();

            try
            {
                // Only SqlException is caught below. Other exception types, such as those from an
                // invalid connection string, propagate out to IsValidUser.
                SqlConnection thisConnection = new SqlConnection(connectionString);
                //打开数据库连接
                thisConnection.Open();
                SqlCommand thisCommand = new SqlCommand("INSERT INTO 用户操作日志 (操作时间, 用户编号, 用户名称, 员工姓名, 登录名称, 登录密码, 操作分类, 操作说明, 软件版本) VALUES (@OperationTime, @UserID, @UserName, @StaffName, @LoginName, @Password, @OperationCategory, @Memo, @SoftwareVersion)", thisConnection);
                // The time is stored as DateTime.ToString() text, whose format follows the current
                // culture.
                thisCommand.Parameters.AddWithValue("@OperationTime", System.DateTime.Now.ToString());
                // Each ?? DBNull.Value sends a null field as a database NULL, because AddWithValue
                // with a plain null leaves the parameter unsupplied and the insert fails.
                thisCommand.Parameters.AddWithValue("@UserID", (object)UserID ?? DBNull.Value);
                thisCommand.Parameters.AddWithValue("@UserName", (object)UserName ?? DBNull.Value);
                thisCommand.Parameters.AddWithValue("@StaffName", (object)StaffName ?? DBNull.Value);
                thisCommand.Parameters.AddWithValue("@LoginName", (object)LoginName ?? DBNull.Value);
                // The password column always receives an empty string, whatever this.Password
                // holds.
                thisCommand.Parameters.AddWithValue("@Password", string.Empty);
                thisCommand.Parameters.AddWithValue("@OperationCategory", (object)OperationCategory ?? DBNull.Value);
                thisCommand.Parameters.AddWithValue("@Memo", (object)Memo ?? DBNull.Value);
                thisCommand.Parameters.AddWithValue("@SoftwareVersion", (object)SoftwareVersion ?? DBNull.Value);
                //执行数据添加语句
                thisCommand.ExecuteNonQuery();
                //关闭数据库连接
                thisConnection.Close();
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                //定义错误信息
                String ErrorString = "";

                // Gathers the index, message and source of every error in the SqlException. Since
                // the exception is not rethrown, a failed log write leaves IsValidUser's result
                // unchanged.
                for (int Counter = 0; Counter < exception.Errors.Count; Counter++)
                {
                    ErrorString = ErrorString +
                        "Index #" + Counter + "\n" +
                        "Message: " + exception.Errors[Counter].Message + "\n" +
                        "Source: " + exception.Errors[Counter].Source + "\n";
                }
            }
        }
    }
}
