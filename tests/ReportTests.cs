/*
 * Checks that ClassReport's loaders combine the tables the server returns for several web methods
 * into one result. Back-office and POS rows are appended or merged, only rows inside the date
 * range are kept, and zero rows are filled in where a product lacks one. Each test stores its
 * tables on the server under its own user string, calls one loader with ref DataSets and a ref
 * error string, and compares columns as text. Dates fall before, inside and after the range, and
 * rows dated exactly on Begin or End show that both ends are inclusive.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using ClassLibraryOperation.Report;
using Xunit;

namespace Tests
{
    /// <summary>ClassReport's loaders that merge several answers of the stand-in WebServiceReport (rows stored
    /// for each web method, kept to the date range) or compute from them.</summary>
    [Collection("Server")]
    public class ReportTests
    {
        /// <summary>
        /// Counter shared by all instances; Interlocked keeps every user string distinct even when
        /// instances are built on several threads.
        /// </summary>
        private static int users;
        private static readonly DateTime Begin = new DateTime(2024, 3, 1), End = new DateTime(2024, 3, 31);
        /// <summary>
        /// Before is earlier than Begin and After is later than End; Inside lies between them.
        /// </summary>
        private static readonly DateTime Before = new DateTime(2024, 2, 20), Inside = new DateTime(2024, 3, 15), After = new DateTime(2024, 4, 5);
        private readonly string server, user;
        /// <summary>
        /// The loaders write into this on failure; Loaded checks that it stays empty.
        /// </summary>
        private string error = "";

        // Each test works as its own user, so no test sees another's rows.
        public ReportTests(ServerFixture fixture)
        {
            server = fixture.ServerAddress;
            user = ServerFixture.UserInfoString("ReportTests." + Interlocked.Increment(ref users));
        }

        // The rows stored for one web method: columns "a,b,c", then the values row after row (the
        // column types are those of the first row's values).
        private static DataTable Rows(string report, string columns, params object[] values)
        {
            string[] names = columns.Split(',');
            DataTable table = new DataTable(report);
            for (int i = 0; i < names.Length; i++)
            {
                // The first row's values set each column's type, so every later row must hold
                // values of matching types in the same order.
                table.Columns.Add(names[i], values[i].GetType());
            }
            for (int i = 0; i < values.Length; i += names.Length)
            {
                // Values are taken in chunks of the column count: with columns a,b and four
                // values, the rows are (v0,v1) and (v2,v3).
                table.Rows.Add(values.Skip(i).Take(names.Length).ToArray());
            }
            return table;
        }

        private void Store(params DataTable[] tables)
        {
            DataSet rows = new DataSet();
            rows.Tables.AddRange(tables);
            // Each table is named after the web method whose answer it becomes.
            Assert.True(new StandInClient(server).StoreRows(user, rows));
        }

        private static string[] Column(DataSet loaded, string column)
        {
            // Compares as text, so a decimal reads as 2 and a null reads as empty.
            return loaded.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        private void Loaded(bool ok)
        {
            // The error text is used as the assertion message, so a failed load shows why it
            // failed.
            Assert.True(ok, error);
            Assert.Equal("", error);
        }

        [Fact]
        public void SalesListsAppendPOSRowsAfterBackOfficeRows()
        {
            DataSet sales = new DataSet(), discounts = new DataSet(), customers = new DataSet();
            Store(Rows("GetSaleList", "销售单编号,销售日期,金额", "S0", Before, 1m, "S1", Inside, 2m),
                Rows("GetPOSSaleList", "POS单号,销售日期,金额", "P1", Inside, 3m, "P2", After, 4m),
                Rows("GetSaleDiscount", "销售单编号,销售日期,销售数量", "S1", Inside, 2m),
                Rows("GetPOSSaleDiscount", "POS单号,销售日期,销售数量", "P1", Inside, -3m, "P2", Before, -5m),
                Rows("GetCustomerList", "顾客,电话", "张三", "1", "李四", "2"),
                Rows("GetPOSCustomerList", "顾客,电话", "李四", "9", "王五", "3"));
            // S0, dated before the range, and P2, dated after it, drop out. The POS number ends up
            // in the 销售单编号 column after the back-office row.
            Loaded(ClassReport.LoadSaleList(server, user, Begin, End, ref sales, ref error));
            Assert.Equal(new[] { "S1", "P1" }, Column(sales, "销售单编号"));
            Assert.Equal(new[] { "2", "3" }, Column(sales, "金额"));
            // POS quantities below zero are turned positive.
            Loaded(ClassReport.LoadSaleDiscount(server, user, Begin, End, ref discounts, ref error));
            // Traced: S1 gives 2, P1 gives 3 from -3, and P2, dated before Begin, drops out.
            Assert.Equal(new[] { "2", "3" }, Column(discounts, "销售数量"));
            // A POS customer already in the back-office list is skipped.
            Loaded(ClassReport.LoadCustomerList(server, user, ref customers, ref error));
            // Customer lists have no dates. The duplicate POS customer's phone 9 never appears,
            // and the back-office 2 is kept.
            Assert.Equal(new[] { "张三", "李四", "王五" }, Column(customers, "顾客"));
            Assert.Equal(new[] { "1", "2", "3" }, Column(customers, "电话"));
        }

        [Fact]
        public void SaleListRefusesAPOSListWithFewerColumns()
        {
            DataSet sales = new DataSet();
            Store(Rows("GetSaleList", "销售单编号,销售日期,金额", "S1", Inside, 2m),
                Rows("GetPOSSaleList", "POS单号,销售日期", "P1", Inside));
            // The POS list has two columns against the back-office list's three, so the load fails
            // and the error carries that code.
            Assert.False(ClassReport.LoadSaleList(server, user, Begin, End, ref sales, ref error));
            Assert.Contains("0701171334", error);
        }

        [Fact]
        public void SaleYearReportAddsPOSAmountsToTheMatchingMonth()
        {
            DataSet year = new DataSet();
            Store(Rows("GetSaleYearReport", "年份,月份,销售金额", "2024", "03", 100m, "2024", "04", 50m),
                Rows("GetPOSSaleYearReport", "年份,月份,销售金额", "2024", "03", 30m, "2024", "05", 20m));
            // Month 03 gives 100 + 30 = 130, month 04 keeps its 50, and month 05, found only in
            // the POS list, is added as a row of 20.
            Loaded(ClassReport.LoadSaleYearReport(server, user, Begin, End, ref year, ref error));
            Assert.Equal(new[] { "03", "04", "05" }, Column(year, "月份"));
            Assert.Equal(new[] { "130", "50", "20" }, Column(year, "销售金额"));
        }

        [Fact]
        public void SaleProfitJoinsCompressedPOSRowsByColumnName()
        {
            DataSet profit = new DataSet();
            Store(Rows("GetSaleProfitPlus", "商品名称,销售日期,毛利", "苹果", Inside, 5m, "梨", After, 1m),
                Rows("GetPOSSaleProfitPlus", "毛利,POS机,商品名称,销售日期", 7m, "1号", "香蕉", End, 9m, "1号", "桃", Before));
            // The POS columns come in another order and include POS机, so 毛利 is found by name. 香蕉,
            // dated on End, is kept with 7, while 梨 (after the range) and 桃 (before it) drop out.
            Loaded(ClassReport.LoadSaleProfit(server, user, Begin, End, ref profit, ref error));
            Assert.Equal(new[] { "苹果", "香蕉" }, Column(profit, "商品名称"));
            Assert.Equal(new[] { "5", "7" }, Column(profit, "毛利"));
        }

        [Fact]
        public void StorageChangeListPutsOpeningChangeAndClosingRowsInOneTable()
        {
            DataSet ledger = new DataSet();
            const string columns = "商品类别,商品名称,计量单位,业务分类,数量,金额,单价,商品类别编号";
            Store(Rows("GetStorageBeginList", columns, "食品", "苹果", "斤", "期初结存", 10m, 30m, 3m, "01"),
                Rows("GetStorageChangeList", "商品类别,商品名称,计量单位,业务分类,数量,金额,商品类别编号,业务日期",
                    "食品", "香蕉", "斤", "进货", 5m, 10m, "01", Inside, "食品", "苹果", "斤", "销售", 2m, 6m, "01", After),
                Rows("GetStorageEndList", columns, "食品", "苹果", "斤", "期末结存", 10m, 30m, 3m, "01", "食品", "香蕉", "斤", "期末结存", 5m, 10m, 2m, "01"));
            // The result holds the opening rows, then the changes in range, then the closing rows;
            // 苹果's sale, dated after End, is dropped.
            Loaded(ClassReport.LoadStorageChangeList(server, user, Begin, End, ref ledger, "总仓", ref error));
            // 香蕉 has no opening row: a zero one goes before its change.
            Assert.Equal(new[] { "苹果", "香蕉", "香蕉", "苹果", "香蕉" }, Column(ledger, "商品名称"));
            Assert.Equal(new[] { "期初结存", "期初结存", "进货", "期末结存", "期末结存" }, Column(ledger, "业务分类"));
            Assert.Equal(new[] { "10", "0", "5", "10", "5" }, Column(ledger, "数量"));
        }

        [Fact]
        public void StorageDetailListBuildsTheLedgerFromThreeCompressedLists()
        {
            DataSet ledger = new DataSet();
            const string columns = "商品类别,商品名称,计量单位,业务分类,数量,金额,单价";
            Store(Rows("GetStorageChangeWithNameListPlus", "商品类别,商品名称,业务分类,单据编号,往来单位,计量单位,数量,金额,单价,业务日期",
                    "食品", "苹果", "销售", "X1", "张三", "斤", 2m, 6m, 3m, Inside, "食品", "苹果", "销售", "X2", "李四", "斤", 1m, 3m, 3m, After),
                Rows("GetStorageBeginListPlus", columns, "食品", "苹果", "斤", "期初结存", 10m, 30m, 3m),
                Rows("GetStorageEndListPlus", columns, "食品", "苹果", "斤", "期末结存", 8m, 24m, 3m, "食品", "香蕉", "斤", "期末结存", 4m, 8m, 2m));
            // 香蕉 appears only in the closing list yet still gets a zero opening row. X2 falls
            // after End, and the opening and closing rows carry no 单据编号.
            Loaded(ClassReport.LoadStorageDetailList(server, user, Begin, End, ref ledger, "总仓", ref error));
            Assert.Equal(new[] { "苹果", "香蕉", "苹果", "苹果", "香蕉" }, Column(ledger, "商品名称"));
            Assert.Equal(new[] { "期初结存", "期初结存", "销售", "期末结存", "期末结存" }, Column(ledger, "业务分类"));
            Assert.Equal(new[] { "10", "0", "2", "8", "4" }, Column(ledger, "数量"));
            Assert.Equal(new[] { "", "", "X1", "", "" }, Column(ledger, "单据编号"));
        }

        [Fact]
        public void StorageSumJoinsOpeningChangesAndClosingByName()
        {
            DataSet sum = new DataSet();
            Store(Rows("GetStorageBeginListPlus", "商品类别,商品名称,计量单位,业务分类,期初数量,期初金额,成本价,商品类别编号", "食品", "苹果", "斤", "期初结存", 10m, 30m, 3m, "01"),
                Rows("GetStorageChangeSumPlus", "商品名称,本期收入数量,本期发出数量,本期收入金额,本期发出金额", "苹果", 5m, 2m, 15m, 6m),
                Rows("GetStorageEndListPlus", "商品类别,商品名称,计量单位,期末数量,期末金额,商品类别编号", "食品", "苹果", "斤", 13m, 39m, "01", "食品", "香蕉", "斤", 4m, 8m, "01"));
            // Rows join on 商品名称: 苹果 has 10 opening, 5 in, 2 out and 13 closing. 香蕉 appears only in
            // the closing list, so it gets zeros and takes its unit from that list.
            Loaded(ClassReport.LoadStorageSum(server, user, Begin, End, ref sum, "总仓", ref error));
            Assert.Equal(new[] { "苹果", "香蕉" }, Column(sum, "商品名称"));
            Assert.Equal(new[] { "10", "0" }, Column(sum, "期初数量"));
            Assert.Equal(new[] { "5", "0" }, Column(sum, "本期收入数量"));
            Assert.Equal(new[] { "2", "0" }, Column(sum, "本期发出数量"));
            Assert.Equal(new[] { "13", "4" }, Column(sum, "期末数量"));
            Assert.Equal(new[] { "斤", "斤" }, Column(sum, "计量单位"));
        }

        [Fact]
        public void ReceivablePayableBooksFillThreeDataSets()
        {
            // Each of the three parts gets its own three web-method tables, so each loaded DataSet
            // can be traced to its source by the part name in 往来单位.
            foreach (string part in new[] { "All", "OnlyYSYF", "OnlyZJCJ" })
            {
                Store(Rows("GetAccountReceivableDuePayout" + part + "Book", "往来单位,日期,金额", part, Inside, 1m, part, After, 2m),
                    Rows("GetAccountDuePayout" + part + "Detail", "往来单位,日期,金额", part, Begin, 3m),
                    Rows("GetAccountDuePayout" + part + "DetailWithMerchandise", "往来单位,日期,商品", part, End, "苹果"));
            }
            DataSet all = new DataSet(), ysyf = new DataSet(), zjcj = new DataSet();
            // Only the Inside row of each book remains; the After row is dropped.
            Loaded(ClassReport.LoadAccountReceivableDuePayoutBook(server, user, Begin, End, ref all, ref ysyf, ref zjcj, ref error));
            Assert.Equal(new[] { "All", "OnlyYSYF", "OnlyZJCJ" }, new[] { all, ysyf, zjcj }.Select(d => Column(d, "往来单位").Single()));
            // "否" loads the plain detail, anything else the detail with merchandise.
            all = new DataSet(); ysyf = new DataSet(); zjcj = new DataSet();
            Loaded(ClassReport.LoadAccountDuePayoutDetail(server, user, "否", Begin, End, ref all, ref ysyf, ref zjcj, ref error));
            // The detail rows are dated on Begin and are kept, so the range includes its start.
            Assert.Equal(new[] { "3", "3", "3" }, new[] { all, ysyf, zjcj }.Select(d => Column(d, "金额").Single()));
            all = new DataSet(); ysyf = new DataSet(); zjcj = new DataSet();
            // The rows with merchandise are dated on End and are kept too.
            Loaded(ClassReport.LoadAccountDuePayoutDetail(server, user, "是", Begin, End, ref all, ref ysyf, ref zjcj, ref error));
            Assert.Equal(new[] { "OnlyZJCJ" }, Column(zjcj, "往来单位"));
            Assert.Equal(new[] { "苹果" }, Column(all, "商品"));
        }

        [Fact]
        public void CapitalFlowSummaryGivesRowsAndOpeningAndClosingMoney()
        {
            DataSet flow = new DataSet(), account = new DataSet();
            Store(Rows("GetCapitalFlowSummary", "日期,摘要,收入,支出", Before, "上月", 9m, 0m, Inside, "销售收款", 80m, 0m, End, "付货款", 0m, 30m),
                Rows("GetCapitalFlowSummaryMoney", "BeginMoney,EndMoney", 100m, 150m),
                Rows("GetCapitalAccountDetail", "账户名称,日期,金额", "现金", After, 1m, "现金", Inside, 2m));
            // Set to -1 so the test can see that the loader writes both values.
            decimal beginMoney = -1, endMoney = -1;
            Loaded(ClassReport.LoadCapticalFlowSummary(server, user, "现金", Begin, End, ref flow, ref beginMoney, ref endMoney, ref error));
            // The row before Begin is left out; the Inside and End rows stay.
            Assert.Equal(new[] { "销售收款", "付货款" }, Column(flow, "摘要"));
            Assert.Equal(new[] { 100m, 150m }, new[] { beginMoney, endMoney });
            Loaded(ClassReport.LoadCapitalAccountDetail(server, user, "现金", Begin, End, ref account, ref error));
            // Only the Inside row of 2 remains; the row after End is dropped.
            Assert.Equal(new[] { "2" }, Column(account, "金额"));
        }
    }
}
