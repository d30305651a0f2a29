/*
 * Tests ClassDatabase's generic row helpers and ClassUserInfo.IsValidUser against a separate SQL
 * Server protocol server process. SqlServerFixture copies the connection setting from the test
 * config into the library's settings, runs SqlServer.exe under mono on a loopback port with a
 * temporary database file, waits for its "listening" line, and creates the tables. Dispose stops
 * the process and removes the file. DatabaseTests shares one fixture across all its tests, so each
 * test writes under its own 用户编号 and bill prefix to keep its rows apart from the others'. Helpers
 * insert rows through parameterised statements, and Session rebuilds a ClassUserInfo from its
 * encoded string the way the server receives it.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on the loopback port that App.config's
    /// DatabaseConnectionSetting names, creates the tables the tests use, and stops it afterwards.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        // The port of DatabaseConnectionSetting in App.config.
        private const int Port = 14333;

        /// <summary>
        /// A GUID in the name gives each fixture its own database file, so separate runs never
        /// share data. Dispose deletes it.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "DatabaseTests-" + Guid.NewGuid().ToString("N") + ".sqlite");
        /// <summary>
        /// The server child process. It stays alive for the fixture's lifetime and is killed in
        /// Dispose.
        /// </summary>
        private readonly Process server;

        public SqlServerFixture()
        {
            // Under Mono the settings provider reads the entry assembly's .config, not the AppDomain's, and
            // the test AppDomain has no entry assembly: the value tests/App.config gives is handed to the
            // library's settings here, as the program's own config file would on the machines it runs on.
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(ClassDatabase).Assembly.GetType("ClassLibraryCommon.Settings").GetProperty("Default").GetValue(null);
            // ValueXml.InnerText is the raw setting text from the config section. Setting it
            // through the indexer changes only this process's in-memory value, not any file.
            settings["DatabaseConnectionSetting"] = ((System.Configuration.ClientSettingsSection)System.Configuration.ConfigurationManager.GetSection("applicationSettings/ClassLibraryCommon.Settings")).Settings.Get("DatabaseConnectionSetting").Value.ValueXml.InnerText;
            // The arguments are the quoted executable path, the port, and the quoted database
            // path. The quotes keep paths with spaces as single arguments.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe") + "\" " + Port + " \"" + file + "\"");
            start.UseShellExecute = false;
            // Standard output is redirected so the constructor can read the server's first line as
            // its readiness signal.
            start.RedirectStandardOutput = true;
            server = Process.Start(start);
            // ReadLine blocks until the server writes a line. It returns null if the process
            // closes its output first, for example when it exits at once.
            string line = server.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("listening"))
            {
                // The fixture is never handed to anyone when its constructor throws, so it kills
                // the process and deletes the file itself first.
                Dispose();
                throw new InvalidOperationException("The SQL Server stand-in did not start on 127.0.0.1:" + Port + " (is the port taken?)");
            }

            try
            {
                // 用户编号 is the primary key of 用户基本信息, so inserting the same user twice fails. Every
                // user test uses a fresh ID.
                Execute("CREATE TABLE 用户基本信息 (用户编号 nvarchar(50) NOT NULL PRIMARY KEY, 用户名称 nvarchar(50), 有效日期 datetime, 所属功能模板 nvarchar(20), SleepInterval int)");
                Execute("CREATE TABLE 员工基本信息 (用户编号 nvarchar(50) NOT NULL, 员工姓名 nvarchar(50) NOT NULL, 登录密码 nvarchar(50))");
                Execute("CREATE TABLE 员工活跃连接信息 (用户编号 nvarchar(50) NOT NULL, 员工姓名 nvarchar(50) NOT NULL, 登录标识 nvarchar(50))");
                Execute("CREATE TABLE 用户操作日志 (操作时间 datetime, 用户编号 nvarchar(50), 用户名称 nvarchar(50), 员工姓名 nvarchar(50), 登录名称 nvarchar(50), 登录密码 nvarchar(50), 操作分类 nvarchar(50), 操作说明 nvarchar(200), 软件版本 nvarchar(50))");
                Execute("CREATE TABLE 生财宝系统免费模板详细信息 (模板编号 nvarchar(20) NOT NULL, 功能名称 nvarchar(50) NOT NULL, 是否有效 nvarchar(2))");
                // The tests' own table for the generic helpers: the lines of a bill.
                Execute("CREATE TABLE 测试单据明细 (用户编号 nvarchar(50) NOT NULL, 单据编号 nvarchar(20) NOT NULL, 行号 int NOT NULL, 商品名称 nvarchar(50), 数量 decimal(18,3), 单价 decimal(18,2), 到货日期 datetime)");
            }
            catch
            {
                // Cleans up the same way when table creation fails, and then rethrows the original
                // exception unchanged.
                Dispose();
                throw;
            }
        }

        /// <summary>Runs one statement on the configured connection; the parameters come as name, value pairs.</summary>
        public static void Execute(string sql, params object[] parameters)
        {
            // Each call opens its own connection and closes it on leaving the using block, so
            // statements never share a transaction.
            using (SqlConnection connection = new SqlConnection(ClassDatabase.GetDatabaseConnectionString()))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                // Parameters must come in name, value pairs. For example, ("@A", 1, "@B", "x")
                // adds @A = 1 and @B = "x". An odd count runs past the end of the array on the
                // value lookup.
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    // AddWithValue infers the SQL type from the value, and DBNull.Value is passed
                    // as NULL.
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                }
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // Kill throws on a process that has already exited, hence the check. WaitForExit makes
            // sure the process is gone before its file is deleted.
            if (!server.HasExited)
            {
                server.Kill();
                server.WaitForExit();
            }
            // File.Delete does not throw when the file is missing, such as when the server never
            // created it.
            File.Delete(file);
        }
    }

    /// <summary>ClassDatabase's server helpers and ClassUserInfo.IsValidUser against the SQL Server stand-in.</summary>
    public class DatabaseTests : IClassFixture<SqlServerFixture>
    {
        private const string Lines = "测试单据明细";

        /// <summary>
        /// Arrival is an object so that callers can pass DBNull.Value for a NULL date as well as a
        /// DateTime.
        /// </summary>
        private static void AddLine(string userID, string bill, int line, string product, decimal quantity, decimal price, object arrival)
        {
            SqlServerFixture.Execute("INSERT INTO 测试单据明细 (用户编号, 单据编号, 行号, 商品名称, 数量, 单价, 到货日期) VALUES (@UserID, @Bill, @Line, @Product, @Quantity, @Price, @Arrival)",
                "@UserID", userID, "@Bill", bill, "@Line", line, "@Product", product, "@Quantity", quantity, "@Price", price, "@Arrival", arrival);
        }

        private static void AddUser(string userID, DateTime validDate, string staffName, string password, string loginFlag)
        {
            // The user row uses template 'F01' and a SleepInterval of 10. Every added user also
            // gets a second staff row with its own password, so the check must pick the right
            // staff member.
            SqlServerFixture.Execute("INSERT INTO 用户基本信息 (用户编号, 用户名称, 有效日期, 所属功能模板, SleepInterval) VALUES (@UserID, @UserName, @ValidDate, 'F01', 10)",
                "@UserID", userID, "@UserName", "用户" + userID, "@ValidDate", validDate);
            SqlServerFixture.Execute("INSERT INTO 员工基本信息 (用户编号, 员工姓名, 登录密码) VALUES (@UserID, @StaffName, @Password)", "@UserID", userID, "@StaffName", staffName, "@Password", password);
            SqlServerFixture.Execute("INSERT INTO 员工基本信息 (用户编号, 员工姓名, 登录密码) VALUES (@UserID, '李四', 'other')", "@UserID", userID);
            // With null no active-connection row is written, which is what the customer-service
            // case uses.
            if (loginFlag != null)
            {
                SqlServerFixture.Execute("INSERT INTO 员工活跃连接信息 (用户编号, 员工姓名, 登录标识) VALUES (@UserID, @StaffName, @Flag)", "@UserID", userID, "@StaffName", staffName, "@Flag", loginFlag);
            }
        }

        private static ClassUserInfo Session(string userID, string staffName, string password, string loginFlag)
        {
            // Fills the fields IsValidUser reads. LoginName is fixed to "admin".
            ClassUserInfo user = new ClassUserInfo();
            user.UserID = userID;
            user.UserName = "用户" + userID;
            user.LoginName = "admin";
            user.StaffName = staffName;
            user.Password = password;
            user.LoginTimeFlag = loginFlag;
            // As the server gets it: through the encoded user string.
            return new ClassUserInfo(user.GetUserInfoString());
        }

        [Fact]
        public void DataExistMatchesOneToFourConditionsAlsoInsideATransaction()
        {
            AddLine("存在", "CZ001", 1, "可乐", 1, 3, DBNull.Value);
            AddLine("存在", "CZ001", 2, "雪碧", 1, 3, DBNull.Value);
            AddLine("存在", "CZ002", 1, "可乐", 1, 3, DBNull.Value);
            string error = "";

            // With one pair, DataExist looks for any row whose column equals the value.
            Assert.True(ClassDatabase.DataExist(Lines, "单据编号", "CZ002", ref error));
            Assert.False(ClassDatabase.DataExist(Lines, "单据编号", "CZ009", ref error));
            Assert.True(ClassDatabase.DataExist(Lines, "用户编号", "存在", "商品名称", "雪碧", ref error));
            // With several pairs all of them must hold on the same row. CZ002 has only 可乐, so
            // asking for 雪碧 on it is false.
            Assert.False(ClassDatabase.DataExist(Lines, "单据编号", "CZ002", "商品名称", "雪碧", ref error));
            Assert.True(ClassDatabase.DataExist(Lines, "用户编号", "存在", "单据编号", "CZ001", "商品名称", "可乐", ref error));
            Assert.False(ClassDatabase.DataExist(Lines, "用户编号", "存在", "单据编号", "CZ002", "商品名称", "雪碧", ref error));
            Assert.True(ClassDatabase.DataExist(Lines, "用户编号", "存在", "单据编号", "CZ001", "商品名称", "雪碧", "行号", 2, ref error));
            Assert.False(ClassDatabase.DataExist(Lines, "用户编号", "存在", "单据编号", "CZ001", "商品名称", "雪碧", "行号", 1, ref error));
            // Not finding a row is a plain false and writes nothing to error.
            Assert.Equal("", error);

            // Inside a transaction the caller's uncommitted row is seen; after the rollback it is gone.
            using (SqlConnection connection = new SqlConnection(ClassDatabase.GetDatabaseConnectionString()))
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                SqlCommand command = new SqlCommand("INSERT INTO 测试单据明细 (用户编号, 单据编号, 行号, 商品名称) VALUES ('存在', 'CZ003', 1, '芬达')", connection, transaction);
                command.ExecuteNonQuery();
                // The ref command overloads run on the caller's command and transaction, so they
                // see the uncommitted 芬达 row.
                Assert.True(ClassDatabase.DataExist(Lines, "单据编号", "CZ003", "商品名称", "芬达", ref command, ref error));
                Assert.True(ClassDatabase.DataExist(Lines, "用户编号", "存在", "单据编号", "CZ003", "商品名称", "芬达", ref command, ref error));
                Assert.False(ClassDatabase.DataExist(Lines, "用户编号", "存在", "单据编号", "CZ003", "商品名称", "可乐", ref command, ref error));
                transaction.Rollback();
            }
            // After the rollback the same question, asked on a new connection, finds nothing.
            Assert.False(ClassDatabase.DataExist(Lines, "单据编号", "CZ003", ref error));
            Assert.Equal("", error);

            // A misspelt column is not "not found": the server's error is in ErrorMessage.
            Assert.False(ClassDatabase.DataExist(Lines, "商品名", "可乐", ref error));
            // Server errors are formatted as the error's index followed by its message text, and
            // the text names the misspelt column.
            Assert.StartsWith("Index #0\nMessage: ", error);
            Assert.Contains("商品名", error);
        }

        [Fact]
        public void SelectReadsOneValueOfEachTypeAndDefaultsWhenThereIsNone()
        {
            DateTime arrival = new DateTime(2025, 3, 4, 10, 20, 30);
            AddLine("读取", "DQ001", 1, "可乐", 12.5m, 3.20m, arrival);
            AddLine("读取", "DQ001", 2, "雪碧", 6, 2.80m, arrival.AddDays(1));
            AddLine("读取", "DQ002", 3, "芬达", 1, 1, DBNull.Value);
            AddLine("读取", "DQ003", 1, "可乐", 1, 1, arrival.AddDays(2));
            string error = "";

            // Condition pairs come first and the column to read comes last. Condition values are
            // given as strings, even for the integer 行号.
            Assert.Equal("芬达", ClassDatabase.SelectData(Lines, "单据编号", "DQ002", "商品名称", ref error));
            Assert.Equal("雪碧", ClassDatabase.SelectData(Lines, "单据编号", "DQ001", "行号", "2", "商品名称", ref error));
            // The date, decimal and int variants read the value back in its own type.
            Assert.Equal(arrival.AddDays(2), ClassDatabase.SelectDateTimeData(Lines, "单据编号", "DQ003", "到货日期", ref error));
            Assert.Equal(arrival.AddDays(1), ClassDatabase.SelectDateTimeData(Lines, "单据编号", "DQ001", "商品名称", "雪碧", "到货日期", ref error));
            Assert.Equal(3.20m, ClassDatabase.SelectDecimalData(Lines, "单据编号", "DQ001", "商品名称", "可乐", "单价", ref error));
            Assert.Equal(6m, ClassDatabase.SelectDecimalData(Lines, "用户编号", "读取", "单据编号", "DQ001", "商品名称", "雪碧", "数量", ref error));
            Assert.Equal(12.5m, ClassDatabase.SelectDecimalData(Lines, "用户编号", "读取", "单据编号", "DQ001", "商品名称", "可乐", "行号", "1", "数量", ref error));
            Assert.Equal(3, ClassDatabase.SelectIntData(Lines, "单据编号", "DQ002", "行号", ref error));

            // No row, or a NULL: "", 0, and for a date the current time.
            Assert.Equal("", ClassDatabase.SelectData(Lines, "单据编号", "DQ009", "商品名称", ref error));
            Assert.Equal(0m, ClassDatabase.SelectDecimalData(Lines, "单据编号", "DQ009", "商品名称", "可乐", "单价", ref error));
            Assert.Equal(0, ClassDatabase.SelectIntData(Lines, "单据编号", "DQ009", "行号", ref error));
            // DQ002 exists but its 到货日期 is NULL, and the date reader returns the current time. The
            // one-minute window allows for the time the test takes.
            Assert.InRange(ClassDatabase.SelectDateTimeData(Lines, "单据编号", "DQ002", "到货日期", ref error), DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.Equal("", error);
        }

        [Fact]
        public void DeleteAndUpdateChangeOnlyTheMatchingRows()
        {
            AddLine("改写", "GX001", 1, "可乐", 1, 3, DBNull.Value);
            AddLine("改写", "GX001", 2, "雪碧", 1, 3, DBNull.Value);
            AddLine("改写", "GX001", 3, "芬达", 1, 3, DBNull.Value);
            AddLine("改写", "GX002", 1, "可乐", 1, 3, DBNull.Value);
            DateTime first = new DateTime(2025, 6, 1, 8, 0, 0);
            string error = "";

            // Update's arguments are the condition pairs, then the column to set and its new
            // value. The next call finds the same line by the new name 七喜.
            Assert.True(ClassDatabase.Update(Lines, "单据编号", "GX001", "商品名称", "雪碧", "商品名称", "七喜", ref error));
            Assert.True(ClassDatabase.Update(Lines, "单据编号", "GX001", "商品名称", "七喜", "单价", 4.5m, ref error));
            Assert.True(ClassDatabase.Update(Lines, "用户编号", "改写", "单据编号", "GX001", "行号", 3, "商品名称", "美年达", ref error));
            // UpdateDateTime takes the same shape as Update, with a DateTime as the new value.
            Assert.True(ClassDatabase.UpdateDateTime(Lines, "单据编号", "GX002", "到货日期", first, ref error));
            Assert.True(ClassDatabase.UpdateDateTime(Lines, "单据编号", "GX001", "商品名称", "可乐", "到货日期", first.AddDays(2), ref error));
            Assert.Equal(4.5m, ClassDatabase.SelectDecimalData(Lines, "单据编号", "GX001", "行号", "2", "单价", ref error));
            Assert.Equal(3m, ClassDatabase.SelectDecimalData(Lines, "单据编号", "GX001", "行号", "1", "单价", ref error));
            Assert.Equal("美年达", ClassDatabase.SelectData(Lines, "单据编号", "GX001", "行号", "3", "商品名称", ref error));
            Assert.Equal(first, ClassDatabase.SelectDateTimeData(Lines, "单据编号", "GX002", "到货日期", ref error));
            Assert.Equal(first.AddDays(2), ClassDatabase.SelectDateTimeData(Lines, "单据编号", "GX001", "行号", "1", "到货日期", ref error));

            Assert.True(ClassDatabase.DeleteData(Lines, "单据编号", "GX002", ref error));
            Assert.True(ClassDatabase.DeleteData(Lines, "单据编号", "GX001", "商品名称", "可乐", ref error));
            Assert.True(ClassDatabase.DeleteData(Lines, "用户编号", "改写", "单据编号", "GX001", "行号", 3, ref error));
            Assert.False(ClassDatabase.DataExist(Lines, "单据编号", "GX002", ref error));
            Assert.Equal("七喜", ClassDatabase.SelectData(Lines, "用户编号", "改写", "单据编号", "GX001", "商品名称", ref error));
            Assert.True(ClassDatabase.DeleteData(Lines, "用户编号", "改写", "单据编号", "GX001", "商品名称", "七喜", ref error));
            // Once the last line is deleted, this user has no rows at all.
            Assert.False(ClassDatabase.DataExist(Lines, "用户编号", "改写", ref error));
            Assert.Equal("", error);

            // A misspelt column changes nothing and reports the server's error.
            Assert.False(ClassDatabase.Update(Lines, "单据编号", "GX001", "商品名称", "七喜", "单价格", 1m, ref error));
            Assert.StartsWith("Index #0\nMessage: ", error);
        }

        [Fact]
        public void ChangesInsideATransactionLastOnlyWhenItCommits()
        {
            AddLine("事务", "SW001", 1, "甲", 1, 1, DBNull.Value);
            AddLine("事务", "SW001", 2, "乙", 1, 1, DBNull.Value);
            AddLine("事务", "SW001", 3, "丙", 1, 1, DBNull.Value);
            AddLine("事务", "SW001", 4, "丁", 1, 1, DBNull.Value);
            string error = "";

            // Commit: rename, reprice, delete line 3 and renumber the lines after it.
            using (SqlConnection connection = new SqlConnection(ClassDatabase.GetDatabaseConnectionString()))
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                // A command from CreateCommand with the transaction attached. Every helper in this
                // block runs on it.
                SqlCommand command = connection.CreateCommand();
                command.Transaction = transaction;
                Assert.True(ClassDatabase.Update(Lines, "单据编号", "SW001", "商品名称", "乙", "商品名称", "乙二", ref command, ref error));
                Assert.True(ClassDatabase.Update(Lines, "单据编号", "SW001", "商品名称", "甲", "单价", 9.9m, ref command, ref error));
                Assert.True(ClassDatabase.DeleteData(Lines, "用户编号", "事务", "单据编号", "SW001", "行号", 3, ref command, ref error));
                Assert.True(ClassDatabase.UpdateNubmer(Lines, "用户编号", "事务", "单据编号", "SW001", "行号", 3, ref command, ref error));
                // The rename made earlier in the same transaction is already visible to a later
                // check on the same command.
                Assert.True(ClassDatabase.DataExist(Lines, "用户编号", "事务", "单据编号", "SW001", "商品名称", "乙二", ref command, ref error));
                transaction.Commit();
            }
            // These reads run after the commit on new connections, so they see the committed
            // renumbering, rename and price.
            Assert.Equal("丁", ClassDatabase.SelectData(Lines, "单据编号", "SW001", "行号", "3", "商品名称", ref error));
            Assert.Equal("乙二", ClassDatabase.SelectData(Lines, "单据编号", "SW001", "行号", "2", "商品名称", ref error));
            Assert.Equal(9.9m, ClassDatabase.SelectDecimalData(Lines, "单据编号", "SW001", "商品名称", "甲", "单价", ref error));
            Assert.Equal(3, ClassDatabase.SelectMaxLineNumber(Lines, "用户编号", "事务", "单据编号", "SW001", "行号", ref error));

            // Rollback: the deletes, seen inside the transaction, are undone.
            using (SqlConnection connection = new SqlConnection(ClassDatabase.GetDatabaseConnectionString()))
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                SqlCommand command = connection.CreateCommand();
                command.Transaction = transaction;
                Assert.True(ClassDatabase.DeleteData(Lines, "用户编号", "事务", "单据编号", "SW001", "商品名称", "甲", ref command, ref error));
                Assert.True(ClassDatabase.DeleteData(Lines, "单据编号", "SW001", "商品名称", "乙二", ref command, ref error));
                // Inside the transaction the deleted 甲 row is already gone.
                Assert.False(ClassDatabase.DataExist(Lines, "单据编号", "SW001", "商品名称", "甲", ref command, ref error));
                transaction.Rollback();
            }
            // After the rollback, both deleted rows are back.
            Assert.True(ClassDatabase.DataExist(Lines, "单据编号", "SW001", "商品名称", "甲", ref error));
            Assert.True(ClassDatabase.DataExist(Lines, "单据编号", "SW001", "商品名称", "乙二", ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void NextIdNumberAndLineNumberComeFromTheLargestOne()
        {
            AddLine("编号", "JH20250101001", 1, "可乐", 1, 1, DBNull.Value);
            AddLine("编号", "JH20250101001", 2, "雪碧", 1, 1, DBNull.Value);
            AddLine("编号", "JH20250101002", 1, "可乐", 1, 1, DBNull.Value);
            AddLine("编号", "TH20250101009", 1, "可乐", 1, 1, DBNull.Value);
            string error = "";

            // The bill column is matched with LIKE, so "JH2025%" keeps the two JH bills and leaves
            // out the TH one. The largest matching value wins.
            Assert.Equal("JH20250101002", ClassDatabase.SelectMaxID(Lines, "用户编号", "编号", "单据编号", "JH2025%", ref error));
            // Both readers give the highest line number of the bill, which is 2 here.
            Assert.Equal(2, ClassDatabase.SelectMaxNumber(Lines, "用户编号", "编号", "单据编号", "JH20250101001", "行号", ref error));
            Assert.Equal(2, ClassDatabase.SelectMaxLineNumber(Lines, "用户编号", "编号", "单据编号", "JH20250101001", "行号", ref error));

            // Nothing matches: "", -1 for the number, 0 for the line number.
            Assert.Equal("", ClassDatabase.SelectMaxID(Lines, "用户编号", "编号", "单据编号", "XS%", ref error));
            // They differ only when nothing matches: SelectMaxNumber gives -1 and
            // SelectMaxLineNumber gives 0, so adding one to the latter gives 1 for a bill's first
            // line.
            Assert.Equal(-1, ClassDatabase.SelectMaxNumber(Lines, "用户编号", "编号", "单据编号", "JH20250101003", "行号", ref error));
            Assert.Equal(0, ClassDatabase.SelectMaxLineNumber(Lines, "用户编号", "编号", "单据编号", "JH20250101003", "行号", ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void OperationDataExistAndIsCheckDeadlineLookAtTheUsersRows()
        {
            AddLine("引用", "YY001", 1, "可乐", 1, 1, DBNull.Value);
            AddLine("别人", "YY002", 1, "雪碧", 1, 1, DBNull.Value);
            SqlServerFixture.Execute("INSERT INTO 员工基本信息 (用户编号, 员工姓名, 登录密码) VALUES ('引用', '王五', '')");
            // Tables and columns are paired by position: 员工基本信息 is searched on 员工姓名 and the bill
            // lines on 商品名称.
            ArrayList tables = new ArrayList { "员工基本信息", Lines };
            ArrayList columns = new ArrayList { "员工姓名", "商品名称" };
            string error = "";

            // True when any paired table holds the value in its column for this user. 可乐 is found
            // in the bill lines and 王五 among the staff.
            Assert.True(ClassDatabase.OperationDataExist("引用", tables, columns, "可乐", ref error));
            Assert.True(ClassDatabase.OperationDataExist("引用", tables, columns, "王五", ref error));
            // 雪碧 is used, but by another user.
            Assert.False(ClassDatabase.OperationDataExist("引用", tables, columns, "雪碧", ref error));
            Assert.Equal("", error);
            // A table that is not there counts as "in use", with the error.
            Assert.True(ClassDatabase.OperationDataExist("引用", new ArrayList { "没有这张表" }, new ArrayList { "商品名称" }, "雪碧", ref error));
            Assert.StartsWith("Index #0\nMessage: ", error);

            // This user row leaves out SleepInterval and is valid for 30 more days.
            SqlServerFixture.Execute("INSERT INTO 用户基本信息 (用户编号, 用户名称, 有效日期, 所属功能模板) VALUES ('免费', '免费用户', @Date, 'F01')", "@Date", DateTime.Now.AddDays(30));
            SqlServerFixture.Execute("INSERT INTO 生财宝系统免费模板详细信息 (模板编号, 功能名称, 是否有效) VALUES ('F01', '商品管理', '是')");
            SqlServerFixture.Execute("INSERT INTO 生财宝系统免费模板详细信息 (模板编号, 功能名称, 是否有效) VALUES ('F01', '会员管理', '否')");
            SqlServerFixture.Execute("INSERT INTO 生财宝系统免费模板详细信息 (模板编号, 功能名称, 是否有效) VALUES ('F02', '报表中心', '是')");
            error = "";

            // False only where the user's template lists the function with 是否有效 '是'. A function
            // marked '否', one found only in another template, and an unknown user all give true.
            Assert.False(ClassDatabase.IsCheckDeadline("免费", "商品管理", ref error));
            Assert.True(ClassDatabase.IsCheckDeadline("免费", "会员管理", ref error));
            Assert.True(ClassDatabase.IsCheckDeadline("免费", "报表中心", ref error));
            Assert.True(ClassDatabase.IsCheckDeadline("没有的用户", "商品管理", ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void IsValidUserPassesAValidSessionAndLogsIt()
        {
            AddUser("有效", DateTime.Now.AddDays(30), "张三", "secret", "20250101-1");
            string error = "";

            // The arguments after the operation name are two true flags. On success no error is
            // written and a log row is added.
            Assert.True(Session("有效", "张三", "secret", "20250101-1").IsValidUser("登录", true, true, ref error));
            Assert.Equal("", error);
            // The log row records "身份认证 成功", the operation name and the staff name.
            Assert.True(ClassDatabase.DataExist("用户操作日志", "用户编号", "有效", "操作分类", "身份认证 成功", "操作说明", "登录", ref error));
            Assert.Equal("张三", ClassDatabase.SelectData("用户操作日志", "用户编号", "有效", "员工姓名", ref error));
            // 登录密码 is stored empty in the log, not as the session's password.
            Assert.Equal("", ClassDatabase.SelectData("用户操作日志", "用户编号", "有效", "登录密码", ref error));
            Assert.InRange(ClassDatabase.SelectDateTimeData("用户操作日志", "用户编号", "有效", "操作时间", ref error), DateTime.Now.AddMinutes(-1), DateTime.Now);

            // The customer-service account skips the duplicate-login check, not the others.
            AddUser("浩莲客服中心", DateTime.Now.AddDays(30), "客服", "kf", null);
            // This user has no active-connection row, and its session carries an empty flag, yet
            // it still passes. This call leaves no row in the log.
            Assert.True(Session("浩莲客服中心", "客服", "kf", "").IsValidUser("登录", true, false, ref error));
            Assert.False(ClassDatabase.DataExist("用户操作日志", "用户编号", "浩莲客服中心", ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void IsValidUserRefusesExpiredWrongPasswordAndDuplicateLogin()
        {
            AddUser("过期", DateTime.Now.AddDays(-1), "张三", "secret", "20250101-1");
            AddUser("在用", DateTime.Now.AddDays(30), "张三", "secret", "20250101-1");
            string error = "";

            Assert.False(Session("过期", "张三", "secret", "20250101-1").IsValidUser("登录", true, true, ref error));
            // The error is the full coded message with a trailing newline, so the comparison is
            // exact.
            Assert.Equal("错误代码：0808251026。用户账户已经过期。\n", error);
            // A user that is not there has no valid date, so it counts as expired too.
            error = "";
            Assert.False(Session("没有的用户", "张三", "secret", "20250101-1").IsValidUser("登录", true, true, ref error));
            Assert.Equal("错误代码：0808251026。用户账户已经过期。\n", error);

            error = "";
            // A wrong password for an existing staff member gives a different code, and the
            // failure is logged with "身份认证 失败".
            Assert.False(Session("在用", "张三", "wrong", "20250101-1").IsValidUser("登录", true, true, ref error));
            Assert.Equal("错误代码：0607251400。用户身份无效。\n", error);
            error = "";
            Assert.True(ClassDatabase.DataExist("用户操作日志", "用户编号", "在用", "操作分类", "身份认证 失败", ref error));

            // Another login of the same staff has replaced this session's flag.
            Assert.False(Session("在用", "张三", "secret", "20250102-7").IsValidUser("登录", true, true, ref error));
            Assert.StartsWith("检测到同名员工登录", error);
            Assert.EndsWith("cysalin-support", error);
        }
    }
}
