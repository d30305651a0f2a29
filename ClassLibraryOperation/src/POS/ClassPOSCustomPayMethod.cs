/*
 * Keeps one user's POS pay method list in a DataSet, loaded either from a web service or from a
 * local OLE DB table, and repeats server-side add, update and delete on the cached first table.
 * After a successful load, Loaded turns both Load overloads into no-ops. RowCount must equal the
 * row count of Tables[0], because PayMethodExist, Update, Delete and FillComboBox loop up to it;
 * Add and Delete recompute it after changing rows. Add, Update and Delete change the cache only
 * after the service returns true, and Add needs a prior Load to supply the table and its columns.
 */
using System;
using System.Data;
using ClassLibraryCommon;
using System.Windows.Forms;
using ClassLibraryUserInfo;
using System.Data.OleDb;
using System.Net;

namespace ClassLibraryOperation.POS
{
    public class ClassPOSCustomPayMethod
    {
        /// <summary>
        /// Used to rebuild the proxy URL on every service call.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Parsed for the user id in the local Load and in Add, and sent to the service on every
        /// call.
        /// </summary>
        private string UserInfoString = "";

        /// <summary>
        /// Loop bound for every lookup; if it falls out of step with Tables[0].Rows.Count, lookups
        /// skip rows or index past the end.
        /// </summary>
        public int RowCount;
        /// <summary>
        /// Public, so a caller can set it to false to force the next Load to fetch the list again.
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// Only Tables[0] is read or changed by the other methods.
        /// </summary>
        public DataSet POSCustomPayMethodListDS = new DataSet();

