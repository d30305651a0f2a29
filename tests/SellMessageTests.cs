/*
 * Exercises the sale-order class ClassSell and the SMS class MobileMessage end to end against the
 * backend process that the "Server" collection fixture starts once. Each test works under its own
 * user string, seeds rows straight into that user's server tables through StandInClient, then
 * drives the class under test and checks both its in-memory DataSets and what the server kept. The
 * Column helpers sort values ordinally, so assertions do not depend on row order. The gateway
 * tests also launch a separate SmsGateway.exe on port 14380, send through ClassHttpSendMessage,
 * read the gateway's /sent list back, and kill the process in a finally block.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using ClassLibraryOperation;
using ClassLibraryOperation.MobileMessage;
using ClassLibraryOperation.Sell;
using Xunit;

namespace Tests
{
    /// <summary>ClassSell (with ClassSellDetail) and MobileMessage against the stand-in WebServiceSell / WebServiceMobileMessage, and the SMS gateway stand-in.</summary>
    [Collection("Server")]
    public class SellMessageTests
    {
        private readonly ServerFixture fixture;

        /// <summary>
        /// xUnit passes in the single ServerFixture of the "Server" collection, so every test here
        /// talks to the same backend process and differs only by user.
        /// </summary>
        public SellMessageTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // Each test works as its own user, so no test sees another's rows. The logged-in staff is 测试员.
        private ClassSystemParameter Parameter(string test)
        {
            ClassSystemParameter parameter = new ClassSystemParameter();
            parameter.ServerAddress = fixture.ServerAddress;
            // The class-name prefix keeps user IDs apart from other test classes on the same
            // server; Parameter("SellLoad") works as user "SellMessageTests.SellLoad".
            parameter.UserInfoString = ServerFixture.UserInfoString("SellMessageTests." + test);
            return parameter;
        }

        // Stores rows (one object[] per row, in the order of columns; "名称:Type" for a typed column) in the user's table.
        private void Seed(ClassSystemParameter parameter, string tableName, string[] columns, params object[][] rows)
        {
            DataTable table = new DataTable(tableName);
            foreach (string column in columns)
            {
                // A spec such as "可用余额:Decimal" becomes column 可用余额 of
                // Type.GetType("System.Decimal"); a spec without a colon becomes a string column,
                // so dates and amounts must be typed for the server to compare them.
                table.Columns.Add(column.Split(':')[0], column.Contains(":") ? Type.GetType("System." + column.Split(':')[1]) : typeof(string));
            }
            foreach (object[] row in rows)
            {
                // Rows.Add(object[]) fills columns by position, so each row array must follow the
                // order of the columns array.
                table.Rows.Add(row);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            // Seeding a table that already has rows adds to them, as the address-list test relies
            // on: two names, a second seed, then three rows for a fresh reader.
            new StandInClient(fixture.ServerAddress).StoreRows(parameter.UserInfoString, ds);
        }

        // The rows the server keeps in the user's table.
        private DataRow[] Stored(ClassSystemParameter parameter, string tableName)
        {
            DataSet ds = new StandInClient(fixture.ServerAddress).GetStoredTable(parameter.UserInfoString, tableName);
            // When the server returns no table, an empty array comes back, so Queued can be
            // checked with Assert.Empty.
            return ds.Tables.Count == 0 ? new DataRow[0] : ds.Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        private static string[] Column(DataSet ds, string column)
        {
            // Only the first table of the DataSet is read.
            return Column(ds.Tables[0].Rows.Cast<DataRow>().ToArray(), column);
        }

        private static string[] Column(DataRow[] rows, string column)
        {
            // Values are turned into strings and sorted ordinally, so expected arrays must be
            // ordinal too; tests with Chinese names sort their expected arrays the same way.
            return rows.Select(r => r[column].ToString()).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        // ---- ClassSell ----

        private static readonly DateTime Jan1 = new DateTime(2020, 1, 1), Jun30 = new DateTime(2020, 6, 30), Dec31 = new DateTime(2020, 12, 31);

        private static ClassSell LoadedSell(ClassSystemParameter parameter, DateTime from, DateTime before)
        {
            ClassSell sell = new ClassSell(parameter);
            string error = "";
            // A failed load fails the test at once, with the returned error text as the assertion
            // message.
            Assert.True(sell.Load("全部", from, before, ref error), error);
            return sell;
        }

        private static bool AddSell(ClassSell sell, string id, DateTime date, decimal money, ref string error)
        {
            // Total is money, amount received is money - 1 and points are money / 10, so an order
            // of 200 reads back 199 under 收款金额 and 20 under 获得积分; the id makes customer, cashier
            // and remark unique.
            return sell.Add(id, date, "零售", "一号店", "顾客" + id, money, money - 1, "未结清", "现金", "收款员" + id, "备注" + id, money / 10, ref error);
        }

        private static DataRow SellRow(ClassSell sell, string id)
        {
            // Single throws when the id is missing or listed twice, so each lookup also checks
            // there is exactly one row for it.
            return sell.SellListDS.Tables[0].Rows.Cast<DataRow>().Single(r => r["销售单编号"].ToString() == id);
        }

        [Fact]
        public void SellLoadKeepsToTheDateRange()
        {
            ClassSystemParameter parameter = Parameter("SellLoad");
            ClassSell writer = LoadedSell(parameter, Jan1, Dec31);
            string error = "";
            Assert.True(AddSell(writer, "XS0001", new DateTime(2020, 3, 1), 100, ref error), error);
            Assert.True(AddSell(writer, "XS0002", Jun30, 200, ref error), error);
            Assert.True(AddSell(writer, "XS0003", new DateTime(2020, 7, 1), 300, ref error), error);

            // A second instance reads the narrower range from the server: XS0003 on 2020-07-01
            // falls outside, while XS0002 dated exactly Jun30 is kept, so the end date is
            // included.
            ClassSell sell = LoadedSell(parameter, Jan1, Jun30);
            Assert.Equal(new[] { "XS0001", "XS0002" }, Column(sell.SellListDS, "销售单编号"));
            Assert.Equal(2, sell.RowCount);
            // SellDetail holds one entry per listed order, matching RowCount.
            Assert.Equal(2, sell.SellDetail.Count);
            DataRow row = SellRow(sell, "XS0002");
            Assert.Equal(Jun30, row["销售日期"]);
            Assert.Equal(199m, row["收款金额"]);
            Assert.Equal("顾客XS0002", row["顾客"]);
        }

        [Fact]
        public void SellLoadReusesTheListOnlyForTheSameRange()
        {
            ClassSystemParameter parameter = Parameter("SellCache");
            ClassSell writer = LoadedSell(parameter, Jan1, Dec31);
            // Loaded before the add, so this instance holds an empty list for Jan1–Jun30.
            ClassSell sell = LoadedSell(parameter, Jan1, Jun30);
            string error = "";
            Assert.True(AddSell(writer, "XS0001", new DateTime(2020, 2, 2), 100, ref error), error);

            // The same range again is answered from the list already held; another range asks the server.
            Assert.True(sell.Load("全部", Jan1, Jun30, ref error), error);
            // Still 0 although XS0001 (2020-02-02) is on the server, which shows the held list was
            // reused.
            Assert.Equal(0, sell.RowCount);
            Assert.True(sell.Load("全部", Jan1, Dec31, ref error), error);
            Assert.Equal(1, sell.RowCount);
            // The held range is now Jan1–Dec31, so asking for Jan1–Jun30 fetches again; only the
            // most recent range is reused.
            Assert.True(sell.Load("全部", Jan1, Jun30, ref error), error);
            Assert.Equal(new[] { "XS0001" }, Column(sell.SellListDS, "销售单编号"));
        }

        [Fact]
        public void SellNewIDIsNotTakenAndIDExistAsksTheServer()
        {
            ClassSystemParameter parameter = Parameter("SellNewID");
            ClassSell sell = LoadedSell(parameter, Jan1, Dec31);
            string error = "";
            string first = sell.GetNewSellID("XS", ref error);
            Assert.StartsWith("XS", first);
            // Adding the new ID stores it, so the next call must come up with a different one.
            Assert.True(AddSell(sell, first, Jan1, 10, ref error), error);
            string second = sell.GetNewSellID("XS", ref error);
            Assert.StartsWith("XS", second);
            Assert.NotEqual(first, second);
            Assert.Equal("", error);

            // A fresh, unloaded ClassSell still finds the ID, so SellIDExist asks the server
            // rather than the held list.
            Assert.True(new ClassSell(parameter).SellIDExist(first, ref error), error);
            Assert.False(sell.SellIDExist(second, ref error));
            // An empty ID is reported as absent, with no error text.
            Assert.False(sell.SellIDExist("", ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void SellAddWritesTheServerThenTheList()
        {
            ClassSystemParameter parameter = Parameter("SellAdd");
            ClassSell sell = LoadedSell(parameter, Jan1, Dec31);
            string error = "";
            Assert.True(AddSell(sell, "XS0001", Jan1, 100, ref error), error);
            Assert.True(AddSell(sell, "XS0002", Jun30, 200, ref error), error);
            // A repeated ID is refused; the error names 已存在 and carries its code, and the list
            // keeps two rows.
            Assert.False(AddSell(sell, "XS0001", Dec31, 300, ref error));
            Assert.Contains("已存在", error);
            Assert.Contains("0508200402", error);
            Assert.Equal(2, sell.RowCount);
            Assert.Equal(2, sell.SellDetail.Count);
            // XS0001 keeps the Jan1 date of the first add, not the Dec31 of the refused one.
            Assert.Equal(Jan1, SellRow(sell, "XS0001")["销售日期"]);

            // Reloading from the server checks that the values were stored, not just held in the
            // list.
            ClassSell reloaded = LoadedSell(parameter, Jan1, Dec31);
            Assert.Equal(new[] { "XS0001", "XS0002" }, Column(reloaded.SellListDS, "销售单编号"));
            Assert.Equal(100m, SellRow(reloaded, "XS0001")["总金额"]);
            Assert.Equal(20m, SellRow(reloaded, "XS0002")["获得积分"]);
        }

        [Fact]
        public void SellUpdateChangesServerAndList()
        {
            ClassSystemParameter parameter = Parameter("SellUpdate");
            ClassSell sell = LoadedSell(parameter, Jan1, Dec31);
            string error = "";
            Assert.True(AddSell(sell, "XS0001", Jan1, 100, ref error), error);
            Assert.True(AddSell(sell, "XS0002", Jan1, 200, ref error), error);
            // Update replaces every field of the order, both on the server and in the held row.
            Assert.True(sell.Update("XS0002", Jun30, "批发", "二号店", "新顾客", 250, 250, "已结清", "银行", "新收款员", "改过", 25, ref error), error);
            Assert.Equal("新顾客", SellRow(sell, "XS0002")["顾客"]);
            // An ID known nowhere is refused, and the error carries that code.
            Assert.False(sell.Update("XS0009", Jun30, "批发", "二号店", "新顾客", 1, 1, "已结清", "银行", "", "", 0, ref error));
            Assert.Contains("0508200405", error);

            ClassSell reloaded = LoadedSell(parameter, Jan1, Dec31);
            DataRow row = SellRow(reloaded, "XS0002");
            Assert.Equal(Jun30, row["销售日期"]);
            Assert.Equal("已结清", row["结算状态"]);
            Assert.Equal(250m, row["总金额"]);
            // The other order is untouched by the update.
            Assert.Equal("顾客XS0001", SellRow(reloaded, "XS0001")["顾客"]);
        }

        [Fact]
        public void SellDeleteRemovesFromServerListAndDetails()
        {
            ClassSystemParameter parameter = Parameter("SellDelete");
            ClassSell sell = LoadedSell(parameter, Jan1, Dec31);
            string error = "";
            Assert.True(AddSell(sell, "XS0001", Jan1, 100, ref error), error);
            Assert.True(AddSell(sell, "XS0002", Jan1, 200, ref error), error);
            Assert.True(AddSell(sell, "XS0003", Jan1, 300, ref error), error);
            Assert.True(sell.Delete("XS0002", ref error), error);
            Assert.Equal(new[] { "XS0001", "XS0003" }, Column(sell.SellListDS, "销售单编号"));
            Assert.Equal(2, sell.SellDetail.Count);
            // Deleting the same ID again is refused, since it is gone from the list.
            Assert.False(sell.Delete("XS0002", ref error));
            Assert.Contains("0508200415", error);

            error = "";
            // A fresh instance confirms the order is gone from the server too.
            Assert.False(new ClassSell(parameter).SellIDExist("XS0002", ref error));
            Assert.Equal(new[] { "XS0001", "XS0003" }, Column(LoadedSell(parameter, Jan1, Dec31).SellListDS, "销售单编号"));

            // A reload that the server fails (an order stored without a date) leaves an empty list to delete from.
            Seed(parameter, "销售单基本信息", new[] { "销售单编号" }, new object[] { "XS0009" });
            Assert.False(sell.Load("全部", Jan1, Jun30, ref error));
            error = "";
            // XS0001 is still on the server, yet the refusal carries the code for an order missing
            // from the list, not the code the server gives when it refuses.
            Assert.False(sell.Delete("XS0001", ref error));
            Assert.Contains("0508200415", error);
        }

        // The list and the server can disagree: an order changed or removed elsewhere is refused by
        // this list or by the server, and the list is left as it was.
        [Fact]
        public void SellUpdateAndDeleteWhenListAndServerDisagree()
        {
            ClassSystemParameter parameter = Parameter("SellDisagree");
            ClassSell sell = LoadedSell(parameter, Jan1, Dec31);
            // Two instances of the same user stand for two clients whose lists can drift apart.
            ClassSell other = LoadedSell(parameter, Jan1, Dec31);
            string error = "";
            Assert.True(AddSell(sell, "XS0001", Jan1, 100, ref error), error);
            Assert.True(AddSell(other, "XS0002", Jan1, 200, ref error), error);

            // Known to the server only: the server takes the change, this list reports it missing.
            Assert.False(sell.Update("XS0002", Jan1, "零售", "一号店", "别处改的", 1, 1, "已结清", "现金", "", "", 0, ref error));
            // The update reaches the server, yet the call reports failure with this code because
            // XS0002 was never in this list.
            Assert.Contains("0508200404", error);
            // Reading Jan1–Jun30 afresh shows the server kept the new customer.
            Assert.Equal("别处改的", SellRow(LoadedSell(parameter, Jan1, Jun30), "XS0002")["顾客"]);

            // Listed here but removed elsewhere: the server refuses and the row stays in this list.
            error = "";
            // other changes range, so it fetches XS0001 and XS0002 from the server, then deletes
            // XS0001 there.
            Assert.True(other.Load("全部", Jan1, Jun30, ref error) && other.Delete("XS0001", ref error), error);
            Assert.False(sell.Delete("XS0001", ref error));
            // This list still holds XS0001, so the request reaches the server, which refuses with
            // its own code.
            Assert.Contains("0508200413", error);
            // One row and one detail entry remain: the failed delete left the list as it was.
            Assert.Equal(1, sell.RowCount);
            Assert.Single(sell.SellDetail);
        }

        [Fact]
        public void SellLoadAllDataReplacesTheCallersDataSet()
        {
            ClassSystemParameter parameter = Parameter("SellAllData");
            ClassSell sell = LoadedSell(parameter, Jan1, Dec31);
            string error = "";
            Assert.True(AddSell(sell, "XS0001", Jan1, 100, ref error), error);
            Assert.True(AddSell(sell, "XS0002", Jun30, 200, ref error), error);
            Assert.True(AddSell(sell, "XS0003", Dec31, 300, ref error), error);

            DataSet ds = new DataSet();
            DataTable old = ds.Tables.Add("旧数据");
            old.Columns.Add("A");
            old.Rows.Add("旧行");
            // The caller's DataSet is emptied and filled from the server, and it can be handed
            // back through ref.
            Assert.True(sell.LoadAllData(Jan1, Jun30, ref ds, ref error), error);
            // The old table stays in the DataSet but loses its rows.
            Assert.Empty(ds.Tables["旧数据"].Rows);
            // The result table is found by its 销售单编号 column, since its name is not checked.
            Assert.Equal(new[] { "XS0001", "XS0002" }, Column(ds.Tables.Cast<DataTable>().Single(t => t.Columns.Contains("销售单编号")).Rows.Cast<DataRow>().ToArray(), "销售单编号"));
        }

        [Fact]
        public void SellLoadSellInfoAddsOneOrderAndDropsTheRangeCache()
        {
            ClassSystemParameter parameter = Parameter("SellLoadInfo");
            ClassSell writer = LoadedSell(parameter, Jan1, Dec31);
            string error = "";
            Assert.True(AddSell(writer, "XS0001", Jan1, 100, ref error), error);
            Assert.True(AddSell(writer, "XS0002", Dec31, 200, ref error), error);

            ClassSell sell = LoadedSell(parameter, Jan1, Jun30);
            // The held Jan1–Jun30 list has XS0001 only; loading XS0002 (Dec31) by ID adds it
            // beside that row.
            Assert.True(sell.LoadSellInfo("XS0002", ref error), error);
            Assert.Equal(new[] { "XS0001", "XS0002" }, Column(sell.SellListDS, "销售单编号"));
            Assert.Equal(2, sell.RowCount);
            Assert.Equal(2, sell.SellDetail.Count);
            // An ID the server lacks is refused with this code, and the list is kept.
            Assert.False(sell.LoadSellInfo("XS0009", ref error));
            Assert.Contains("0804141955", error);

            // After LoadSellInfo the same range is fetched again rather than taken from the list.
            error = "";
            Assert.True(sell.Load("全部", Jan1, Jun30, ref error), error);
            // The refetch replaces the list: XS0002, outside the range, is dropped again.
            Assert.Equal(new[] { "XS0001" }, Column(sell.SellListDS, "销售单编号"));
            Assert.Single(sell.SellDetail);
        }

        // ---- MobileMessage ----

        private static readonly string[] QueueColumns = { "短信类型", "考勤类型", "仓库", "接收方", "操作员", "短信内容", "是否提取" };

        private void SeedAccount(ClassSystemParameter parameter, decimal balance, decimal price)
        {
            // One account row: decimal balance and decimal price per message.
            Seed(parameter, "短信账户", new[] { "可用余额:Decimal", "单条资费:Decimal" }, new object[] { balance, price });
        }

        private DataRow[] Queued(ClassSystemParameter parameter)
        {
            // Rows are sorted by 短信编号 read as an integer, which puts them in upload order.
            return Stored(parameter, "短信待发信息").OrderBy(r => int.Parse(r["短信编号"].ToString())).ToArray();
        }

        private static string Text(int length, char c)
        {
            return new string(c, length);
        }

        [Fact]
        public void CheckMessageCanSendReportsBalanceAndPrice()
        {
            ClassSystemParameter parameter = Parameter("CanSend");
            SeedAccount(parameter, 1.00m, 0.10m);
            MobileMessage message = new MobileMessage(parameter);
            decimal balance = 0, price = 0;
            string error = "";
            // Ten messages at 0.10 cost exactly the 1.00 balance, so they may be sent; balance and
            // price come back through ref.
            Assert.True(message.checkMessageCanSend(10, ref balance, ref price, ref error), error);
            Assert.Equal(1.00m, balance);
            Assert.Equal(0.10m, price);
            // Eleven would cost 1.10, more than 1.00: refused, yet without error text.
            Assert.False(message.checkMessageCanSend(11, ref balance, ref price, ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void SendConfirmMessageQueuesTheChunksForTheStaffOrTheGivenPhone()
        {
            ClassSystemParameter parameter = Parameter("Confirm");
            SeedAccount(parameter, 1.00m, 0.10m);
            Seed(parameter, "员工基本信息", new[] { "员工姓名", "电话" }, new object[] { "测试员", "13800000001" }, new object[] { "别人", "13800000009" });
            MobileMessage message = new MobileMessage(parameter);
            // 100 characters split into chunks of 62 and 38, each queued and priced on its own.
            string text = Text(62, 'A') + Text(38, 'B');
            string error = "";
            // Without a phone the message goes to the logged-in staff 测试员's phone from 员工基本信息;
            // 别人's number is never used.
            Assert.True(message.SendConfirmMessage(text, ref error), error);
            // With a phone given, the staff table is not consulted.
            Assert.True(message.SendConfirmMessage("13900000002", "验证码123456", ref error), error);

            DataRow[] queued = Queued(parameter);
            Assert.Equal(new[] { "13800000001", "13800000001", "13900000002" }, queued.Select(r => r["接收方"].ToString()));
            // The chunks are uploaded last chunk first.
            Assert.Equal(new[] { Text(38, 'B'), Text(62, 'A'), "验证码123456" }, queued.Select(r => r["短信内容"].ToString()));
            Assert.All(queued, r => Assert.Equal("登录认证短信", r["短信类型"]));
            // Each queued chunk records the single-message price as its cost.
            Assert.All(queued, r => Assert.Equal(0.10m, r["该条费用"]));

            // A staff member without a phone on the server gets nothing.
            ClassSystemParameter nobody = Parameter("ConfirmNoPhone");
            // The account has money, but no staff table is seeded for this user.
            SeedAccount(nobody, 1.00m, 0.10m);
            Assert.False(new MobileMessage(nobody).SendConfirmMessage("你好", ref error));
            Assert.Contains("0812281720", error);
        }

        // Not enough money, and no account at all (balance -9999, shown as 0.00): nothing is queued and
        // the reason is in the error text, not in a message box.
        [Fact]
        public void SendConfirmMessageWithoutMoneyOrAccountQueuesNothing()
        {
            ClassSystemParameter poor = Parameter("ConfirmPoor");
            // Balance 0.05 is below the 0.10 price of one message.
            SeedAccount(poor, 0.05m, 0.10m);
            Seed(poor, "员工基本信息", new[] { "员工姓名", "电话" }, new object[] { "测试员", "13800000001" });
            string error = "";
            Assert.False(new MobileMessage(poor).SendConfirmMessage("你好", ref error));
            // Amounts appear in the error with two decimals.
            Assert.Contains("当前可用余额为：0.05元", error);
            Assert.Contains("当前单条资费为：0.10元", error);
            Assert.Empty(Queued(poor));

            ClassSystemParameter none = Parameter("ConfirmNoAccount");
            error = "";
            // With no account row, even an explicit phone is refused.
            Assert.False(new MobileMessage(none).SendConfirmMessage("13900000002", "你好", ref error));
            Assert.Contains("当前可用余额为：0.00元", error);
            Assert.Empty(Queued(none));
        }

        [Fact]
        public void UpLoadMessageQueuesEachChunkForEachRecipient()
        {
            ClassSystemParameter parameter = Parameter("UpLoad");
            // One 考勤手机 can hold several numbers joined by "^^"; only the logged-in staff's entry
            // is used.
            Seed(parameter, "考勤员工", new[] { "员工姓名", "考勤手机" }, new object[] { "测试员", "13800000001^^13800000002" }, new object[] { "别人", "13800000009" });
            MobileMessage message = new MobileMessage(parameter);
            string error = "";
            // Each number gets every chunk in the order given, number by number, each priced at
            // 0.1.
            Assert.True(message.upLoadMessage("考勤短信", "上班", "一号店", new[] { "第二段", "第一段" }, 0.1m, ref error), error);
            // This overload sends to the given phone instead of the staff's numbers.
            Assert.True(message.upLoadMessage("测试短信", "", "", new[] { "测试" }, 0.2m, "13900000003", ref error), error);
            // An empty phone is refused with this code, and nothing is queued for it.
            Assert.False(message.upLoadMessage("测试短信", "", "", new[] { "测试" }, 0.2m, "", ref error));
            Assert.Contains("0703081849", error);

            DataRow[] queued = Queued(parameter);
            Assert.Equal(new[] { "13800000001", "13800000001", "13800000002", "13800000002", "13900000003" }, queued.Select(r => r["接收方"].ToString()));
            Assert.Equal(new[] { "第二段", "第一段", "第二段", "第一段", "测试" }, queued.Select(r => r["短信内容"].ToString()));
            // Attendance rows carry the given type, kind and warehouse, the logged-in staff as
            // operator, and 等待发送 as their state.
            Assert.All(queued.Take(4), r => Assert.Equal(new object[] { "考勤短信", "上班", "一号店", "测试员", "等待发送" }, new[] { r["短信类型"], r["考勤类型"], r["仓库"], r["操作员"], r["是否提取"] }));
        }

        [Fact]
        public void LoadAddressListFetchesOncePerInstance()
        {
            ClassSystemParameter parameter = Parameter("Address");
            Seed(parameter, "短信通讯录", new[] { "姓名", "手机号码" }, new object[] { "张三", "13800000001" }, new object[] { "李四", "13800000002" });
            MobileMessage message = new MobileMessage(parameter);
            string error = "";
            Assert.True(message.loadAddressList(ref error), error);
            // The expected names go through the same ordinal sort as Column.
            Assert.Equal(new[] { "张三", "李四" }.OrderBy(n => n, StringComparer.Ordinal), Column(message.messageAddressListDS, "姓名"));

            Seed(parameter, "短信通讯录", new[] { "姓名", "手机号码" }, new object[] { "王五", "13800000003" });
            // The second call on the same instance keeps its two rows although the server now has
            // three.
            Assert.True(message.loadAddressList(ref error), error);
            Assert.Equal(2, message.messageAddressListDS.Tables[0].Rows.Count);
            MobileMessage fresh = new MobileMessage(parameter);
            // A new instance fetches afresh and sees all three.
            Assert.True(fresh.loadAddressList(ref error), error);
            Assert.Equal(3, fresh.messageAddressListDS.Tables[0].Rows.Count);
        }

        [Fact]
        public void LoadMemberMessageHistoryListKeepsToTheRange()
        {
            ClassSystemParameter parameter = Parameter("History");
            // 日期时间 is typed DateTime so the server can compare it with the range.
            Seed(parameter, "会员群发短信历史", new[] { "日期时间:DateTime", "接收方", "短信内容" },
                new object[] { new DateTime(2020, 1, 5), "13800000001", "一" }, new object[] { new DateTime(2020, 2, 5), "13800000002", "二" }, new object[] { new DateTime(2020, 3, 5), "13800000003", "三" });
            MobileMessage message = new MobileMessage(parameter);
            string error = "";
            // Jan1 to Feb28 keeps the 1/5 and 2/5 rows and drops 3/5.
            Assert.True(message.loadMemberMessageHistoryList(Jan1, new DateTime(2020, 2, 28), ref error), error);
            Assert.Equal(new[] { "一", "二" }, Column(message.memberMessageHistoryListDS, "短信内容"));
            // Each call replaces the held history rather than adding to it.
            Assert.True(message.loadMemberMessageHistoryList(new DateTime(2020, 3, 1), Dec31, ref error), error);
            Assert.Equal(new[] { "三" }, Column(message.memberMessageHistoryListDS, "短信内容"));
        }

        [Fact]
        public void LoadMoneyDetailKeepsToTheRange()
        {
            ClassSystemParameter parameter = Parameter("Money");
            Seed(parameter, "短信资金明细", new[] { "日期时间:DateTime", "摘要", "金额:Decimal" },
                new object[] { new DateTime(2020, 1, 5), "充值", 100m }, new object[] { new DateTime(2020, 1, 6), "发送", -0.1m }, new object[] { new DateTime(2021, 1, 1), "发送", -0.2m });
            MobileMessage message = new MobileMessage(parameter);
            string error = "";
            // The 2021-01-01 row falls outside 2020.
            Assert.True(message.loadMoneyDetail(Jan1, Dec31, ref error), error);
            Assert.Equal(new[] { "发送", "充值" }.OrderBy(n => n, StringComparer.Ordinal), Column(message.messageMoneyDetailDS, "摘要"));
            Assert.True(message.loadMoneyDetail(new DateTime(2021, 1, 1), new DateTime(2021, 12, 31), ref error), error);
            // The amount comes back as the decimal -0.2, the only row for 2021.
            Assert.Equal(-0.2m, message.messageMoneyDetailDS.Tables[0].Rows.Cast<DataRow>().Single()["金额"]);
        }

        // loadUserPOSInfo clears the caller's DataSet, not the address list.
        [Fact]
        public void LoadUserPOSInfoFillsOnlyTheCallersDataSet()
        {
            ClassSystemParameter parameter = Parameter("POSInfo");
            Seed(parameter, "短信通讯录", new[] { "姓名", "手机号码" }, new object[] { "张三", "13800000001" });
            Seed(parameter, "用户POS信息", new[] { "POS编号", "仓库" }, new object[] { "POS01", "一号店" }, new object[] { "POS02", "二号店" });
            MobileMessage message = new MobileMessage(parameter);
            string error = "";
            // The address list is loaded first, so the test can show that loadUserPOSInfo leaves
            // it alone.
            Assert.True(message.loadAddressList(ref error), error);

            DataSet ds = new DataSet();
            DataTable old = ds.Tables.Add("旧数据");
            old.Columns.Add("A");
            old.Rows.Add("旧行");
            Assert.True(message.loadUserPOSInfo(ref ds, ref error), error);
            Assert.Empty(ds.Tables["旧数据"].Rows);
            // POS rows arrive in a table named 用户POS信息.
            Assert.Equal(new[] { "POS01", "POS02" }, Column(ds.Tables["用户POS信息"].Rows.Cast<DataRow>().ToArray(), "POS编号"));
            Assert.Equal(new[] { "张三" }, Column(message.messageAddressListDS, "姓名"));
            Assert.True(message.loadAddressList(ref error), error);
            // Loading the address list again still gives one row: it was neither cleared nor
            // refetched.
            Assert.Single(message.messageAddressListDS.Tables[0].Rows);
        }

        // Chunks of at most 62 characters, last chunk first; the shared appendString only when it adds no chunk.
        [Fact]
        public void SplitMessageChunksAndAppendsOnlyWhatFits()
        {
            // appendString is static and shared by every MobileMessage, so it is saved here and
            // restored in finally for the tests that follow.
            string saved = MobileMessage.appendString;
            try
            {
                MobileMessage.appendString = "";
                // Surrounding spaces are dropped, leaving 100 characters: 62 A's, then the rest,
                // returned with the last chunk first.
                Assert.Equal(new[] { Text(38, 'B'), Text(62, 'A') }, MobileMessage.splitMessage("  " + Text(62, 'A') + Text(38, 'B') + " "));
                // Exactly 62 characters make one chunk.
                Assert.Equal(new[] { Text(62, 'A') }, MobileMessage.splitMessage(Text(62, 'A')));
                // 63 characters leave one for a second chunk.
                Assert.Equal(new[] { Text(1, 'C'), Text(62, 'A') }, MobileMessage.splitMessage(Text(62, 'A') + "C"));

                MobileMessage.appendString = "【签名】";
                // 58 plus the 4-character signature is 62, which fits, so it is appended.
                Assert.Equal(new[] { Text(58, 'A') + "【签名】" }, MobileMessage.splitMessage(Text(58, 'A')));
                // 60 plus 4 would be 64 and need another chunk, so nothing is appended.
                Assert.Equal(new[] { Text(60, 'A') }, MobileMessage.splitMessage(Text(60, 'A')));
                // The last chunk has 58 characters, so the signature goes on it alone and the full
                // chunk stays as it was.
                Assert.Equal(new[] { Text(58, 'B') + "【签名】", Text(62, 'A') }, MobileMessage.splitMessage(Text(62, 'A') + Text(58, 'B')));
            }
            finally
            {
                MobileMessage.appendString = saved;
            }
        }

        // The SMS gateway stand-in (stubs/SmsGateway) on the port that tests/App.config's defaultProxy names.
        private static Process StartGateway(params string[] accounts)
        {
            // Runs SmsGateway.exe from the test output folder on port 14380; each account argument
            // is name:password:count, where the count is how many messages that account may send.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsGateway.exe") + "\" 14380 " + string.Join(" ", accounts));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            Process gateway = Process.Start(start);
            // Blocks until the gateway prints its first line, so no send starts before it listens.
            Assert.StartsWith("listening", gateway.StandardOutput.ReadLine());
            return gateway;
        }

        private static void Stop(Process gateway)
        {
            // Waiting for exit after the kill frees port 14380 before the next gateway test
            // starts.
            gateway.Kill();
            gateway.WaitForExit();
        }

        private ClassSystemParameter LoginMessageUser(string test)
        {
            ClassSystemParameter parameter = Parameter(test);
            // Gives the user a funded account and a staff phone, which the login sends use.
            SeedAccount(parameter, 1.00m, 0.10m);
            Seed(parameter, "员工基本信息", new[] { "员工姓名", "电话" }, new object[] { "测试员", "13800000001" });
            return parameter;
        }

        [Fact]
        public void LoginAndTestMessagesAreSentThroughTheGatewayOneAfterAnother()
        {
            MobileMessage message = new MobileMessage(LoginMessageUser("LoginMessage"));
            // These credentials match the "shop:secret" account given to the gateway.
            ClassHttpSendMessage http = new ClassHttpSendMessage("shop", "secret");
            Process gateway = StartGateway("shop:secret:5");
            try
            {
                string error = "";
                // Each send gives its connection back; otherwise the third waits for the 30-minute timeout.
                Task<bool> sends = Task.Run(() => message.SendLoginMobileMessage(http, "验证码 1", ref error)
                    && message.SendLoginMobileMessage(http, "验证码 2", ref error)
                    && message.SendLoginMobileMessage(http, "验证码 3", ref error)
                    && message.SendLoginMobileTestMessage(http, "13900000002", "测试短信", ref error));
                // Task.Run lets the 30-second wait catch a hang; the && chain stops at the first
                // failure and leaves its error text.
                Assert.True(sends.Wait(TimeSpan.FromSeconds(30)), "the third message was not sent");
                Assert.True(sends.Result, error);
                string sent = new WebClient { Encoding = Encoding.UTF8 }.DownloadString("http://127.0.0.1:14380/sent");
                // The gateway lists what it sent as phone TAB text, one line each; the exact order
                // shows each send finished before the next began.
                Assert.Equal(new[] { "13800000001\t验证码 1", "13800000001\t验证码 2", "13800000001\t验证码 3", "13900000002\t测试短信" }, sent.Split('\n'));
            }
            finally
            {
                Stop(gateway);
            }
        }

        [Fact]
        public void LoginMessageIsRefusedWhenTheGatewayAccountHasNoneLeft()
        {
            MobileMessage message = new MobileMessage(LoginMessageUser("LoginMessageNoneLeft"));
            // The account is allowed no messages at all.
            Process gateway = StartGateway("shop:secret:0");
            try
            {
                string error = "";
                Assert.False(message.SendLoginMobileMessage(new ClassHttpSendMessage("shop", "secret"), "验证码 1", ref error));
                // The gateway's refusal comes back as exactly this error text.
                Assert.Equal("短信数量不足", error);
            }
            finally
            {
                Stop(gateway);
            }
        }
    }
}
