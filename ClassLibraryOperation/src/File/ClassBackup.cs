/*
 * Wraps a backup web service and a local OleDb database to upload, download, clear, back up and
 * restore account data. Each service method builds a new proxy, points it at ServerAddress, sends
 * UserInfoString first, and appends a coded message to the caller's ref error string on failure.
 * Load caches the first table of a table-name list, and UploadLocalData and ClearDatabase read
 * that cache by row index, so Load must succeed first. Downloads fetch remote rows in numbered
 * compressed chunks and merge them into a DataSet. The rows are copied by column position into a
 * local DataSet filled from an OleDb adapter with a command builder, and the adapter's Update
 * writes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using ClassLibraryCommon;
using ClassLibraryOperation;

namespace ClassLibraryOperation.File
{
    /// <summary>
    /// Keeps no proxy or open connection between calls; the state shared across methods is the two
    /// connection settings and the table-name cache fed by Load.
    /// </summary>
    public class ClassBackup
    {
        /// <summary>
        /// Set true only when the last fetching Load returned with an empty ErrorMessage; together
        /// with CurrentBackupMode it lets Load skip a repeat fetch.
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// Count of rows in the cached table-name list; Load sets it to 0 before each fetch, and
        /// ClearDatabase visits exactly this many rows.
        /// </summary>
        public int RowCount;

        /// <summary>
        /// Read on every call by ClassData.SetUrl when rewriting the proxy's Url, so
        /// SetServerAddress takes effect on the next call.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Sent as the first argument of every service call; ExistInLocal also hands it to
        /// ClassUserInfo to obtain a user ID.
        /// </summary>
        private string UserInfoString = "";

        /// <summary>
        /// Only meaningful while Loaded is true; Load compares it with the requested mode to decide
        /// whether to refetch.
        /// </summary>
        private int CurrentBackupMode = 1;

        /// <summary>
        /// Its first table holds one row per table, with the name in column "表名"; UploadLocalData
        /// and ClearDatabase read it by row index.
        /// </summary>
        public DataSet TableNameListDS = new DataSet();

        /// <summary>
        /// Copies both values once; later changes to SystemParameter are not seen, only the two
        /// setters below change them.
        /// </summary>
        public ClassBackup(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Returns true straight away when the list for this mode is already cached. Example: after
        /// Load(2) succeeds, a second Load(2) makes no service call, while Load(3) clears the list
        /// and fetches again.
        /// </summary>
        public bool Load(int BackupMode, ref string ErrorMessage)
        {
            bool success = false;
            // On a cache hit ErrorMessage is left untouched and RowCount keeps its cached value.
            if (Loaded && CurrentBackupMode == BackupMode)
            {
                success = true;
            }
            else
            {
                try
                {
                    // Every service method repeats this setup: a new proxy whose default Url is
                    // passed by ref to SetUrl along with ServerAddress, and the rewritten value
                    // written back.
                    ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                    string url = BackupWebService.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    BackupWebService.Url = url;
                    // ServicePointManager.Expect100Continue is a process-wide static, so setting
                    // it here also applies to other HTTP requests the process makes.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    // DefaultCredentials sends the credentials of the current Windows security
                    // context to the server.
                    BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // Clear drops old rows but keeps any existing tables. Zeroing RowCount first
                    // means a failed or thrown fetch leaves RowCount at 0, so ClearDatabase then
                    // does nothing.
                    TableNameListDS.Clear();
                    RowCount = 0;
                    // Success is judged only by ErrorMessage staying empty after this call, so
                    // callers must pass an empty string; any prior text makes even a good fetch
                    // count as a failure.
                    TableNameListDS.Merge(BackupWebService.GetTableNameList(UserInfoString, BackupMode, ref ErrorMessage));

                    if (ErrorMessage == "")
                    {
                        // Assumes the service returned at least one table; the rows of Tables[0]
                        // are the table names.
                        RowCount = TableNameListDS.Tables[0].Rows.Count;
                        CurrentBackupMode = BackupMode;
                        Loaded = true;
                        success = true;
                    }
                    else
                    {
                        // Loaded goes false so the next Load refetches even for the same mode;
                        // CurrentBackupMode keeps its older value.
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0503171826。装载备份数据失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    // An exception also clears Loaded; if it came from the service call, the list
                    // is already cleared and RowCount is 0.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0503171827。装载备份数据失败。\n";
                }
            }
            return success;
        }

        /// <summary>
        /// Returns -1 only when the call throws; otherwise it returns whatever the service gave,
        /// even when it also reported an error, so callers should check ErrorMessage as well.
        /// </summary>
        public int GetTableRowCount(string TableName, ref string ErrorMessage)
        {
            int TableRowCount = -1;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                TableRowCount = BackupWebService.GetTableRowCount(UserInfoString, TableName, ref ErrorMessage);

                // As in Load, this check relies on ErrorMessage being empty on entry.
                if (ErrorMessage != "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503171920。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0503171916。\n";
            }
            return TableRowCount;
        }

        /// <summary>
        /// Downloads a whole remote table in chunks numbered from 1. The service sets endSign false
        /// on the last chunk. Example: with three chunks, requests 1 and 2 return endSign true,
        /// request 3 returns false, and the loop stops after merging chunk 3. The result is the
        /// success flag from the last request made. DS must already be a non-null DataSet.
        /// </summary>
        public bool GetTableRows(string TableName, ref DataSet DS, ref string errorMessage)
        {
            bool success = false;
            int requestCode;
            byte[] CompressedDataSet;
            bool endSign;

            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Clear removes rows left from an earlier download, so chunks accumulate only
                // within this call.
                DS.Clear();
                endSign=true;
                // endSign is written by the service through ref and tested before each next
                // request.
                for (requestCode = 1; endSign; requestCode++)
                {
                    CompressedDataSet = BackupWebService.GetTableRowsPlus(UserInfoString, TableName, requestCode, ref endSign, ref success, ref errorMessage);
                    if (success)
                    {
                        // Merge adds the decompressed chunk's rows to tables in DS by name,
                        // creating a table the first time it appears.
                        DS.Merge(ClassLibraryCommon.ClassData.DecompressDataSet(CompressedDataSet));
                    }
                    else
                    {
                        // A failed chunk ends the download; DS still holds the rows of earlier
                        // chunks, and the method returns false.
                        errorMessage = errorMessage + "错误代码：201206290920。下载数据失败。\n";
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：201206290921。下载数据失败。\n";
            }

            return success;
        }

        //把本地表的数据上传，以便修正远程数据库表的编号已保持同步
        public bool UploadLocalData(int Row, DataSet LocalDS, ref string ErrorMessage)
        {
            // Starts true, so a local table with no rows makes no upload call and reports success.
            bool success = true;
            // Read outside the try block, so an unloaded cache or an out-of-range Row throws to
            // the caller instead of being reported through ErrorMessage.
            string TableName = TableNameListDS.Tables[0].Rows[Row]["表名"].ToString();

            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                int BlockNumber = 0;
                // Uploads at most 1000 rows per request. Example: 2,500 local rows give blocks 0
                // (rows 0–999), 1 (1000–1999) and 2 (2000–2499); the loop ends when 3 × 1000
                // reaches or passes 2,500.
                int BlockSize = 1000;
                while (BlockNumber * BlockSize < LocalDS.Tables[0].Rows.Count)
                {
                    DataSet DS = new DataSet();
                    // CopyData replaces DS with a clone of LocalDS's schema and fills it with only
                    // this block's rows.
                    CopyData(LocalDS, ref DS, BlockNumber, BlockSize);

                    if (BackupWebService.UploadLocalData(UserInfoString, TableName, DS, ref ErrorMessage))
                    {
                        BlockNumber = BlockNumber + 1;
                    }
                    else
                    {
                        // Stops at the first rejected block; blocks already sent stay uploaded on
                        // the server.
                        ErrorMessage = ErrorMessage + "错误代码：0503181927。上传数据失败。\n";
                        success = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0503181928。上传数据失败。\n";
                success = false;
            }
            return success;
        }

        /// <summary>
        /// DDS is passed by ref because it is replaced: Clone copies SDS's tables and columns
        /// without data. Rows are then imported from the half-open range starting at BlockNumber ×
        /// BlockSize and ending at the smaller of (BlockNumber + 1) × BlockSize and the row count.
        /// Example: block 2, size 1000, 2,500 rows gives rows 2000–2499.
        /// </summary>
        private void CopyData(DataSet SDS, ref DataSet DDS, int BlockNumber, int BlockSize)
        {
            DDS.Clear();
            DDS = SDS.Clone();

            for (int i = BlockNumber * BlockSize; i < (BlockNumber + 1) * BlockSize && i < SDS.Tables[0].Rows.Count; i++)
            {
                // ImportRow copies the values and the RowState of the source row.
                DDS.Tables[0].ImportRow(SDS.Tables[0].Rows[i]);
            }
        }

        /// <summary>
        /// Asks the server to clear each cached table in turn. A failing table does not stop the
        /// loop: every failure appends its own message and the result is false. An exception ends
        /// the loop at that table.
        /// </summary>
        public bool ClearDatabase(ref string ErrorMessage)
        {
            bool success = true;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                // RowCount comes from the last Load; if Load never succeeded it is 0, no table is
                // cleared, and the method returns true.
                for (int Row = 0; Row < RowCount; Row++)
                {
                    string TableName = TableNameListDS.Tables[0].Rows[Row]["表名"].ToString();
                    if (!BackupWebService.ClearTable(UserInfoString, TableName, ref ErrorMessage))
                    {
                        success = false;
                        ErrorMessage = ErrorMessage + "错误代码：0503181947。删除网络数据失败。\n";
                    }
                }
            }
            catch (Exception ex)
            {
                success = false;
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0503181948。删除网络数据失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Replaces the caller's adapter with one bound to the table. The where clause 1=2 matches
        /// no row, so Fill only creates the table's columns in LocalDS. Only OleDbException is
        /// caught; other exceptions reach the caller.
        /// </summary>
        public bool SetLocalDS(string LocalConnectionString, string TableName, ref OleDbDataAdapter LocalDA, ref DataSet LocalDS, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                OleDbConnection objLocalConnection = new OleDbConnection(LocalConnectionString);
                LocalDA = new OleDbDataAdapter("SELECT * FROM " + TableName + " where 1=2", objLocalConnection);
                // The builder is not kept in a variable; creating it attaches it to LocalDA, which
                // lets Update produce INSERT, UPDATE and DELETE commands from the SELECT.
                OleDbCommandBuilder DACommandBuilder = new OleDbCommandBuilder(LocalDA);
                LocalDA.Fill(LocalDS);

                success = true;
            }
            catch (OleDbException ex)
            {
                for (int i = 0; i < ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" + "Message: " + ex.Errors[i].Message + "\n" + "Source: " + ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0504041430。准备本地数据集失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Copies row j of the remote first table into a new local row by column position, for as
        /// many columns as the local table has. The remote table must have at least that many
        /// columns in the same order. The added row has state Added, so a later adapter Update
        /// inserts it. If any step throws, the row is not added and nothing is reported.
        /// </summary>
        public void TransData(DataSet RemoteDS, int j, ref DataSet LocalDS)
        {
            try
            {
                DataRow dr = LocalDS.Tables[0].NewRow();

                for (int i = 0; i < LocalDS.Tables[0].Columns.Count; i++)
                {
                    dr[i] = RemoteDS.Tables[0].Rows[j][i];
                }
                LocalDS.Tables[0].Rows.Add(dr);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// On failure it appends its own code after GetTableRows' message. On an exception it
        /// replaces ErrorMessage entirely with the exception text rather than appending to it.
        /// </summary>
        public bool LoadRemoteDS(string TableName, ref DataSet RemoteDS, ref string ErrorMessage)
        {
            bool success = false;

            try
            {
                if (GetTableRows(TableName, ref RemoteDS, ref ErrorMessage))
                {
                    success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503172042。装载网络数据失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.ToString();
            }
            return success;
        }

        /// <summary>
        /// Replaces a local table with the remote one. The remote rows are loaded before
        /// LocalDeleteData is called, so a failed download leaves the local table untouched. If
        /// SetLocalDS fails after the delete, the local table stays as the delete left it.
        /// </summary>
        public bool DownloadTable(string LocalConnectionString, string TableName, ref string ErrorMessage)
        {
            bool success = false;
            DataSet RemoteDS = new DataSet();

            if (LoadRemoteDS(TableName, ref RemoteDS, ref ErrorMessage))
            {
                if (ClassDatabase.LocalDeleteData(LocalConnectionString, TableName, ref ErrorMessage))
                {
                    OleDbDataAdapter LocalDA = new OleDbDataAdapter();
                    DataSet LocalDS = new DataSet();

                    if (SetLocalDS(LocalConnectionString, TableName, ref LocalDA, ref LocalDS, ref ErrorMessage))
                    {
                        // Each remote row becomes an Added row in the empty local schema.
                        for (int i = 0; i < RemoteDS.Tables[0].Rows.Count; i++)
                        {
                            TransData(RemoteDS, i, ref LocalDS);
                        }
                        // Sends the inserts through the adapter's command builder. It is not
                        // inside a try block, so a database error here throws to the caller.
                        LocalDA.Update(LocalDS);
                        success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0504041449。准备本地数据集失败。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0504051903。清除本地数据失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0504041451。装载网络数据失败。\n";
            }
            return success;
        }

        //装载表的编号型字段的最大字段所在的记录
        public bool LoadMaxRow(string LocalConnectionString, string TableName, string KeyColumnName, string IDModel, ref OleDbDataAdapter LocalDA, ref DataSet LocalDS, ref string ErrorMessage)
        {
            bool success = false;

            string Data = SelectMaxID(TableName, KeyColumnName, IDModel, ref ErrorMessage);
            if (ErrorMessage == "")
            {
                if (SetStructureLocalDS(LocalConnectionString, TableName, ref LocalDA, ref LocalDS, ref ErrorMessage))
                {
                    if (Data != "")
                    {
                        if (LoadRow(TableName, KeyColumnName, Data, ref LocalDS, ref ErrorMessage))
                        {
                            success = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0505091106。装载网络数据失败。\n";
                        }
                    }
                    else
                    {
                        success = true;
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505091101。准备本地数据集失败。\n";
                }
            }
            return success;
        }

        /// <summary>
        /// Returns the empty string when the call throws; the caller tells an error from "no rows"
        /// only by ErrorMessage.
        /// </summary>
        private string SelectMaxID(string TableName, string KeyColumnName, string IDModel, ref string ErrorMessage)
        {
            string Data = "";
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                Data = BackupWebService.GetMaxID(UserInfoString, TableName, KeyColumnName, IDModel, ref ErrorMessage);

                if (ErrorMessage != "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505092105。获得网络数据库中指定表的最大编号失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505092106。获得网络数据库中指定表的最大编号失败。\n";
            }
            return Data;
        }

        /// <summary>
        /// Unlike SetLocalDS, it filters on the column 用户编号 being an empty string. Fill therefore
        /// loads any such rows as well as the schema, and the table must have that column. LoadRow
        /// clears those rows before adding its own.
        /// </summary>
        public bool SetStructureLocalDS(string LocalConnectionString, string TableName, ref OleDbDataAdapter LocalDA, ref DataSet LocalDS, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                OleDbConnection objLocalConnection = new OleDbConnection(LocalConnectionString);
                LocalDA = new OleDbDataAdapter("SELECT * FROM " + TableName + " WHERE 用户编号=''", objLocalConnection);
                OleDbCommandBuilder DACommandBuilder = new OleDbCommandBuilder(LocalDA);
                LocalDA.Fill(LocalDS);
                success = true;
            }
            catch (OleDbException ex)
            {
                for (int i = 0; i < ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" + "Message: " + ex.Errors[i].Message + "\n" + "Source: " + ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0505092124。准备本地数据集框架失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Clears LocalDS, fetches the single row whose KeyColumnName equals Data, and copies row 0
        /// of the result into LocalDS with TransData. If nothing was copied, Rows[0] below throws
        /// and the catch reports the failure. Success also requires ErrorMessage to be empty on
        /// entry.
        /// </summary>
        private bool LoadRow(string TableName, string KeyColumnName, string Data, ref DataSet LocalDS, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Clear keeps the schema built by SetStructureLocalDS, so TransData can still copy
                // by column position.
                LocalDS.Clear();
                DataSet RemoteDS = new DataSet();
                RemoteDS.Merge(BackupWebService.GetTableRow(UserInfoString, TableName, KeyColumnName, Data, ref ErrorMessage));
                TransData(RemoteDS, 0, ref LocalDS);
                LocalDS.Tables[0].Rows[0]["是否已记账"] = "是";//网络数据库中记录的编号行不能保持实际的"是否已记账"标志

                if (ErrorMessage == "")
                {
                    success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505092129。装载数据行失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505092130。装载数据行失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Expects an adapter prepared by SetLocalDS or SetStructureLocalDS, whose attached command
        /// builder supplies the insert command. Only OleDbException is caught.
        /// </summary>
        public bool InsertIntoLocal(ref OleDbDataAdapter LocalDA, ref DataSet LocalDS, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                LocalDA.Update(LocalDS);
                success = true;
            }
            catch (OleDbException ex)
            {
                for (int i = 0; i < ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" + "Message: " + ex.Errors[i].Message + "\n" + "Source: " + ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0505092144。更新本地数据库失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Reads the key value from row 0 of LocalDS, so LocalDS must hold a row, as LoadMaxRow
        /// leaves it when an ID was found; an empty set throws here. The lookup is narrowed to the
        /// 用户编号 column matching the user ID taken from UserInfoString.
        /// </summary>
        public bool ExistInLocal(string LocalConnectionString, string TableName, string KeyColumnName, DataSet LocalDS, ref string ErrorMessage)
        {
            bool exist = false;

            ClassLibraryUserInfo.ClassUserInfo UI = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            string Data = LocalDS.Tables[0].Rows[0][KeyColumnName].ToString();

            exist = ClassDatabase.LocalDataExist(LocalConnectionString, TableName, "用户编号", UI.UserID, KeyColumnName, Data, ref ErrorMessage);

            return exist;
        }

        /// <summary>
        /// Changes the user sent on later calls only; it does not reset Loaded, so a later Load for
        /// the same mode returns the list already cached.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        /// <summary>
        /// Takes effect at the next proxy setup; the cached table list is not reset.
        /// </summary>
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

        /// <summary>
        /// Passes ClearMode to the server unchanged; a false reply and an exception both give false
        /// with a message.
        /// </summary>
        public bool ClearBook(int ClearMode, ref string ErrorMessage)
        {
            bool success = true;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                if (!BackupWebService.ClearBook(UserInfoString, ClearMode, ref ErrorMessage))
                {
                    success = false;
                    ErrorMessage = ErrorMessage + "错误代码：0606171030。删除网络数据失败。\n";
                }
            }
            catch (Exception ex)
            {
                success = false;
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0606171031。删除网络数据失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Returns true whenever the call completes without an exception. Exceptions give false
        /// with no message, because there is no error string to fill.
        /// </summary>
        public bool SystemBackup()
        {
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                BackupWebService.SystemBackup(UserInfoString);
                success = true;
            }
            catch
            {
            }
            return success;
        }

        /// <summary>
        /// Same pattern as SystemBackup: true means only that the call returned without an
        /// exception.
        /// </summary>
        public bool SystemRestore()
        {
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                BackupWebService.SystemRestore(UserInfoString);
                success = true;
            }
            catch
            {
            }
            return success;
        }

        /// <summary>
        /// Inserts two rows into 本地参数: the version under key '备份版本' and the user ID under '备份用户编号'.
        /// Each call inserts new rows rather than updating existing ones. Any exception gives false
        /// with no message.
        /// </summary>
        public bool SetBackupVersion(string LocalConnectionString, string UserID, string backupVersion)
        {
            bool success = false;
            try
            {
                OleDbConnection objLocalConnection = new OleDbConnection(LocalConnectionString);
                OleDbCommand objLocalCommand1 = new OleDbCommand("Insert Into 本地参数 Values('备份版本', ?)", objLocalConnection);
                // OleDb binds ? placeholders by position, so the parameter name is ignored; a null
                // value is stored as an empty string.
                objLocalCommand1.Parameters.AddWithValue("@backupVersion", backupVersion ?? "");
                objLocalConnection.Open();
                objLocalCommand1.ExecuteNonQuery();

                OleDbCommand objLocalCommand2 = new OleDbCommand("Insert Into 本地参数 Values('备份用户编号', ?)", objLocalConnection);
                objLocalCommand2.Parameters.AddWithValue("@userID", UserID ?? "");
                objLocalCommand2.ExecuteNonQuery();

                // Command 1's connection is objLocalConnection itself, which command 2 also used,
                // so this closes the one shared connection.
                objLocalCommand1.Connection.Close();
                success = true;
            }
            catch
            {
            }
            return success;
        }

        /// <summary>
        /// Returns 2000/1/1 only when the call throws, with the reason in ErrorMessage; otherwise
        /// it returns the server's value.
        /// </summary>
        public DateTime GetNetworkLastBackupDatetime(ref string ErrorMessage)
        {
            DateTime networkLastBackupDatetime = DateTime.Parse("2000/1/1");
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                networkLastBackupDatetime = BackupWebService.GetNetworkLastBackupDatetime(UserInfoString, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808081614。获得上次备份时间失败。\n";
            }
            return networkLastBackupDatetime;
        }

        /// <summary>
        /// Asks the server to back up the account with the staff name and memo, and returns the
        /// backup time the server reports; 2000/1/1 comes back if the call throws.
        /// </summary>
        public DateTime NetworkBackup(string staffName, string memo, ref string ErrorMessage)
        {
            DateTime networkLastBackupDatetime = DateTime.Parse("2000/1/1");
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                networkLastBackupDatetime = BackupWebService.NetworkBackup(UserInfoString, staffName, memo, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808081712。网络备份失败。\n";
            }
            return networkLastBackupDatetime;
        }

        /// <summary>
        /// Returns the server's own result; an exception gives false and appends the exception
        /// text.
        /// </summary>
        public bool ClearEarliestBackup(ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                success = BackupWebService.ClearEarliestBackup(UserInfoString, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808091346。网络备份失败。\n";
            }
            return success;
        }

        /// <summary>
        /// The server fills BackupDatetimeMark through ref; the string is then passed to
        /// NetworkRestore to pick the backup to restore.
        /// </summary>
        public bool GetBackupDatetimeMark(ref string BackupDatetimeMark, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                success = BackupWebService.GetBackupDatetimeMark(UserInfoString, ref BackupDatetimeMark, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808091448。检查网络备份时间失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Same as GetBackupDatetimeMark but for the named account; RestoreDataFromOtherAccount
        /// uses it first.
        /// </summary>
        public bool GetAccountBackupDatetimeMark(string account, ref string BackupDatetimeMark, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                success = BackupWebService.GetAccountBackupDatetimeMark(UserInfoString, account, ref BackupDatetimeMark, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0812092017。检查网络备份时间失败。\n";
            }
            return success;
        }

        public bool NetworkRestore(string BackupDatetimeMark, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                // The proxy Timeout is in milliseconds, so 600000 lets a restore run up to 10
                // minutes before the call throws.
                BackupWebService.Timeout = 600000;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                success = BackupWebService.NetworkRestore(UserInfoString, BackupDatetimeMark, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808091503。还原网络备份失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Always returns a DataSet, never null; it is empty when the call throws.
        /// </summary>
        public DataSet LoadDemoList(ref string ErrorMessage)
        {
            DataSet demoListDS = new DataSet();
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                demoListDS.Clear();
                demoListDS.Merge(BackupWebService.GetDemoList(UserInfoString, ref ErrorMessage));
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0812082035。装载例子账簿列表失败。\n";
            }
            return demoListDS;
        }

        /// <summary>
        /// Passes the category string to the server and returns its boolean reply; an exception
        /// gives false.
        /// </summary>
        public bool SetCurrentDataCategory(string currentDataCategory, ref string ErrorMessage)
        {
            bool success = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                success = BackupWebService.SetCurrentDataCategory(UserInfoString, currentDataCategory, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0812091950。设置当前账户数据类型失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Works in two steps: it gets the account's latest backup mark, then asks the server to
        /// restore that backup into the current account. If the first step fails, it returns false
        /// with only that step's message.
        /// </summary>
        public bool RestoreDataFromOtherAccount(string account, ref string ErrorMessage)
        {
            bool success = false;
            string BackupDatetimeMark = "";
            if (GetAccountBackupDatetimeMark(account, ref BackupDatetimeMark, ref ErrorMessage))//账簿存在，而且能够获得其最近的备份标记
            {
                try
                {
                    ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                    string url = BackupWebService.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    BackupWebService.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;
                    BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    success = BackupWebService.RestoreDataFromOtherAccount(UserInfoString, account, BackupDatetimeMark, ref ErrorMessage);
                }
                catch (Exception ex)
                {
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0812092008。从指定账户导入数据失败。\n";
                }
            }

            return success;
        }

        /// <summary>
        /// 将网络端的数据下载到本地数据库中对应的表
        /// </summary>
        /// <param name="remoteSelectCommand">用于选择数据的SQL语句的Where子句。如果想选择全部数据，应为空串</param>
        public bool DownloadTable(string localConnectionString, string tableName, string remoteSelectCommand, ref string errorMessage)
        {
            bool success = false;
            DataSet RemoteDS = new DataSet();

            if (LoadRemoteDS(tableName,remoteSelectCommand,ref RemoteDS, ref errorMessage))
            {
                //省去清除本地数据表的步骤，以便和两个账簿中其余的同步
                OleDbDataAdapter LocalDA = new OleDbDataAdapter();
                DataSet LocalDS = new DataSet();

                if (SetLocalDS(localConnectionString, tableName, ref LocalDA, ref LocalDS, ref errorMessage))
                {
                    //主键的获得是必须的，因为两个账簿一般并不完全一样，但是编号可能相同
                    //变更为通过数据库连接获得
                    string[] KeyColumnName = Get获得数据表主键列名(localConnectionString, tableName, ref errorMessage);
                    // Relies on errorMessage being empty on entry. Any earlier text, or a key
                    // lookup failure, makes the method return false without adding a code.
                    if (errorMessage == "")
                    {
                        bool abortDo = false;
                        for (int i = 0; i < RemoteDS.Tables[0].Rows.Count; i++)
                        {
                            // The copy comes before the delete, but both read the same remote row,
                            // so the order does not change which local row is deleted.
                            TransData(RemoteDS, i, ref LocalDS);

                            //检查本机数据库，清除可能已经存在的相同的数据行
                            if (!Do清除本机数据库中与下载到的数据集重复的数据行(localConnectionString, tableName, KeyColumnName, RemoteDS, i, ref LocalDS, ref errorMessage))
                            {
                                abortDo = true;
                                break;
                            }
                        }
                        if (!abortDo)
                        {
                            LocalDA.Update(LocalDS);//下载的数据集目的是要放在本机数据库中，因此这里是本机数据改变的时间
                            success = true;
                        }
                    }
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：201212071420。准备本地数据集失败。\n";
                }
            }
            else
            {
                errorMessage = errorMessage + "错误代码：201212071422。装载网络数据失败。\n";
            }

            return success;
        }

        /// <summary>
        /// FillSchema with SchemaType.Source reads the table's primary key, and the where clause
        /// 1=2 keeps rows out. A composite key yields one name per key column, in key order. On
        /// error it returns null and overwrites errorMessage rather than appending to it.
        /// </summary>
        private static string[] Get获得数据表主键列名(string localConnectionString, string tableName, ref string errorMessage)
        {
            string[] KeyColumnName = null;
            OleDbConnection objLocalConnection = new OleDbConnection(localConnectionString);
            try
            {
                //判断表的主键信息
                DataTable tb = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter("select * from " + tableName + " where 1=2", objLocalConnection);
                da.FillSchema(tb, SchemaType.Source);
                DataColumn[] dc = tb.PrimaryKey;
                KeyColumnName = new string[dc.Length];
                for (int i = 0; i < dc.Length; i++)
                {
                    KeyColumnName[i] = dc[i].ColumnName;
                }
            }
            catch (Exception ex)
            {
                errorMessage = "错误代码：201212071618。读取数据库错误。\n" + ex.ToString();
            }
            finally
            {
                // The adapter opens and closes the connection itself when it finds it closed; this
                // check only closes it if it was left open.
                if (objLocalConnection.State == ConnectionState.Open)
                {
                    objLocalConnection.Close();
                }
            }
            return KeyColumnName;

        }

        /// <summary>
        /// Builds matching parameterized COUNT and DELETE commands over every key column. Example:
        /// keys A (Int32) and B (text) give "select count(*) from T where A=? and B=?" with values
        /// [5, "X"]. Int32 columns are unboxed from the remote row; other types are converted with
        /// ToString. If matches exist, they are deleted.
        /// </summary>
        private bool Do清除本机数据库中与下载到的数据集重复的数据行(string localConnectionString, string tableName, string[] keyColumnName, DataSet RemoteDS, int rowIndex, ref DataSet LocalDS, ref string errorMessage)
        {
            bool success = false;

            string sqlCountCmd = "select count(*) from "+tableName+" where ";
            string sqlDeleteCmd = "delete from "+tableName+" where ";
            List<object> keyValues = new List<object>();
            
            for (int i = 0; i < keyColumnName.Length; i++)
            {
                string column = keyColumnName[i];
                string dataType = LocalDS.Tables[0].Columns[keyColumnName[i]].DataType.ToString();
                // The type comes from the local column, but the value comes from the remote row,
                // so the cast below needs the remote value to be a boxed Int32 as well.
                if (dataType == "System.Int32")
                {
                    int data = (int)RemoteDS.Tables[0].Rows[rowIndex][column];
                    sqlCountCmd += column + "=?";
                    sqlDeleteCmd += column + "=?";
                    keyValues.Add(data);
                }
                else
                {
                    string data = RemoteDS.Tables[0].Rows[rowIndex][column].ToString();
                    sqlCountCmd += column + "=?";
                    sqlDeleteCmd += column + "=?";
                    keyValues.Add(data);
                }
                // Adds " and " between conditions but not after the last one.
                if (i < keyColumnName.Length - 1)
                {
                    sqlCountCmd += " and ";
                    sqlDeleteCmd += " and ";
                }
            }

            OleDbConnection objLocalConnection = new OleDbConnection(localConnectionString);
            try
            {
                //获得记录数
                OleDbCommand CountCommand = new OleDbCommand(sqlCountCmd, objLocalConnection);
                for (int k = 0; k < keyValues.Count; k++)
                {
                    // Values are added in the same order as the ? marks, since OleDb binds by
                    // position and ignores the "@p" names.
                    CountCommand.Parameters.AddWithValue("@p" + k, keyValues[k]);
                }
                CountCommand.Connection.Open();
                Object retObj = CountCommand.ExecuteScalar();
                // The cast requires the provider to return count(*) as a boxed Int32.
                int count = (int)retObj;

                //如果存在重复的记录，将其删除
                if (count > 0)
                {
                    // Reuses the connection opened for the count, with the same key values in the
                    // same order.
                    OleDbCommand RemoteCommand = new OleDbCommand(sqlDeleteCmd, objLocalConnection);
                    for (int k = 0; k < keyValues.Count; k++)
                    {
                        RemoteCommand.Parameters.AddWithValue("@p" + k, keyValues[k]);
                    }
                    RemoteCommand.ExecuteNonQuery();

                    success = true;
                }
                else
                {
                    success = true;
                }
            }
            catch (OleDbException ex)
            {
                // Only OleDbException is caught; a failed cast while building the key values
                // happens before the try block and reaches the caller.
                for (int i = 0; i < ex.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\n" + "Message: " + ex.Errors[i].Message + "\n" + "Source: " + ex.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：201212071457。检查本地数据库失败。\n";
            }
            finally
            {
                if (objLocalConnection.State == ConnectionState.Open)
                {
                    objLocalConnection.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Overload taking a where clause for the remote select. On an exception it replaces
        /// ErrorMessage with the exception text, as the other LoadRemoteDS does.
        /// </summary>
        public bool LoadRemoteDS(string TableName, string remoteSelectCommand, ref DataSet RemoteDS, ref string ErrorMessage)
        {
            bool success = false;

            try
            {
                if (GetTableRows(TableName, remoteSelectCommand, ref RemoteDS, ref ErrorMessage))
                {
                    success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：201212071423。装载网络数据失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.ToString();
            }

            return success;
        }

        /// <summary>
        /// 将网络端的数据载入数据集
        /// </summary>
        /// <param name="remoteSelectCommand">用于选择数据的SQL语句的Where子句。如果想选择全部数据，应为空串</param>
        public bool GetTableRows(string TableName, string remoteSelectCommand, ref DataSet DS, ref string errorMessage)
        {
            bool success = false;
            int requestCode;
            byte[] CompressedDataSet;
            bool endSign;

            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup BackupWebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string url = BackupWebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                BackupWebService.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;
                BackupWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                DS.Clear();
                endSign = true;
                for (requestCode = 1; endSign; requestCode++)
                {
                    CompressedDataSet = BackupWebService.GetTableRowsPlus2(UserInfoString, TableName, remoteSelectCommand, requestCode, ref endSign, ref success, ref errorMessage);
                    if (success)
                    {
                        DS.Merge(ClassLibraryCommon.ClassData.DecompressDataSet(CompressedDataSet));
                    }
                    else
                    {
                        // Ends the download at the first failed chunk; rows merged from earlier
                        // chunks remain in DS.
                        errorMessage = errorMessage + "错误代码：201212071408。下载数据失败。\n";
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：201212071409。下载数据失败。\n";
            }

            return success;
        }
    }
}