        public ClassPOSCustomPayMethod(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 从服务器上加载POSCustomPayMethodlist结算方式信息
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool Load(ref string errorMessage)
        {
            bool ReturnValue = false;

            // A cached list returns true at once, with no server or database call and no change to
            // errorMessage.
            if (Loaded == true)
            {
                ReturnValue = true;
            }
            else
            {
                try
                {
                    ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod ws = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                    string URL = ws.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                    ws.Url = URL;
                    // This is a process-wide setting, so it also disables the 100-Continue
                    // handshake for later HTTP requests made through ServicePointManager elsewhere
                    // in the process.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    ws.Credentials = CredentialCache.DefaultCredentials;
                    // Clear empties the rows of every table but keeps their schemas. RowCount is
                    // reset before the merge, so if the merge throws or reports an error, the
                    // lookup loops see no rows.
                    POSCustomPayMethodListDS.Clear();
                    this.RowCount = 0;
                    POSCustomPayMethodListDS.Merge(ws.GetPOSPayMethodList(this.UserInfoString, ref errorMessage));
                    // Success is judged only by errorMessage staying empty, so the caller must
                    // pass it in empty.
                    if (errorMessage == "")
                    {
                        this.RowCount = POSCustomPayMethodListDS.Tables[0].Rows.Count;
                        this.Loaded = true;

                        ReturnValue = true;
                    }
                    else
                    {
                        // Leaving Loaded false lets the next call try again instead of taking the
                        // cached branch.
                        this.Loaded = false;
                        errorMessage = errorMessage + "错误代码：0801301031。装载结算方式信息失败。" + "\n";
                    }
                }
                catch (Exception Ex)
                {
                    this.Loaded = false;
                    errorMessage = errorMessage + Ex.Message;
                    errorMessage = errorMessage + "错误代码：0801301032。装载结算方式信息失败。" + "\n";
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// 从本地上加载POSCustomPayMethodlist结算方式信息
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool Load(string LocalConnectionString, ref string errorMessage)
        {
            bool ReturnValue = false;

            if (Loaded == true)
            {
                ReturnValue = true;
            }
            else
            {
                try
                {
                    // The user id used to filter the local table is taken from the parsed user
                    // info string.
                    ClassLibraryUserInfo.ClassUserInfo ClassUserInfoFrom = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

                    OleDbConnection OleDbConnectionObject = new OleDbConnection(LocalConnectionString);
                    // OLE DB binds parameters by position, so the name given below is ignored and
                    // the single value fills the one "?" placeholder.
                    OleDbDataAdapter OleDbDataAdapterObject = new OleDbDataAdapter("SELECT * FROM POS顾客结算方式 WHERE 用户编号=?", OleDbConnectionObject);
                    OleDbDataAdapterObject.SelectCommand.Parameters.AddWithValue("@UserID", Convert.ToString(ClassUserInfoFrom.UserID));

                    POSCustomPayMethodListDS.Clear();
                    // Fill creates a table if none exists and adds the selected rows, so after
                    // Clear, Tables[0] holds only this user's rows.
                    OleDbDataAdapterObject.Fill(POSCustomPayMethodListDS);

                    this.RowCount = POSCustomPayMethodListDS.Tables[0].Rows.Count;
                    this.Loaded = true;

                    ReturnValue = true;
                }
                catch (OleDbException Ex)
                {
                    for (int i = 0; i < Ex.Errors.Count; i++)
                    {
                        // Each provider error is listed with its index, message and source before
                        // the method's own code.
                        errorMessage += "Index #" + i + "\n" +
                            "Message: " + Ex.Errors[i].Message + "\n" +
                            "Source: " + Ex.Errors[i].Source + "\n";
                    }

                    errorMessage = errorMessage + "错误代码：0801151210。本地数据库操作失败。" + "\n";
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// 结算方式信息是否存在
        /// </summary>
        /// <param name="PayMethod"></param>
        /// <returns></returns>
        public bool PayMethodExist(string PayMethod)
        {
            bool ReturnValue = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                // Case-insensitive and untrimmed: a stored "Card " does not match "card", because
                // "CARD " differs from "CARD".
                if (this.POSCustomPayMethodListDS.Tables[0].Rows[i]["结算方式"].ToString().ToUpper() == PayMethod.ToUpper())
                {
                    ReturnValue = true;
                    break;
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// 新增结算方式基本信息
        /// </summary>
        /// <param name="PayMethodName"></param>
        /// <param name="AccountName"></param>
        /// <param name="Memo"></param>
        /// <param name="errorMessage"></param>
        public bool Add(string PayMethodName, string AccountName, string Memo, ref string errorMessage)
        {
            bool ReturnValue = false;
            // Built outside the try, so an exception while parsing the user info string goes to
            // the caller.
            ClassLibraryUserInfo.ClassUserInfo ClassUserInfoFrom = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod ws = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                System.Net.ServicePointManager.Expect100Continue = false;

                // The row is appended only after the server accepts the insert, so a refused
                // insert leaves the cache unchanged.
                if (ws.InsertPOSPayMethodInfo(this.UserInfoString, PayMethodName, AccountName, Memo, ref errorMessage))
                {
                    // NewRow uses the schema of Tables[0]; without a prior Load there is no table
                    // or matching columns here.
                    DataRow addRow = this.POSCustomPayMethodListDS.Tables[0].NewRow();
                    addRow["用户编号"] = ClassUserInfoFrom.UserID;
                    addRow["结算方式"] = PayMethodName;
                    addRow["收款账户"] = AccountName;
                    addRow["说明"] = Memo;
                    this.POSCustomPayMethodListDS.Tables[0].Rows.Add(addRow);

                    this.RowCount = this.POSCustomPayMethodListDS.Tables[0].Rows.Count;
                    ReturnValue = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0801301033。新增结算方式基本信息失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                // Concatenating the exception appends Ex.ToString(), including its stack trace.
                errorMessage += Ex;

                errorMessage = errorMessage + "错误代码：0801301034。连接服务器失败。" + "\n";
            }
            return ReturnValue;
        }

        /// <summary>
        /// 更新POSCustomPayMethodlist结算方式基本信息
        /// </summary>
        /// <param name="PayMethodName"></param>
        /// <param name="SummaryCategory"></param>
        /// <param name="Memo"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool Update(string PayMethodName, string SummaryCategory, string Memo, ref string errorMessage)
        {
            bool ReturnValue = false;

            bool Found = false;
            int foundIndex = -1;
            // The cached row is changed only after the server accepts the update.
            for (int i = 0; i < this.RowCount; i++)
            {
                // Exact, case-sensitive match, unlike PayMethodExist and Delete: "card" will not
                // find a stored "Card", and this branch then reports that the entry does not
                // exist.
                if (POSCustomPayMethodListDS.Tables[0].Rows[i]["结算方式"].ToString() == PayMethodName)
                {
                    foundIndex = i;
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try
                {
                    ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod ws = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                    string URL = ws.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                    ws.Url = URL;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    if (ws.UpdatePOSPayMethodInfo(this.UserInfoString, PayMethodName, SummaryCategory, Memo, ref errorMessage))
                    {
                        // The second argument is stored in the same column that Add fills from
                        // AccountName.
                        POSCustomPayMethodListDS.Tables[0].Rows[foundIndex]["收款账户"] = SummaryCategory;
                        POSCustomPayMethodListDS.Tables[0].Rows[foundIndex]["说明"] = Memo;
                        ReturnValue = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + "错误代码：0801301035。更新结算方式基本信息失败。" + "\n";
                    }
                }
                catch (Exception Ex)
                {
                    errorMessage += Ex;

                    errorMessage = errorMessage + "错误代码：0801301036。连接服务器失败。" + "\n";
                }
            }
            else
            {
                // When nothing matches, no server call is made.
                errorMessage = errorMessage + "错误代码：0801301037。该结算方式基本信息不存在。" + "\n";
            }

            return ReturnValue;
        }

        /// <summary>
        /// 删除结算方式基本信息
        /// </summary>
        /// <param name="PayMethodName"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool Delete(string PayMethodName, ref string errorMessage)
        {
            bool ReturnValue = false;

            int foundIndex = -1;
            bool foundFlag = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                string POSCustomPayMethodName = this.POSCustomPayMethodListDS.Tables[0].Rows[i]["结算方式"].ToString();
                // Both names are trimmed and upper-cased, so a stored "Card " matches "card": each
                // side becomes "CARD".
                if (POSCustomPayMethodName.Trim().ToUpper() == PayMethodName.Trim().ToUpper())
                {
                    foundIndex = i;
                    foundFlag = true;
                    break;
                }
            }

            if (foundFlag)
            {
                try
                {
                    ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod ws = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                    string URL = ws.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                    ws.Url = URL;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    // The server receives the caller's name as passed, untrimmed, even though the
                    // local match ignored spaces and case.
                    if (ws.DeletePOSPayMethodInfo(this.UserInfoString, PayMethodName, ref errorMessage))
                    {
                        // RemoveAt takes the row out of the collection and shifts later indices
                        // down, so RowCount is recomputed at once.
                        this.POSCustomPayMethodListDS.Tables[0].Rows.RemoveAt(foundIndex);

                        this.RowCount = this.POSCustomPayMethodListDS.Tables[0].Rows.Count;
                        ReturnValue = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + "错误代码：0801301038。删除结算方式基本信息失败。" + "\n";
                    }
                }
                catch (Exception Ex)
                {
                    errorMessage += Ex;

                    errorMessage = errorMessage + "错误代码：0801301039。连接服务器失败。" + "\n";
                }
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0801301040。该结算方式基本信息不存在。" + "\n";
            }

            return ReturnValue;
        }

        /// <summary>
        /// 将POS顾客结算方式列表填充到某一个ComboBox中
        /// </summary>
        /// <param name="CB"></param>
        public void FillComboBox(ref ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            // Because the placeholder sits at index 0, combo item i + 1 corresponds to row i of
            // Tables[0].
            CB.Items.Add("- 请选择 -");
            if (this.RowCount > 0)
            {
                for (int i = 0; i < this.RowCount; i++)
                {
                    string POSCustomPayMethodInfo = POSCustomPayMethodListDS.Tables[0].Rows[i]["结算方式"].ToString();
                    CB.Items.Add(POSCustomPayMethodInfo);
                }
            }
            else
            {
                // With no rows, a single fallback entry is offered after the placeholder.
                CB.Items.Add(" 现金");
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// 更新用户信息字符串
        /// </summary>
        /// <param name="UIS"></param>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        /// <summary>
        /// 更新服务器地址
        /// </summary>
        /// <param name="SA"></param>
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

        /// <summary>
        /// 检查POS顾客结算方式是否被选过
        /// </summary>
        /// <param name="POSCustomPayMethodName"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool AllowDeletePOSCustomPayMethod(string POSCustomPayMethodName, ref string errorMessage)
        {
            bool ReturnValue = false;
            try
            {
                ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod ws = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                System.Net.ServicePointManager.Expect100Continue = false;

                // A false return with an empty errorMessage means the service refused the deletion
                // without an error. In that case no code is appended, so the caller can tell a
                // refusal from a failed check.
                if (ws.AllowDeletePOSPayMethodCategory(this.UserInfoString, POSCustomPayMethodName, ref errorMessage))
                {
                    ReturnValue = true;
                }
                else
                {
                    if (errorMessage != "")
                    {
                        errorMessage = errorMessage + "错误代码：0608091221。检查结算方式状态失败。" + "\n";
                    }
                }
            }
            catch (Exception Ex)
            {
                // The full exception text is appended before the connection-failure code.
                errorMessage += Ex;

                errorMessage = errorMessage + "错误代码：0608091222。连接服务器失败。" + "\n";
            }
            return ReturnValue;
        }

    }
}
