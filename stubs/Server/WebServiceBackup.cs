// Stand-in for the backend's WebServiceBackup web service (WebServiceBackup.asmx): ClassBackup's view
// of the user's whole store. The table list (column 表名) names the tables the user's DataSet holds,
// whatever the BackupMode; row counts, rows (pages as in WebServiceDataTransport, endSign true while
// pages follow; GetTableRowsPlus2 filters like its whereString), the row with the highest key LIKE a
// model (GetMaxID, "" when none), one row by key, uploads (rows appended to the user's table, every
// uploaded column must be one of its columns) and clearing answer from those tables; ClearBook
// empties all of them whatever the ClearMode. A network backup is a copy of the user's DataSet kept
// with its time, staff and memo (备份标记 = the time as yyyyMMddHHmmssfff); NetworkRestore puts the
// marked copy back in place of the user's tables, RestoreDataFromOtherAccount the copy of another
// account (its 用户编号). SystemBackup/SystemRestore keep and put back one more copy of their own.
// The demo list is the user's table 例子账簿 as a test stores it (StandIn.StoreRows);
// SetCurrentDataCategory keeps the category in the user's table 当前数据类型 (数据类型).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace Server
{
    /// <summary>
    /// Keeps each account's network backups in a static list in call order, and NetworkBackup moves
    /// a new backup's time one millisecond past the previous one whenever the clock has not
    /// advanced beyond it, so marks stay distinct and rising and the last entry is always the
    /// newest for the last-time and last-mark lookups. Restores find a backup by exact mark in the
    /// named account's list and then put copies of its tables in place of the caller's tables, so
    /// later edits leave the kept backup unchanged. The single-table calls reach the stored table
    /// through WebServiceDataTransport and run inside Try, so a failure answers with a default
    /// value (count -1, ID "", empty DataSet, null bytes) and the exception's message.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceBackup : WebService
    {
        private class Backup
        {
            public DateTime Time;
            public string Mark, Staff, Memo;
            public DataSet Data;
        }

        // The network backups of each account (用户编号), earliest first, and the system backup.
        private static readonly Dictionary<string, List<Backup>> backups = new Dictionary<string, List<Backup>>();
        private static readonly Dictionary<string, DataSet> systemBackups = new Dictionary<string, DataSet>();

        private static string UserID(string userInfoString)
        {
            return new ClassUserInfo(userInfoString ?? "").UserID;
        }

        private static List<Backup> Backups(string account)
        {
            List<Backup> list;
            if (!backups.TryGetValue(account ?? "", out list))
            {
                list = new List<Backup>();
                backups.Add(account ?? "", list);
            }
            return list;
        }

        // Replaces the user's tables by copies of those of data.
        private static void PutBack(string userInfoString, DataSet data)
        {
            DataSet stored = Store.Data(userInfoString);
            stored.Tables.Clear();
            foreach (DataTable table in data.Tables)
            {
                stored.Tables.Add(table.Copy());
            }
            stored.AcceptChanges();
        }

        private static bool Restore(string userInfoString, string account, string mark, ref string errorMessage)
        {
            Backup backup = Backups(account).FirstOrDefault(b => b.Mark == mark);
            errorMessage = backup == null ? "账户" + account + "没有备份标记为" + mark + "的网络备份" : "";
            if (backup != null)
            {
                PutBack(userInfoString, backup.Data);
            }
            return backup != null;
        }

        private static bool LastMark(string account, ref string mark, ref string errorMessage)
        {
            Backup last = Backups(account).LastOrDefault();
            errorMessage = last == null ? "账户" + account + "没有网络备份" : "";
            mark = last == null ? "" : last.Mark;
            return last != null;
        }

        // Runs job; an exception gives false and its message.
        private static bool Try(Action job, ref string errorMessage)
        {
            try
            {
                job();
                errorMessage = "";
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }

        private static byte[] Rows(string userInfoString, string tableName, string whereString, int requestCode, ref bool endSign, ref bool success, ref string errorMessage)
        {
            byte[] bytes = null;
            bool more = false;
            success = Try(() => bytes = WebServiceDataTransport.Page(WebServiceDataTransport.Select(userInfoString, tableName, "*", whereString), requestCode, ref more), ref errorMessage);
            endSign = more;
            return bytes;
        }

        [WebMethod]
        public DataSet GetTableNameList(string UserInfoString, int BackupMode, ref string ErrorMessage)
        {
            DataTable list = new DataTable("表名列表");
            list.Columns.Add("表名");
            foreach (DataTable table in Store.Data(UserInfoString).Tables)
            {
                list.Rows.Add(table.TableName);
            }
            ErrorMessage = "";
            return Store.Result(list);
        }

        [WebMethod]
        public int GetTableRowCount(string UserInfoString, string TableName, ref string ErrorMessage)
        {
            int count = -1;
            Try(() => count = WebServiceDataTransport.Stored(UserInfoString, TableName).Rows.Count, ref ErrorMessage);
            return count;
        }

        [WebMethod]
        public byte[] GetTableRowsPlus(string UserInfoString, string TableName, int requestCode, ref bool endSign, ref bool success, ref string errorMessage)
        {
            return Rows(UserInfoString, TableName, "", requestCode, ref endSign, ref success, ref errorMessage);
        }

        [WebMethod]
        public byte[] GetTableRowsPlus2(string UserInfoString, string TableName, string remoteSelectCommand, int requestCode, ref bool endSign, ref bool success, ref string errorMessage)
        {
            return Rows(UserInfoString, TableName, remoteSelectCommand, requestCode, ref endSign, ref success, ref errorMessage);
        }

        [WebMethod]
        public bool UploadLocalData(string UserInfoString, string TableName, DataSet DS, ref string ErrorMessage)
        {
            return Try(() =>
            {
                DataTable table = WebServiceDataTransport.Stored(UserInfoString, TableName);
                DataTable rows = DS.Tables[0];
                foreach (DataColumn column in rows.Columns)
                {
                    if (!table.Columns.Contains(column.ColumnName))
                    {
                        throw new ArgumentException("表" + TableName + "中没有列" + column.ColumnName);
                    }
                }
                foreach (DataRow source in rows.Rows)
                {
                    DataRow row = table.NewRow();
                    foreach (DataColumn column in rows.Columns)
                    {
                        row[column.ColumnName] = source[column];
                    }
                    table.Rows.Add(row);
                }
                table.AcceptChanges();
            }, ref ErrorMessage);
        }

        [WebMethod]
        public bool ClearTable(string UserInfoString, string TableName, ref string ErrorMessage)
        {
            return Try(() => WebServiceDataTransport.Stored(UserInfoString, TableName).Rows.Clear(), ref ErrorMessage);
        }

        [WebMethod]
        public string GetMaxID(string UserInfoString, string TableName, string KeyColumnName, string IDModel, ref string ErrorMessage)
        {
            string maxID = "";
            Try(() => maxID = WebServiceDataTransport.Stored(UserInfoString, TableName).Select(KeyColumnName + " LIKE '" + (IDModel ?? "").Replace("'", "''") + "'")
                .Select(r => r[KeyColumnName].ToString()).OrderBy(id => id, StringComparer.Ordinal).LastOrDefault() ?? "", ref ErrorMessage);
            return maxID;
        }

        [WebMethod]
        public DataSet GetTableRow(string UserInfoString, string TableName, string KeyColumnName, string Data, ref string ErrorMessage)
        {
            DataSet result = new DataSet();
            Try(() =>
            {
                DataTable table = WebServiceDataTransport.Stored(UserInfoString, TableName);
                DataRow[] rows = Store.Find(table, KeyColumnName, Data);
                if (rows.Length == 0)
                {
                    throw new ArgumentException(TableName + "中" + KeyColumnName + "为" + Data + "的记录不存在");
                }
                result = Store.Result(Store.Copy(table, rows));
            }, ref ErrorMessage);
            return result;
        }

        [WebMethod]
        public bool ClearBook(string UserInfoString, int ClearMode, ref string ErrorMessage)
        {
            foreach (DataTable table in Store.Data(UserInfoString).Tables)
            {
                table.Rows.Clear();
            }
            ErrorMessage = "";
            return true;
        }

        [WebMethod]
        public void SystemBackup(string UserInfoString)
        {
            systemBackups[UserID(UserInfoString)] = Store.Data(UserInfoString).Copy();
        }

        [WebMethod]
        public void SystemRestore(string UserInfoString)
        {
            DataSet data;
            if (systemBackups.TryGetValue(UserID(UserInfoString), out data))
            {
                PutBack(UserInfoString, data);
            }
        }

        [WebMethod]
        public DateTime GetNetworkLastBackupDatetime(string UserInfoString, ref string ErrorMessage)
        {
            Backup last = Backups(UserID(UserInfoString)).LastOrDefault();
            ErrorMessage = last == null ? "账户" + UserID(UserInfoString) + "没有网络备份" : "";
            return last == null ? DateTime.MinValue : last.Time;
        }

        [WebMethod]
        public DateTime NetworkBackup(string UserInfoString, string staffName, string memo, ref string ErrorMessage)
        {
            List<Backup> list = Backups(UserID(UserInfoString));
            DateTime time = DateTime.Now;
            if (list.Count > 0 && time <= list[list.Count - 1].Time)
            {
                time = list[list.Count - 1].Time.AddMilliseconds(1);
            }
            list.Add(new Backup { Time = time, Mark = time.ToString("yyyyMMddHHmmssfff"), Staff = staffName, Memo = memo, Data = Store.Data(UserInfoString).Copy() });
            ErrorMessage = "";
            return time;
        }

        [WebMethod]
        public bool ClearEarliestBackup(string UserInfoString, ref string ErrorMessage)
        {
            List<Backup> list = Backups(UserID(UserInfoString));
            ErrorMessage = list.Count == 0 ? "账户" + UserID(UserInfoString) + "没有网络备份" : "";
            if (list.Count > 0)
            {
                list.RemoveAt(0);
            }
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool GetBackupDatetimeMark(string UserInfoString, ref string BackupDatetimeMark, ref string ErrorMessage)
        {
            return LastMark(UserID(UserInfoString), ref BackupDatetimeMark, ref ErrorMessage);
        }

        [WebMethod]
        public bool GetAccountBackupDatetimeMark(string UserInfoString, string account, ref string BackupDatetimeMark, ref string ErrorMessage)
        {
            return LastMark(account, ref BackupDatetimeMark, ref ErrorMessage);
        }

        [WebMethod]
        public bool NetworkRestore(string UserInfoString, string BackupDatetimeMark, ref string ErrorMessage)
        {
            return Restore(UserInfoString, UserID(UserInfoString), BackupDatetimeMark, ref ErrorMessage);
        }

        [WebMethod]
        public DataSet GetDemoList(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(Store.Data(UserInfoString).Tables["例子账簿"] ?? new DataTable("例子账簿"));
        }

        [WebMethod]
        public bool SetCurrentDataCategory(string UserInfoString, string currentDataCategory, ref string ErrorMessage)
        {
            DataTable table = Store.Table(UserInfoString, "当前数据类型", new DataColumn("数据类型"));
            table.Rows.Clear();
            table.Rows.Add(currentDataCategory);
            table.AcceptChanges();
            ErrorMessage = "";
            return true;
        }

        [WebMethod]
        public bool RestoreDataFromOtherAccount(string UserInfoString, string account, string BackupDatetimeMark, ref string ErrorMessage)
        {
            return Restore(UserInfoString, account, BackupDatetimeMark, ref ErrorMessage);
        }
    }
}
