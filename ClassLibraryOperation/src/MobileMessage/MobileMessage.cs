/*
 * Connects the client to a remote SMS web service and to a local OLE DB queue table, 短信待发信息. The
 * web service handles balance checks, charges, refunds, server-side queuing and lookups. The queue
 * table's 是否提取 column moves rows through 等待发送 (waiting), 正在发送 (sending), 发送成功 (sent) and 发送失败
 * (failed). Sending paths first ask checkMessageCanSend whether the balance covers the number of
 * messages, then either charge and write local rows or upload splitMessage pieces to the server.
 * On the local side, GetOneWaitSendMessage claims a waiting row by marking it as sending,
 * UpdateMessageState records the outcome, UpdateAllMessageState returns unfinished rows to
 * waiting, and DeleteWaitSendMessage removes unsent rows with a refund. Errors are collected by
 * appending text to ref string parameters, and several methods also show message boxes.
 */
namespace ClassLibraryOperation.MobileMessage
{
    using ClassLibraryCommon;
    using ClassLibraryOperation.WebServiceMobileMessage;
    using ClassLibraryUserInfo;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Net;
    using System.Windows.Forms;

    public class MobileMessage
    {
        /// <summary>
        /// Set once getCertainAccountAddressListDS succeeds in loadAddressList. While it is true,
        /// later loadAddressList calls return true without contacting the server, so the list is
        /// fetched at most once per instance.
        /// </summary>
        private bool isLoadedAddressList;
        /// <summary>
        /// Suffix that splitMessage adds to a message when the rule there allows it. It is static
        /// and public, so a value set anywhere affects every later split in the process; with its
        /// initial empty value nothing is added.
        /// </summary>
        public static string appendString = "";
        public DataSet messageAccountDS = new DataSet();
        /// <summary>
        /// Each of these three DataSets is cleared and then refilled by Merge in its own load
        /// method: the address list in loadAddressList, the money detail in loadMoneyDetail and the
        /// history in loadMemberMessageHistoryList.
        /// </summary>
        public DataSet messageAddressListDS = new DataSet();
        public DataSet messageMoneyDetailDS = new DataSet();
        public DataSet memberMessageHistoryListDS = new DataSet();
        /// <summary>
        /// '^' separates several phone numbers inside one 考勤手机 value in sendKQMessage, and the same
        /// array is passed to the web service along with uploaded message pieces.
        /// </summary>
        public char[] splitChar = new char[] { '^' };
        /// <summary>
        /// These two fields are static, so all instances share them. Each constructor call
        /// overwrites the server address and user info string that every existing instance uses for
        /// its web service calls.
        /// </summary>
        private static string ServerAddress = "";
        private static string UserInfoString = "";

