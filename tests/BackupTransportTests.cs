/*
 * Tests ClassBackup's server-side jobs and ClassDataTransport's loads against the server that
 * ServerFixture provides. Each test takes a user id of its own from User, seeds tables through
 * StandInClient.StoreRows, runs one client method, then reads the tables back and compares their
 * 内码 column with an Ids range. Goods makes predictable rows: row i has 内码 G plus i in four digits,
 * 数量 i, and 是否经营 否 when i is a multiple of five. The Server collection makes xunit share one
 * ServerFixture across these tests and keeps them from running in parallel.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using ClassLibraryCommon;
using ClassLibraryOperation;
using ClassLibraryOperation.DataTransport;
using ClassLibraryOperation.File;
using Xunit;

namespace Tests
{
    /// <summary>ClassBackup (server-side jobs only) and ClassDataTransport against the stand-in WebServiceBackup / WebServiceDataTransport.</summary>
    [Collection("Server")]
    public class BackupTransportTests
    {
        // The stand-in sends 1000 rows a page, the block size of ClassBackup.UploadLocalData.
        private const int PageSize = 1000;

        /// <summary>
        /// Source of ServerAddress, the address that every ClassBackup, StandInClient and
        /// ClassDataTransport call here is sent to.
        /// </summary>
        private readonly ServerFixture fixture;

        public BackupTransportTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Prefixes the class name, so each test's name gives a user id of its own, such as
        /// BackupTransportTests.List.
        /// </summary>
        private static string User(string test)
        {
            return ServerFixture.UserInfoString("BackupTransportTests." + test);
        }

        /// <summary>
        /// Only the server address and the user string are set on the parameter; ClassBackup takes
        /// both from it.
        /// </summary>
        private ClassBackup Backup(string userInfoString)
        {
            ClassSystemParameter parameter = new ClassSystemParameter();
            parameter.ServerAddress = fixture.ServerAddress;
            parameter.UserInfoString = userInfoString;
            return new ClassBackup(parameter);
        }

        // count goods rows G0001.. (内码, 名称, 数量, 是否经营: every fifth 否) in a table named name.
        private static DataTable Goods(string name, int count, int first = 1)
        {
            // Example: Goods("商品表", 3) gives G0001..G0003 with 数量 1..3, all 是; Goods("Table",
            // 1200, 2) gives G0002..G1201.
            DataTable table = new DataTable(name);
            table.Columns.Add("内码");
            table.Columns.Add("名称");
            table.Columns.Add("数量", typeof(int));
            table.Columns.Add("是否经营");
            for (int i = first; i < first + count; i++)
            {
                table.Rows.Add("G" + i.ToString("0000"), "商品" + i, i, i % 5 == 0 ? "否" : "是");
            }
            return table;
        }

        /// <summary>
        /// A DataTable can belong to only one DataSet, so each table passed here must be newly
        /// made, as Goods does.
        /// </summary>
        private void Store(string userInfoString, params DataTable[] tables)
        {
            DataSet rows = new DataSet();
            foreach (DataTable table in tables)
            {
                rows.Tables.Add(table);
            }
            Assert.True(new StandInClient(fixture.ServerAddress).StoreRows(userInfoString, rows));
        }

        private DataTable Stored(string userInfoString, string tableName)
        {
            return new StandInClient(fixture.ServerAddress).GetStoredTable(userInfoString, tableName).Tables[0];
        }

        /// <summary>
        /// Values are kept in row order, so comparisons with Ids also check the order.
        /// </summary>
        private static string[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        /// <summary>
        /// Inclusive range: Ids(1, 3) is G0001, G0002, G0003.
        /// </summary>
        private static string[] Ids(int first, int last)
        {
            return Enumerable.Range(first, last - first + 1).Select(i => "G" + i.ToString("0000")).ToArray();
        }

        #region ClassBackup

        [Fact]
        public void TableListAndRowCounts()
        {
            string user = User("List");
            Store(user, Goods("商品表", 3), Goods("单据表", 2));
            ClassBackup backup = Backup(user);
            string error = "";
            // Load(1) fetches the list of tables, and RowCount counts entries in that list, so it
            // is 2 here, not a number of data rows.
            Assert.True(backup.Load(1, ref error), error);
            Assert.Equal(2, backup.RowCount);
            // The list order is not asserted, so names are sorted with an ordinal comparison that
            // doesn't depend on the culture.
            Assert.Equal(new[] { "单据表", "商品表" }, Column(backup.TableNameListDS.Tables[0], "表名").OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(3, backup.GetTableRowCount("商品表", ref error));
            Assert.Equal(2, backup.GetTableRowCount("单据表", ref error));
            Assert.Equal("", error);

            // An unknown table gives -1 and sets the error text, which carries this code.
            Assert.Equal(-1, backup.GetTableRowCount("没有的表", ref error));
            Assert.Contains("0503171920", error);
        }

        [Fact]
        public void GetTableRowsComesInPages()
        {
            string user = User("Rows");
            // 2500 rows span three pages (1000, 1000, 500); the comparison shows they are joined
            // in order, with none lost or repeated.
            Store(user, Goods("商品表", 2 * PageSize + 500));
            ClassBackup backup = Backup(user);
            DataSet ds = new DataSet();
            string error = "";
            Assert.True(backup.GetTableRows("商品表", ref ds, ref error), error);
            Assert.Equal(Ids(1, 2 * PageSize + 500), Column(ds.Tables[0], "内码"));
            // The columns come back in the stored order.
            Assert.Equal(new[] { "内码", "名称", "数量", "是否经营" }, ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));

            Assert.False(backup.GetTableRows("没有的表", ref ds, ref error));
            Assert.Contains("201206290920", error);
        }

        [Fact]
        public void GetTableRowsWithWhereClause()
        {
            string user = User("RowsWhere");
            Store(user, Goods("商品表", PageSize + 500));
            ClassBackup backup = Backup(user);
            DataSet ds = new DataSet();
            string error = "";
            Assert.True(backup.GetTableRows("商品表", "是否经营='是' and 数量>100", ref ds, ref error), error);
            // Rows with 数量 101..1500 number 1400; the 280 multiples of five among them are 否,
            // which leaves 1120.
            Assert.Equal(1200 - 80, ds.Tables[0].Rows.Count);
            Assert.All(ds.Tables[0].Rows.Cast<DataRow>(), r => Assert.True((int)r["数量"] > 100 && (int)r["数量"] % 5 != 0));

            // A filter on an unknown column fails and sets the error code.
            Assert.False(backup.GetTableRows("商品表", "没有的列='是'", ref ds, ref error));
            Assert.Contains("201212071408", error);
        }

        [Fact]
        public void UploadLocalDataInBlocks()
        {
            string user = User("Upload");
            Store(user, Goods("单据表", 1), Goods("商品表", 1));
            ClassBackup backup = Backup(user);
            string error = "";
            Assert.True(backup.Load(1, ref error), error);
            // UploadLocalData takes the row index in the loaded list, not a table name.
            int row = Array.IndexOf(Column(backup.TableNameListDS.Tables[0], "表名"), "商品表");
            DataSet local = new DataSet();
            // 1200 rows G0002..G1201 in a table named Table; the assertion below shows they are
            // added after the stored G0001 in 商品表, the table picked by the list row.
            local.Tables.Add(Goods("Table", PageSize + 200, 2));
            Assert.True(backup.UploadLocalData(row, local, ref error), error);
            Assert.Equal(Ids(1, PageSize + 201), Column(Stored(user, "商品表"), "内码"));

            // Local rows with a column the server table lacks are refused.
            local.Tables[0].Columns.Add("备注");
            // The stored count below is still 1201, so none of the refused rows were stored.
            Assert.False(backup.UploadLocalData(row, local, ref error));
            Assert.Contains("0503181927", error);
            Assert.Equal(PageSize + 201, Stored(user, "商品表").Rows.Count);
        }

        [Fact]
        public void ClearDatabaseAndClearBook()
        {
            string user = User("Clear"), other = User("ClearOther");
            Store(user, Goods("商品表", 3), Goods("单据表", 2));
            Store(other, Goods("商品表", 4));
            ClassBackup backup = Backup(user);
            string error = "";
            Assert.True(backup.Load(1, ref error), error);

            // The list of one book used on another: the table it lacks cannot be cleared.
            backup.SetUserInfoString(other);
            Assert.False(backup.ClearDatabase(ref error));
            Assert.Contains("0503181947", error);
            Assert.Equal(0, Stored(other, "商品表").Rows.Count);

            backup.SetUserInfoString(user);
            error = "";
            Assert.True(backup.ClearDatabase(ref error), error);
            Assert.Equal(0, Stored(user, "商品表").Rows.Count);
            Assert.Equal(0, Stored(user, "单据表").Rows.Count);

            // Seeds the cleared tables again so that ClearBook has rows to remove.
            Store(user, Goods("商品表", 3), Goods("单据表", 2));
            Assert.True(backup.ClearBook(1, ref error), error);
            Assert.Equal(0, Stored(user, "商品表").Rows.Count);
            Assert.Equal(0, Stored(user, "单据表").Rows.Count);
        }

        [Fact]
        public void NetworkBackupAndRestore()
        {
            string user = User("Network");
            Store(user, Goods("商品表", 2));
            ClassBackup backup = Backup(user);
            string error = "", mark = "";
            DateTime first = backup.NetworkBackup("张三", "第一次", ref error);
            Store(user, Goods("商品表", 1, 3));
            DateTime second = backup.NetworkBackup("李四", "第二次", ref error);
            Assert.Equal("", error);
            Assert.True(second > first);
            Assert.Equal(second, backup.GetNetworkLastBackupDatetime(ref error));
            Assert.True(backup.GetBackupDatetimeMark(ref mark, ref error), error);

            Store(user, Goods("商品表", 1, 4), Goods("单据表", 1));
            Assert.True(backup.NetworkRestore(mark, ref error), error);
            Assert.Equal(Ids(1, 3), Column(Stored(user, "商品表"), "内码"));
            // 单据表 was created after the backup; after the restore it is gone altogether, not just
            // empty.
            Assert.Empty(new StandInClient(fixture.ServerAddress).GetStoredTable(user, "单据表").Tables);

            // A mark that doesn't exist fails and leaves the current data as it was.
            Assert.False(backup.NetworkRestore("没有的标记", ref error));
            Assert.NotEqual("", error);
            Assert.Equal(Ids(1, 3), Column(Stored(user, "商品表"), "内码"));
        }

        [Fact]
        public void BackupMarksClearingAndRestoreFromOtherAccount()
        {
            // otherID is the bare id passed to the account methods; other is the full user string
            // built from it.
            string user = User("Marks"), otherID = "BackupTransportTests.MarksOther", other = ServerFixture.UserInfoString(otherID);
            Store(other, Goods("商品表", 2));
            ClassBackup otherBackup = Backup(other);
            string error = "", mark = "", otherMark = "";
            // No backup exists yet, so there is no mark to return.
            Assert.False(otherBackup.GetBackupDatetimeMark(ref mark, ref error));
            otherBackup.NetworkBackup("张三", "", ref error);
            Store(other, Goods("商品表", 1, 3));
            otherBackup.NetworkBackup("张三", "", ref error);
            Assert.True(otherBackup.GetBackupDatetimeMark(ref otherMark, ref error), error);

            ClassBackup backup = Backup(user);
            Assert.True(backup.GetAccountBackupDatetimeMark(otherID, ref mark, ref error), error);
            // Another user reads the same latest mark that the account reads for itself, and the
            // restore copies that backup's three rows.
            Assert.Equal(otherMark, mark);
            Assert.True(backup.RestoreDataFromOtherAccount(otherID, ref error), error);
            Assert.Equal(Ids(1, 3), Column(Stored(user, "商品表"), "内码"));
            Assert.False(backup.RestoreDataFromOtherAccount("没有的账户", ref error));
            Assert.NotEqual("", error);

            // The earliest backup goes first; the latest one is kept until it is the only one.
            Assert.True(otherBackup.ClearEarliestBackup(ref error), error);
            // After the first clear, the latest mark is unchanged.
            Assert.True(otherBackup.GetBackupDatetimeMark(ref mark, ref error) && mark == otherMark, error);
            Assert.True(otherBackup.ClearEarliestBackup(ref error), error);
            // Two backups existed, so a third clear has nothing left, and no mark can be read
            // afterwards.
            Assert.False(otherBackup.ClearEarliestBackup(ref error));
            Assert.False(backup.GetAccountBackupDatetimeMark(otherID, ref mark, ref error));
        }

        [Fact]
        public void SystemBackupAndRestore()
        {
            string user = User("System"), never = User("SystemNever");
            Store(user, Goods("商品表", 2));
            Store(never, Goods("商品表", 2));
            ClassBackup backup = Backup(user);
            Assert.True(backup.SystemBackup());
            // Goods("商品表", 3, 3) replaces the data with G0003..G0005, which the restore must undo.
            Store(user, Goods("商品表", 3, 3));
            Assert.True(backup.SystemRestore());
            Assert.Equal(Ids(1, 2), Column(Stored(user, "商品表"), "内码"));
            // A server that can't be reached is reported, not taken for a done backup or restore.
            backup.SetServerAddress(ServerFixture.ClosedAddress());
            Assert.False(backup.SystemBackup());
            Assert.False(backup.SystemRestore());

            // A book that was never backed up stays as it is.
            Backup(never).SystemRestore();
            Assert.Equal(Ids(1, 2), Column(Stored(never, "商品表"), "内码"));
        }

        [Fact]
        public void DemoListAndDataCategory()
        {
            string user = User("Demo");
            DataTable demos = new DataTable("例子账簿");
            demos.Columns.Add("账户");
            demos.Columns.Add("说明");
            demos.Rows.Add("demo1", "服装店");
            demos.Rows.Add("demo2", "超市");
            Store(user, demos);
            ClassBackup backup = Backup(user);
            string error = "";
            Assert.Equal(new[] { "demo1", "demo2" }, Column(backup.LoadDemoList(ref error).Tables[0], "账户"));
            Assert.True(backup.SetCurrentDataCategory("服装", ref error), error);
            Assert.True(backup.SetCurrentDataCategory("超市", ref error), error);
            // Two calls leave one row holding the last value, so each call replaces the stored
            // category rather than adding to it.
            Assert.Equal(new[] { "超市" }, Column(Stored(user, "当前数据类型"), "数据类型"));

            // A book without demo books gets an empty list.
            Assert.Equal(0, Backup(User("DemoNone")).LoadDemoList(ref error).Tables[0].Rows.Count);
            Assert.Equal("", error);
        }

        [Fact]
        public void LoadKeepsTheListOfTheSameBackupMode()
        {
            string user = User("LoadCache");
            Store(user, Goods("商品表", 1));
            ClassBackup backup = Backup(user);
            string error = "";
            Assert.True(backup.Load(1, ref error), error);
            Store(user, Goods("单据表", 1));
            Assert.True(backup.Load(1, ref error), error);
            Assert.Equal(1, backup.RowCount);
            // A different mode reads the list again and now sees both tables.
            Assert.True(backup.Load(2, ref error), error);
            Assert.Equal(2, backup.RowCount);
        }

        #endregion

        #region ClassDataTransport

        [Fact]
        public void LoadServerDataComesInPages()
        {
            string user = User("Load");
            Store(user, Goods("商品表", 2 * PageSize + 500));
            DataSet result = new DataSet();
            // result already holds one row G9000; after the load it is gone and the first row is
            // G0002, so earlier rows are not kept.
            result.Tables.Add(Goods("商品表", 1, 9000));
            string error = "";
            Assert.True(ClassDataTransport.LoadServerData(user, fixture.ServerAddress, "商品表", "*", "是否经营 like '是' and 名称<>'商品1'", ref result, ref error), error);
            // Of 2500 rows, the 500 multiples of five are 否, which leaves 2000; 商品1 is also
            // excluded, which gives 1999.
            Assert.Equal(2000 - 1, result.Tables[0].Rows.Count);
            Assert.Equal("G0002", result.Tables[0].Rows[0]["内码"]);

            DataSet named = new DataSet();
            // A column list in place of * narrows the result to those columns, in the order given.
            Assert.True(ClassDataTransport.LoadServerData(user, fixture.ServerAddress, "商品表", "内码,名称", "", ref named, ref error), error);
            Assert.Equal(Ids(1, 2 * PageSize + 500), Column(named.Tables[0], "内码"));
            Assert.Equal(new[] { "内码", "名称" }, named.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));

            // The failing call is judged by its return value and a non-empty error.
            Assert.False(ClassDataTransport.LoadServerData(user, fixture.ServerAddress, "商品表", "*", "isnull(没有的列,'否')='否'", ref result, ref error));
            Assert.NotEqual("", error);
        }

        [Fact]
        public void LoadServerDataCheckMatchesTheClientsChecksums()
        {
            string user = User("Check");
            Store(user, Goods("商品表", 300));
            DataSet local = new DataSet();
            string error = "";
            bool succeed = false;
            Assert.True(ClassDataTransport.LoadServerData(user, fixture.ServerAddress, "商品表", "*", "", ref local, ref error), error);
            DataSet localCheck = ClassData.GetCheckSumDataSetStruct1();
            // Client-side checksums of the 300 rows, keyed by 内码, taken before the server gains
            // new rows.
            ClassData.GetCheckSumDataSet(local, "内码", ref localCheck);

            // The server list is what the client computes for the same rows, so nothing is to be synchronized
            // until the server gets new rows.
            Store(user, Goods("商品表", 2, 301));
            DataSet serverCheck = ClassDataTransport.LoadServerDataCheck(user, fixture.ServerAddress, "商品表", "*", "", "内码", ref succeed, ref error);
            Assert.True(succeed, error);
            Assert.Equal(typeof(uint), serverCheck.Tables[0].Columns["摘要"].DataType);
            ArrayList delete = new ArrayList(), load = new ArrayList();
            // Checksums agree for the 300 common rows, so nothing is to be deleted, and only the
            // two new keys are to be loaded.
            ClassData.GetSynchronizeCommand(localCheck, serverCheck, ref delete, ref load);
            Assert.Empty(delete);
            Assert.Equal(Ids(301, 302), load.Cast<string>().OrderBy(id => id));
            uint[] sums = serverCheck.Tables[0].Rows.Cast<DataRow>().Select(r => (uint)r["摘要"]).ToArray();
            // The server list comes back sorted by checksum, ascending.
            Assert.Equal(sums.OrderBy(s => s), sums);

            // Two keys: 内码1, 内码2 with the same checksums.
            DataSet localCheck2 = ClassData.GetCheckSumDataSetStruct2();
            ClassData.GetCheckSumDataSet(local, "内码", "名称", ref localCheck2);
            // 数量<=300 leaves out the two rows added later, so both lists cover the same 300 rows
            // and are compared in full, order included.
            DataSet serverCheck2 = ClassDataTransport.LoadServerDataCheck(user, fixture.ServerAddress, "商品表", "*", "数量<=300", "内码", "名称", ref succeed, ref error);
            Assert.True(succeed, error);
            Assert.Equal(localCheck2.Tables[0].Rows.Cast<DataRow>().Select(r => r["内码1"] + "/" + r["内码2"] + "/" + r["摘要"]),
                serverCheck2.Tables[0].Rows.Cast<DataRow>().Select(r => r["内码1"] + "/" + r["内码2"] + "/" + r["摘要"]));

            // An unknown key column gives succeed false and a DataSet with no tables.
            DataSet failed = ClassDataTransport.LoadServerDataCheck(user, fixture.ServerAddress, "商品表", "*", "", "没有的列", ref succeed, ref error);
            Assert.False(succeed);
            Assert.Empty(failed.Tables);
        }

        [Fact]
        public void LoadServerDataIncrementalMergesTheListedRows()
        {
            string user = User("Incremental");
            Store(user, Goods("商品表", PageSize + 500));
            DataSet result = new DataSet();
            string error = "";
            // result starts with G0001..G0010.
            Assert.True(ClassDataTransport.LoadServerData(user, fixture.ServerAddress, "商品表", "*", "数量<=10", ref result, ref error), error);
            ArrayList ids = new ArrayList(Ids(301, 1500));
            ids.Add("G9999");
            // G9999 is not on the server; it is passed over without failing, and the 1200 listed
            // rows are added after the rows already held.
            Assert.True(ClassDataTransport.LoadServerDataIncremental(user, fixture.ServerAddress, "商品表", "*", ids, "内码", ref result, ref error), error);
            Assert.Equal(Ids(1, 10).Concat(Ids(301, 1500)), Column(result.Tables[0], "内码"));

            // Two keys are matched as pairs by position.
            DataSet pairs = new DataSet();
            // The pairs are (G0001, 商品1), which matches a row, and (G0002, 商品3), which matches
            // none because 商品3 belongs to G0003.
            Assert.True(ClassDataTransport.LoadServerDataIncremental(user, fixture.ServerAddress, "商品表", "*", new ArrayList { "G0001", "G0002" },
                new ArrayList { "商品1", "商品3" }, "内码", "名称", ref pairs, ref error), error);
            Assert.Equal(new[] { "G0001" }, Column(pairs.Tables[0], "内码"));

            // An unknown key column fails and sets the error text.
            Assert.False(ClassDataTransport.LoadServerDataIncremental(user, fixture.ServerAddress, "商品表", "*", ids, "没有的列", ref result, ref error));
            Assert.NotEqual("", error);
        }

        #endregion
    }
}
