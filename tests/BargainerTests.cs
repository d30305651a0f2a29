/*
 * Exercises the business-partner and brand client classes against the server that ServerFixture
 * runs, shared by every test in the xUnit "Server" collection. Each test builds its own
 * ClassSystemParameter from a distinct label, so the partners one test writes never show up in
 * another's lists. Private helpers shorten the long Add call, load a ClassBargainer under a
 * category and state filter, and flatten a DataSet's partner-name column into a sorted array. Most
 * tests write through one instance and then read back through a freshly loaded one, so they check
 * what the server kept and not just the client's cached list.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ClassLibraryOperation;
using ClassLibraryOperation.BargainerInfo;
using ClassLibraryOperation.Sell;
using Xunit;

namespace Tests
{
    /// <summary>ClassBargainer (business partners) and ClassMerchandiseBand (brands) against the stand-in ServiceBargainer / ServiceMerchandiseBand.</summary>
    [Collection("Server")]
    public class BargainerTests
    {
        /// <summary>
        /// Supplied once by xUnit through the collection; it holds the server address that every
        /// client in these tests is pointed at.
        /// </summary>
        private readonly ServerFixture fixture;

        public BargainerTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // Each test works as its own user, so no test sees another's partners.
        private ClassSystemParameter Parameter(string test)
        {
            ClassSystemParameter parameter = new ClassSystemParameter();
            // The address and the encoded user string are the only two settings these tests give a
            // client before handing it the parameter.
            parameter.ServerAddress = fixture.ServerAddress;
            // The label is prefixed with the class name, so "Load" here becomes a different user
            // from a "Load" in another test class.
            parameter.UserInfoString = ServerFixture.UserInfoString("BargainerTests." + test);
            return parameter;
        }

        /// <summary>
        /// Fixes every Add argument except name, the two category flags and the phone. The spell
        /// code is built from the name by MakeSpellCode, and the first test later finds a partner
        /// by such a code through Decode. The contact is "负责人" followed by the name.
        /// </summary>
        private static bool Add(ClassBargainer bargainer, string name, string isVendor, string isBuyer, string phone, ref string error)
        {
            return bargainer.Add(name, isVendor, isBuyer, "否", "否", "", "", new DateTime(2020, 1, 2), new DateTime(1990, 3, 4), "", "", "", "",
                ClassLibraryCommon.ClassData.MakeSpellCode(name, false, false, true), "负责人" + name, "", "", "", phone, "", "", "", "", "", ref error);
        }

        private static string[] Names(DataSet ds)
        {
            // Reads 往来单位名称 from every row of the first table, so expected values with more than
            // one name must also go through Sorted before comparing.
            return Sorted(ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["往来单位名称"].ToString()).ToArray());
        }

        private static string[] Sorted(params string[] names)
        {
            // Ordinal comparison orders by code point, so both sides sort the same way whatever
            // the current culture's collation of Chinese text.
            return names.OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        private static ClassBargainer Loaded(ClassSystemParameter parameter, string isVendor, string isBuyer, int state)
        {
            // The two filters after the categories are passed as "%" so they match everything.
            // State 1 gives active partners only, as the later tests show.
            ClassBargainer bargainer = new ClassBargainer(parameter);
            string error = "";
            // The error text is the assertion message, so a failed load shows the server's reason.
            Assert.True(bargainer.Load(isVendor, isBuyer, "%", "%", state, ref error), error);
            return bargainer;
        }

        [Fact]
        public void LoadFiltersByCategoryAndStateAndDecodeFindsOne()
        {
            ClassSystemParameter parameter = Parameter("Load");
            // The writer loads every state before it adds, so its cached list already covers all
            // three partners.
            ClassBargainer writer = Loaded(parameter, "%", "%", 3);
            string error = "";
            Assert.True(Add(writer, "东方商贸", "是", "否", "1", ref error), error);
            Assert.True(Add(writer, "西城超市", "否", "是", "2", ref error), error);
            Assert.True(Add(writer, "南山供销", "是", "是", "3", ref error), error);
            // Deleting only marks the partner inactive. The state-2 load below still returns it.
            Assert.True(writer.Delete("南山供销", ref error), error);

            // Vendor filter, active only. 西城超市 is not a vendor and 南山供销 is inactive, which leaves
            // just 东方商贸.
            ClassBargainer bargainer = Loaded(parameter, "是", "%", 1);
            Assert.Equal(new[] { "东方商贸" }, Names(bargainer.BargainerListDS));
            Assert.Equal(1, bargainer.RowCount);
            // Other filters are applied to the list already fetched (inactive rows with state 2, all with 3).
            Assert.True(bargainer.Load("%", "是", "%", "%", 2, ref error), error);
            Assert.Equal(new[] { "南山供销" }, Names(bargainer.BargainerListDS));
            // With state 3 all three come back, the deleted one included.
            Assert.True(bargainer.Load("%", "%", "%", "%", 3, ref error), error);
            Assert.Equal(3, bargainer.RowCount);
            // The client adds its balance columns to the server's list.
            Assert.True(bargainer.BargainerListDS.Tables[0].Columns.Contains("应付货款余额"));
            Assert.Equal("西城超市", bargainer.Decode("XCCS")["往来单位名称"]);
            // A code that matches no partner gives null, not an empty row.
            Assert.Null(bargainer.Decode("不存在"));
        }

        [Fact]
        public void AddAndUpdatePartnersOnTheServer()
        {
            ClassSystemParameter parameter = Parameter("AddUpdate");
            ClassBargainer bargainer = Loaded(parameter, "%", "%", 1);
            string error = "";
            Assert.True(Add(bargainer, "甲公司", "是", "否", "111", ref error), error);
            Assert.True(Add(bargainer, "乙公司", "否", "是", "222", ref error), error);
            // A second Add under an existing name is refused even though the flags differ. The
            // error carries this code, and RowCount below stays 2 because the failed add never
            // entered the list.
            Assert.False(Add(bargainer, "甲公司", "否", "是", "333", ref error));
            Assert.Contains("0504011129", error);
            Assert.Equal(2, bargainer.RowCount);

            // Cleared so the following assertions see only what the next calls write into it.
            error = "";
            // The && means Update runs only if Add succeeded, and the combined result is what gets
            // asserted.
            Assert.True(Add(bargainer, "丙公司", "否", "是", "444", ref error) && bargainer.Update("丙公司", "否", "是", "否", "是", "张三", "男",
                new DateTime(2021, 5, 6), new DateTime(1980, 7, 8), "ID1", "a@b.c", "", "", "BGS", "李四", "银行", "账号1", "税号1", "555", "", "地址",
                "100000", "", "说明", ref error), error);
            // 丁公司 was never added, so updating it fails with its own code.
            Assert.False(bargainer.Update("丁公司", "否", "是", "否", "是", "", "", DateTime.Today, DateTime.Today, "", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", ref error));
            Assert.Contains("0504030939", error);

            // A fresh load proves the phone, flag and date from the update reached the server, not
            // only the local list.
            DataRow stored = Loaded(parameter, "%", "%", 1).BargainerListDS.Tables[0].Select("往来单位名称='丙公司'").Single();
            Assert.Equal("555", stored["联系电话"]);
            Assert.Equal("是", stored["是否有商品往来"]);
            Assert.Equal(new DateTime(2021, 5, 6), stored["入会日期"]);
        }

        [Fact]
        public void RenameAndDeletePartners()
        {
            ClassSystemParameter parameter = Parameter("RenameDelete");
            ClassBargainer bargainer = Loaded(parameter, "%", "%", 1);
            string error = "";
            Assert.True(Add(bargainer, "老名称", "是", "否", "1", ref error), error);
            Assert.True(Add(bargainer, "另一家", "是", "否", "2", ref error), error);
            Assert.True(Add(bargainer, "第三家", "是", "否", "3", ref error), error);
            // Renaming to a free name succeeds. The next rename targets the name just taken and is
            // refused.
            Assert.True(bargainer.UpdateBargainerName("老名称", "新名称", ref error), error);
            Assert.False(bargainer.UpdateBargainerName("另一家", "新名称", ref error));
            Assert.Contains("0508021730", error);

            error = "";
            // Nothing refers to 另一家 yet, so it may be deleted.
            Assert.True(bargainer.BargainerCanBeDeleted("另一家", ref error), error);
            Assert.True(bargainer.Delete("另一家", ref error), error);
            // A second delete of the same partner fails with this code, although the row still
            // exists as inactive.
            Assert.False(bargainer.Delete("另一家", ref error));
            Assert.Contains("0503301627", error);
            // The all-types list still holds the deleted partner, with 有效 set to "否".
            Assert.Equal("否", bargainer.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='另一家'").Single()["有效"]);

            // The active vendor list now holds the renamed partner and 第三家, but not the deleted
            // one.
            Assert.Equal(Sorted("新名称", "第三家"), Names(Loaded(parameter, "是", "%", 1).BargainerListDS));
            // ActiveBargainer turns the inactive partner back on, so the active vendor count
            // returns to three.
            Assert.True(bargainer.ActiveBargainer("另一家", ref error), error);
            Assert.Equal(3, Loaded(parameter, "是", "%", 1).RowCount);

            // A partner that a sale order names can't be deleted.
            ClassSell sell = new ClassSell(parameter);
            // The sale client is loaded over today's range before its Add is called.
            Assert.True(sell.Load("全部", DateTime.Today, DateTime.Today.AddDays(1), ref error), error);
            Assert.True(sell.Add("XS0001", DateTime.Today, "零售", "一号店", "第三家", 10m, 10m, "已结清", "现金", "收款员", "", 0m, ref error), error);
            // Once an order names 第三家, the can-be-deleted check turns false.
            Assert.False(bargainer.BargainerCanBeDeleted("第三家", ref error));
        }

        [Fact]
        public void OtherPartnersAreKeptInTheirOwnList()
        {
            ClassSystemParameter parameter = Parameter("Other");
            ClassBargainer bargainer = new ClassBargainer(parameter);
            string error = "";
            // Other partners load through their own method into OtherBargainerListDS, not into
            // BargainerListDS.
            Assert.True(bargainer.LoadOther(ref error), error);
            Assert.True(bargainer.AddOther("房东", "王五", "", "", "", "", "", "", "110", "", "", "", "", "FD", ref error), error);
            Assert.True(bargainer.AddOther("物业", "赵六", "", "", "", "", "", "", "120", "", "", "", "", "WY", ref error), error);
            Assert.True(bargainer.AddOther("水电", "", "", "", "", "", "", "", "", "", "", "", "", "SD", ref error), error);
            // A duplicate name is refused here as well, under a separate code.
            Assert.False(bargainer.AddOther("房东", "", "", "", "", "", "", "", "", "", "", "", "", "", ref error));
            Assert.Contains("0608111111", error);

            error = "";
            // The last argument is the code that OtherDecode looks up, so 物业 is still found by
            // "WY" after its update.
            Assert.True(bargainer.UpdateOther("物业", "钱七", "", "", "", "", "", "", "130", "", "", "", "", "WY", ref error), error);
            Assert.True(bargainer.UpdateOtherBargainerName("水电", "水电公司", ref error), error);
            Assert.True(bargainer.OtherBargainerDelete("房东", ref error), error);
            Assert.Equal("物业", bargainer.OtherDecode("WY")["往来单位名称"]);

            // A new instance reloads from the server: 房东 is gone, 水电 carries its new name, and 物业
            // its new contact.
            ClassBargainer reader = new ClassBargainer(parameter);
            Assert.True(reader.LoadOther(ref error), error);
            Assert.Equal(Sorted("物业", "水电公司"), Names(reader.OtherBargainerListDS));
            Assert.Equal("钱七", reader.OtherBargainerListDS.Tables[0].Select("往来单位名称='物业'").Single()["负责人"]);
        }

        [Fact]
        public void OpeningBalancesAreStoredAndBalanceIsRead()
        {
            ClassSystemParameter parameter = Parameter("Balance");
            ClassBargainer bargainer = Loaded(parameter, "%", "%", 1);
            string error = "";
            Assert.True(Add(bargainer, "供货甲", "是", "否", "1", ref error), error);
            Assert.True(Add(bargainer, "客户乙", "否", "是", "2", ref error), error);
            // Opening payables, funds and receivables are set by three separate methods, each
            // keyed on the partner name.
            Assert.True(bargainer.InitDueMoney("供货甲", 100.5m, ref error), error);
            Assert.True(bargainer.InitBLMoney("供货甲", 20m, ref error), error);
            Assert.True(bargainer.InitReceivableMoney("客户乙", 50m, ref error), error);
            // An unknown partner fails, and some error text is written.
            Assert.False(bargainer.InitReceivableMoney("没有这家", 1m, ref error));
            Assert.NotEqual("", error);
            // The client's own list already shows the new opening balance without reloading.
            Assert.Equal(100.5m, bargainer.BargainerListDS.Tables[0].Select("往来单位名称='供货甲'").Single()["应付账款初始化余额"]);

            // A fresh load checks that all three opening balances were stored by the server.
            DataTable stored = Loaded(parameter, "%", "%", 1).BargainerListDS.Tables[0];
            Assert.Equal(100.5m, stored.Select("往来单位名称='供货甲'").Single()["应付账款初始化余额"]);
            Assert.Equal(20m, stored.Select("往来单位名称='供货甲'").Single()["资金往来初始化余额"]);
            Assert.Equal(50m, stored.Select("往来单位名称='客户乙'").Single()["应收账款初始化余额"]);

            // The balances the server keeps for two partners; none for a third.
            DataSet balances = new DataSet();
            DataTable table = balances.Tables.Add("往来单位余额");
            table.Columns.Add("往来单位名称");
            table.Columns.Add("余额", typeof(decimal));
            table.Rows.Add("供货甲", -80.5m);
            table.Rows.Add("客户乙", 50m);
            // Puts the table of balances on the server under this test's user. GetBargainerBalance
            // reads from it.
            Assert.True(new StandInClient(fixture.ServerAddress).StoreRows(parameter.UserInfoString, balances));
            decimal balance = 0;
            error = "";
            Assert.True(bargainer.GetBargainerBalance("供货甲", ref balance, ref error), error);
            // A negative balance comes back unchanged.
            Assert.Equal(-80.5m, balance);
            Assert.True(bargainer.GetBargainerBalance("客户乙", ref balance, ref error), error);
            Assert.Equal(50m, balance);
            // A partner with no balance row fails with this code, rather than returning zero.
            Assert.False(bargainer.GetBargainerBalance("丙", ref balance, ref error));
            Assert.Contains("0707181545", error);
        }

        [Fact]
        public void OnlineQueryAccountsFollowTheirPartner()
        {
            ClassBargainer bargainer = new ClassBargainer(Parameter("Online"));
            string error = "";
            // "新增" creates an online account for a partner and "修改" changes it. The third call
            // replaces the first account's password.
            Assert.True(bargainer.SetOnlineInfo("新增", true, "客户甲", "pw1", true, "是", "会员", ref error), error);
            Assert.True(bargainer.SetOnlineInfo("新增", true, "客户乙", "pw2", false, "否", "供货商", ref error), error);
            Assert.True(bargainer.SetOnlineInfo("修改", false, "客户甲", "pw3", true, "否", "会员", ref error), error);
            Assert.Equal("pw3", bargainer.GetOnlineInfo("客户甲", ref error).Tables[0].Rows.Cast<DataRow>().Single()["密码"]);
            Assert.Equal("", error);

            // The rename moves the account, so the old name no longer finds it and the new one
            // does.
            Assert.True(bargainer.UpdateOnlineBargainerName("客户甲", "客户丙", ref error), error);
            Assert.True(bargainer.IsValueBargainerNameInOnlineInfo("客户丙", ref error));
            Assert.False(bargainer.IsValueBargainerNameInOnlineInfo("客户甲", ref error));
            Assert.True(bargainer.DeleteOnlineInfo("客户乙", ref error), error);
            // After the delete, the read returns an empty table and reports this code in error.
            Assert.Equal(0, bargainer.GetOnlineInfo("客户乙", ref error).Tables[0].Rows.Count);
            Assert.Contains("0903151008", error);
        }

        [Fact]
        public void MerchandiseBandsLoadAddUpdateAndDelete()
        {
            ClassSystemParameter parameter = Parameter("Band");
            ClassMerchandiseBand band = new ClassMerchandiseBand(parameter);
            string error = "";
            // Load comes first, before adds on this instance.
            Assert.True(band.Load(ref error), error);
            Assert.True(band.Add("红星", "国产", ref error), error);
            Assert.True(band.Add("蓝天", "", ref error), error);
            Assert.True(band.Add("白云", "", ref error), error);
            // A duplicate brand is refused, and the error contains this code.
            Assert.False(band.Add("红星", "", ref error));
            Assert.Contains("05031734", error);

            error = "";
            // Update renames 红星 and replaces its description in one call.
            Assert.True(band.Update("红星", "红星牌", "老字号", ref error), error);
            Assert.True(band.Delete("蓝天", ref error), error);
            // Deleting a brand that is already gone fails with its own code.
            Assert.False(band.Delete("蓝天", ref error));
            Assert.Contains("0708041826", error);

            // A fresh instance confirms the rename, the new description and the delete on the
            // server.
            ClassMerchandiseBand reader = new ClassMerchandiseBand(parameter);
            error = "";
            Assert.True(reader.Load(ref error), error);
            Assert.Equal(Sorted("白云", "红星牌"), Sorted(reader.MerchandiseBandListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["商品品牌"].ToString()).ToArray()));
            Assert.Equal("老字号", reader.MerchandiseBandListDS.Tables[0].Select("商品品牌='红星牌'").Single()["说明"]);
            // UnitNameExist is true for a brand that is present.
            Assert.True(reader.UnitNameExist("白云"));
        }

        [Fact]
        public void SystemAutoAddAddsNewPartnersAndWidensExistingOnes()
        {
            ClassSystemParameter parameter = Parameter("AutoAdd");
            string error = "";
            // The partner starts out as a buyer only.
            Assert.True(Add(Loaded(parameter, "%", "%", 1), "老客户", "否", "是", "1", ref error), error);

            ClassBargainer vendors = Loaded(parameter, "是", "%", 1);
            // Called on an instance filtered to vendors, SystemAutoAdd creates a missing partner
            // with the category "供货商".
            Assert.True(vendors.SystemAutoAdd("新供货商", false, ref error), error);
            Assert.Equal("供货商", vendors.GetBargainerCategory("新供货商"));
            // For an existing buyer it widens the category instead of refusing. A fresh vendor
            // load now includes it as "供货商客户".
            Assert.True(vendors.SystemAutoAdd("老客户", false, ref error), error);
            Assert.Equal("供货商客户", Loaded(parameter, "是", "%", 1).GetBargainerCategory("老客户"));
        }
    }
}
