using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ClassLibraryOperation;
using ClassLibraryOperation.CalneTraCapital;
using ClassLibraryOperation.Feedback;
using Xunit;

namespace Tests
{
    /// <summary>ClassSystemParameter (settings, vendor links, data lock), ClassFeedback and ClassCalneTraCapital
    /// against the stand-in WebServiceUser / WebServiceDataLock / WebServiceMemberBaseInfo / WebServiceSurvey /
    /// WebServiceCalneTraCapital. Only the server variants run (Load(ref), not Load(localConnectionString, ref)).</summary>
    [Collection("Server")]
    public class SystemParameterTests
    {
        /// <summary>
        /// The collection's single ServerFixture. xUnit builds it once for every class in the
        /// "Server" collection, so all these tests talk to the same server process.
        /// </summary>
        private readonly ServerFixture fixture;

        /// <summary>
        /// xUnit injects the shared fixture here. Keep the constructor free of per-test server
        /// writes, because it runs once per test.
        /// </summary>
        public SystemParameterTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // Each test works as its own user (staff name 测试员), so no test sees another's rows.
        private ClassSystemParameter Parameter(string test)
        {
            // A fresh object with no cached settings, so the first getter or Load call goes to the
            // server.
            ClassSystemParameter parameter = new ClassSystemParameter();
            parameter.ServerAddress = fixture.ServerAddress;
            // The user id is the prefix plus the test's tag. Two calls with the same tag act as
            // the same user and see each other's rows, as the writer and reader pair in
            // SavedSettingsAreReadOnceThroughTheTypedGetters relies on.
            parameter.UserInfoString = ServerFixture.UserInfoString("SystemParameterTests." + test);
            return parameter;
        }

        /// <summary>
        /// nameValues alternates names and values, so it must have an even count. For example
        /// ("a","1","b","2") makes two SaveSystemParameter calls, ("a","1") then ("b","2").
        /// </summary>
        private static void Save(ClassSystemParameter parameter, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                // Reset for each pair, so an assertion failure reports only that save's message.
                string error = "";
                // The error text is passed as the assertion's message, so a failed save shows the
                // client's reason.
                Assert.True(parameter.SaveSystemParameter(nameValues[i], nameValues[i + 1], ref error), error);
            }
        }

