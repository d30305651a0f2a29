/*
 * Runs the member, points, deduct-bill, member-price and return-bill classes against the server
 * that ServerFixture provides. The tests check both each call's result and how it changes the
 * class's cached DataSets. Most tests follow the same order: write a few rows through a fresh
 * object, then load a list, change rows through the loaded object, and finally load again into a
 * new object to see that the server kept the changes. A list is loaded either through the class's
 * own Load or by calling ClassDataTransport.LoadServerData directly and setting RowCount, Loaded
 * and DataSource by hand. The helpers sort numbers and lines ordinally so the assertions do not
 * depend on the order of server rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ClassLibraryOperation;
using ClassLibraryOperation.DataTransport;
using ClassLibraryOperation.Member;
using ClassLibraryOperation.MerchandiseBorrow;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ClassMemberBaseInfo, ClassMemberIntegralDeduct, ClassMemberPrice and ClassMerchandiseBorrowReturnDetail
    /// against the stand-in WebServiceMemberBaseInfo, WebServiceMemberIntegralDeduct, WebServiceMemberPrice and
    /// WebServiceMerchandiseBorrowReturn (server variants only: the local Access loads are not run).
    /// </summary>
    [Collection("Server")]
    public class MemberTests
    {
        /// <summary>
        /// Gives the server address that every Parameter call copies. xUnit creates it once for the
        /// Server collection.
        /// </summary>
        private readonly ServerFixture fixture;

        public MemberTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // Each test works as its own user, so no test sees another's data.
        private ClassSystemParameter Parameter(string test)
        {
            ClassSystemParameter parameter = new ClassSystemParameter();
            parameter.ServerAddress = fixture.ServerAddress;
            parameter.UserInfoString = ServerFixture.UserInfoString("MemberTests." + test);
            return parameter;
        }

        #region 会员基本信息

        /// <summary>
        /// Derives Add's many arguments from the id, so each member gets its own ID card, email,
        /// phone, mobile and mnemonic code (HY plus the id). Every member gets fixed totals of 100
        /// and 80 points, which GetMemberIntegralInfo reports later.
        /// </summary>
        private static bool AddMember(ClassMemberBaseInfo member, string id, string name, string password, DateTime validDate, ref string error)
        {
            return member.Add(id, name, password, "身份证" + id, "男", "先生", new DateTime(2020, 1, 2), new DateTime(1990, 3, 4), id + "@example.com", "", "",
                "0571-" + id, "139" + id, "310000", "杭州", 100, 80, "普通会员", "", "HY" + id, validDate, ref error);
        }

        // The member list as LoadIncremental leaves it after its full download (ClassDataTransport.LoadServerData
        // of the member rows, then RowCount, Loaded, DataSource); its local-database first step can't run here.
        private static ClassMemberBaseInfo LoadedMembers(ClassSystemParameter parameter)
        {
            ClassMemberBaseInfo member = new ClassMemberBaseInfo(parameter);
            string error = "";
            // Downloads only rows whose 是否为会员 is 是, with all columns, by ref straight into the
            // member's public DataSet field.
            Assert.True(ClassDataTransport.LoadServerData(parameter.UserInfoString, parameter.ServerAddress, "往来单位基本信息", "*", "是否为会员='是'", ref member.MemberBaseInfoListDS, ref error), error);
            // RowCount is set from the table because later steps check it after adds and deletes.
            member.RowCount = member.MemberBaseInfoListDS.Tables[0].Rows.Count;
            member.Loaded = true;
            member.DataSource = "Network";
            return member;
        }

        private static string[] MemberIDs(DataSet ds)
        {
            // Member numbers sit in the 往来单位名称 column, and sorting them ordinally makes the result
            // independent of server order.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["往来单位名称"].ToString()).OrderBy(id => id, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void MembersAreAddedUpdatedAndDeleted()
        {
            ClassSystemParameter parameter = Parameter("AddUpdateDelete");
            ClassMemberBaseInfo writer = new ClassMemberBaseInfo(parameter);
            string error = "";
            DateTime valid = DateTime.Today.AddYears(1);
            // Before any list is loaded the server still takes the members.
            Assert.True(AddMember(writer, "10000001", "张三", "111", valid, ref error), error);
            Assert.True(AddMember(writer, "10000002", "李四", "222", valid, ref error), error);
            // A second add with an existing number is refused, and the error carries both the
            // message and a code.
            Assert.False(AddMember(writer, "10000001", "王五", "333", valid, ref error));
            Assert.Contains("已存在", error);
            Assert.Contains("0701201242", error);

            ClassMemberBaseInfo member = LoadedMembers(parameter);
            Assert.Equal(new[] { "10000001", "10000002" }, MemberIDs(member.MemberBaseInfoListDS));
            error = "";
            // Adding through a loaded object also appends to its list, so RowCount grows from two
            // to three.
            Assert.True(AddMember(member, "10000003", "赵六", "444", valid, ref error), error);
            Assert.Equal(3, member.RowCount);
            Assert.True(member.Update("10000002", "李四四", "222", "身份证", "女", "女士", new DateTime(2020, 1, 2), new DateTime(1991, 5, 6), "", "", "", "",
                "13900000000", "", "", "金卡", "改过", "LSS", valid, ref error), error);
            // Decode reads the cached list, so this shows that Update changed the local row as
            // well as the server's.
            Assert.Equal("李四四", member.Decode("10000002")["姓名"]);
            Assert.True(member.Delete("10000001", ref error), error);
            Assert.Equal(2, member.RowCount);
            // Delete also removes the cached row, so Decode returns null for that number.
            Assert.Null(member.Decode("10000001"));
            // A number not in the list fails without asking the server.
            Assert.False(member.Delete("10000009", ref error));
            Assert.Contains("该会员基本信息不存在", error);

            // A fresh download confirms that the server kept the add, the updated name, level and
            // mobile, and the delete.
            ClassMemberBaseInfo reloaded = LoadedMembers(parameter);
            Assert.Equal(new[] { "10000002", "10000003" }, MemberIDs(reloaded.MemberBaseInfoListDS));
            DataRow changed = reloaded.Decode("10000002");
            Assert.Equal("李四四", changed["姓名"]);
            Assert.Equal("金卡", changed["当前等级"]);
            Assert.Equal("13900000000", changed["手机电话"]);
        }

        [Fact]
        public void MemberNumberAndLevelChange()
        {
            ClassSystemParameter parameter = Parameter("NumberAndLevel");
            string error = "";
            // The return values are not checked; error still being empty afterwards is what shows
            // that both adds succeeded.
            AddMember(new ClassMemberBaseInfo(parameter), "20000001", "张三", "", DateTime.Today.AddYears(1), ref error);
            AddMember(new ClassMemberBaseInfo(parameter), "20000002", "李四", "", DateTime.Today.AddYears(1), ref error);
            Assert.Equal("", error);
            ClassMemberBaseInfo member = LoadedMembers(parameter);
            // The renumbering and the level change reach the cached list as well, as the Decode
            // calls below show.
            Assert.True(member.UpdateMemberID("20000001", "20000011", ref error), error);
            Assert.True(member.UpdateMemberLevel("20000002", "银卡", ref error), error);
            Assert.NotNull(member.Decode("20000011"));
            Assert.Equal("银卡", member.Decode("20000002")["当前等级"]);
            // The new number is taken by the other member: the server refuses, the list keeps its numbers.
            Assert.False(member.UpdateMemberID("20000011", "20000002", ref error));
            // Besides the code, Decode shows that the cached row still has the number the server
            // kept.
            Assert.Contains("0704091716", error);
            Assert.NotNull(member.Decode("20000011"));

            ClassMemberBaseInfo reloaded = LoadedMembers(parameter);
            Assert.Equal(new[] { "20000002", "20000011" }, MemberIDs(reloaded.MemberBaseInfoListDS));
            Assert.Equal("银卡", reloaded.Decode("20000002")["当前等级"]);
        }

        [Fact]
        public void MembersFillAComboBoxWithTheirNumberAndName()
        {
            ClassSystemParameter parameter = Parameter("ComboBox");
            string error = "";
            AddMember(new ClassMemberBaseInfo(parameter), "30000001", "张三", "", DateTime.Today.AddYears(1), ref error);
            AddMember(new ClassMemberBaseInfo(parameter), "30000002", "李四", "", DateTime.Today.AddYears(1), ref error);
            // The renumbering goes through a separate loaded object, so the list loaded next comes
            // fresh from the server with the new number.
            Assert.True(LoadedMembers(parameter).UpdateMemberID("30000001", "30000011", ref error), error);
            ClassMemberBaseInfo member = LoadedMembers(parameter);
            ComboBox box = new ComboBox();
            // The box gets a prompt item, then one item per member in the form number - name.
            member.FillComboBox(ref box);
            Assert.Equal(new[] { "- 请选择 -", "30000002 - 李四", "30000011 - 张三" }, box.Items.Cast<string>().OrderBy(i => i, StringComparer.Ordinal));
            // The overload taking 0 leaves the box with two items instead of three; only the count
            // is checked.
            member.FillComboBox(ref box, 0);
            Assert.Equal(2, box.Items.Count);
        }

        [Fact]
        public void MembersAreLookedUp()
        {
            ClassSystemParameter parameter = Parameter("Lookup");
            string error = "";
            AddMember(new ClassMemberBaseInfo(parameter), "30000001", "张三", "", DateTime.Today.AddYears(1), ref error);
            AddMember(new ClassMemberBaseInfo(parameter), "30000002", "李四", "", DateTime.Today.AddYears(1), ref error);
            Assert.Equal("", error);
            ClassMemberBaseInfo member = LoadedMembers(parameter);

            // These lookups go by member number and by part of a name, and 李 matches only 李四.
            Assert.True(member.MemberIDExistInNetwork("30000002", ref error), error);
            Assert.False(member.MemberIDExistInNetwork("30000009", ref error));
            Assert.Equal(new[] { "30000002" }, MemberIDs(member.FindMember("李", ref error)));
            string name = "", level = "";
            decimal total = 0, usable = 0;
            // The outputs come from what AddMember set: the name, level 普通会员, 100 total points and
            // 80 usable points.
            Assert.True(member.GetMemberIntegralInfo("30000001", ref name, ref level, ref total, ref usable, ref error), error);
            Assert.Equal(new object[] { "张三", "普通会员", 100m, 80m }, new object[] { name, level, total, usable });
            // An unknown member is no failure: the outputs say so.
            Assert.False(member.GetMemberIntegralInfo("30000009", ref name, ref level, ref total, ref usable, ref error));
            Assert.Equal("", error);
            Assert.Equal(new object[] { "无此会员", "", 0m, 0m }, new object[] { name, level, total, usable });
            // The cached list: by number, and by any part of name, mnemonic code, phone or number.
            Assert.Equal("李四", member.Decode("30000002")["姓名"]);
            // HY30000001 is the mnemonic code AddMember built, and 0571-3000 is part of both
            // members' phone numbers, so both match.
            Assert.Equal(new[] { "30000001" }, member.DecodeByAidCode("HY30000001").Select(r => r["往来单位名称"].ToString()).ToArray());
            Assert.Equal(2, member.DecodeByAidCode("0571-3000").Length);
            // Search text containing a single quote gives an empty array.
            Assert.Empty(member.DecodeByAidCode("O'Neil"));
        }

        [Fact]
        public void MemberCardsAreChecked()
        {
            ClassSystemParameter parameter = Parameter("Card");
            ClassMemberBaseInfo member = new ClassMemberBaseInfo(parameter);
            string error = "";
            AddMember(member, "40000001", "张三", "", DateTime.Today.AddYears(1), ref error);
            // This card's validity date was yesterday, yet without the date check it still counts
            // as valid.
            AddMember(member, "40000002", "李四", "", DateTime.Today.AddDays(-1), ref error);
            Assert.Equal("", error);

            Assert.True(member.IsValidMID("40000001", ref error), error);
            Assert.True(member.IsValidMID("40000002", ref error), error);
            Assert.True(member.IsValidMID("40000001", true, ref error), error);
            // Unknown card: false without an error.
            Assert.False(member.IsValidMID("40000009", ref error));
            Assert.Equal("", error);
            // Cards 00000000-00000049 pass without the server knowing them; shorter numbers never pass.
            Assert.True(member.IsValidMID("00000049", ref error));
            Assert.False(member.IsValidMID("00000050", ref error));
            Assert.False(member.IsValidMID("4000", ref error));
            Assert.Equal("", error);
            // With the validity date: an expired or unknown card comes back with the server's reason only.
            Assert.False(member.IsValidMID("40000002", true, ref error));
            Assert.Contains("过期", error);
            Assert.DoesNotContain("错误代码", error);
            error = "";
            Assert.False(member.IsValidMID("40000009", true, ref error));
            Assert.Contains("不存在", error);
            Assert.DoesNotContain("错误代码", error);
        }

        [Fact]
        public void MemberPasswordsAreChangedAndCleared()
        {
            ClassSystemParameter parameter = Parameter("Password");
            string error = "";
            AddMember(new ClassMemberBaseInfo(parameter), "50000001", "张三", "111", DateTime.Today.AddYears(1), ref error);
            AddMember(new ClassMemberBaseInfo(parameter), "50000002", "李四", "222", DateTime.Today.AddYears(1), ref error);
            Assert.Equal("", error);
            ClassMemberBaseInfo member = LoadedMembers(parameter);

            // A wrong old password fails with a code and leaves the stored password unchanged, as
            // GetMemberPassword shows by returning 111.
            Assert.False(member.ChangePassword("50000001", "999", "123", ref error));
            Assert.Contains("0805261032", error);
            error = "";
            Assert.Equal("111", member.GetMemberPassword("50000001", ref error));
            Assert.True(member.ChangePassword("50000001", "111", "123", ref error), error);
            // A successful change also updates the cached 密码 column.
            Assert.Equal("123", member.Decode("50000001")["密码"]);
            // ClearPassword sets the password to an empty string, and an unknown number fails with
            // its own code.
            Assert.True(member.ClearPassword("50000002", ref error), error);
            Assert.Equal("", member.Decode("50000002")["密码"]);
            Assert.False(member.ClearPassword("50000009", ref error));
            Assert.Contains("0805260939", error);
            error = "";
            Assert.Equal("123", member.GetMemberPassword("50000001", ref error));
            Assert.Equal("", member.GetMemberPassword("50000002", ref error));
        }

        [Fact]
        public void PointsRuleIsWrittenAndLoadedOnce()
        {
            ClassSystemParameter parameter = Parameter("Rule");
            ClassMemberBaseInfo member = new ClassMemberBaseInfo(parameter);
            string error = "";
            // The loaded row below shows where the last three arguments go: the auto-upgrade flag,
            // the points ratio and the function state.
            Assert.True(member.UpdateIntegralRule("按金额", new DateTime(2024, 1, 1), "是", 0.5m, "开启", ref error), error);
            Assert.True(member.LoadIntegralRule(ref error), error);
            DataRow rule = member.MemberIntegralRuleDS.Tables[0].Rows[0];
            Assert.Equal(new object[] { "开启", "是", 0.5m }, new object[] { rule["积分功能状态"], rule["是否自动升级会员等级"], rule["积分比率"] });
            // The rules stay cached until IntegralRuleLoaded is reset.
            Assert.True(member.UpdateIntegralRule("按金额", new DateTime(2024, 1, 1), "否", 2m, "关闭", ref error), error);
            Assert.True(member.LoadIntegralRule(ref error), error);
            Assert.Equal("开启", member.MemberIntegralRuleDS.Tables[0].Rows[0]["积分功能状态"]);
            // Resetting the flag forces a download, and the single row shows that the rule was
            // replaced rather than added.
            member.IntegralRuleLoaded = false;
            Assert.True(member.LoadIntegralRule(ref error), error);
            Assert.Single(member.MemberIntegralRuleDS.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "关闭", 2m }, new object[] { member.MemberIntegralRuleDS.Tables[0].Rows[0]["积分功能状态"], member.MemberIntegralRuleDS.Tables[0].Rows[0]["积分比率"] });
        }

        [Fact]
        public void PointsBookIsKeptPerBill()
        {
            ClassSystemParameter parameter = Parameter("Book");
            ClassMemberBaseInfo member = new ClassMemberBaseInfo(parameter);
            string error = "";
            // Entries are told apart by bill type and bill number. The member number does not
            // count, so XS0001 is refused for the second member.
            Assert.True(member.InsertIntegral("60000001", new DateTime(2024, 3, 1), "销售", "XS0001", "销售积分", 10, 0, 10, 0, "否", ref error), error);
            Assert.True(member.InsertIntegral("60000001", new DateTime(2024, 3, 5), "销售", "XS0002", "销售积分", 20, 0, 20, 0, "否", ref error), error);
            Assert.True(member.InsertIntegral("60000002", new DateTime(2024, 3, 6), "销售", "XS0003", "销售积分", 5, 0, 5, 0, "否", ref error), error);
            Assert.False(member.InsertIntegral("60000002", new DateTime(2024, 3, 6), "销售", "XS0001", "重复", 1, 0, 1, 0, "否", ref error));
            Assert.Contains("0703151851", error);
            error = "";

            string owner = "";
            // IntegralItemExist finds an entry by type and number and returns its member through
            // the ref argument. The same number under another type is simply not found and sets no
            // error.
            Assert.True(member.IntegralItemExist("销售", "XS0002", ref owner, ref error), error);
            Assert.Equal("60000001", owner);
            Assert.False(member.IntegralItemExist("退货", "XS0002", ref owner, ref error));
            Assert.Equal("", error);
            // The bill moves to the other member; then the first bill is deleted.
            Assert.True(member.UpdateIntegral("60000002", "60000001", new DateTime(2024, 3, 5), "销售", "销售", "XS0002", "改给李四", 25, 0, 25, 0, "否", ref error), error);
            // Deleting the same bill a second time fails with a code.
            Assert.True(member.DeleteIntegral("60000001", "销售", "XS0001", "否", ref error), error);
            Assert.False(member.DeleteIntegral("60000001", "销售", "XS0001", "否", ref error));
            Assert.Contains("0703211116", error);
            error = "";

            // An entry dated on the end day is included and one dated the day after is not, so the
            // end date counts as part of the range.
            Assert.True(member.GetMemberIntegralBook("60000002", new DateTime(2024, 3, 1), new DateTime(2024, 3, 5), ref error), error);
            DataRow entry = member.MemberIntegralBookDS.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "XS0002", "改给李四", 25m }, new object[] { entry["单据编号"], entry["摘要"], entry["增加总积分"] });
            Assert.True(member.GetMemberIntegralBook("60000002", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), ref error), error);
            Assert.Equal(2, member.MemberIntegralBookDS.Tables[0].Rows.Count);
            // The first member's book is empty because one bill moved away and the other was
            // deleted.
            Assert.True(member.GetMemberIntegralBook("60000001", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), ref error), error);
            Assert.Empty(member.MemberIntegralBookDS.Tables[0].Rows.Cast<DataRow>());
        }

        // A failed points-book load resets the points-book flag, not the member list's.
        [Fact]
        public void FailedPointsBookLoadLeavesTheMemberListLoaded()
        {
            ClassSystemParameter parameter = Parameter("BookFails");
            string error = "";
            AddMember(new ClassMemberBaseInfo(parameter), "70000001", "张三", "", DateTime.Today.AddYears(1), ref error);
            new ClassMemberBaseInfo(parameter).InsertIntegral("70000001", new DateTime(2024, 3, 1), "销售", "XS0001", "销售积分", 10, 0, 10, 0, "否", ref error);
            Assert.Equal("", error);
            ClassMemberBaseInfo member = LoadedMembers(parameter);
            DateTime begin = new DateTime(2024, 3, 1), end = new DateTime(2024, 3, 31);
            Assert.True(member.GetMemberIntegralBook("70000001", begin, end, ref error), error);

            member.SetServerAddress(ServerFixture.ClosedAddress());
            // The end date differs from the query just made, so this is a new query, and it fails
            // against ServerFixture.ClosedAddress with the code below.
            Assert.False(member.GetMemberIntegralBook("70000001", begin, end.AddDays(1), ref error));
            Assert.Contains("0703241129", error);
            Assert.True(member.Loaded);
            Assert.False(member.MemberIntegralBookLoaded);
            // The earlier query is asked again (its ledger was cleared by the failed load), not answered empty.
            member.SetServerAddress(parameter.ServerAddress);
            error = "";
            Assert.True(member.GetMemberIntegralBook("70000001", begin, end, ref error), error);
            Assert.Single(member.MemberIntegralBookDS.Tables[0].Rows.Cast<DataRow>());
        }

        #endregion

        #region 会员扣除积分单

        private static ClassMemberIntegralDeduct LoadedDeducts(ClassSystemParameter parameter, DateTime from, DateTime before)
        {
            ClassMemberIntegralDeduct deduct = new ClassMemberIntegralDeduct(parameter);
            string error = "";
            // Load takes a date range, and a fresh load lists only the bills dated inside it.
            Assert.True(deduct.Load(from, before, ref error), error);
            return deduct;
        }

        [Fact]
        public void DeductBillsAreAddedUpdatedAndDeleted()
        {
            ClassSystemParameter parameter = Parameter("Deduct");
            DateTime from = new DateTime(2024, 4, 1), before = new DateTime(2024, 4, 30);
            ClassMemberIntegralDeduct deduct = LoadedDeducts(parameter, from, before);
            string error = "";
            // Each call gives a different number once the previous one has been added.
            string first = deduct.GetNewMemberIntegralDeductID(ref error);
            Assert.True(deduct.Add(first, new DateTime(2024, 4, 2), "80000001", 30, "测试员", "", "否", ref error), error);
            string second = deduct.GetNewMemberIntegralDeductID(ref error);
            Assert.NotEqual(first, second);
            Assert.True(deduct.Add(second, new DateTime(2024, 4, 3), "80000002", 50, "测试员", "", "否", ref error), error);
            // A bill dated outside the loaded range is accepted and goes into this object's cache,
            // but it is missing from the reload below.
            Assert.True(deduct.Add("X0001", new DateTime(2024, 5, 3), "80000002", 5, "测试员", "下个月", "否", ref error), error);
            // Reusing a bill number fails with a code even though every other field differs.
            Assert.False(deduct.Add(first, new DateTime(2024, 4, 4), "80000003", 1, "测试员", "", "否", ref error));
            Assert.Contains("0704231720", error);
            error = "";
            Assert.True(deduct.MemberIntegralDeductIDExist(second, ref error), error);
            Assert.False(deduct.MemberIntegralDeductIDExist("X0009", ref error));

            // The new member number comes before the old one, as the reloaded bill's 会员编号 shows.
            Assert.True(deduct.Update(second, new DateTime(2024, 4, 5), "80000003", "80000002", 40, "店长", "改过", "否", ref error), error);
            Assert.True(deduct.Delete(first, "否", ref error), error);
            // The cache holds the second bill and the out-of-range one, so RowCount is 2 even
            // though the reload finds only one bill.
            Assert.Equal(2, deduct.RowCount);
            // A bill not in the loaded list is not sent to the server.
            Assert.False(deduct.Delete("X0009", "否", ref error));
            Assert.Contains("该会员扣除积分单不存在", error);

            ClassMemberIntegralDeduct reloaded = LoadedDeducts(parameter, from, before);
            DataRow bill = reloaded.MemberIntegralDeductListDS.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { second, new DateTime(2024, 4, 5), "80000003", 40m, "店长", "改过" },
                new object[] { bill["扣除积分单编号"], bill["扣除日期"], bill["会员编号"], bill["扣除积分"], bill["经手人"], bill["说明"] });
            // A used member number: the deduct bill refers to it.
            Assert.True(new ClassMemberBaseInfo(parameter).MemberIDUsed("80000003", ref error), error);
            Assert.False(new ClassMemberBaseInfo(parameter).MemberIDUsed("80000001", ref error));
        }

        #endregion

        #region 会员价

        /// <summary>
        /// Builds the one-table batch that the DataSet overload of Update takes, from pairs of
        /// level and decimal price.
        /// </summary>
        private static DataSet LevelPrices(params object[] levelPrices)
        {
            DataTable table = new DataTable("会员价");
            table.Columns.Add("会员等级");
            table.Columns.Add("会员价", typeof(decimal));
            for (int i = 0; i < levelPrices.Length; i += 2)
            {
                table.Rows.Add(levelPrices[i], levelPrices[i + 1]);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        private static string[] Prices(DataSet ds, string merchandiseID)
        {
            // Formats each row of one merchandise as level=price with trailing zeros trimmed,
            // sorted ordinally.
            return ds.Tables[0].Rows.Cast<DataRow>().Where(r => r["商品内码"].ToString() == merchandiseID)
                .Select(r => r["会员等级"] + "=" + Convert.ToDecimal(r["会员价"]).ToString("0.##")).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        private static ClassMemberPrice LoadedPrices(ClassSystemParameter parameter, string merchandiseID)
        {
            ClassMemberPrice price = new ClassMemberPrice(parameter);
            string error = "";
            Assert.True(price.Load(merchandiseID, ref error), error);
            return price;
        }

        [Fact]
        public void MemberPricesAreSetAndDeleted()
        {
            ClassSystemParameter parameter = Parameter("Price");
            ClassMemberPrice price = LoadedPrices(parameter, "M001");
            string error = "";
            Assert.True(price.Add("M001", "可乐", "金卡", 2.5m, ref error), error);
            Assert.True(price.Add("M001", "可乐", "银卡", 2.8m, ref error), error);
            Assert.True(price.Add("M002", "雪碧", "金卡", 2.6m, ref error), error);
            // Update changes the cached price as well as the server's.
            Assert.True(price.Update("M001", "可乐", "金卡", 2.4m, ref error), error);
            Assert.Equal(new[] { "金卡=2.4", "银卡=2.8" }, Prices(price.MemberPriceListDS, "M001"));
            // Server only: the loaded list keeps its price.
            Assert.True(price.UpdateMemberPrice("M001", "可乐", "银卡", 2.7m, ref error), error);
            Assert.Equal(new[] { "金卡=2.4", "银卡=2.8" }, Prices(price.MemberPriceListDS, "M001"));
            // The full list as AllLoadIncremental's full download leaves it.
            Assert.True(ClassDataTransport.LoadServerData(parameter.UserInfoString, parameter.ServerAddress, "商品会员价格信息", "*", "", ref price.AllMemberPriceListDS, ref error), error);
            // Delete works on the full list, which was just downloaded and so shows the 2.7
            // written by UpdateMemberPrice.
            Assert.True(price.Delete("M001", "金卡", ref error), error);
            Assert.Equal(new[] { "银卡=2.7" }, Prices(price.AllMemberPriceListDS, "M001"));
            // A level with no price for this merchandise fails with a message.
            Assert.False(price.Delete("M001", "钻石卡", ref error));
            Assert.Contains("该商品会员价不存在", error);
            error = "";

            // Fresh loads per merchandise show what the server holds after all the changes.
            Assert.Equal(new[] { "银卡=2.7" }, Prices(LoadedPrices(parameter, "M001").MemberPriceListDS, "M001"));
            Assert.Equal(new[] { "金卡=2.6" }, Prices(LoadedPrices(parameter, "M002").MemberPriceListDS, "M002"));
            // MemberPriceExist is asked by level alone, and 银卡 still has a price on M001.
            Assert.True(price.MemberPriceExist("银卡", ref error), error);
            Assert.False(price.MemberPriceExist("钻石卡", ref error));
        }

        // After a level already cached, the levels not yet cached are added to both lists.
        [Fact]
        public void LevelPricesAfterACachedLevelAreAddedToTheLists()
        {
            ClassSystemParameter parameter = Parameter("LevelPrices");
            string error = "";
            Assert.True(new ClassMemberPrice(parameter).UpdateMemberPrice("M001", "可乐", "金卡", 2.5m, ref error), error);
            ClassMemberPrice price = LoadedPrices(parameter, "M001");
            // The full list as AllLoadIncremental's full download leaves it (its local-database step can't run here).
            Assert.True(ClassDataTransport.LoadServerData(parameter.UserInfoString, parameter.ServerAddress, "商品会员价格信息", "*", "", ref price.AllMemberPriceListDS, ref error), error);

            // 金卡 is already priced and 银卡 and 铜卡 are not. All three end up in both lists and on
            // the server, with 金卡 at its new price.
            Assert.True(price.Update("M001", "可乐", LevelPrices("金卡", 2.4m, "银卡", 2.8m, "铜卡", 2.9m), ref error), error);
            string[] expected = { "金卡=2.4", "铜卡=2.9", "银卡=2.8" };
            Assert.Equal(expected, Prices(price.MemberPriceListDS, "M001"));
            Assert.Equal(3, price.RowCount);
            Assert.Equal(expected, Prices(price.AllMemberPriceListDS, "M001"));
            Assert.Equal(expected, Prices(LoadedPrices(parameter, "M001").MemberPriceListDS, "M001"));

            // A batch for another merchandise reaches the full list but not the loaded M001 list.
            Assert.True(price.Update("M002", "雪碧", LevelPrices("金卡", 2.6m), ref error), error);
            // RowCount and the M001 list stay at three; only the full list gains the M002 price.
            Assert.Equal(new[] { 3, 3 }, new[] { price.RowCount, price.MemberPriceListDS.Tables[0].Rows.Count });
            Assert.Equal(new[] { "金卡=2.6" }, Prices(price.AllMemberPriceListDS, "M002"));
        }

        #endregion

        #region 还出单明细

        private static ClassMerchandiseBorrowReturnDetail LoadedLines(ClassSystemParameter parameter, string billID)
        {
            // Init sets the server, the user string and the bill number before Load, and the
            // loaded list covers only that bill.
            ClassMerchandiseBorrowReturnDetail detail = new ClassMerchandiseBorrowReturnDetail();
            detail.Init(parameter.ServerAddress, parameter.UserInfoString, billID);
            string error = "";
            Assert.True(detail.Load(ref error), error);
            return detail;
        }

        private static bool AddLine(ClassMerchandiseBorrowReturnDetail detail, int number, string merchandise, decimal price, decimal amount, ref string error)
        {
            // The item number doubles as the source line number, the merchandise code is M plus
            // the name, and the money is price times amount.
            return detail.Add(number, "JR0001", number, "M" + merchandise, merchandise, "个", price, amount, price * amount, "总仓", ref error);
        }

        private static string[] Lines(ClassMerchandiseBorrowReturnDetail detail)
        {
            return detail.BorrowReturnDetailListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["单内序号"] + ":" + r["商品名称"] + "×" + Convert.ToDecimal(r["还出数量"]).ToString("0.##")).ToArray();
        }

        [Fact]
        public void ReturnLinesAreAddedUpdatedAndDeletedAndKeepTheirNumbering()
        {
            ClassSystemParameter parameter = Parameter("Return");
            ClassMerchandiseBorrowReturnDetail detail = LoadedLines(parameter, "HC0001");
            string error = "";
            Assert.True(AddLine(detail, detail.GetNewNumber(), "毛巾", 5m, 2m, ref error), error);
            Assert.True(AddLine(detail, detail.GetNewNumber(), "牙刷", 3m, 4m, ref error), error);
            Assert.True(AddLine(detail, detail.GetNewNumber(), "香皂", 1.5m, 3m, ref error), error);
            // Item number 2 already exists on this bill, so the server refuses it with a code.
            Assert.False(AddLine(detail, 2, "重复", 1m, 1m, ref error));
            Assert.Contains("0710192130", error);
            error = "";
            // The same item number is accepted on another bill, so numbers only need to be unique
            // within a bill.
            Assert.True(AddLine(LoadedLines(parameter, "HC0002"), 1, "别的单", 1m, 1m, ref error), error);

            Assert.True(detail.Update(2, "JR0001", 2, "M牙刷", "牙刷", "个", 3m, 5m, 15m, "总仓", ref error), error);
            Assert.False(detail.Update(9, "JR0001", 9, "M无", "无", "个", 1m, 1m, 1m, "总仓", ref error));
            Assert.Contains("该还出单详细信息不存在", error);
            error = "";
            // TotalMoney sums the money of the three items: 10, then 15 after the update, and 4.5.
            Assert.Equal(10m + 15m + 4.5m, detail.TotalMoney());

            // Deleting line 1 renumbers the others 1..n; the next line number follows on.
            Assert.True(detail.Delete(1, ref error), error);
            Assert.Equal(new[] { "1:牙刷×5", "2:香皂×3" }, Lines(detail));
            Assert.True(detail.NumberExist(2));
            Assert.False(detail.NumberExist(3));
            // After the renumbering, item 2 is 香皂, and its amount changes to 6.
            Assert.True(detail.Update(2, "JR0001", 3, "M香皂", "香皂", "个", 1.5m, 6m, 9m, "总仓", ref error), error);
            Assert.True(AddLine(detail, detail.GetNewNumber(), "拖鞋", 8m, 1m, ref error), error);
            Assert.Equal(new[] { "1:牙刷×5", "2:香皂×6", "3:拖鞋×1" }, Lines(detail));
            // After the add the items run from 1 to 3, so item 4 is not found.
            Assert.False(detail.Delete(4, ref error));
            Assert.Contains("该项目不存在", error);

            // A fresh load of each bill matches the cache, which shows that the renumbering and
            // the new item reached the server.
            Assert.Equal(Lines(detail), Lines(LoadedLines(parameter, "HC0001")));
            Assert.Equal(new[] { "1:别的单×1" }, Lines(LoadedLines(parameter, "HC0002")));
        }

        #endregion
    }
}
