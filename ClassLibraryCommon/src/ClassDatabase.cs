/*
 * Provides static helpers that each run one SQL statement, either against a SQL Server database
 * whose connection string comes from a setting, or against a local database reached through OleDb
 * with a connection string the caller passes in. Each helper builds the statement from the
 * caller's table and column names and binds the values as parameters. SQL Server uses named
 * parameters and OleDb uses positional "?" marks. Most helpers open their own connection, run the
 * command and close it, while the transaction overloads reuse a caller's SqlCommand and leave its
 * connection and transaction to the caller. Provider errors are caught and appended to a ref
 * ErrorMessage, and the method then returns a default such as false, 0, "", -1 or the current
 * time. The final methods copy a DataSet into a local table by column position, and a shared
 * static flag makes the two upload paths wait for each other before the adapter writes.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Data.OleDb;
using System.Data;

namespace ClassLibraryCommon
{
    /// <summary>
    /// Every member is static, so the class holds no per-instance state, and the DataUpdating flag
    /// is the only state shared between calls.
    /// </summary>
    public class ClassDatabase
    {
        /// <summary>
        /// This flag is shared by both local upload paths. volatile makes each thread read its
        /// current value instead of a cached one.
        /// </summary>
        private static volatile bool DataUpdating = false;

        //查找数据（单个条件）【通用函数】
        public static bool DataExist(string TableName, string ColumnName, string Data, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // The connection is created here but opened inside the try, so a server that cannot be
            // reached raises a SqlException at Open, which the catch below turns into text. Only
            // the value is a parameter. TableName and ColumnName go into the text as written, so
            // TableName "Orders" with ColumnName "Code" gives SELECT COUNT(*) FROM Orders WHERE
            // Code=@Data.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);

            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName + "=@Data", DatabaseConnection);
            // A null value is sent as an empty string, so it matches '' and never matches a NULL
            // column.
            SelectCommand.Parameters.AddWithValue("@Data", Data ?? "");

            //执行SQL语句
            try
            {
                // intCount stays 0 unless a usable scalar comes back, and that is what makes the
                // method default to false.
                int intCount = 0;

                // Command.Connection is the same object as DatabaseConnection, so this opens the
                // connection created above.
                SelectCommand.Connection.Open();
                // ExecuteScalar returns only the first column of the first row. COUNT(*) always
                // yields one row, so obj is never null here.
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // COUNT(*) comes back as an int and goes through ToString and int.Parse, so 3
                    // becomes "3" and then 3 again.
                    intCount = int.Parse(obj.ToString()); 
                }
                // The connection is closed before the count is tested, because the decision below
                // needs only the local intCount.
                SelectCommand.Connection.Close();

                // Any count above zero means the row exists, and duplicates are treated the same
                // as a single match.
                if (intCount > 0)
                {
                    ReturnValue = true;
                }
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                // One SqlException can carry several server messages. Each one adds an "Index #i"
                // block, so two errors give a block for #0 followed by one for #1.
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    // Each server error is appended to ErrorMessage, so the caller should start
                    // with an empty string to tell the errors from this call apart.
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // After a SQL error this is still false, the same as "not found". The caller tells the
            // two apart by ErrorMessage.
            return ReturnValue;
        }

        //查找数据（两个条件）【通用函数】
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // Follows the one-condition overload, with the two conditions joined by AND. A row is
            // counted only when it matches Data1 and Data2 together.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND " + ColumnName2 + "=@Data2", DatabaseConnection);
            // SqlClient binds parameters by name, so these names must match the placeholders in
            // the text. The order of these two lines does not affect which value goes where.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                int intCount = 0;

                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    intCount = int.Parse(obj.ToString()); 
                }
                SelectCommand.Connection.Close();

                // For example, two rows matching both values give intCount 2 and a true result,
                // and zero matching rows give false.
                if (intCount > 0)
                {
                    ReturnValue = true;
                }
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                // Errors are appended in the same format as in every other overload, so one
                // ErrorMessage can collect text from several calls in a row.
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // Callers should read ErrorMessage as well as this bool, because false covers both "no
            // match" and "the query failed".
            return ReturnValue;
        }

        //查找数据（两个条件--在事务里）【通用函数】
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            // CommandText is replaced on the caller's command, so after this call the command
            // holds this SELECT. Each transaction overload sets its own text again before it runs,
            // so they can be called one after another on the same command.
            TransactionCommand.CommandText = "SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND " + ColumnName2 + "=@Data2";
            // The caller owns the connection and transaction on TransactionCommand. This method
            // neither opens nor closes it, so the caller's transaction stays in use.
            TransactionCommand.Parameters.Clear();
            // AddWithValue sends a .NET string as an nvarchar parameter, and a null argument
            // becomes "" through the ?? operator.
            TransactionCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                // The count starts at 0 here as well, so a scalar that is missing or NULL leaves
                // the result false.
                int intCount = 0;

                // The command runs on the caller's open connection and transaction, and the row
                // count seen includes the caller's uncommitted changes.
                object obj = TransactionCommand.ExecuteScalar();
                // ExecuteScalar returns null only when no row comes back at all, and DBNull when
                // the single value is NULL. Both keep the count at 0.
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    intCount = int.Parse(obj.ToString());
                }

                if (intCount > 0)
                {
                    ReturnValue = true;
                }
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                // A failed statement is only reported here. Rolling back is left to the caller,
                // because this method never touches the transaction object.
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The return value and ErrorMessage are the only outputs. The command keeps the
            // parameters added above until the next overload clears them.
            return ReturnValue;
        }

        //查找数据（三个条件）【通用函数】
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // A third AND condition narrows the match further, and all three values are bound as
            // parameters.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND " + ColumnName2 + "=@Data2 AND " + ColumnName3 + "=@Data3", DatabaseConnection);
            // A null argument becomes "", so passing null for Data3 looks for rows whose third
            // column is the empty string.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            //执行SQL语句
            try
            {
                int intCount = 0;

                // The connection is opened only after the parameters are in place, so it is held
                // only for the single ExecuteScalar.
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    intCount = int.Parse(obj.ToString()); 
                }
                SelectCommand.Connection.Close();

                // Any positive count gives true. For example, one, two or ten matching rows all
                // produce the same result.
                if (intCount > 0)
                {
                    ReturnValue = true;
                }
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                // The same error-formatting loop is used here, so callers can parse the text from
                // every overload the same way.
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False is returned both for no match and for a caught SQL error.
            return ReturnValue;
        }

        //查找数据（三个条件--在事务里）【通用函数】
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, ref SqlCommand TransactionCommand,ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;
            // The caller's command must already have an open connection, and its transaction set
            // if one is used, because ExecuteScalar below runs it as it is.
            TransactionCommand.CommandText = "SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND " + ColumnName2 + "=@Data2 AND " + ColumnName3 + "=@Data3";
            // The parameters are cleared before @Data1 to @Data3 are added, so values left on the
            // command by an earlier call are not sent as well.
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            TransactionCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            //执行SQL语句
            try
            {
                int intCount = 0;

                // The count is read inside the caller's transaction, so its own uncommitted rows
                // are counted.
                object obj = TransactionCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    intCount = int.Parse(obj.ToString()); 
                }

                // The count includes rows this transaction inserted but has not yet committed, so
                // a row added earlier in the same unit of work is found.
                if (intCount > 0)
                {
                    ReturnValue = true;
                }
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                // Only SqlException is turned into text. The command and its transaction are left
                // as they were for the caller to handle.
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The caller's command now holds this SELECT and three parameters until it is reused.
            return ReturnValue;
        }

        //查找数据（四个条件）【通用函数】
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, string ColumnName4, int Data4, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // Unlike the first three conditions, Data4 is an int written into the text, so the
            // last clause reads ColumnName4=7 for Data4 7, or ColumnName4=-1 for -1. Only Data1 to
            // Data3 are parameters.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND " + ColumnName2 + "=@Data2 AND " + ColumnName3 + "=@Data3 AND " + ColumnName4 + "=" + Data4.ToString(), DatabaseConnection);
            // These three names must match @Data1, @Data2 and @Data3 in the text. The fourth value
            // needs no parameter because it is already in the string.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            //执行SQL语句
            try
            {
                int intCount = 0;

                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // int.Parse works here because the scalar is a COUNT. The same parse in other
                    // methods depends on the column holding whole numbers.
                    intCount = int.Parse(obj.ToString()); 
                }
                SelectCommand.Connection.Close();

                if (intCount > 0)
                {
                    ReturnValue = true;
                }
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // As in the other overloads, true means at least one row matched all four conditions.
            return ReturnValue;
        }

        //获取数据库连接字符串【通用函数】
        public static string GetDatabaseConnectionString()
        {
            // The setting is read on every call, so a change to it applies to the next query.
            string DatabaseConnectionString = Settings.Default.DatabaseConnectionSetting.ToString();
            // Every SQL Server helper in this class gets its connection string through this call
            // instead of keeping one.
            return DatabaseConnectionString;
        }

        //获取备份数据库连接字符串【通用函数】
        public static string GetBackupDatabaseConnectionString()
        {
            // This is the backup connection setting. The local methods take their connection
            // string as an argument instead.
            string BackupDatabaseConnectionString = Settings.Default.BackupDatabaseConnection.ToString();
            return BackupDatabaseConnectionString;
        }

        //选择数据（单个条件）【通用函数】
        public static string SelectData(string TableName, string WhereColumnName, string WhereData, string DataColumnName, ref string ErrorMessage)
        {
            // The result starts as "" and is replaced only by a non-null scalar, so "" also comes
            // back after a SQL error.
            string resultData = "";

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // DataColumnName is placed after SELECT as text. For a name such as "Name", the first
            // row's Name value is returned.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName + "=@WhereData", DatabaseConnection);
            SelectCommand.Parameters.AddWithValue("@WhereData", WhereData ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                // With no row or a NULL value, the result stays "", so an empty stored value and a
                // missing row look the same.
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // ToString uses the value's own formatting. A decimal 12.50 comes back as
                    // "12.50" where the separator is a dot, and a date uses the current culture's
                    // format.
                    resultData = obj.ToString(); 
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                // Each server error adds one block to ErrorMessage. The return value stays "".
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // An empty string here may mean no row, a NULL value, a stored "", or an error. Only
            // ErrorMessage tells the error case apart.
            return resultData;
        }

        //选择数据（两个条件）【通用函数】
        public static string SelectData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            // Works like the one-condition SelectData with a second AND condition. When several
            // rows match, only the first row the server returns is used.
            string resultData = "";

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", DatabaseConnection);
            // Both values are bound by name, and null becomes "" before binding.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The column value is returned as text whatever its SQL type, so a numeric
                    // column comes back as its digits.
                    resultData = obj.ToString(); 
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // As with the one-condition form, "" is both the empty result and the result after an
            // error.
            return resultData;
        }

        //选择数据（单个条件 DateTime）【通用函数】
        public static DateTime SelectDateTimeData(string TableName, string WhereColumnName1, string Data1,string DataColumnName, ref string ErrorMessage)
        {
            // With no row or a NULL value, the method returns the current time rather than an
            // error.
            DateTime resultData = DateTime.Now;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // A fresh connection is made for this single read and closed after ExecuteScalar.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1", DatabaseConnection);
            // Only the WHERE value is a parameter, and the selected column name goes into the
            // text.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");

            //执行SQL语句
            try
            {
                // Opening happens inside the try, so a connection failure is reported through
                // ErrorMessage and the method returns the current time.
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The value is sent through ToString and parsed again under the current
                    // culture, so both steps use the same format.
                    resultData = DateTime.Parse(obj.ToString());
                }
                // Closing here ends the connection's use for this call, and resultData already
                // holds the parsed date or the default.
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // If ErrorMessage is unchanged and no row matched, the value returned is simply the
            // time the method started.
            return resultData;
        }

        //选择数据（两个条件 DateTime）【通用函数】
        public static DateTime SelectDateTimeData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            // The default is again the current time. The caller checks ErrorMessage to tell it
            // apart from a real value.
            DateTime resultData = DateTime.Now;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // The same shape as the one-condition date read, with both key values bound as
            // parameters.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", DatabaseConnection);
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The stored date is turned into text and parsed back, so the returned
                    // DateTime keeps what the current culture's format can show.
                    resultData = DateTime.Parse(obj.ToString());
                }
                else
                {
                    // This assigns instead of appending, so any earlier text in ErrorMessage is
                    // replaced.
                    ErrorMessage = "无有效返回结果";
                }
                // The no-result text is set before Close, so ErrorMessage is non-empty even when
                // the query ran without error. Callers can use this to tell an empty result from a
                // real date.
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The current time is returned both for no result and for a SQL error. A non-empty
            // ErrorMessage marks either case.
            return resultData;
        }

        //选择数据（两个条件 Decimal）【通用函数】
        public static decimal SelectDecimalData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            // A missing row or a NULL value returns 0, the same as a stored zero.
            decimal resultData = 0;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // A new connection is used for the single read, and both WHERE values are parameters.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", DatabaseConnection);
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // decimal.Parse reads the ToString text back under the current culture, so a
                    // stored 1234.5 is returned as 1234.5.
                    resultData = decimal.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // A return of 0 may be a stored zero, no row, a NULL, or an error after which
            // ErrorMessage holds text.
            return resultData;
        }

        //选择数据（单个条件 Int）【通用函数】
        public static int SelectIntData(string TableName, string WhereColumnName1, string Data1, string DataColumnName, ref string ErrorMessage)
        {
            // No row returns 0. int.Parse throws FormatException if the column does not hold an
            // integer, and that exception is not caught here.
            int resultData = 0;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // One WHERE condition is used here, with the value bound as @Data1.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1", DatabaseConnection);
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // A stored 42 becomes "42" and then 42. Only a whole-number column can be read
                    // this way.
                    resultData = int.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // 0 is both the default and a real stored zero, so callers needing the difference
            // should use DataExist first.
            return resultData;
        }

        //选择数据（三个条件 Decimal）【通用函数】
        public static decimal SelectDecimalData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string WhereColumnName3, string Data3, string DataColumnName, ref string ErrorMessage)
        {
            // Three AND conditions select the row, and each value is bound as a parameter.
            decimal resultData = 0;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2 AND " + WhereColumnName3 + "=@Data3", DatabaseConnection);
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The first matching row's value is parsed as a decimal. When no row matches,
                    // resultData keeps its starting 0.
                    resultData = decimal.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The result is 0 after an error, the same as for an empty match.
            return resultData;
        }

        //选择数据（四个条件 Decimal）【通用函数】
        public static decimal SelectDecimalData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string WhereColumnName3, string Data3, string WhereColumnName4, string Data4, string DataColumnName, ref string ErrorMessage)
        {
            // Four string conditions select the row. All four values are bound by name as
            // parameters.
            decimal resultData = 0;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);

            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2 AND " + WhereColumnName3 + "=@Data3 AND " + WhereColumnName4 + "=@Data4", DatabaseConnection);
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");
            // The fourth value is a parameter here, unlike the int fourth condition in the
            // four-condition DataExist.
            SelectCommand.Parameters.AddWithValue("@Data4", Data4 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // A NULL or missing value skips the parse, so the 0 set above is returned.
                    resultData = decimal.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The caller separates a stored 0 from "not found" or "failed" only through other
            // checks or ErrorMessage.
            return resultData;
        }

        //删除数据【通用函数】
        public static bool DeleteData(string TableName, string ColumnName, string Data, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // The delete removes every row where ColumnName equals Data, so a value shared by
            // several rows removes them all.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand DeleteCommand = new SqlCommand("DELETE FROM " + TableName + " WHERE " + ColumnName + "=@Data", DatabaseConnection);
            // A null Data deletes rows holding "", and never rows whose column is NULL.
            DeleteCommand.Parameters.AddWithValue("@Data", Data ?? "");

            //执行SQL语句
            try
            {
                DeleteCommand.Connection.Open();
                // The affected row count is ignored, so true is returned even when nothing
                // matched.
                DeleteCommand.ExecuteNonQuery();
                DeleteCommand.Connection.Close();
                // Success is reported only after Close. An exception from Close leaves this false.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // True means the DELETE ran without a SqlException.
            return ReturnValue;
        }

        //删除数据（两个条件）【通用函数】
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // A row is removed only when both values match, and rows that match just one of them
            // are kept.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand DeleteCommand = new SqlCommand("DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2", DatabaseConnection);
            DeleteCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            DeleteCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            //执行SQL语句
            try
            {
                DeleteCommand.Connection.Open();
                DeleteCommand.ExecuteNonQuery();
                DeleteCommand.Connection.Close();
                // As in the one-condition delete, success does not depend on how many rows were
                // removed.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False here always comes with text appended to ErrorMessage from the caught
            // exception.
            return ReturnValue;
        }

        //删除数据（两个条件-在事务里）【通用函数】
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            // The DELETE text is placed on the caller's command. Its connection and transaction
            // decide where it runs and whether it can be undone later.
            TransactionCommand.CommandText = "DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2";
            // Parameters from the command's previous use are cleared so that only these two values
            // are bound.
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            //执行SQL语句
            try
            {
                // True here means the statement ran, not that any row was deleted.
                TransactionCommand.ExecuteNonQuery();

                // No rows-affected check is made, so a DELETE that matched nothing still returns
                // true.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The command keeps this DELETE and its two parameters until the next overload sets
            // its own.
            return ReturnValue;
        }

        //删除数据（两个条件加符号位-Int）【通用函数】
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, int ColumnValue3, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // ColumnValue3 is an int written into the text, so 0 gives "...=0". The two string
            // values stay parameters.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand DeleteCommand = new SqlCommand("DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2 AND " + WhereColumnName3 + "=" + ColumnValue3.ToString(), DatabaseConnection);
            DeleteCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            DeleteCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            //执行SQL语句
            try
            {
                DeleteCommand.Connection.Open();
                DeleteCommand.ExecuteNonQuery();
                DeleteCommand.Connection.Close();
                // True is set only after the connection has been closed without an exception.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The caller learns nothing about the number of rows removed, only whether the
            // statement ran.
            return ReturnValue;
        }

        //删除数据（两个条件加符号位-Int-在事务里）【通用函数】
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, int ColumnValue3, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            // The int condition is inlined, so only two parameters are cleared and rebound on the
            // shared command.
            TransactionCommand.CommandText = "DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2 AND " + WhereColumnName3 + "=" + ColumnValue3.ToString();
            // Only @ColumnValue1 and @ColumnValue2 are bound, so clearing first leaves exactly two
            // parameters on the shared command.
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            //执行SQL语句
            try
            {
                TransactionCommand.ExecuteNonQuery();

                // The delete is part of the caller's transaction, so it takes effect only when the
                // caller commits.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            return ReturnValue;
        }

        //删除数据（三个条件-在事务里）【通用函数】
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, string ColumnValue3, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            // All three conditions are parameters here, so this is the transaction form to use
            // when the third value is text.
            TransactionCommand.CommandText = "DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2 AND " + WhereColumnName3 + "=@ColumnValue3";
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");
            TransactionCommand.Parameters.AddWithValue("@ColumnValue3", ColumnValue3 ?? "");

            //执行SQL语句
            try
            {
                TransactionCommand.ExecuteNonQuery();

                // True means the statement ran, whether or not any rows matched.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            return ReturnValue;
        }

        //删除数据（三个条件）【通用函数】
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, string ColumnValue3, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // The statement text is kept in deleteSQL first. It has the same three-parameter shape
            // as the transaction overload above.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            string deleteSQL = "DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2 AND " + WhereColumnName3 + "=@ColumnValue3";
            SqlCommand DeleteCommand = new SqlCommand(deleteSQL, DatabaseConnection);
            DeleteCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            DeleteCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");
            DeleteCommand.Parameters.AddWithValue("@ColumnValue3", ColumnValue3 ?? "");

            //执行SQL语句
            try
            {
                DeleteCommand.Connection.Open();
                DeleteCommand.ExecuteNonQuery();
                DeleteCommand.Connection.Close();

                // The delete is committed at once, because no transaction is involved in this
                // overload.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False is returned only after a caught SqlException, with its details in
            // ErrorMessage.
            return ReturnValue;
        }

        //更新日期【通用函数】
        public static bool UpdateDateTime(string TableName, string KeyColumnName1, string KeyData1, string UpdateColumnName, DateTime UpdateValue, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // UpdateValue is not a parameter. Concatenation turns it into text with
            // DateTime.ToString under the current culture and wraps it in single quotes, and the
            // server converts that text back to a date.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand UpdateCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "='" + UpdateValue + "' WHERE " + KeyColumnName1 + "=@KeyData1", DatabaseConnection);
            // Only the key value is bound. The date is already in the statement text.
            UpdateCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");

            //执行SQL语句
            try
            {
                UpdateCommand.Connection.Open();
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();

                // True means the UPDATE ran, whether or not a row with KeyData1 existed.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // A caller that needs to know a row was changed must check with DataExist, because the
            // affected count is not returned.
            return ReturnValue;
        }

        //更新日期（两个条件）【通用函数】
        public static bool UpdateDateTime(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, DateTime UpdateValue, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // The two-key form writes the date into the text in the same way and binds the two key
            // values by name.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand UpdateCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "='" + UpdateValue + "' WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2", DatabaseConnection);
            UpdateCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            //执行SQL语句
            try
            {
                UpdateCommand.Connection.Open();
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();

                // As with the one-key form, success here does not mean a row matched.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The only failure signal is false together with text appended to ErrorMessage.
            return ReturnValue;
        }

        //更新（两个条件）【通用函数】
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // Here the new value is a parameter too, so @UpdateValue, @KeyData1 and @KeyData2 are
            // all bound by name.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand UpdateCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=@UpdateValue WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2", DatabaseConnection);
            // A null UpdateValue writes "" into the column, not NULL.
            UpdateCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            //执行SQL语句
            try
            {
                UpdateCommand.Connection.Open();
                // Zero matching rows still returns true.
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();

                // True is set after Close, once the statement has run.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False comes only from a caught SqlException.
            return ReturnValue;
        }

        //更新（两个条件--在事务里）【通用函数】
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, string UpdateValue, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            // The statement is written into the caller's command, and its CommandText and three
            // parameters stay there after the call.
            TransactionCommand.CommandText = "UPDATE " + TableName + " SET " + UpdateColumnName + "=@UpdateValue WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2";
            // Clearing keeps earlier parameters on this shared command from clashing with
            // @UpdateValue and the keys.
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            TransactionCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");
            try
            {
                // The update runs in the caller's transaction, and committing or rolling back is
                // left to the caller.
                TransactionCommand.ExecuteNonQuery();
                // True means the UPDATE ran without a SqlException. The number of changed rows is
                // not read.
                ReturnValue = true;
            }
                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The change is still inside the caller's transaction when this returns.
            return ReturnValue;
        }

        //更新（两个条件Decimal）【通用函数】
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, decimal UpdateValue, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // The decimal is written into the SQL text, so 12.5 makes the clause "SET Col=12.5",
            // while the two keys stay parameters.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand UpdateCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=" + UpdateValue.ToString() + " WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2", DatabaseConnection);
            UpdateCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            //执行SQL语句
            try
            {
                UpdateCommand.Connection.Open();
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();
                // Success is reported once the command has run and the connection has closed.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // As with the other updates, true does not show that a row was found.
            return ReturnValue;
        }

        //更新（两个条件Decimal-在事务里）【通用函数】
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, decimal UpdateValue, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            // The decimal is inlined with ToString, which follows the current culture. For
            // example, 12.5 prints as "12.5" where the separator is a dot.
            TransactionCommand.CommandText = "UPDATE " + TableName + " SET " + UpdateColumnName + "=" + UpdateValue.ToString() + " WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2";
            // The decimal is written into the text itself, so only the two key parameters are
            // bound.
            TransactionCommand.Parameters.Clear();
            // Only the two keys are bound. The decimal value is already part of CommandText.
            TransactionCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");
            try
            {
                TransactionCommand.ExecuteNonQuery();
                // The update waits on the caller's commit or rollback like the other transaction
                // overloads.
                ReturnValue = true;
            }
                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The caller's command now holds this UPDATE text until it is reused.
            return ReturnValue;
        }

        //更新（三个条件）【通用函数】
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string KeyColumnName3, int KeyData3, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // KeyData3 is an int written into the WHERE text, so 2 gives "...=2". The new value
            // and the two string keys are parameters.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand UpdateCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=@UpdateValue WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2 AND " + KeyColumnName3 + "=" + KeyData3.ToString(), DatabaseConnection);
            UpdateCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            //执行SQL语句
            try
            {
                UpdateCommand.Connection.Open();
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();

                // True follows a normal run and Close, whatever the number of rows changed.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False means a SqlException was caught and its messages appended.
            return ReturnValue;
        }

        //更新子标识号（在事务里）【通用函数】
        public static bool UpdateNubmer(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string NumberColumnName, int StartNumber, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            // This shifts every number above StartNumber down by one inside the two keys. For
            // example, numbers 1,2,3,4,5 with StartNumber 3 become 1,2,3,3,4. If row 3 was deleted
            // first, the result is 1,2,3,4.
            TransactionCommand.CommandText = "UPDATE " + TableName + " SET " + NumberColumnName + "=" + NumberColumnName + "-1 " + "WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2 AND " + NumberColumnName + ">" + StartNumber.ToString();
            // The command is reused across calls. Clearing first removes parameters left from the
            // previous statement, since adding the same name again would give duplicate
            // parameters.
            TransactionCommand.Parameters.Clear();
            // Only the two string keys are parameters, while StartNumber is part of the text.
            TransactionCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            try
            {
                // This runs inside the caller's transaction, so a later rollback there undoes the
                // renumbering.
                TransactionCommand.ExecuteNonQuery();
                // All rows above StartNumber shift in this single statement. With no such rows
                // nothing changes, and the result is still true.
                ReturnValue = true;
            }
                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The caller's transaction holds the renumbering, so it is committed together with any
            // delete done before it.
            return ReturnValue;
        }

        //选择最大ID【通用函数】
        public static string SelectMaxID(string TableName, string WhereColumnName, string Data, string IDColumnName, string IDModel, ref string ErrorMessage)
        {
            // The result starts as "", which the caller sees when no ID matches the filter and
            // pattern.
            string resultData = "";

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // MAX on a text column picks the last ID in the column's sort order. For "A009" and
            // "A010", which have the same length, it returns "A010".
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);
            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT MAX(" + IDColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName + "=@Data AND " + IDColumnName + " LIKE @IDModel", DatabaseConnection);
            SelectCommand.Parameters.AddWithValue("@Data", Data ?? "");
            // IDModel is used as a LIKE pattern, so % and _ in it act as wildcards. For example,
            // "A%" limits the maximum to IDs that start with A.
            SelectCommand.Parameters.AddWithValue("@IDModel", IDModel ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // With no match, MAX gives NULL and the result stays "".
                    resultData = obj.ToString(); 
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The caller typically takes this text and builds the next ID from it. "" means no
            // existing ID fits.
            return resultData;
        }

        //选择最大标识号【通用函数】
        public static int SelectMaxNumber(string TableName, string WhereColumnName1, string Data1,string WhereColumnName2, string Data2, string NumberColumnName, ref string ErrorMessage)
        {
            //返回值
            int IDNumber = -1;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // The result starts at -1, so a caller can tell "no matching rows" (MAX gives NULL)
            // apart from a real maximum of 0.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);

            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT MAX(" + NumberColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", DatabaseConnection);
            // Both WHERE values are bound by name, and the MAX column name goes into the text.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                // The connection is opened inside the try, so a failure here leaves IDNumber at
                // -1.
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // For example, numbers 1,2,7 give 7, and a caller adding one gets 8.
                    IDNumber = int.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // -1 comes back both for no matching rows and after a SQL error. ErrorMessage tells
            // the two apart.
            return IDNumber;
        }

        //选择最大行号【通用函数】
        public static int SelectMaxLineNumber(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string LineNumberColumnName, ref string ErrorMessage)
        {
            //返回值
            int IDNumber = 0;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // Runs the same query as SelectMaxNumber, but the start value is 0 rather than -1, so
            // "no rows" and a largest line number of 0 look the same.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);

            //定义SQL语句查询字符变量
            SqlCommand SelectCommand = new SqlCommand("SELECT MAX(" + LineNumberColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", DatabaseConnection);
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // A largest line number of 4 gives 4, and a caller adding one gets 5 for the
                    // next line.
                    IDNumber = int.Parse(obj.ToString());
                }
                else
                {
                    // MAX over no rows returns NULL, and that case is mapped to 0.
                    IDNumber = 0;
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (SqlException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // 0 is also the value after a SQL error, since the catch does not change IDNumber.
            return IDNumber;
        }

        //（本地备份）查找数据（两个条件）【通用函数】
        public static bool LocalDataExist(string LocalConnectionString, string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);

            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=? AND " + ColumnName2 + "=?", DatabaseConnection);
            // OleDb binds "?" placeholders by position and ignores parameter names. Values must be
            // added in the order their "?" marks appear in the text.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            // Data1 is added first because its "?" comes first in the WHERE clause.
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                int intCount = 0;

                // Each local call opens its own OleDb connection to the local file and closes it
                // after the single query.
                SelectCommand.Connection.Open();
                // COUNT(*) on the local file also returns one row. A NULL only appears if the
                // driver reports none.
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The count from the local provider is parsed the same way as the SQL Server
                    // count.
                    intCount = int.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();

                // Any positive count gives true, and duplicates count the same as one match.
                if (intCount > 0)
                {
                    ReturnValue = true;
                }
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                // OleDbException keeps its own Errors list. Its entries are written in the same
                // format as the SQL Server ones, so callers read a single format.
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False covers both "no match" and a caught OleDb error, and ErrorMessage separates
            // them.
            return ReturnValue;
        }

        //（本地备份）查找数据（三个条件）【通用函数】
        public static bool LocalDataExist(string LocalConnectionString, string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);

            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=? AND " + ColumnName2 + "=? AND " + ColumnName3 + "=?", DatabaseConnection);
            // The three values fill the three "?" marks from left to right, so Data1 pairs with
            // ColumnName1 only because it is added first.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            //执行SQL语句
            try
            {
                int intCount = 0;

                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                // An empty or NULL scalar leaves the count at 0 and the result false.
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    intCount = int.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();

                if (intCount > 0)
                {
                    // True needs at least one local row matching all three values.
                    ReturnValue = true;
                }
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            return ReturnValue;
        }

        //（本地备份）查找数据（四个条件）【通用函数】
        public static bool LocalDataExist(string LocalConnectionString, string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, string ColumnName4, string Data4, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);

            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=? AND " + ColumnName2 + "=? AND " + ColumnName3 + "=? AND " + ColumnName4 + "=?", DatabaseConnection);
            // The four values are added in the same order as the four "?" marks.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data4", Data4 ?? "");

            //执行SQL语句
            try
            {
                int intCount = 0;

                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // COUNT comes back as a number and is parsed from its text form.
                    intCount = int.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();

                if (intCount > 0)
                {
                    // True is set only when the local count is above zero.
                    ReturnValue = true;
                }
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            return ReturnValue;
        }

        //（本地）删除数据【通用函数】
        public static bool LocalDeleteData(string LocalConnectionString, string TableName, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand DeleteCommand = new OleDbCommand("DELETE FROM " + TableName, DatabaseConnection);

            //执行SQL语句
            try
            {
                // With no WHERE clause, the statement removes every row of the table.
                DeleteCommand.Connection.Open();
                DeleteCommand.ExecuteNonQuery();
                DeleteCommand.Connection.Close();
                // True is set after the delete has run and the connection has closed.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
                // The fixed code is added after the driver errors to mark which local step failed.
                ErrorMessage = ErrorMessage + "错误代码：0504051908。本地数据库操作失败。\n";
            }

            return ReturnValue;
        }

        //（本地）删除数据【通用函数】
        public static bool LocalDeleteData(string LocalConnectionString, string TableName, string whereString, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand DeleteCommand = new OleDbCommand("DELETE FROM " + TableName + " where " + whereString, DatabaseConnection);

            //执行SQL语句
            try
            {
                // whereString is appended after " where " exactly as given, so "ID='A1'" gives
                // "DELETE FROM T where ID='A1'". It has no parameters, so any values must already
                // be in the text.
                DeleteCommand.Connection.Open();
                DeleteCommand.ExecuteNonQuery();
                DeleteCommand.Connection.Close();
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
                // This overload appends a different fixed code from the delete-all overload, so
                // the text shows which local delete failed.
                ErrorMessage = ErrorMessage + "错误代码：201207070013。本地数据库操作失败。\n";
            }

            return ReturnValue;
        }

        //（本地备份）选择数据（单个条件）【通用函数】
        public static string LocalSelectData(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string DataColumnName, ref string ErrorMessage)
        {
            string resultData = "";

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);

            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=?", DatabaseConnection);
            // One "?" in the WHERE clause takes the single value added here.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The first matching row's value is returned as text. No row or a NULL value
                    // leaves "".
                    resultData = obj.ToString(); 
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // "" is returned for no match, a NULL, a stored "", or a caught OleDb error.
            return resultData;
        }

        //（本地备份）选择数据（两个条件）【通用函数】
        public static string LocalSelectData(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            string resultData = "";

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", DatabaseConnection);
            // Data1 then Data2, matching the order of the two "?" marks.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                // Only the first row's value is returned when several rows match.
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The value is turned into text with ToString, whatever its column type.
                    resultData = obj.ToString(); 
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // An error leaves "" and appends its details to ErrorMessage.
            return resultData;
        }

        //（本地备份）选择数据（两个条件 Decimal）【通用函数】
        public static decimal LocalSelectDecimalData(string LocalConnectionString,string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            decimal resultData = 0;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", DatabaseConnection);
            // Positional binding again applies: Data1 fills the first "?" and Data2 the second.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // decimal.Parse reads the text form back, so a stored 7.25 gives 7.25.
                    resultData = decimal.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // 0 stands for a stored zero, no match, a NULL, or an error.
            return resultData;
        }

        //（本地备份）选择数据（无条件 Int）【通用函数】
        public static int LocalSelectIntData(string LocalConnectionString, string TableName, string DataColumnName, ref string ErrorMessage)
        {
            // There is no WHERE clause, so ExecuteScalar takes the first column of whatever row
            // comes first.
            int resultData = 0;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT " + DataColumnName + " FROM " + TableName, DatabaseConnection);

            //执行SQL语句
            try
            {
                // The whole table is read, and ExecuteScalar keeps only the first value.
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The value must be a whole number for int.Parse to accept its text.
                    resultData = int.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // An empty table returns 0, the same as a stored zero.
            return resultData;
        }

        //（本地备份）选择最大ID【通用函数】
        public static string LocalSelectMaxID(string LocalConnectionString, string TableName, string WhereColumnName, string Data, string IDColumnName, string IDModel, ref string ErrorMessage)
        {
            string resultData = "";

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);

            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT MAX(" + IDColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName + "=? AND " + IDColumnName + " LIKE ?", DatabaseConnection);
            // The key value is added before the pattern because its "?" appears before the LIKE
            // "?".
            SelectCommand.Parameters.AddWithValue("@Data", Data ?? "");
            SelectCommand.Parameters.AddWithValue("@IDModel", IDModel ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // MAX gives NULL when nothing matches, and that keeps resultData at "".
                    resultData = obj.ToString();
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }
            // Mirrors SelectMaxID but reads the local file through OleDb.
            return resultData;
        }

        //（本地备份）选择最大标识号【通用函数】
        public static int LocalSelectMaxNumber(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string NumberColumnName, ref string ErrorMessage)
        {
            //返回值
            int IDNumber = 0;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);

            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT MAX(" + NumberColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", DatabaseConnection);
            // Both values are bound by position to the two "?" marks.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The largest number is returned as it is, so 1, 3 and 6 give 6.
                    IDNumber = int.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }
            // 0 comes back for no matching rows, unlike the -1 start of SelectMaxNumber on the SQL
            // Server side.
            return IDNumber;
        }

        //（本地备份）删除数据（两个条件加符号位-Int）【通用函数】
        public static bool LocalDeleteData(string LocalConnectionString, string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, int ColumnValue3, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand DeleteCommand = new OleDbCommand("DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=? AND " + WhereColumnName3 + "=" + ColumnValue3.ToString(), DatabaseConnection);
            // ColumnValue3 is written into the text, so only two "?" marks remain, and these two
            // values fill them in order.
            DeleteCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            DeleteCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            //执行SQL语句
            try
            {
                // The row count is not checked, so true also covers zero rows removed.
                DeleteCommand.Connection.Open();
                DeleteCommand.ExecuteNonQuery();
                DeleteCommand.Connection.Close();
                // True is set once the connection closes after the delete.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False appears only after a caught OleDb error.
            return ReturnValue;
        }

        //（本地备份）删除数据（两个条件）【通用函数】
        public static bool LocalDeleteData(string LocalConnectionString, string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand DeleteCommand = new OleDbCommand("DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", DatabaseConnection);
            // The two values fill the two "?" marks in the order added.
            DeleteCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            DeleteCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            //执行SQL语句
            try
            {
                DeleteCommand.Connection.Open();
                DeleteCommand.ExecuteNonQuery();
                DeleteCommand.Connection.Close();
                // Success does not depend on any row having matched.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The return value reports only whether the statement ran.
            return ReturnValue;
        }

        //（本地备份）更新子标识号【通用函数】
        public static bool LocalUpdateNubmer(string LocalConnectionString, string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string NumberColumnName, int StartNumber, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand UpdateCommand = new OleDbCommand("UPDATE " + TableName + " SET " + NumberColumnName + "=" + NumberColumnName + "-1 " + "WHERE " + KeyColumnName1 + "=? AND " + KeyColumnName2 + "=? AND " + NumberColumnName + ">" + StartNumber.ToString(), DatabaseConnection);
            // StartNumber is written into the text, so only the two keys are positional values,
            // added in WHERE order. For example, numbers 2,5,6 with StartNumber 4 become 2,4,5.
            UpdateCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            //执行SQL语句
            try
            {
                UpdateCommand.Connection.Open();
                // All matching rows above StartNumber are shifted in one statement.
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();

                // No transaction is used here, so the shift is kept at once, separately from any
                // delete run before it.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False means the OleDb update raised an error.
            return ReturnValue;
        }

        //（本地备份）更新（两个条件）【通用函数】
        public static bool LocalUpdate(string LocalConnectionString, string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand UpdateCommand = new OleDbCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=? WHERE " + KeyColumnName1 + "=? AND " + KeyColumnName2 + "=?", DatabaseConnection);
            // The SET placeholder comes first in the text, so the new value must be added before
            // the key values.
            UpdateCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            // The two key values follow the new value, in the order their "?" marks appear.
            UpdateCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            //执行SQL语句
            try
            {
                UpdateCommand.Connection.Open();
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();

                // True is set whether or not any row matched both keys.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False comes only from a caught OleDb error.
            return ReturnValue;
        }

        //（本地备份）更新（三个条件）【通用函数】
        public static bool LocalUpdate(string LocalConnectionString, string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string KeyColumnName3, string KeyData3, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand UpdateCommand = new OleDbCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=? WHERE " + KeyColumnName1 + "=? AND " + KeyColumnName2 + "=? AND " + KeyColumnName3 + "=?", DatabaseConnection);
            // The order is new value, then the three keys, matching the four "?" marks from left
            // to right.
            UpdateCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            // Each null among these values is sent as "" in its position.
            UpdateCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData3", KeyData3 ?? "");

            //执行SQL语句
            try
            {
                UpdateCommand.Connection.Open();
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();

                // Success reflects only that the statement ran.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            return ReturnValue;
        }

        //（本地备份）更新（两个条件Decimal）【通用函数】
        public static bool LocalUpdate(string LocalConnectionString, string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, decimal UpdateValue, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand UpdateCommand = new OleDbCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=" + UpdateValue.ToString() + " WHERE " + KeyColumnName1 + "=? AND " + KeyColumnName2 + "=?", DatabaseConnection);
            // The decimal is already in the text, so these two keys are the only positional
            // values.
            UpdateCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            UpdateCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            //执行SQL语句
            try
            {
                // Positional binding applies: KeyData1 fills the first "?" and KeyData2 the
                // second.
                UpdateCommand.Connection.Open();
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();
                // True is set once the update has run and the connection has closed.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // False means an OleDbException was caught.
            return ReturnValue;
        }

        //（本地备份）更新（单个条件）【通用函数】
        public static bool LocalUpdate(string LocalConnectionString, string TableName, string KeyColumnName, string KeyData, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand UpdateCommand = new OleDbCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=? WHERE " + KeyColumnName + "=?", DatabaseConnection);
            // The new value is added first because its "?" comes before the key's "?".
            UpdateCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            // The key value fills the second "?", in the WHERE clause.
            UpdateCommand.Parameters.AddWithValue("@KeyData", KeyData ?? "");

            //执行SQL语句
            try
            {
                UpdateCommand.Connection.Open();
                UpdateCommand.ExecuteNonQuery();
                UpdateCommand.Connection.Close();

                // True holds even when no row had KeyData.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // The outcome is only "ran" or "failed", and the count of changed rows is not read.
            return ReturnValue;
        }

        //（本地备份）求和【通用函数】
        public static decimal LocalSum(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName,ref string ErrorMessage)
        {
            // SUM over no matching rows gives NULL, which is returned as 0.
            decimal resultData = 0;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT SUM(" + DataColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", DatabaseConnection);
            // Data1 and Data2 fill the two "?" marks in order.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // The sum comes back as a number and is parsed from its text, so rows 2.5 and
                    // 3 give 5.5.
                    resultData = decimal.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            return resultData;
        }

        //（本地备份）求和【通用函数】
        public static decimal LocalSum(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string WhereColumnName3, string Data3, string DataColumnName, ref string ErrorMessage)
        {
            decimal resultData = 0;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(LocalConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand SelectCommand = new OleDbCommand("SELECT SUM(" + DataColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=? AND " + WhereColumnName3 + "=?", DatabaseConnection);
            // Three positional values, added in the same order as the three conditions.
            SelectCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            SelectCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            //执行SQL语句
            try
            {
                SelectCommand.Connection.Open();
                object obj = SelectCommand.ExecuteScalar();
                if ((obj != null) && (!Convert.IsDBNull(obj)))
                {
                    // NULL from SUM over no rows skips the parse, so the 0 set above is returned.
                    resultData = decimal.Parse(obj.ToString());
                }
                SelectCommand.Connection.Close();
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
            }

            // 0 is returned for an empty match, a true total of 0, or an error.
            return resultData;
        }

        //---------------------------------------------------------------------

        //查找其他操作中是否使用了该数据
        public static bool OperationDataExist(string UserID, ArrayList Tables, ArrayList ColumnNames, string KeyData, ref string ErrorMessage)
        {
            // The result starts as false, so an empty Tables list returns false without running
            // any query.
            bool ReturnValue = false;

            // i holds the table count and j is the index. ColumnNames must have at least as many
            // entries as Tables, or indexing it throws.
            for (int i = Tables.Count, j = 0; j < i; j++)
            {
                // ToString is called on each entry, so a null in either list throws.
                string TableName = Tables[j].ToString();
                // Each call to the two-condition DataExist opens its own connection, so N tables
                // mean up to N round trips. The loop stops at the first hit, so for tables A, B
                // and C with a match in B, C is never queried.
                string ColumnName = ColumnNames[j].ToString();

                // Every table is checked against the fixed user column "用户编号" plus the column
                // paired with it by position, so ColumnNames[j] belongs to Tables[j].
                bool exists = DataExist(TableName, "用户编号", UserID, ColumnName, KeyData, ref ErrorMessage);
                // ErrorMessage is shared through ref and only ever grows. Any text in it,
                // including text the caller passed in, counts as a failure and ends the loop.
                if (ErrorMessage == "")
                {

                    // A table is counted as using the data only when the lookup succeeded and
                    // found a row.
                    if (exists)
                    {
                        ReturnValue = true;
                        // The first table with a match ends the search, because one use is enough
                        // to report true.
                        break;
                    }
                }
                else
                {
                    // A failed lookup is reported as "in use", so a database error makes the
                    // caller refuse the action rather than allow it.
                    ReturnValue = true;
                    break;
                }
            }

            // True means in use or a lookup error. False means every table was checked without a
            // match.
            return ReturnValue;
        }

        //检查某功能是否需要进行期限检查（免费模板中的有效功能不需要）【通用函数】
        public static bool IsCheckDeadline(string UserID, string FunctionName, ref string ErrorMessage)
        {
            // The default is true: a check is needed unless a valid free-template entry is found.
            bool ReturnValue = true;

            //建立数据库连接
            string DatabaseConnectionString = GetDatabaseConnectionString();
            // Unlike the other SQL Server helpers, this one closes its connection in a finally
            // block, so the close runs on every path out of the outer try.
            SqlConnection DatabaseConnection = new SqlConnection(DatabaseConnectionString);

            try
            {
                //定义SQL语句查询字符变量

                DatabaseConnection.Open();
                // CreateCommand ties the new command to DatabaseConnection, which was opened on
                // the line above.
                SqlCommand SelectCommand = DatabaseConnection.CreateCommand();

                // Only a user whose template lists the function with 是否有效='是' gets a count above
                // zero.
                SelectCommand.CommandText =
                    "select count(Base.用户编号)  from 用户基本信息 as Base inner join 生财宝系统免费模板详细信息 as Func " +
                    "      on Base.用户编号=@UserID and Base.所属功能模板=Func.模板编号 and Func.功能名称=@FunctionName and 是否有效='是'";
                // Both values are bound by name. The table and column names in the text above are
                // fixed and do not come from arguments.
                SelectCommand.Parameters.AddWithValue("@UserID", UserID ?? "");
                SelectCommand.Parameters.AddWithValue("@FunctionName", FunctionName ?? "");

                //执行SQL语句
                try
                {
                    object obj = SelectCommand.ExecuteScalar();
                    // DBNull.Value is a single shared instance, so this reference comparison has
                    // the same effect as Convert.IsDBNull used elsewhere.
                    if ((obj != null) && (obj != System.DBNull.Value))
                    {
                        // A count of 1 or more switches the result to false, and a count of 0
                        // keeps the default true.
                        int intResult = int.Parse(obj.ToString());
                        if (intResult > 0)
                        {
                            // Finding the function in a valid free template turns the deadline
                            // check off.
                            ReturnValue = false;
                        }
                    }
                    else
                    {
                        // COUNT always returns one row, so this branch runs only if no value comes
                        // back at all.
                        ErrorMessage = ErrorMessage + "错误代码：0901171510。检查功能参数失败。\n";
                    }
                }

                //捕捉数据库执行的错误
                catch (SqlException SQLE)
                {
                    // A SQL error leaves the result at true, so the deadline check still applies
                    // when the lookup fails.
                    for (int i = 0; i < SQLE.Errors.Count; i++)
                    {
                        ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                            "Message: " + SQLE.Errors[i].Message + "\n" +
                            "Source: " + SQLE.Errors[i].Source + "\n";
                    }
                }
            }
            finally
            {
                // The connection is closed even when the query throws.
                DatabaseConnection.Close();
            }

            // True asks the caller to run its deadline check, and false means the function is
            // exempt.
            return ReturnValue;
        }

        //-----------------------------------以下为本地操作------------------------------------

        //选择数据集【通用函数】
        public static bool LocalSelectDataSet(string localConnectionString, string selectCommandString, ref System.Data.DataSet resultDS, ref string ErrorMessage)
        {
            // The result starts as false and becomes true only after Fill succeeds.
            bool ReturnValue = false;
            OleDbConnection localConnection = null;
            OleDbDataAdapter localAdapter = null;

            // selectCommandString is used unchanged as the whole query text.
            localConnection = new OleDbConnection(localConnectionString);
            // The adapter's select command uses this connection, and Fill opens and closes it as
            // needed.
            localAdapter = new OleDbDataAdapter(selectCommandString, localConnection);

            try
            {
                // Fill opens and closes the connection itself when it is not already open.
                localAdapter.Fill(resultDS);
                ReturnValue = true;
            }
            //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                // Only SQLE.Message is appended, not the per-error blocks used elsewhere, and no
                // fixed code is added.
                ErrorMessage = ErrorMessage + SQLE.Message;
                // On failure resultDS is set to null, so the caller must check the return value
                // before using it.
                resultDS = null;
                ReturnValue = false;
            }
            finally
            {
                // This covers a connection left open, and is a no-op when Fill has already closed
                // it.
                if (localConnection.State == ConnectionState.Open)
                {
                    localConnection.Close();
                }
            }

            // On true, resultDS holds the filled table. With a dataset that was already filled,
            // Fill adds to its default "Table" rather than making a new one.
            return ReturnValue;
        }

        /// <summary>
        /// Runs any statement text the caller writes, such as an INSERT or UPDATE, on a fresh OleDb
        /// connection and reports only whether it ran.
        /// </summary>
        public static bool LocalExecuteNonQuery(string localConnectionString, string executeCommandString, ref string ErrorMessage)
        {
            //返回值
            bool ReturnValue = false;

            //建立数据库连接
            OleDbConnection DatabaseConnection = new OleDbConnection(localConnectionString);
            //定义SQL语句查询字符变量
            OleDbCommand DeleteCommand = new OleDbCommand(executeCommandString, DatabaseConnection);

            //执行SQL语句
            try
            {
                // Open and execute share the try, so a failure at either one is reported through
                // ErrorMessage.
                DeleteCommand.Connection.Open();
                DeleteCommand.ExecuteNonQuery();
                // The connection stays open until finally, which closes it whether or not the
                // command succeeded.
                ReturnValue = true;
            }

                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
                // This fixed code follows the provider's error blocks and identifies this method
                // as the one that failed.
                ErrorMessage = ErrorMessage + "错误代码：201206211614。本地数据库操作失败。\n";
            }
            finally
            {
                if (DatabaseConnection.State == ConnectionState.Open)
                {
                    DatabaseConnection.Close();
                }
            }

            // False means an OleDbException was caught, and the connection is closed in either
            // case.
            return ReturnValue;
        }

        /// <summary>
        /// Appends the rows of addDS's first table to tableName in the local database. It loads an
        /// empty copy of the local table to get its schema, copies each source row into it by
        /// column position, waits until no other upload has DataUpdating set, and then lets the
        /// adapter insert the new rows in one Update call. It returns true on success or when there
        /// is nothing to insert, and addDS must not be null.
        /// </summary>
        public static bool LocalInsertDataset(string localConnectionString, string tableName, System.Data.DataSet addDS, ref string ErrorMessage)
        {
            bool ReturnValue = false;

            // A dataset with no tables, or with an empty first table, returns true without opening
            // the local file.
            if (addDS.Tables.Count > 0)
            {
                // Rows are checked only in the first table. Any further tables in addDS are
                // ignored.
                if (addDS.Tables[0].Rows.Count > 0)
                {
                    //获取本地数据库连接对象、适配器、插入命令、更新命令
                    OleDbConnection localConnection = new OleDbConnection(localConnectionString);
                    // The "where 1=2" filter matches no rows. Fill then gives an empty table that
                    // has only the local column layout, and new rows are added into it.
                    OleDbDataAdapter localAdapter = new OleDbDataAdapter("select * from " + tableName + " where 1=2", localConnection);
                    // The command builder derives the INSERT from the select above. Update runs
                    // that INSERT for each row added, so the select must name one table.
                    OleDbCommandBuilder localCommandBuilder = new OleDbCommandBuilder(localAdapter);
                    // Only the update command is fetched here. Rows added with NewRow are in the
                    // Added state, so the builder's insert command is what actually runs.
                    localAdapter.UpdateCommand = localCommandBuilder.GetUpdateCommand();

                    try
                    {
                        //创建数据集
                        DataSet localDS = new DataSet();

                        //填充
                        localAdapter.Fill(localDS);

                        //添加记录
                        int count = addDS.Tables[0].Rows.Count;
                        // The column count comes from the source table. A source with more columns
                        // than the local table makes row[fI] throw.
                        int fieldCount = addDS.Tables[0].Columns.Count;
                        // For example, three source rows with five columns each make three new
                        // local rows, each filled by five positional copies.
                        for (int j = 0; j < count; j++)
                        {
                            // NewRow takes the local table's schema from the empty fill above.
                            DataRow row = localDS.Tables[0].NewRow();
                            for (int fI = 0; fI < fieldCount; fI++)
                            {
                                // Values are copied by column position, not by name. addDS must
                                // list its columns in the same order as the local table and have
                                // no more of them.
                                row[fI] = addDS.Tables[0].Rows[j][fI];
                            }
                            // Nothing reaches the local file yet. The rows stay in localDS until
                            // the Update call below.
                            localDS.Tables[0].Rows.Add(row);
                        }

                        //使用随机时间等待出现不对同一收据进行操作,减少出现没有数据库操作失败的情况
                        while (DataUpdating)
                        {
                            // Each pass makes a new Random. Two instances made very close together
                            // can share a seed and give the same wait.
                            Random randownum = new Random();
                            // Next(3000) gives a wait of 0 to 2999 milliseconds before the flag is
                            // checked again.
                            int count1 = randownum.Next(3000);
                            System.Threading.Thread.Sleep(count1);
                        }

                        //更新
                        DataUpdating = true;
                        try
                        {
                            // The builder's INSERT runs once for each added row, so three new rows
                            // send three inserts.
                            localAdapter.Update(localDS);
                        }
                        finally
                        {
                            // The flag is cleared in finally. If Update throws, later uploads
                            // still leave their wait loop.
                            DataUpdating = false;
                        }
                        // This line runs only when Update returned normally. An OleDbException
                        // from Update skips it and leaves false.
                        ReturnValue = true;
                    }
                        //捕捉数据库执行的错误
                    catch (OleDbException SQLE)
                    {
                        for (int i = 0; i < SQLE.Errors.Count; i++)
                        {
                            ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                                "Message: " + SQLE.Errors[i].Message + "\n" +
                                "Source: " + SQLE.Errors[i].Source + "\n";
                        }
                        // The fixed code appended here differs from the one in
                        // LocalExecuteNonQuery, so the text names the failing step.
                        ErrorMessage = ErrorMessage + "错误代码：201206211625。本地数据库操作失败。\n";
                    }
                    finally
                    {
                        // The Fill and Update calls above open and close the connection
                        // themselves, so this closes it only if it is still open.
                        if (localConnection.State == ConnectionState.Open)
                        {
                            localConnection.Close();
                        }
                    }
                }
                else
                {
                    // An empty first table counts as success and nothing is written.
                    ReturnValue = true;
                }
            }
            else
            {
                // A dataset with no tables at all also counts as nothing to insert and returns
                // true.
                ReturnValue = true;
            }

            // Callers get true both for a real insert and for an empty source, and ErrorMessage
            // holds text only after a failure.
            return ReturnValue;
        }

        /// <summary>
        /// The single object parameter fits a ParameterizedThreadStart delegate. p must be an
        /// OverWriteTableParameters, or the casts throw.
        /// </summary>
        public static void OverWriteLocalDatabaseProcess(Object p)
        {
            // Replaces local rows with the rows in DS. It first deletes the matching local rows,
            // or all of them when WhereString is empty, and then inserts every row of DS.Tables[0]
            // using the local table's schema.
            string LocalConnectionString = ((OverWriteTableParameters)p).LocalConnectionString;
            string LocalTableName = ((OverWriteTableParameters)p).LocalTableName;
            System.Data.DataSet DS = ((OverWriteTableParameters)p).DS;
            // WhereString must not be null, since its Length is read below, and an empty string
            // selects the delete-all overload.
            string WhereString = ((OverWriteTableParameters)p).WhereString;

            // Message collects errors but is never returned or shown, so the caller gets no sign
            // of failure from this method.
            string Message = "";

            //删除本地重复数据
            bool LocalDeleteDate = false;

            //删除本地重复数据
            if (WhereString.Length > 0)
            {
                // For example, WhereString "Code='A1'" deletes only the rows with that code before
                // the new rows are added.
                LocalDeleteDate = ClassDatabase.LocalDeleteData(LocalConnectionString, LocalTableName, WhereString, ref Message);
            }
            else
            {
                // An empty WhereString clears the whole local table, so DS should then hold the
                // complete replacement set.
                LocalDeleteDate = ClassDatabase.LocalDeleteData(LocalConnectionString, LocalTableName, ref Message);
            }

            // Rows are inserted only after the delete succeeds. If the delete fails, the local
            // table keeps its old rows and nothing is added.
            if (LocalDeleteDate)
            {
                //准备本地数据集
                OleDbDataAdapter LocalDA = new OleDbDataAdapter();
                // LocalDS starts empty and receives the local schema from SetLocalDS before any
                // rows are copied into it.
                DataSet LocalDS = new DataSet();
                int count = 0;
                // SetLocalDS replaces LocalDA with an adapter bound to the table and fills LocalDS
                // with its empty schema. The adapter created just above is discarded.
                if (SetLocalDS(LocalConnectionString, LocalTableName, ref LocalDA, ref LocalDS, ref Message))
                {
                    //转换数据
                    if (DS.Tables[0].Rows.Count > 0)
                    {
                        // DS must have at least one table. An empty first table skips the copy,
                        // and Update then has no rows to send.
                        count = DS.Tables[0].Rows.Count;
                        //转录所有数据
                        for (int i = 0; i < count; i++)
                        {
                            // Each remote row is copied separately, so one failed row does not
                            // stop the rest.
                            TransData(DS, i, ref LocalDS);
                        }
                    }

                    //更新数据
                    try
                    {
                        //使用随机时间等待出现不对同一收据进行操作,减少出现没有数据库操作失败的情况
                        while (DataUpdating)
                        {
                            // The wait is random, from 0 to 2999 milliseconds, and the flag is
                            // checked again after each sleep.
                            Random randownum = new Random();
                            int count1 = randownum.Next(3000);
                            System.Threading.Thread.Sleep(count1);
                        }

                        // The flag is raised for the length of Update and lowered in the finally
                        // below, matching LocalInsertDataset.
                        DataUpdating = true;
                        try
                        {
                            // Update sends every row added by TransData as an INSERT through the
                            // builder made in SetLocalDS.
                            LocalDA.Update(LocalDS);
                        }
                        finally
                        {
                            DataUpdating = false;
                        }
                    }
                        //捕捉数据库执行的错误
                    catch (OleDbException SQLE)
                    {
                        // Only OleDbException is caught here. Message is replaced rather than
                        // appended, so earlier text is lost.
                        Message = SQLE.Message;
                    }
                }
                else
                {
                    // This text is added only when SetLocalDS failed, and SetLocalDS has already
                    // appended its own code and error blocks before it.
                    Message += "错误代码：201207042117。准备本地数据集失败。\n";
                }
            }
        }

        //准备本地DS
        private static bool SetLocalDS(string LocalConnectionString, string TableName, ref OleDbDataAdapter LocalDA, ref DataSet LocalDS, ref string ErrorMessage)
        {
            // LocalDA and LocalDS are passed by ref. LocalDA is replaced with a new adapter, while
            // LocalDS is filled in place, so the caller must pass a dataset that is not null.
            bool ReturnValue = false;
            try
            {
                //建立数据库连接
                OleDbConnection Connection = new OleDbConnection(LocalConnectionString);

                //设置数据适配器
                LocalDA = new OleDbDataAdapter("SELECT * FROM " + TableName + " where 1=2", Connection);
                // The builder attaches itself to LocalDA and supplies its insert, update and
                // delete commands. The object is not kept in a variable because the adapter holds
                // it.
                new OleDbCommandBuilder(LocalDA);

                //填充数据集
                LocalDA.Fill(LocalDS);

                // True means LocalDS now has a table with the local columns and no rows, and
                // LocalDA can insert into it.
                ReturnValue = true;
            }
                //捕捉数据库执行的错误
            catch (OleDbException SQLE)
            {
                // Only OleDb errors are reported. Any other exception leaves this method and
                // reaches the caller.
                for (int i = 0; i < SQLE.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLE.Errors[i].Message + "\n" +
                        "Source: " + SQLE.Errors[i].Source + "\n";
                }
                // The fixed code follows the provider's error blocks, and the caller adds its own
                // code after it.
                ErrorMessage = ErrorMessage + "错误代码：201207042116。准备本地数据集失败。\n";
            }

            // False leaves LocalDS without the local table, so the caller skips the copy and
            // update.
            return ReturnValue;
        }

        /// <summary>
        /// Copies row i of RemoteDS's first table into a new row of LocalDS's first table, one
        /// column at a time by position, and adds it. Any exception, such as a value that does not
        /// fit the local column type, ends this row's copy before Rows.Add, so that row is left out
        /// and nothing is reported.
        /// </summary>
        public static void TransData(DataSet RemoteDS, int i, ref DataSet LocalDS)
        {
            try
            {
                // The new row follows LocalDS's schema, which SetLocalDS loaded.
                DataRow Row = LocalDS.Tables[0].NewRow();
                // For example, a local table with four columns copies remote columns 0 to 3, and
                // any extra remote columns are not copied.
                for (int j = 0; j < LocalDS.Tables[0].Columns.Count; j++)
                {
                    // Columns are copied by position up to the local column count, so the remote
                    // row must have at least that many columns in the same order.
                    Row[j] = RemoteDS.Tables[0].Rows[i][j];
                }
                // Rows.Add is the last step, so a row is added only when every one of its columns
                // was copied.
                LocalDS.Tables[0].Rows.Add(Row);
            }
            catch (Exception e)
            {
                // The text from ToString is not stored, so the exception has no effect beyond
                // skipping this row.
                e.ToString();
            }
        }
    }
}