        // Stores rows that no client method writes (server-side data) into the user's table.
        private void Seed(ClassSystemParameter parameter, string tableName, DataColumn[] columns, params object[][] rows)
        {
            // The columns fix the table's schema. Each row's values must follow the column order
            // and fit the column types, or Rows.Add throws.
            DataTable table = new DataTable(tableName);
            table.Columns.AddRange(columns);
            foreach (object[] row in rows)
            {
                table.Rows.Add(row);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            // StoreRows merges this table into the user's table of the same name, so calling Seed
            // twice for one table adds rows to it.
            new StandInClient(fixture.ServerAddress).StoreRows(parameter.UserInfoString, ds);
        }

        private DataTable Stored(ClassSystemParameter parameter, string tableName)
        {
            // Tables[0] assumes the server holds this table. For a table that was never stored the
            // DataSet is empty and there is no first table to index.
            return new StandInClient(fixture.ServerAddress).GetStoredTable(parameter.UserInfoString, tableName).Tables[0];
        }

        [Fact]
        public void SavedSettingsAreReadOnceThroughTheTypedGetters()
        {
            ClassSystemParameter writer = Parameter("Save");
            // 票据字号 is saved twice. The second value, 东方商店, is the one read back below, so a later
            // save replaces an earlier one under the same name.
            Save(writer, "条形码位数", "13", "是否允许赊账", "是", "自动打印小票", "否", "票据字号", "某某商店", "票据字号", "东方商店");
            string error = "";
            // This value goes through SaveCalneTraSystemParameter, not SaveSystemParameter, and
            // comes back through GetCalneTraSCBHeader.
            Assert.True(writer.SaveCalneTraSystemParameter("生财宝显示名称", "我的店", ref error), error);

            // A second object for the same user, so what is read comes from the server, not from
            // the writer's memory.
            ClassSystemParameter parameter = Parameter("Save");
            Assert.True(parameter.Load(ref error), error);
            Assert.Equal(13, parameter.GetBarCodeLength(ref error));
            Assert.True(parameter.GetAllowOnCreditState(ref error));
            Assert.False(parameter.GetAutoPrintList(ref error));
            Assert.Equal("东方商店", parameter.GetCompanyName(ref error));
            Assert.Equal("我的店", parameter.GetCalneTraSCBHeader(ref error));
            // Settings never saved: "" / false / 0, except where a default is given.
            Assert.Equal("", parameter.GetCompanyTel(ref error));
            Assert.False(parameter.GetPOSOnline(ref error));
            Assert.Equal(0, parameter.GetStorageCodeLength(ref error));
            Assert.True(parameter.GetShowQQ(ref error));
            Assert.Equal("", error);

            // The rows are read once: a later save shows only after Loaded is cleared.
            Save(writer, "条形码位数", "8");
            // Still 13 although 8 was saved: the getters answer from the rows that Load fetched.
            Assert.Equal(13, parameter.GetBarCodeLength(ref error));
            parameter.Loaded = false;
            // Clearing Loaded makes the getter fetch the rows again, and the new 8 shows.
            Assert.Equal(8, parameter.GetBarCodeLength(ref error));
        }

        [Fact]
        public void OnlineQueryCountsAsOnUntilItsRowSaysOtherwise()
        {
            ClassSystemParameter parameter = Parameter("OnlineQuery");
            // Only 网络加速 is stored. With no 使用在线查询功能 row, the getter below answers true.
            Save(parameter, "网络加速", "是");
            string error = "";
            Assert.True(parameter.GetAllowToUseOnlineQuery(ref error));
            Save(parameter, "使用在线查询功能", "否");
            parameter.Loaded = false;
            Assert.False(parameter.GetAllowToUseOnlineQuery(ref error));
            // Saved with spaces around it. The true answer below shows the value is trimmed before
            // it is compared with 是.
            Save(parameter, "使用在线查询功能", " 是 ");
            parameter.Loaded = false;
            Assert.True(parameter.GetAllowToUseOnlineQuery(ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void LoadAllParametersFillsTheFieldsFromTheServer()
        {
            ClassSystemParameter writer = Parameter("LoadAll");
            // 最多允许店铺数量 is saved as 0, yet AllowMaxShop is expected to be 1. The 导航页面初始化状态 key
            // begins with the staff name 测试员 that ServerFixture.UserInfoString sets.
            Save(writer, "网络加速", "是", "条形码位数", "13", "店内码位数", "5", "商品过期提醒天数", "30", "票据字号", "东方商店",
                "最多允许店铺数量", "0", "最多允许仓库数量", "3", "测试员导航页面初始化状态", "叠起", "不允许负库存销售", "是",
                "价格跟踪类型", "跟踪进价", "商品名称格式", "名称规格", "是否需要补充注册信息", "否", "当前数据类型", "用户数据");
            // The points rule is a server-side table, so it is seeded rather than saved. Its 0.5
            // rate should come back as MemberIntegralRate.
            Seed(writer, "会员积分规则", new[] { new DataColumn("积分功能状态"), new DataColumn("是否自动升级会员等级"), new DataColumn("积分比率", typeof(decimal)) },
                new object[] { "开启", "否", 0.5m });
            string error = "";
            Assert.True(writer.SaveDataLockOption(true, new DateTime(2024, 1, 31), ref error), error);

            ClassSystemParameter parameter = Parameter("LoadAll");
            // Fills the public fields in one pass: the saved settings, the points rule and the
            // data lock.
            Assert.True(parameter.LoadAllParameters(false, ref error), error);
            Assert.True(parameter.useNetworkAccelerator);
            Assert.Equal(13, parameter.BarCodeLength);
            Assert.Equal(5, parameter.StorageCodeLength);
            Assert.Equal(30, parameter.MerchandiseDeadlineAlertDays);
            Assert.Equal("东方商店", parameter.CompanyName);
            // The stored 0 reads as 1.
            Assert.Equal(1, parameter.AllowMaxShop);
            Assert.Equal(3, parameter.AllowMaxWarehouse);
            Assert.Equal("叠起", parameter.DH_CSH_State);
            // Nothing set this one, so it keeps 展开, the same value the no-server test sees for
            // DH_CSH_State.
            Assert.Equal("展开", parameter.DH_JBYW_SP_State);
            Assert.Equal("叠起", parameter.DH_KZT_State);
            Assert.True(parameter.NotAllowZeroSale);
            Assert.Equal("跟踪进价", parameter.MerchandisePriceTrackType);
            Assert.Equal("名称规格", parameter.MerchandiseNameMode);
            Assert.False(parameter.NeedInputUserInfo);
            Assert.Equal("用户数据", parameter.currentDataCategory);
            // No 生财宝显示名称 was saved for this user, so the header falls back to 生财宝.
            Assert.Equal("生财宝", parameter.CalneTraSCBHeader);
            Assert.Equal("开启", parameter.MemberFunctionState);
            Assert.Equal("否", parameter.MemberAutoGrade);
            Assert.Equal(0.5m, parameter.MemberIntegralRate);
            Assert.True(parameter.dataLocked);
            Assert.Equal(new DateTime(2024, 1, 31), parameter.dataLockedDate);

            // A whole-number setting stored as "12.5" reads as 0, and the settings after it still load.
            Save(writer, "条形码位数", "12.5");
            parameter.Loaded = false;
            Assert.True(parameter.LoadAllParameters(false, ref error), error);
            // The non-integer 12.5 gives 0. The next line shows that 店内码位数, read after it, still
            // loads.
            Assert.Equal(0, parameter.BarCodeLength);
            Assert.Equal(5, parameter.StorageCodeLength);
        }

        [Fact]
        public void ExpiredSoftwareAndNoMemberLoadKeepTheFallbacks()
        {
            ClassSystemParameter writer = Parameter("OutOfDate");
            // Every one of these saved values is ignored by the load below.
            Save(writer, "不允许负库存销售", "是", "价格跟踪类型", "跟踪进价", "商品名称格式", "名称规格", "销售时不显示商品零售价", "是", "低售价提示", "是");
            Seed(writer, "会员积分规则", new[] { new DataColumn("积分功能状态"), new DataColumn("是否自动升级会员等级"), new DataColumn("积分比率", typeof(decimal)) },
                new object[] { "开启", "否", 2m });

            ClassSystemParameter parameter = Parameter("OutOfDate");
            string error = "";
            // The overload with a second flag. Set to true, the saved 是 and 跟踪进价 values give way
            // to false, 不跟踪 and 全部, and the seeded points rule is not read: the state stays null
            // and the rate stays 0.
            Assert.True(parameter.LoadAllParameters(false, true, ref error), error);
            Assert.False(parameter.NotAllowZeroSale);
            Assert.Equal("不跟踪", parameter.MerchandisePriceTrackType);
            Assert.Equal("全部", parameter.MerchandiseNameMode);
            Assert.False(parameter.NotShowRetailPrice);
            Assert.False(parameter.LowSellPriceMessage);
            Assert.Null(parameter.MemberFunctionState);
            Assert.Equal(0m, parameter.MemberIntegralRate);
            // No data-lock option stored: not locked.
            Assert.False(parameter.dataLocked);
            // Nothing says the registration info is complete, so it is asked for.
            Assert.True(parameter.NeedInputUserInfo);
        }

        // The member branch of LoadAllParameters. Text left in errorMessagetemp by an earlier step could not
        // show here: the proxy sends it and the server's "" on success replaces it.
        [Fact]
        public void MemberSettingsComeFromThePointsRule()
        {
            ClassSystemParameter parameter = Parameter("Member");
            string state = "", grade = "", error = "";
            // Preset to 7 so the test can show the rate is left untouched when no points rule
            // exists, while state and grade are filled with 关闭 and 是.
            decimal rate = 7m;
            Assert.True(parameter.GetMemberFunctionState(ref state, ref grade, ref rate, ref error), error);
            Assert.Equal(new[] { "关闭", "是" }, new[] { state, grade });
            Assert.Equal(7m, rate);

            Seed(parameter, "会员积分规则", new[] { new DataColumn("积分功能状态"), new DataColumn("是否自动升级会员等级"), new DataColumn("积分比率", typeof(decimal)) },
                new object[] { "开启", "否", 0.25m });
            // With the first flag true the member branch runs, and the seeded rule's 开启, 否 and
            // 0.25 reach the fields.
            Assert.True(parameter.LoadAllParameters(true, false, ref error), error);
            Assert.Equal("开启", parameter.MemberFunctionState);
            Assert.Equal("否", parameter.MemberAutoGrade);
            Assert.Equal(0.25m, parameter.MemberIntegralRate);
        }

        [Fact]
        public void WithoutTheServerEveryStepFallsBack()
        {
            ClassSystemParameter parameter = Parameter("NoServer");
            // Nothing listens at this port, so every server call in the load fails to connect.
            parameter.ServerAddress = ServerFixture.ClosedAddress();
            // Preset to non-default values to show the failed load overwrites them: 7 and 5 become
            // 0, and 开启 becomes 关闭.
            parameter.MerchandiseDeadlineAlertDays = 7;
            parameter.StorageCodeLength = 5;
            parameter.MemberFunctionState = "开启";
            string error = "";
            // The load reports failure, but it keeps going after each failed step. The error
            // collects one code per step, and the three checked here are all expected to appear in
            // it.
            Assert.False(parameter.LoadAllParameters(false, ref error));
            Assert.Contains("0609291601", error);
            Assert.Contains("201212131235", error);
            Assert.Contains("0703131121", error);
            Assert.False(parameter.Loaded);
            // 商品过期提醒天数 fails only when 店内码位数 just failed too (one Load serves both), so both are 0.
            Assert.Equal(0, parameter.MerchandiseDeadlineAlertDays);
            Assert.Equal(0, parameter.StorageCodeLength);
            Assert.True(parameter.ShowDiagram);
            Assert.True(parameter.ShowQQ);
            Assert.Equal("比例", parameter.AutoModifyMemberPrice);
            Assert.Equal("关闭", parameter.MemberFunctionState);
            Assert.Equal(1, parameter.AllowMaxShop);
            Assert.Equal("某例子账簿", parameter.currentDataCategory);
            Assert.Equal("展开", parameter.DH_CSH_State);
            Assert.Equal("叠起", parameter.DH_KZT_State);
            // When the lock state cannot be read, the object counts as locked, with a lock date of
            // about the current time. The check allows five minutes for that.
            Assert.True(parameter.dataLocked);
            Assert.True(DateTime.Now - parameter.dataLockedDate < TimeSpan.FromMinutes(5));

            // A link getter that cannot reach the server sends the next settings read back to it.
            parameter.Loaded = true;
            // Cleared so the next check sees only this getter's code.
            error = "";
            Assert.False(parameter.GetSCBOnlineReportURL(ref error));
            Assert.Contains("0905071701", error);
            // The failed link call clears Loaded, so the next settings read goes back to the
            // server.
            Assert.False(parameter.Loaded);
            Assert.Equal("", parameter.SCBOnlineReportURL);
        }

        [Fact]
        public void LinkGettersFillTheirFieldsFromStoredLinks()
        {
            ClassSystemParameter parameter = Parameter("Links");
            string error = "";
            // Six values stored as vendor links. 是否显示视频教室 is only checked through its getter's
            // return value; no field for it is asserted.
            foreach (string[] link in new[] { new[] { "SCBOnlineURL", "http://a.example/online" }, new[] { "POS推荐网址", "http://a.example/pos" },
                new[] { "公司网站网址", "http://a.example" }, new[] { "发送及时短信UID", "uid-1" }, new[] { "是否显示视频教室", "是" }, new[] { "推荐提成功能", "开启" } })
            {
                Assert.True(parameter.SaveCalneTraSystemParameter(link[0], link[1], ref error), error);
            }

            Assert.True(parameter.GetSCBOnlineURL(ref error), error);
            Assert.True(parameter.GetSCBPos_dccks_URL(ref error), error);
            Assert.True(parameter.GetSCBWebSiteURL(ref error), error);
            Assert.True(parameter.GetVIPMobileMessageUID(ref error), error);
            Assert.True(parameter.GetIsShowVideoClass(ref error), error);
            Assert.True(parameter.GetRecommendMoneyState(ref error), error);
            Assert.Equal("http://a.example/online", parameter.SCBOnlineURL);
            Assert.Equal("http://a.example/pos", parameter.SCBPos_dccks_URL);
            Assert.Equal("http://a.example", parameter.SCBWebSiteURL);
            Assert.Equal("uid-1", parameter.VIPMobileMessageUID);
            Assert.Equal("开启", parameter.RecommendMoneyFunction);

            // A link never stored: the getter fails and the field stays empty for the default to be used.
            Assert.False(parameter.GetSCBDiscusURL(ref error));
            // Only checked as non-empty, since the text of this message is not fixed by the test.
            Assert.NotEqual("", error);
            Assert.Equal("", parameter.SCBDiscusURL);
        }

        [Fact]
        public void DataLockOptionIsSavedAndReadBack()
        {
            ClassSystemParameter parameter = Parameter("DataLock");
            // Preset to true so the false read from an empty store is visible. date is not checked
            // on that first read.
            bool locked = true;
            DateTime date = new DateTime(2000, 1, 1);
            string error = "";
            Assert.True(parameter.GetLockDataState(ref locked, ref date, ref error), error);
            Assert.False(locked);

            Assert.True(parameter.SaveDataLockOption(true, new DateTime(2024, 6, 30), ref error), error);
            Assert.True(parameter.SaveDataLockOption(false, new DateTime(2024, 7, 31), ref error), error);
            // Three saves in a row. Only the last pair, locked with its own date, is read back, so
            // each save replaces the stored option.
            Assert.True(parameter.SaveDataLockOption(true, new DateTime(2024, 8, 31), ref error), error);
            Assert.True(parameter.GetLockDataState(ref locked, ref date, ref error), error);
            Assert.True(locked);
            Assert.Equal(new DateTime(2024, 8, 31), date);
        }

        [Fact]
        public void FeedbackShowsTheOpenEvaluationAndSavesItsText()
        {
            ClassSystemParameter parameter = Parameter("Feedback");
            // E1 already has content and E2 has none (DBNull). The test expects E2, with 6 months,
            // to be the evaluation that needs showing.
            Seed(parameter, "用户评价", new[] { new DataColumn("评价编号"), new DataColumn("月数", typeof(int)), new DataColumn("评价内容") },
                new object[] { "E1", 3, "不错" }, new object[] { "E2", 6, DBNull.Value });

            ClassFeedback feedback = new ClassFeedback(parameter);
            // Saved before the check: no evaluation is named yet, so nothing is stored.
            feedback.SaveEvaluate("太早了");
            // startCheck fills the fields on another thread. The loop polls every 50 ms, for at
            // most 200 rounds (10 seconds), until EvaluateID is set.
            feedback.startCheck();
            for (int i = 0; i < 200 && feedback.EvaluateID == ""; i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(feedback.IsShouldShow);
            Assert.Equal(6, feedback.MonthAmount);
            Assert.Equal("E2", feedback.EvaluateID);
            feedback.SaveEvaluate("很好用");

            DataTable stored = Stored(parameter, "用户评价");
            // Still two rows: the save filled in E2's content rather than adding a row, and the
            // early save stored nothing.
            Assert.Equal(2, stored.Rows.Count);
            Assert.Equal("很好用", stored.Select("评价编号='E2'").Single()["评价内容"]);

            ClassFeedback again = new ClassFeedback(parameter);
            // checkIsShouldShow is the synchronous check. Now that E2 has content, no evaluation
            // is open, so nothing shows and EvaluateID stays empty.
            again.checkIsShouldShow();
            Assert.False(again.IsShouldShow);
            Assert.Equal("", again.EvaluateID);
        }

        [Fact]
        public void AccountBalancesAndStatementComeFromTheVendorAccount()
        {
            ClassSystemParameter parameter = Parameter("Account");
            Seed(parameter, "资金账户", new[] { new DataColumn("账户名称"), new DataColumn("余额", typeof(decimal)) },
                new object[] { "现金账户", 100.5m }, new object[] { "银行账户", 200m });
            Seed(parameter, "资金明细账", new[] { new DataColumn("账户名称"), new DataColumn("日期", typeof(DateTime)), new DataColumn("摘要"), new DataColumn("收入", typeof(decimal)), new DataColumn("支出", typeof(decimal)) },
                new object[] { "现金账户", new DateTime(2024, 1, 5), "充值", 120m, 0m }, new object[] { "现金账户", new DateTime(2024, 2, 10), "付款", 0m, 19.5m },
                new object[] { "现金账户", new DateTime(2024, 3, 1), "付款", 0m, 5m }, new object[] { "银行账户", new DateTime(2024, 1, 20), "充值", 200m, 0m });

            ClassCalneTraCapital capital = new ClassCalneTraCapital(parameter);
            decimal balance = 0;
            string error = "";
            // The total sums every account's balance: 100.5 + 200 = 300.5.
            Assert.True(capital.LoadAllLotuTotalAccountBanlance(ref balance, ref error), error);
            Assert.Equal(300.5m, balance);
            Assert.True(capital.LoadAccountBanlance("银行账户", ref balance, ref error), error);
            Assert.Equal(200m, balance);
            // An account with no row fails with this code. The balance variable is not checked
            // after the failure.
            Assert.False(capital.LoadAccountBanlance("没有的账户", ref balance, ref error));
            Assert.Contains("0903201200", error);

            error = "";
            DataSet book = new DataSet();
            // Only the first two 现金账户 rows fall inside this range; the third comes after its end,
            // so the summaries are 充值 then 付款.
            Assert.True(capital.LoadAccountMoneyBook("现金账户", new DateTime(2024, 1, 1), new DateTime(2024, 2, 29), ref book, ref error), error);
            Assert.Equal(new[] { "充值", "付款" }, book.Tables[0].Rows.Cast<DataRow>().Select(r => r["摘要"].ToString()).ToArray());
            // The statement is merged into the DataSet given, so a second account adds to it.
            Assert.True(capital.LoadAccountMoneyBook("银行账户", new DateTime(2024, 1, 1), new DateTime(2024, 2, 29), ref book, ref error), error);
            // The 银行账户 call adds its one row to the two already there, 2 + 1 = 3.
            Assert.Equal(3, book.Tables[0].Rows.Count);
        }

        // The payout is the vendor's billing and the card its licence server: the stand-ins refuse both.
        [Fact]
        public void ServicePayoutAnswersUnpaidAndACardIsRefused()
        {
            ClassSystemParameter parameter = Parameter("Payout");
            Seed(parameter, "生财宝服务", new[] { new DataColumn("服务编号"), new DataColumn("服务名称"), new DataColumn("价格", typeof(decimal)) },
                new object[] { "S01", "短信包", 100m }, new object[] { "S02", "会员卡", 50m });

            ClassCalneTraCapital capital = new ClassCalneTraCapital(parameter);
            DataSet services = new DataSet();
            string error = "", show = "";
            // Lists the seeded services, both of them.
            Assert.True(capital.LoadCalneTraServiceList(ref services, ref error), error);
            Assert.Equal(2, services.Tables[0].Rows.Count);
            Assert.False(capital.ProcessPayoutMoney("S02", 50m, ref show, ref error));
            Assert.Contains("0807261044", error);

            error = "";
            // The card call fails as well, and the reply text is whatever the server returns.
            Assert.False(capital.ProcessExtendDeadlineWithCard("C001", "111", ref show, ref error));
            // Only the server's message: this method adds no error code of its own.
            Assert.NotEqual("", error);
            Assert.DoesNotContain("错误代码", error);
        }

        [Fact]
        public void ChecksAndPromptsReadTheStoredUserInfo()
        {
            ClassSystemParameter parameter = Parameter("Checks");
            Seed(parameter, "生财宝用户信息", new[] { new DataColumn("信息名称"), new DataColumn("信息内容") },
                new object[] { "有效期", "2025-12-31" }, new object[] { "会员卡", "VIP001" });
            Seed(parameter, "生财宝提示信息", new[] { new DataColumn("信息名称"), new DataColumn("信息内容") }, new object[] { "欢迎", @"{\rtf1 欢迎}" });
            string error = "";
            Assert.True(parameter.SaveCalneTraSystemParameter("短信条数", "100", ref error), error);

            ClassCalneTraCapital capital = new ClassCalneTraCapital(parameter);
            string deadline = "", card = "", value = "", link = "", rtf = "";
            // Each check reads one named row of the seeded info tables, or of the saved 短信条数
            // parameter.
            Assert.True(capital.checkDeadlineInfo(ref deadline, ref error), error);
            Assert.True(capital.checkMemberCardInfo(ref card, ref error), error);
            Assert.True(capital.checkParameterInfo("短信条数", ref value, ref error), error);
            Assert.True(capital.LoadCalneTraMessage("欢迎", ref rtf, ref error), error);
            // The RTF text comes back verbatim, braces and backslash included.
            Assert.Equal(new[] { "2025-12-31", "VIP001", "100", @"{\rtf1 欢迎}" }, new[] { deadline, card, value, rtf });

            // No new-staff link row was seeded, so this check fails with its code.
            Assert.False(capital.checkNewStaffLinkInfo(ref link, ref error));
            Assert.Contains("201308270951", error);
            error = "";
            Assert.False(capital.checkParameterInfo("没有的参数", ref value, ref error));
            Assert.Contains("0901031707", error);
            // The error names both the code and the missing parameter.
            Assert.Contains("没有的参数", error);
            error = "";
            Assert.False(capital.LoadCalneTraMessage("没有", ref rtf, ref error));
            // An unknown message name fails with this code.
            Assert.Contains("0804011331", error);
        }
    }
}
