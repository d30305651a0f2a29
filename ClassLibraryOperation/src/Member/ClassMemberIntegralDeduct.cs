/*
 * Keeps a local DataSet of member point-deduction records in step with a web service. Load fetches
 * one date range into MemberIntegralDeductListDS and caches it by that range. Add, Update and
 * Delete call the service first and change the local table only when the service reports success.
 * RowCount mirrors the row count of Tables[0] and bounds the searches in Delete and Update, so it
 * is refreshed after every row change. Each method builds a fresh proxy aimed at ServerAddress and
 * reports problems by appending text and an error code to the caller's ErrorMessage while
 * returning false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryUserInfo;
using ClassLibraryCommon;

namespace ClassLibraryOperation.Member
{
    using WebServiceMemberIntegralDeduct = global::ClassLibraryOperation.WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct;

    public class ClassMemberIntegralDeduct
    {
        #region Fields (7) 

        /// <summary>
        /// Together with StartDate and EndDate this decides whether Load can skip the service call.
        /// </summary>
        public bool Loaded = false;
        private string ServerAddress = "";
        public DateTime StartDate;//记录开始日期
        public DateTime EndDate;//记录结束日期
        /// <summary>
        /// Loops in Delete and Update stop at this count rather than at Rows.Count, so it must be
        /// updated whenever rows are added, removed or cleared.
        /// </summary>
        public int RowCount;
        private string UserInfoString = "";  //包含用户的身份信息
        /// <summary>
        /// Add, Delete and Update all index Tables[0], so a successful Load has to come before
        /// them; rows are addressed by Chinese column names that must match what the service
        /// returns.
        /// </summary>
        public DataSet MemberIntegralDeductListDS = new DataSet();

        #endregion Fields 

        #region Constructors (1) 

        public ClassMemberIntegralDeduct(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        #endregion Constructors 

        #region Methods (8) 

        // Public Methods (8) 

        public bool Add(string MemberIntegralDeductID, DateTime MemberIntegralDeductDate, string MemberID,
            decimal Integral, string Staff, string Memo, string AutoGrade, ref string ErrorMessage)
        {
            bool Successful = false;

            // Parsed from UserInfoString only to supply the UserID for the new row's user column.
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMemberIntegralDeduct WSMemberIntegralDeduct = new WebServiceMemberIntegralDeduct();
                string address = WSMemberIntegralDeduct.Url;
                ClassData.SetUrl(ref address, ServerAddress);
                WSMemberIntegralDeduct.Url = address;
                System.Net.ServicePointManager.Expect100Continue = false;

                // The local row is added only after the service accepts the insert. AutoGrade is
                // sent to the service but not stored in the row.
                if (WSMemberIntegralDeduct.InsertMemberIntegralDeductBaseInfo(UserInfoString, MemberIntegralDeductID, MemberIntegralDeductDate, MemberID,
                    Integral, Staff, Memo, AutoGrade, ref ErrorMessage))
                {
                    //表中新增一行
                    DataRow MemberIntegralDeductRow = MemberIntegralDeductListDS.Tables[0].NewRow();
                    MemberIntegralDeductRow["用户编号"] = UserInfo.UserID;
                    MemberIntegralDeductRow["扣除积分单编号"] = MemberIntegralDeductID;
                    MemberIntegralDeductRow["扣除日期"] = MemberIntegralDeductDate;
                    MemberIntegralDeductRow["会员编号"] = MemberID;
                    MemberIntegralDeductRow["扣除积分"] = Integral;
                    MemberIntegralDeductRow["经手人"] = Staff;
                    MemberIntegralDeductRow["说明"] = Memo;

                    MemberIntegralDeductListDS.Tables[0].Rows.Add(MemberIntegralDeductRow);
                    // Example: with 5 loaded rows, a successful Add leaves RowCount at 6.
                    RowCount = MemberIntegralDeductListDS.Tables[0].Rows.Count;

                    Successful = true;
                }
                else //调用插入表记录的函数
                {
                    ErrorMessage = ErrorMessage + "错误代码：0704231720。新增会员扣除积分单失败。\n";
                }
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0704231721。连接服务器失败。\n";
            }

            return Successful;  //新增的操作
        }

        public bool Delete(string MemberIntegralDeductID, string AutoGrade, ref string ErrorMessage)
        {
            bool Successful = false;

            bool RowFound = false;
            int RowIndex = -1;
            // This is a linear search over the first RowCount rows, and the first matching ID
            // wins. If two rows share an ID, only the first one is removed.
            for (int i = 0; i < RowCount; i++) //检索该会员扣除积分单记录的行号
            {
                if (MemberIntegralDeductListDS.Tables[0].Rows[i]["扣除积分单编号"].ToString() == MemberIntegralDeductID)
                {
                    RowIndex = i;
                    RowFound = true;
                    break;
                }
            }

            if (RowFound)
            {
                ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
                try
                {
                    WebServiceMemberIntegralDeduct WSMemberIntegralDeduct = new WebServiceMemberIntegralDeduct();
                    string address = WSMemberIntegralDeduct.Url;
                    ClassData.SetUrl(ref address, ServerAddress);
                    WSMemberIntegralDeduct.Url = address;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    // The member ID is read from the cached row because the service call needs it.
                    // A deduction that is not in the loaded range therefore cannot be deleted
                    // here.
                    string MemberID = MemberIntegralDeductListDS.Tables[0].Rows[RowIndex]["会员编号"].ToString();

                    if (WSMemberIntegralDeduct.DeleteMemberIntegralDeduct(UserInfoString, MemberIntegralDeductID, MemberID, AutoGrade, ref ErrorMessage))
                    {
                        //表中删除一行
                        MemberIntegralDeductListDS.Tables[0].Rows.RemoveAt(RowIndex);
                        RowCount = MemberIntegralDeductListDS.Tables[0].Rows.Count;

                        Successful = true;
                    }
                    else //调用删除表记录的函数
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0704231810。删除会员扣除积分单失败。\n";
                    }
                }
                catch (Exception E)
                {
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0704231811。连接服务器失败。\n";
                }
            }
            else
            {
                // When the ID is not among the loaded rows, no service call is made at all.
                ErrorMessage = ErrorMessage + "错误代码：0704231812。该会员扣除积分单不存在。\n";
            }

            return Successful;
        }

        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool Successful = false;

            //先判断MemberIntegralDeductListDS是否已经加载信息了
            if (Loaded && (StartDate == FromDate) && (EndDate == BeforeDate))
            {
                Successful = true;
            }
            else
            {
                try
                {
                    WebServiceMemberIntegralDeduct WSMemberIntegralDeduct = new WebServiceMemberIntegralDeduct();
                    string address = WSMemberIntegralDeduct.Url;
                    ClassData.SetUrl(ref address, ServerAddress);
                    WSMemberIntegralDeduct.Url = address;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    WSMemberIntegralDeduct.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // Clear empties every table but keeps the schema, and Merge then adds the
                    // service's rows. RowCount is reset first so that a failure after this point
                    // leaves it matching the emptied table.
                    MemberIntegralDeductListDS.Clear();
                    RowCount = 0;
                    MemberIntegralDeductListDS.Merge(WSMemberIntegralDeduct.GetMemberIntegralDeductList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                    // Success is judged by ErrorMessage being empty, so callers must pass in an
                    // empty string. Any text already in it makes the load count as failed even if
                    // data was merged.
                    if (ErrorMessage == "")
                    {
                        RowCount = MemberIntegralDeductListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        Successful = true;
                        // The dates are recorded only on success, so a failed range is never
                        // treated as cached.
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0704201609。装载会员扣除积分单信息失败。\n";
                    }
                }
                catch (Exception E)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + E.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0612051025。装载会员扣除积分单信息失败。\n";
                }
            }

            return Successful;  //装载数据
        }

        public bool MemberIntegralDeductIDExist(string MemberIntegralDeductID, ref string ErrorMessage)
        {
            bool Exist = false;

            try
            {
                WebServiceMemberIntegralDeduct WSMemberIntegralDeduct = new WebServiceMemberIntegralDeduct();
                string address = WSMemberIntegralDeduct.Url;
                ClassData.SetUrl(ref address, ServerAddress);
                WSMemberIntegralDeduct.Url = address;
                System.Net.ServicePointManager.Expect100Continue = false;

                Exist = WSMemberIntegralDeduct.MemberIntegralDeductIDExist(UserInfoString, MemberIntegralDeductID, ref ErrorMessage);

                // Any error text, including text the caller passed in, forces the result to false.
                if (ErrorMessage != "")
                {
                    Exist = false;
                    ErrorMessage = ErrorMessage + "错误代码：0704231757。检查扣除积分单编号失败。\n";
                }
            }
            catch (Exception E)
            {
                Exist = false;
                ErrorMessage = ErrorMessage + E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0704231758。连接服务器失败。\n";
            }

            return Exist;
        }

        public string GetNewMemberIntegralDeductID(ref string ErrorMessage)
        {
            string NewID = "";

            try
            {
                WebServiceMemberIntegralDeduct WSMemberIntegralDeduct = new WebServiceMemberIntegralDeduct();
                string address = WSMemberIntegralDeduct.Url;
                ClassData.SetUrl(ref address, ServerAddress);
                WSMemberIntegralDeduct.Url = address;
                System.Net.ServicePointManager.Expect100Continue = false;

                NewID = WSMemberIntegralDeduct.NewMemberIntegralDeductID(UserInfoString, ref ErrorMessage);

                // An empty ID is the failure signal that callers should check.
                if (NewID == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0704231755。获得新扣除积分单编号失败。\n";
                }
            }
            catch (Exception E)
            {
                // The whole exception text, including type and stack trace, is appended here
                // rather than just Message.
                ErrorMessage = ErrorMessage + E;
                ErrorMessage = ErrorMessage + "错误代码：0704231756。连接服务器失败。\n";
            }

            return NewID;
        }

        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        public bool Update(string MemberIntegralDeductID, DateTime MemberIntegralDeductDate, string MemberID,  
            string OldMemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string ErrorMessage)
        {
            bool Successful = false;

            bool RowFound = false;       
            
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMemberIntegralDeduct WSMemberIntegralDeduct = new WebServiceMemberIntegralDeduct();
                string address = WSMemberIntegralDeduct.Url;
                ClassData.SetUrl(ref address, ServerAddress);
                WSMemberIntegralDeduct.Url = address;
                System.Net.ServicePointManager.Expect100Continue = false;

                // The server is updated before the local row is searched. If the record is outside
                // the loaded range, the server change has already been made, but the method
                // returns false with the "does not exist" code. OldMemberID goes only to the
                // service; the local row simply takes MemberID.
                if (WSMemberIntegralDeduct.UpdateMemberIntegralDeductBaseInfo(UserInfoString, MemberIntegralDeductID, MemberIntegralDeductDate, MemberID, OldMemberID,
                    Integral, Staff, Memo, AutoGrade, ref ErrorMessage))
                {
                    for (int i = 0; i < RowCount; i++)  //检索信息de行号
                    {
                        if (MemberIntegralDeductListDS.Tables[0].Rows[i]["扣除积分单编号"].ToString() == MemberIntegralDeductID)
                        {
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["扣除日期"] = MemberIntegralDeductDate;
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["会员编号"] = MemberID;
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["扣除积分"] =Integral;
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["说明"] = Memo;

                            RowFound = true;
                            break;
                        }
                    }

                    if (RowFound)
                    {
                        Successful = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0704231731。该会员扣除积分单不存在。\n";
                    }
                }
                else //调用更新表记录的函数
                {
                    ErrorMessage = ErrorMessage + "错误代码：0704231732。更新会员扣除积分单失败。\n";
                }
            }
            catch (Exception E)
            {
                ErrorMessage = ErrorMessage + E.Message;
                ErrorMessage = ErrorMessage + "错误代码：0704231733。连接服务器失败。\n";
            }

            return Successful;  //更新信息
        }

        #endregion Methods 
    }
}