        /// <summary>
        /// Copies the server address and user info string from the system parameter into the shared
        /// static fields.
        /// </summary>
        public MobileMessage(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Same as the other constructor, but takes the two values directly.
        /// </summary>
        public MobileMessage(string paraUserInfoString, string paraServerAddress)
        {
            ServerAddress = paraServerAddress;
            UserInfoString = paraUserInfoString;
        }

        /// <summary>
        /// Asks the server whether an attendance message of kaoqinType has already been sent for
        /// this user. result is filled only through the service's ref argument. A failed call or an
        /// exception leaves it false and appends to errString, so sendKQMessage goes ahead as if
        /// nothing had been sent.
        /// </summary>
        private bool checkLoginKQMessage(string kaoqinType, ref string errString)
        {
            bool result = false;
            try
            {
                // Every web service call in this class builds a fresh proxy the same way. It takes
                // the proxy's default Url, lets ClassData.SetUrl adjust it for ServerAddress,
                // turns off the process-wide Expect: 100-continue handshake in
                // ServicePointManager, and sends the current Windows credentials.
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                if (!webServiceMobileMessage.checkExistLoginKQMessage(UserInfoString, kaoqinType, ref result, ref errString))
                {
                    errString = errString + "错误代码：0706281014。检查是否已发上班考勤短信失败。\n";
                }
            }
            catch (Exception exception)
            {
                errString += exception.Message;
                errString += "错误代码：0706281015。连接服务器失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Asks the server whether messageCount messages can be sent now; on return, useableMoney
        /// and price hold the balance and unit price the service reported. If the service call
        /// returns false or throws, the error is shown in a message box here and false is returned,
        /// the same value as for a shortage. Callers read a false result with errorStr still empty
        /// as a balance shortage and then show the balance figures.
        /// </summary>
        public bool checkMessageCanSend(int messageCount, ref decimal useableMoney, ref decimal price, ref string errorStr)
        {
            bool flag = false;
            try
            {
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                if (webServiceMobileMessage.checkMessageCanSend(UserInfoString, messageCount, ref flag, ref useableMoney, ref price, ref errorStr))
                {
                    // flag is the server's answer: true only when the balance covers messageCount
                    // at the current price.
                    return flag;
                }
                MessageBox.Show("错误代码：0703061825。\n" + errorStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                flag = false;
                MessageBox.Show("错误代码：0703061827。\n" + "错误代码：070227527。连接服务器失败。\n" + exception.Message + errorStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return flag;
        }

        /// <summary>
        /// Deletes a queued row by 短信编号 whatever its 是否提取 state, with no refund and no server call.
        /// It returns true even when no row matched, because the affected row count is not checked.
        /// </summary>
        public bool DeleteSendedMessage(string LocalConnectionString, string messageID, ref string errorMessage)
        {
            bool flag = false;
            OleDbConnection connection = new OleDbConnection(LocalConnectionString);
            try
            {
                connection.Open();
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = "delete from 短信待发信息 where 短信编号=?";
                // OLE DB binds ? markers by position, so the parameter name has no effect; a null
                // ID is sent as an empty string.
                command.Parameters.AddWithValue("@messageID", messageID ?? "");
                command.ExecuteNonQuery();
                flag = true;
            }
            catch (OleDbException exception)
            {
                // Each provider error inside the OleDbException is appended with its index,
                // message and source; every local-database method in this class uses the same
                // pattern.
                for (int i = 0; i < exception.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\nMessage: " + exception.Errors[i].Message + "\nSource: " + exception.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：1207171905。本地数据库操作失败。\n";
            }
            finally
            {
                // Close runs on every path, including when Open itself threw.
                connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// Removes a queued message that has not started sending and credits its cost back to the
        /// account. Only rows in 等待发送 or 发送失败 can match, so a row that GetOneWaitSendMessage has
        /// marked 正在发送, or one already sent, is left in place.
        /// </summary>
        public bool DeleteWaitSendMessage(string LocalConnectionString, string messageID, decimal price, ref string errorMessage)
        {
            bool flag = false;
            OleDbConnection connection = new OleDbConnection(LocalConnectionString);
            try
            {
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                ClassUserInfo info1 = new ClassUserInfo(UserInfoString);
                connection.Open();
                OleDbCommand command = connection.CreateCommand();
                // The delete runs inside a local transaction so that it can be undone when the
                // server refund does not succeed.
                command.Transaction = connection.BeginTransaction();
                command.CommandText = "delete from 短信待发信息 where 短信编号=? and (是否提取='等待发送' or 是否提取='发送失败') ";
                command.Parameters.AddWithValue("@messageID", messageID ?? "");
                // The refund happens only when exactly one row was deleted. Because of this, a
                // repeated call or an unknown ID never credits the account twice. The delete is
                // committed only after the refund succeeds; otherwise closing the connection rolls
                // it back, so the message stays.
                if (command.ExecuteNonQuery() == 1)
                {
                    // Credits one message at price through AddMoblileMessageUsageMoney. The amount
                    // refunded is the price passed by the caller, not the row's stored 该条费用 value.
                    flag = webServiceMobileMessage.AddMoblileMessageUsageMoney(UserInfoString, price, 1, ref errorMessage);
                    if (flag)
                    {
                        command.Transaction.Commit();
                    }
                }
                else
                {
                    // This is an assignment, not an append, so any text the caller passed in
                    // errorMessage is replaced by the "being sent, cannot delete" notice.
                    errorMessage = "该短信正在发送，当前不允许删除。";
                }
            }
            catch (OleDbException exception)
            {
                for (int i = 0; i < exception.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\nMessage: " + exception.Errors[i].Message + "\nSource: " + exception.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：1207171901。本地数据库操作失败。\n";
            }
            catch (Exception exception)
            {
                errorMessage = errorMessage + exception.Message;
                errorMessage = errorMessage + "错误代码：2612180001。连接服务器失败。\n";
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// Claims one waiting message from the local queue. It reads the first row in 等待发送 into
        /// tempDS, then sets that row to 正在发送 so the next call skips it and DeleteWaitSendMessage
        /// can no longer remove it. It returns false when nothing is waiting. There is no user
        /// filter, so a row of any user can be picked.
        /// </summary>
        public bool GetOneWaitSendMessage(string LocalConnectionString, ref DataSet tempDS, ref string errorMessage)
        {
            bool flag = false;
            new ClassUserInfo(UserInfoString);
            OleDbConnection connection = new OleDbConnection(LocalConnectionString);
            try
            {
                connection.Open();
                 // TOP 1 without ORDER BY leaves the choice among waiting rows to the database.
                 // The copy placed in tempDS keeps the old 等待发送 value; only the table row is
                 // updated.
                 OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT top 1 * FROM 短信待发信息 WHERE 是否提取='等待发送'", connection);
                adapter.Fill(tempDS);
                if (tempDS.Tables[0].Rows.Count > 0)
                {
                    OleDbCommand command = connection.CreateCommand();
                    command.CommandText = "update 短信待发信息 set 是否提取='正在发送' where 短信编号=?";
                    // UpdateMessageState later moves this row to its final state, and
                    // UpdateAllMessageState puts any row left in 正在发送 back to 等待发送.
                    command.Parameters.AddWithValue("@messageID", tempDS.Tables[0].Rows[0]["短信编号"].ToString());
                    command.ExecuteNonQuery();
                    flag = true;
                }
            }
            catch (OleDbException exception)
            {
                for (int i = 0; i < exception.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\nMessage: " + exception.Errors[i].Message + "\nSource: " + exception.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：1207171900。本地数据库操作失败。\n";
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// Fetches the phone number the server holds for the current staff member into mobilePhone.
        /// The result is the service's own return value; a thrown exception gives false with its
        /// message appended.
        /// </summary>
        public bool GetStaffMobilePhone(ref string mobilePhone, ref string errorMessage)
        {
            bool flag = false;
            try
            {
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                flag = webServiceMobileMessage.GetStaffMobilePhone(UserInfoString, ref mobilePhone, ref errorMessage);
            }
            catch (Exception exception)
            {
                errorMessage = errorMessage + exception.Message;
                errorMessage = errorMessage + "错误代码：0703081850。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Turns a balance and a unit price into the number of whole messages the balance pays for,
        /// using truncating division. For example, 10.00 and 0.08 give 125, and 0.15 and 0.08 give
        /// 1 (1.875 truncated). A balance of -9999, a price of -1 or a price of 0 all give 0; the
        /// price-0 case also keeps the division from dividing by zero.
        /// </summary>
        private int getUseableCount(decimal useableMoney, decimal price)
        {
            int useableCount = 0;
            if (useableMoney == Convert.ToDecimal(-9999))
            {
                return useableCount;
            }
            if (price == Convert.ToDecimal((float)-1f))
            {
                return 0;
            }
            if (price != Convert.ToDecimal((float)0f))
            {
                return (int)(useableMoney / price);
            }
            return useableCount;
        }

        /// <summary>
        /// Fills tempDS with this user's rows that have reached 发送成功. Fill adds rows to whatever
        /// tempDS already holds; nothing is cleared first.
        /// </summary>
        public bool LoadSendedMessage(string LocalConnectionString, ref DataSet tempDS, ref string errorMessage)
        {
            bool flag = false;
            ClassUserInfo info1 = new ClassUserInfo(UserInfoString);
            OleDbConnection connection = new OleDbConnection(LocalConnectionString);
            try
            {
                connection.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM 短信待发信息 WHERE 用户编号 = ? AND 是否提取='发送成功'", connection);
                // The user ID is parsed from UserInfoString by ClassUserInfo; a null ID is sent as
                // an empty string.
                adapter.SelectCommand.Parameters.AddWithValue("@UID", info1.UserID ?? "");
                adapter.Fill(tempDS);
                flag = true;
            }
            catch (OleDbException exception)
            {
                for (int i = 0; i < exception.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\nMessage: " + exception.Errors[i].Message + "\nSource: " + exception.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：1207171908。本地数据库操作失败。\n";
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// Same as LoadSendedMessage, but selects every state except 发送成功, so waiting, sending and
        /// failed rows all appear.
        /// </summary>
        public bool LoadWaitSendMessage(string LocalConnectionString, ref DataSet tempDS, ref string errorMessage)
        {
            bool flag = false;
            ClassUserInfo info1 = new ClassUserInfo(UserInfoString);
            OleDbConnection connection = new OleDbConnection(LocalConnectionString);
            try
            {
                connection.Open();
               OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM 短信待发信息 WHERE 用户编号 = ? AND 是否提取<>'发送成功'", connection);
                adapter.SelectCommand.Parameters.AddWithValue("@UID", info1.UserID ?? "");
                adapter.Fill(tempDS);
                flag = true;
            }
            catch (OleDbException exception)
            {
                for (int i = 0; i < exception.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\nMessage: " + exception.Errors[i].Message + "\nSource: " + exception.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：1207171900。本地数据库操作失败。\n";
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// Loads the current account's address list into messageAddressListDS once per instance.
        /// Success is judged only by errsorStr being empty after the call, so the caller must pass
        /// an empty string. Otherwise a successful download still counts as a failure, the flag
        /// stays false, and the next call tries again.
        /// </summary>
        public bool loadAddressList(ref string errsorStr)
        {
            bool flag = false;
            if (this.isLoadedAddressList)
            {
                flag = true;
            }
            else
            {
                try
                {
                    WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                    string url = webServiceMobileMessage.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    webServiceMobileMessage.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                    // Cleared before the call so rows from an earlier load never mix with the new
                    // ones; if the call throws, the DataSet stays empty.
                    this.messageAddressListDS.Clear();
                    ClassUserInfo info1 = new ClassUserInfo(UserInfoString);
                    this.messageAddressListDS.Merge(webServiceMobileMessage.getCertainAccountAddressListDS(info1.UserID, ref errsorStr));
                    if (errsorStr == "")
                    {
                        this.isLoadedAddressList = true;
                        flag = true;
                    }
                    else
                    {
                        this.isLoadedAddressList = false;
                        errsorStr = errsorStr + "错误代码：070227526。装载短信客户信息失败。\n";
                    }
                }
                catch (Exception exception)
                {
                    this.isLoadedAddressList = false;
                    errsorStr += exception.Message;
                    errsorStr = errsorStr + "错误代码：070227527。连接服务器失败。\n";
                }
            }
            return flag;
        }

        /// <summary>
        /// Loads the member bulk message history between startDate and stopDate into
        /// memberMessageHistoryListDS, replacing what it held. As in loadAddressList, any text in
        /// errString after the call, including text the caller passed in, makes the method report
        /// failure and append its code.
        /// </summary>
        public bool loadMemberMessageHistoryList(DateTime startDate, DateTime stopDate, ref string errString)
        {
            bool flag = false;
            try
            {
                this.memberMessageHistoryListDS.Clear();
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                this.memberMessageHistoryListDS.Merge(webServiceMobileMessage.getUserMemberMessageHistoryList(UserInfoString, startDate, stopDate, ref errString));
                if (errString == "")
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                    errString = errString + "错误代码：0707171602。装载会员手机群发短信历史信息失败。\n";
                }
            }
            catch (Exception exception)
            {
                flag = false;
                errString += exception.Message;
                errString = errString + "错误代码：0707171603。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Follows the same pattern for the money detail between startDate and endDate, stored in
        /// messageMoneyDetailDS. Nothing is cached, so every call goes to the server.
        /// </summary>
        public bool loadMoneyDetail(DateTime startDate, DateTime endDate, ref string errorStr)
        {
            bool flag = false;
            try
            {
                this.messageMoneyDetailDS.Clear();
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                this.messageMoneyDetailDS.Merge(webServiceMobileMessage.getUserMessageMoneyDetail(UserInfoString, startDate, endDate, ref errorStr));
                if (errorStr == "")
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                    errorStr = errorStr + "错误代码：0703301535。装载短信资金明细账目失败。\n";
                }
            }
            catch (Exception exception)
            {
                flag = false;
                errorStr += exception.Message;
                errorStr = errorStr + "错误代码：0703301536。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Fills the caller's loadDS with the current user's POS information, passing both the full
        /// user info string and the parsed user ID. loadDS is cleared before the call, so its old
        /// rows are gone even when the call fails.
        /// </summary>
        public bool loadUserPOSInfo(ref DataSet loadDS, ref string errorStr)
        {
            bool flag = false;
            try
            {
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                loadDS.Clear();
                ClassUserInfo info1 = new ClassUserInfo(UserInfoString);
                loadDS.Merge(webServiceMobileMessage.getCertainUserPOSInfo(UserInfoString, info1.UserID, ref errorStr));
                if (errorStr == "")
                {
                    flag = true;
                }
                else
                {
                    errorStr = errorStr + "错误代码：0706301218。装载短信客户仓库信息失败。\n";
                }
            }
            catch (Exception exception)
            {
                errorStr += exception.Message;
                errorStr = errorStr + "错误代码：0706301219。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Writes one local queue row in state 等待发送 for each entry of messageIDS. The recipient and
        /// text come from the matching row of messageDS.Tables[0] (columns target and content),
        /// with messageIDS[i] paired to row i, so the ID array must not be longer than the table.
        /// Each insert stands alone, with no transaction: if row 3 of 5 fails, rows 1 and 2 stay
        /// and false is returned.
        /// </summary>
        private bool InsertMemberMessageIntoDatabase(string LocalConnectionString, string userID, string staffName, string messageType, DataSet messageDS, string[] messageIDS, decimal price, int messageGrade, ref string errString)
        {
            bool flag = false;
            OleDbConnection connection = new OleDbConnection(LocalConnectionString);
            try
            {
                connection.Open();
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = "INSERT INTO 短信待发信息(用户编号,短信编号,短信类型,接收方,日期时间,操作员,该条费用,短信内容,短信等级,是否提取) VALUES ( @UID, @messageID, @messageType, @target, @date, @staffName,@price,@messageContent, @messageGrade,'等待发送')";
                // OLE DB ignores the @names and binds parameters by position, so these Add calls
                // must stay in the same order as the VALUES list; reordering them would write
                // values into the wrong columns.
                command.Parameters.Add("@UID", OleDbType.VarChar);
                command.Parameters.Add("@messageID", OleDbType.VarChar);
                command.Parameters.Add("@messageType", OleDbType.VarChar);
                command.Parameters.Add("@target", OleDbType.VarChar);
                command.Parameters.Add("@date", OleDbType.DBDate);
                command.Parameters.Add("@staffName", OleDbType.VarChar);
                command.Parameters.Add("@price", OleDbType.Decimal);
                command.Parameters.Add("@messageContent", OleDbType.VarChar);
                command.Parameters.Add("@messageGrade", OleDbType.Integer);
                // The parameter objects are created once and only their values change per row. The
                // timestamp is read again for each row, so rows in one batch can differ slightly
                // in 日期时间.
                for (int i = 0; i < messageIDS.Length; i++)
                {
                    command.Parameters["@UID"].Value = userID;
                    command.Parameters["@messageID"].Value = messageIDS[i];
                    command.Parameters["@messageType"].Value = messageType;
                    command.Parameters["@target"].Value = messageDS.Tables[0].Rows[i]["target"].ToString();
                    command.Parameters["@date"].Value = DateTime.Now;
                    command.Parameters["@staffName"].Value = staffName;
                    command.Parameters["@price"].Value = price;
                    command.Parameters["@messageContent"].Value = messageDS.Tables[0].Rows[i]["content"].ToString();
                    command.Parameters["@messageGrade"].Value = messageGrade;
                    command.ExecuteNonQuery();
                }
                flag = true;
            }
            catch (Exception exception)
            {
                // Catches every exception type and appends the full exception text, including the
                // stack trace.
                errString = errString + "错误代码：执行插入会员群发信息的事务失败。\n" + exception.ToString();
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// Queues a member bulk send. The balance is checked for one message per row of
        /// messageDS.Tables[0], and the total is charged on the server at the returned unit price.
        /// Only after that are the rows written to the local queue through
        /// InsertMemberMessageIntoDatabase, with each message's text taken from its row's content
        /// column.
        /// </summary>
        public bool sendMemberMessage(string LocalConnectionString, DataSet messageDS, string messageContent, string filterStr, ref string errStr)
        {
            bool flag = false;
            decimal useableMoney = 0M;
            decimal price = 0M;
            // useableMoney receives the usable balance and price the unit price reported by the
            // server. Both are used below, for the charge or for the shortage message.
            if (checkMessageCanSend(messageDS.Tables[0].Rows.Count, ref useableMoney, ref price, ref errStr))
            {
                try
                {
                    WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                    string url = webServiceMobileMessage.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    webServiceMobileMessage.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                    // This grade is stored on every row of the batch.
                    int messageGrade = 0x3e8;
                    // Charges price times the row count in one call. When the charge fails,
                    // nothing is inserted and false is returned, with the service's text in
                    // errStr.
                    if (webServiceMobileMessage.MinusMoblileMessageUsageMoney(UserInfoString, price, messageDS.Tables[0].Rows.Count, ref errStr))
                    {
                        ClassUserInfo info1 = new ClassUserInfo(UserInfoString);
                        string[] messageIDS = new string[messageDS.Tables[0].Rows.Count];
                        // Each ID starts with a 17-character prefix: the current time as
                        // yyyyMMddHHmmss plus three millisecond digits. A five-digit running
                        // number follows, starting at 00001, so a three-row batch ends in 00001,
                        // 00002 and 00003. From row 100000 on, the suffix grows to six digits.
                        string idPrefix = DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Millisecond.ToString("000");
                        for (int i = 1; i <= messageIDS.Length; i++)
                        {
                            messageIDS[i - 1] = idPrefix + i.ToString("00000");
                        }
                        flag = this.InsertMemberMessageIntoDatabase(LocalConnectionString, info1.UserID, info1.StaffName, "会员群发短信", messageDS, messageIDS, price, messageGrade, ref errStr);
                    }
                }
                catch (Exception exception)
                {
                    errStr = errStr + "错误代码：201207182100.添加发送短信失败。\n" + exception.ToString();
                    MessageBox.Show(errStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (errStr == "")
            {
                // Reached when the check said no and left errStr empty, which is read here as a
                // balance shortage. A count of 0 shows only the requested count; a positive count
                // also shows the balance and unit price to two decimals.
                int count = messageDS.Tables[0].Rows.Count;
                int useableCount = this.getUseableCount(useableMoney, price);
                if (useableCount == 0)
                {
                    string[] textArray1 = new string[] { "预发送短信条数：", Convert.ToString(count), "；\n当前可发送短信条数：", Convert.ToString(useableCount), "\n可用余额不足,此次会员群发短信无法发送!\n请提醒相关负责人给账户充值" };
                    MessageBox.Show(string.Concat(textArray1), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (useableCount > 0)
                {
                    string[] textArray2 = new string[] { "当前可用余额为：", Convert.ToDecimal(useableMoney).ToString("0.00"), "元；\n当前单条资费为：", Convert.ToDecimal(price).ToString("0.00"), "元；\n当前可发送短信条数：", Convert.ToString(useableCount), "条；\n此次提交短信条数为：", Convert.ToString(count), "条，当前可用余额不足,此次会员群发短信无法发送!\n请提醒相关负责人给账户充值" };
                    MessageBox.Show(string.Concat(textArray2), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Text in errStr after a failed check is treated as a server or network failure
                // and shown with the notice.
                MessageBox.Show("错误代码：0704172221。检查用户短信余额失败，暂时将无法提交会员短信！\n 请检查您的网络，如果还有其它问题，请咨询示例公司客服。\n" + errStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return flag;
        }

        /// <summary>
        /// Overload that always shows the shortage message box.
        /// </summary>
        public void sendKQMessage(string kaoqinType, string warehouseName, MobileMessageParameter mobileMessageParameter)
        {
            this.sendKQMessage(kaoqinType, warehouseName, mobileMessageParameter, true);
        }

        /// <summary>
        /// Sends an attendance message for the current staff member at the start or end of a shift.
        /// It goes ahead only if attendance messages are on and bound to this computer, the
        /// member's name is in the attendance staff list, and the server reports no message of this
        /// kaoqinType sent yet. The text is then split into pieces, the balance is checked for
        /// pieces times phone numbers, and the pieces are uploaded to the server queue.
        /// showAlertInfo hides only the shortage box; failures inside checkMessageCanSend still
        /// show their own boxes.
        /// </summary>
        public void sendKQMessage(string kaoqinType, string warehouseName, MobileMessageParameter mobileMessageParameter, bool showAlertInfo)
        {
            string computerSN = ClassData.GetComputerSN();
            string errorStr = "";
            bool flag = false;
            bool kQMessageState = false;
            bool isKQStaff = false;
            bool alreadySent = false;
            ClassUserInfo info1 = new ClassUserInfo(UserInfoString);
            kQMessageState = mobileMessageParameter.KQMessageState;
            if (kQMessageState && mobileMessageParameter.KQBindThisComputer)
            {
                flag = true;
            }
            errorStr = "";
            if (flag && kQMessageState)
            {
                if (mobileMessageParameter.loadKQStaff(ref errorStr))
                {
                    // The member is matched by name through a DataTable.Select filter built from
                    // StaffName, so only an exact match in 员工姓名 counts.
                    DataRow[] rowArray = mobileMessageParameter.KQStaffDS.Tables[0].Select("员工姓名 = '" + info1.StaffName + "'");
                    if (rowArray.Length > 0)
                    {
                        isKQStaff = true;
                    }
                }
                else
                {
                    MessageBox.Show("错误代码：0703081148。检查员工是否被考失败\n" + errorStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            if (isKQStaff)
            {
                errorStr = "";
                // true means a message was already sent, which ends this run. A failed check
                // returns false, so the send goes ahead.
                alreadySent = this.checkLoginKQMessage(kaoqinType, ref errorStr);
                if (!alreadySent)
                {
                    // The fields are not zero-padded: hour 9 and minute 5 give 9时5分.
                    string messageSendTime = string.Concat(new object[] { DateTime.Now.Year, "年", DateTime.Now.Month, "月", DateTime.Now.Day, "日", DateTime.Now.Hour, "时", DateTime.Now.Minute, "分" });
                    string messageSourceText = "";
                    string[] messageContentS = null;
                    string target = "";
                    // Only the exact value 上班 produces the 登录 text; every other kaoqinType
                    // produces 退出.
                    if (kaoqinType == "上班")
                    {
                        messageSourceText = info1.StaffName + messageSendTime + "登录" + info1.UserID + warehouseName;
                    }
                    else
                    {
                        messageSourceText = info1.StaffName + messageSendTime + "退出" + info1.UserID + warehouseName;
                    }
                    messageContentS = splitMessage(messageSourceText);
                    target = "";
                    // The staff list is loaded again to read this member's 考勤手机 value. If that
                    // load fails or the name is not found, target stays empty and nothing is sent,
                    // with no message shown.
                    if (mobileMessageParameter.loadKQStaff(ref errorStr))
                    {
                        DataRow[] rowArray2 = mobileMessageParameter.KQStaffDS.Tables[0].Select("员工姓名='" + info1.StaffName + "'");
                        if (rowArray2.Length > 0)
                        {
                            target = rowArray2[0]["考勤手机"].ToString();
                        }
                    }
                    // Several numbers are joined with '^' in one value, and empty entries from
                    // doubled or trailing separators are dropped. For example, two pieces and
                    // three numbers are checked as 6 messages.
                    string[] phoneNumbers = target.Split(this.splitChar, StringSplitOptions.RemoveEmptyEntries);
                    if (phoneNumbers.Length > 0)
                    {
                        decimal price = new decimal();
                        decimal useableMoney = new decimal();
                        if (this.checkMessageCanSend(messageContentS.Length * phoneNumbers.Length, ref useableMoney, ref price, ref errorStr))
                        {
                            // Only the pieces are passed to the server, not the phone numbers;
                            // price is the unit price the check just returned.
                            if (!this.upLoadMessage("考勤短信", kaoqinType, warehouseName, messageContentS, price, ref errorStr))
                            {
                                MessageBox.Show("错误代码：0703161441。提交考勤短信失败。" + errorStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else if (errorStr == "")
                        {
                            if (showAlertInfo)
                            {
                                int sendCount = messageContentS.Length * phoneNumbers.Length;
                                int useableCount = this.getUseableCount(useableMoney, price);
                                // A zero count gives the short notice; any other count gives the
                                // full notice with balance and unit price.
                                if (useableCount == 0)
                                {
                                    string[] textArray2 = new string[] { "预发送短信条数：", Convert.ToString(sendCount), "；\n当前可发送短信条数：", Convert.ToString(useableCount), "\n可用余额不足，此次考勤短信无法发送！\n请提醒相关负责人给账户充值" };
                                    MessageBox.Show(string.Concat(textArray2), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    string[] textArray3 = new string[] { "当前可用余额为：", Convert.ToDecimal(useableMoney).ToString("0.00"), "元；\n当前单条资费为：", Convert.ToDecimal(price).ToString("0.00"), "元；\n当前可发送短信条数：", Convert.ToString(useableCount), "条；\n此次提交短信条数为：", Convert.ToString(sendCount), "条，当前可用余额不足，此次考勤短信无法发送！\n请提醒相关负责人给账户充值。" };
                                    MessageBox.Show(string.Concat(textArray3), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queues a login confirmation text through the server for the current user, and the
        /// balance check counts it as one message. On a shortage, the figures are written into
        /// errString instead of a message box, with a balance of -9999 shown as 0.00.
        /// </summary>
        public bool SendConfirmMessage(string ConfirmMessage, ref string errString)
        {
            bool flag = false;
            decimal useableMoney = 0M;
            decimal price = 0M;
            if (this.checkMessageCanSend(1, ref useableMoney, ref price, ref errString))
            {
                string[] messageContentS = splitMessage(ConfirmMessage);
                flag = this.upLoadMessage("登录认证短信", "", "", messageContentS, price, ref errString);
                if (!flag)
                {
                    errString = errString + "错误代码：0812281720。发送认证短信失败。\n";
                }
            }
            else if (errString == "")
            {
                int useableCount = this.getUseableCount(useableMoney, price);
                if (useableMoney == Convert.ToDecimal(-9999))
                {
                    useableMoney = 0M;
                }
                errString = errString + "当前可用余额为：" + Convert.ToDecimal(useableMoney).ToString("0.00") + "元；\n当前单条资费为：" + Convert.ToDecimal(price).ToString("0.00") + "元；\n当前可用余额不足，此时将不能提供登录认证短信！\n请提醒相关负责人尽快给账户充值。";
            }
            return flag;
        }

        /// <summary>
        /// Same as the other overload, but the pieces go through the phone-number overload of
        /// upLoadMessage, which calls insertTestWaitSendedMessage with mobilePhone.
        /// </summary>
        public bool SendConfirmMessage(string mobilePhone, string ConfirmMessage, ref string errString)
        {
            bool flag = false;
            decimal useableMoney = 0M;
            decimal price = 0M;
            if (this.checkMessageCanSend(1, ref useableMoney, ref price, ref errString))
            {
                string[] messageContentS = splitMessage(ConfirmMessage);
                flag = this.upLoadMessage("登录认证短信", "", "", messageContentS, price, mobilePhone, ref errString);
                if (!flag)
                {
                    errString = errString + "错误代码：0812281720。发送认证短信失败。\n";
                }
            }
            else if (errString == "")
            {
                int useableCount = this.getUseableCount(useableMoney, price);
                if (useableMoney == Convert.ToDecimal(-9999))
                {
                    useableMoney = 0M;
                }
                errString = errString + "当前可用余额为：" + Convert.ToDecimal(useableMoney).ToString("0.00") + "元；\n当前单条资费为：" + Convert.ToDecimal(price).ToString("0.00") + "元；\n当前可用余额不足，此时将不能提供登录认证短信！\n请提醒相关负责人尽快给账户充值。";
            }
            return flag;
        }

        /// <summary>
        /// Sends a login message over HTTP directly to the staff member's phone instead of through
        /// the server queue, then charges one message at the checked price. The charge happens only
        /// after sendMessage reports success. The return value reflects the send alone; the result
        /// of MinnusLoginMoblileMessageMoney is not checked.
        /// </summary>
        public bool SendLoginMobileMessage(ClassHttpSendMessage HttpSendMessage, string messageContent, ref string errorMessage)
        {
            bool flag = false;
            decimal useableMoney = new decimal(0);
            decimal price = new decimal(0);
            if (checkMessageCanSend(1, ref useableMoney, ref price, ref errorMessage))
            {
                try
                {
                    WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                    string url = webServiceMobileMessage.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    webServiceMobileMessage.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                    string mobilePhone = "";
                    // GetStaffMobilePhone builds its own proxy; the one above is used only for the
                    // charge.
                    if (GetStaffMobilePhone(ref mobilePhone, ref errorMessage))
                    {
                        if (HttpSendMessage.sendMessage(mobilePhone, messageContent, ref errorMessage))
                        {
                            flag = true;
                            webServiceMobileMessage.MinnusLoginMoblileMessageMoney(UserInfoString, price, 1, ref errorMessage);
                        }
                    }
                    else
                    {
                        errorMessage = errorMessage + "获得手机号码失败，无法发送短信。";
                    }
                }
                catch (Exception exception)
                {
                    errorMessage += exception.Message;
                    errorMessage = errorMessage + "错误代码：0703081850。连接服务器失败。\n";
                }
            }
            else if (errorMessage == "")
            {
                // On a shortage the figures are written into errorMessage, with a balance of -9999
                // shown as 0.00.
                getUseableCount(useableMoney, price);
                if (useableMoney == Convert.ToDecimal(-9999))
                {
                    useableMoney = new decimal(0);
                }
                errorMessage += "当前可用余额为：" + Convert.ToDecimal(useableMoney).ToString("0.00") + "元；\n当前单条资费为：" + Convert.ToDecimal(price).ToString("0.00") + "元；\n当前可用余额不足，此时将不能提供登录认证短信！\n请提醒相关负责人尽快给账户充值。";
            }
            return flag;
        }

        /// <summary>
        /// Sends without any balance check or charge and returns the send result.
        /// </summary>
        public bool SendLoginMobileTestMessage(ClassHttpSendMessage HttpSendMessage, string mobilePhone, string messageContent, ref string errorMessage)
        {
            bool flag = false;
            flag = HttpSendMessage.sendMessage(mobilePhone, messageContent, ref errorMessage);
            return flag;
        }

        /// <summary>
        /// Trims the text and cuts it into pieces of at most 62 characters, returned last piece
        /// first. appendString is added only when it does not create an extra piece, or when the
        /// new total is an exact multiple of 62. For example, 130 characters with an empty suffix
        /// give pieces of 62, 62 and 6 characters. They are returned as the 6-character tail, then
        /// characters 62 to 123, then characters 0 to 61.
        /// </summary>
        public static string[] splitMessage(string mobileMessage)
        {
            int index;
            int pieceLength = 62;
            ArrayList list = new ArrayList();
            int pieceCount = 0;
            mobileMessage = mobileMessage.Trim();
            // The first test checks that the piece index of the last character equals the piece
            // count after adding the suffix, so the suffix still fits. With a 10-character suffix,
            // 100 characters give 99/62 = 1 and 110/62 = 1, so it is added. 120 characters give 1
            // and 130/62 = 2, and 130 is no multiple of 62, so it is not. The second test passes
            // when the new total divides evenly by 62, as with 60 plus 2.
            if ((((mobileMessage.Length - 1) / pieceLength) == ((mobileMessage.Length + appendString.Length) / pieceLength)) || (((float)((mobileMessage.Length + appendString.Length) / pieceLength)) == (((float)(mobileMessage.Length + appendString.Length)) / ((float)pieceLength))))
            {
                mobileMessage = mobileMessage + appendString;
            }
            // Rounds the piece count up: 130 gives 2 < 2.097, so 3 pieces, while 124 gives exactly
            // 2. An empty or whitespace-only message gives 0 pieces, and the Substring below then
            // gets a negative start and throws ArgumentOutOfRangeException.
            if ((mobileMessage.Length / pieceLength) < (((float)mobileMessage.Length) / ((float)pieceLength)))
            {
                pieceCount = (mobileMessage.Length / pieceLength) + 1;
            }
            else
            {
                pieceCount = mobileMessage.Length / pieceLength;
            }
            // Every piece except the last is a full 62-character slice; the last takes what
            // remains, between 1 and 62 characters.
            for (index = 0; index < (pieceCount - 1); index++)
            {
                list.Add(mobileMessage.Substring(index * pieceLength, pieceLength));
            }
            list.Add(mobileMessage.Substring((pieceCount - 1) * pieceLength, mobileMessage.Length - ((pieceCount - 1) * pieceLength)));
            string[] strArray = new string[list.Count];
            // Reverses the order, so index 0 holds the final piece of the text.
            for (index = 0; index < list.Count; index++)
            {
                strArray[index] = list[(list.Count - index) - 1].ToString();
            }
            return strArray;
        }

        /// <summary>
        /// Puts every row not yet 发送成功 back to 等待发送, including rows left in 正在发送 and rows marked
        /// 发送失败, so GetOneWaitSendMessage picks them up again. It affects the rows of all users.
        /// </summary>
        public bool UpdateAllMessageState(string LocalConnectionString, ref string errorMessage)
        {
            bool flag = false;
            OleDbConnection connection = new OleDbConnection(LocalConnectionString);
            try
            {
                new ClassUserInfo(UserInfoString);
                connection.Open();
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = "update 短信待发信息 set 是否提取='等待发送' where 是否提取<>'发送成功' ";
                command.ExecuteNonQuery();
                flag = true;
            }
            catch (OleDbException exception)
            {
                for (int i = 0; i < exception.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\nMessage: " + exception.Errors[i].Message + "\nSource: " + exception.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：1207171901。本地数据库操作失败。\n";
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// Sets 是否提取 of one row to messageState. The two ? markers are bound in Add order, state
        /// first and ID second, matching their places in the SQL. A true result means only that the
        /// statement ran; an ID that matches no row still gives true.
        /// </summary>
        public bool UpdateMessageState(string LocalConnectionString, string messageID, string messageState, ref string errorMessage)
        {
            bool flag = false;
            OleDbConnection connection = new OleDbConnection(LocalConnectionString);
            try
            {
                new ClassUserInfo(UserInfoString);
                connection.Open();
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = "update 短信待发信息 set 是否提取=? where 短信编号=?";
                command.Parameters.AddWithValue("@messageState", messageState ?? "");
                command.Parameters.AddWithValue("@messageID", messageID ?? "");
                command.ExecuteNonQuery();
                flag = true;
            }
            catch (OleDbException exception)
            {
                for (int i = 0; i < exception.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\nMessage: " + exception.Errors[i].Message + "\nSource: " + exception.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：1207171901。本地数据库操作失败。\n";
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// Sends a whole member message set to the server's upLoadMemberMessage and appends an
        /// error code when the service returns false.
        /// </summary>
        private bool upLoadMemberMessage(string messageType, DataSet messageDS, decimal price, string messageContent, string filterStr, ref string errString)
        {
            bool flag = false;
            try
            {
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                flag = webServiceMobileMessage.upLoadMemberMessage(UserInfoString, messageType, messageDS, price, messageContent, filterStr, ref errString);
                if (!flag)
                {
                    errString = errString + "错误代码：0703291845。提交会员群发短信失败。\n";
                }
            }
            catch (Exception exception)
            {
                errString += exception.Message;
                errString = errString + "错误代码：0703291846。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Hands the pieces from splitMessage to the server's insertWaitSendedMessage, together
        /// with the message type, attendance type, warehouse, unit price and the '^' separator. It
        /// returns the service's own result and appends an error code when that is false.
        /// </summary>
        public bool upLoadMessage(string messageType, string kaoqinType, string warehouse, string[] messageContentS, decimal price, ref string errString)
        {
            bool flag = false;
            try
            {
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                flag = webServiceMobileMessage.insertWaitSendedMessage(UserInfoString, messageType, kaoqinType, warehouse, messageContentS, price, this.splitChar, ref errString);
                if (!flag)
                {
                    errString = errString + "错误代码：0703081849。提交短信信息失败。\n";
                }
            }
            catch (Exception exception)
            {
                errString += exception.Message;
                errString = errString + "错误代码：0703081850。连接服务器失败。\n";
            }
            return flag;
        }

        /// <summary>
        /// Same as the other overload, but calls insertTestWaitSendedMessage with an explicit
        /// mobilePhone.
        /// </summary>
        public bool upLoadMessage(string messageType, string kaoqinType, string warehouse, string[] messageContentS, decimal price, string mobilePhone, ref string errString)
        {
            bool flag = false;
            try
            {
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                flag = webServiceMobileMessage.insertTestWaitSendedMessage(UserInfoString, messageType, kaoqinType, warehouse, messageContentS, price, this.splitChar, mobilePhone, ref errString);
                if (!flag)
                {
                    errString = errString + "错误代码：0703081849。提交短信信息失败。\n";
                }
            }
            catch (Exception exception)
            {
                errString += exception.Message;
                errString = errString + "错误代码：0703081850。连接服务器失败。\n";
            }
            return flag;
        }
    }
}
