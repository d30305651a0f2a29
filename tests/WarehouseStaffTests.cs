/*
 * Runs the warehouse, staff and POS pay-method client classes against a shared test server. Each
 * test writes through one instance and then loads a second instance from the same user. It checks
 * that each write changes both the writer's cached DataSets and counts and what the server returns
 * on a fresh load. Helpers load an instance while asserting that Load succeeded, add rows whose
 * fields are derived from the name, and read a sorted column or one keyed row from the first
 * table. Refusals are checked as a false return plus a specific code in the error text.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryOperation;
using ClassLibraryOperation.POS;
using ClassLibraryOperation.Staff;
using ClassLibraryOperation.WarehouseInfo;
using Xunit;

namespace Tests
{
    /// <summary>ClassWarehouse, ClassStaff and ClassPOSCustomPayMethod against the stand-in ServiceWarehouse / WebServiceStaff / WebServicePOSCustomPayMethod.</summary>
    [Collection("Server")]
    public class WarehouseStaffTests
    {
        /// <summary>
        /// Supplies the server address. xUnit passes it in through the constructor because the
        /// class belongs to the "Server" collection.
        /// </summary>
        private readonly ServerFixture fixture;

        public WarehouseStaffTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // Each test works as its own user, so no test sees another's rows. The logged-in staff is 测试员.
        private ClassSystemParameter Parameter(string test)
        {
            ClassSystemParameter parameter = new ClassSystemParameter();
            parameter.ServerAddress = fixture.ServerAddress;
            // The user key is the class name plus the test's key, for example
            // "WarehouseStaffTests.WarehouseLoad". Two tests sharing a key would see each other's
            // rows.
            parameter.UserInfoString = ServerFixture.UserInfoString("WarehouseStaffTests." + test);
            return parameter;
        }

        private static string[] Column(DataSet ds, string column)
        {
            // Sorting by ordinal UTF-16 code units keeps the assertions independent of server row
            // order and culture. For example, 一 (U+4E00) sorts before 分 (U+5206), which sorts
            // before 总 (U+603B), giving "一店", "分仓", "总仓". ASCII "Cash" sorts before any of these
            // characters.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        private static DataRow Row(DataSet ds, string keyColumn, string key)
        {
            // Single throws when no row or several rows match. A duplicated key therefore fails
            // the test as well as a missing one.
            return ds.Tables[0].Rows.Cast<DataRow>().Single(r => r[keyColumn].ToString() == key);
        }

        // ---- ClassWarehouse ----

        private static ClassWarehouse LoadedWarehouse(ClassSystemParameter parameter, string state)
        {
            ClassWarehouse warehouse = new ClassWarehouse(parameter);
            string error = "";
            // The error text is the assertion message, so a failed load shows the server's reason.
            Assert.True(warehouse.Load(state, ref error), error);
            return warehouse;
        }

        private static bool AddWarehouse(ClassWarehouse warehouse, string name, string category, ref string error)
        {
            // The other fields are derived from the name. For example, "一店" gets the full name
            // "一店全称" and the manager "负责人一店", which a later assertion reads back. The phone is
            // always "010-1".
            return warehouse.Add(name, category, name + "全称", "010-1", "负责人" + name, "地址" + name, "说明" + name, ref error);
        }

        [Fact]
        public void WarehouseAddThenLoadByStateSplitsShopsAndWarehouses()
        {
            ClassSystemParameter parameter = Parameter("WarehouseLoad");
            ClassWarehouse writer = LoadedWarehouse(parameter, "是");
            string error = "";
            Assert.True(AddWarehouse(writer, "总仓", "仓库", ref error), error);
            Assert.True(AddWarehouse(writer, "分仓", "仓库", ref error), error);
            Assert.True(AddWarehouse(writer, "一店", "店铺", ref error), error);
            // RowCount counts all rows, RowCountW counts the "仓库" category and RowCountS counts
            // the "店铺" category. Three adds, two of them warehouses, give 3, 2, 1.
            Assert.Equal(new[] { 3, 2, 1 }, new[] { writer.RowCount, writer.RowCountW, writer.RowCountS });
            // The same name twice: the server refuses and the cache is left alone.
            Assert.False(AddWarehouse(writer, "一店", "店铺", ref error));
            Assert.Contains("0503111831", error);
            Assert.Equal(3, writer.RowCount);

            // A new instance has only what the server stored, so these checks do not depend on the
            // writer's cache.
            ClassWarehouse reader = LoadedWarehouse(parameter, "是");
            Assert.Equal(new[] { "一店", "分仓", "总仓" }, Column(reader.WarehouseListDS, "仓库简称"));
            Assert.Equal(new[] { "分仓", "总仓" }, Column(reader.WListDS, "仓库简称"));
            Assert.Equal(new[] { "一店" }, Column(reader.SListDS, "仓库简称"));
            Assert.Equal(new[] { 3, 2, 1 }, new[] { reader.RowCount, reader.RowCountW, reader.RowCountS });
            Assert.Equal("负责人一店", Row(reader.SListDS, "仓库简称", "一店")["负责人"]);

            // Closing one and loading the other state reloads instead of answering from the cache.
            error = "";
            Assert.True(reader.ActiveWarehouse("分仓", ref error), error);
            Assert.True(reader.Load("否", ref error), error);
            Assert.Equal(new[] { "分仓" }, Column(reader.WarehouseListDS, "仓库简称"));
            // After the reload, all three counts describe only the "否" rows: one warehouse and no
            // shops.
            Assert.Equal(new[] { 1, 1, 0 }, new[] { reader.RowCount, reader.RowCountW, reader.RowCountS });
            Assert.Equal("否", reader.ActiveState);
        }

        [Fact]
        public void WarehouseUpdateRenameAndDeleteReachTheServerAndTheSubsets()
        {
            ClassSystemParameter parameter = Parameter("WarehouseWrite");
            ClassWarehouse writer = LoadedWarehouse(parameter, "是");
            string error = "";
            Assert.True(AddWarehouse(writer, "总仓", "仓库", ref error), error);
            Assert.True(AddWarehouse(writer, "一店", "店铺", ref error), error);

            // Update keys on the existing short name and leaves it unchanged. Renaming goes
            // through UpdateWarehouseName.
            Assert.True(writer.Update("一店", "店铺", "第一店铺", "020-2", "王五", "新地址", "新说明", ref error), error);
            Assert.True(writer.UpdateWarehouseName("一店", "旗舰店", ref error), error);
            // The rename shows in the writer's shop subset straight away, without a reload.
            Assert.Equal(new[] { "旗舰店" }, Column(writer.SListDS, "仓库简称"));
            // Renaming onto a name that is taken: the server refuses and the cache keeps the old name.
            Assert.False(writer.UpdateWarehouseName("旗舰店", "总仓", ref error));
            Assert.Contains("0508021730", error);
            error = "";

            ClassWarehouse reader = LoadedWarehouse(parameter, "是");
            DataRow shop = Row(reader.SListDS, "仓库简称", "旗舰店");
            // One fresh load shows both the field update and the rename. The two calls therefore
            // reached the server in order.
            Assert.Equal(new object[] { "第一店铺", "020-2", "王五", "新地址", "新说明" }, new[] { shop["仓库全称"], shop["联系电话"], shop["负责人"], shop["地址"], shop["说明"] });

            Assert.True(reader.Delete("总仓", ref error), error);
            // Deleting the only "仓库" row empties both the warehouse subset and its count.
            Assert.Equal(0, reader.RowCountW);
            Assert.Equal(0, reader.WListDS.Tables[0].Rows.Count);
            // A name the cache does not hold is refused before the server is asked.
            Assert.False(reader.Delete("总仓", ref error));
            Assert.Contains("0503111826", error);
            error = "";
            // A separate fresh load confirms that the delete reached the server and not just the
            // reader's cache.
            Assert.Equal(new[] { "旗舰店" }, Column(LoadedWarehouse(parameter, "是").WarehouseListDS, "仓库简称"));

            // A change of category moves the row from the shops to the warehouses.
            Assert.True(writer.Update("旗舰店", "仓库", "第一店铺", "020-2", "王五", "新地址", "新说明", ref error), error);
            // The writer still lists "总仓" because the delete went through the reader. Each
            // instance's cache changes only through its own calls or a Load.
            Assert.Equal(new[] { "总仓", "旗舰店" }, Column(writer.WListDS, "仓库简称"));
            Assert.Equal(new[] { 2, 0 }, new[] { writer.RowCountW, writer.RowCountS });
        }

        [Fact]
        public void WarehouseNameStateMarksNamesOnlyTheServerKnowsAsNoLongerInEffect()
        {
            ClassSystemParameter parameter = Parameter("WarehouseState");
            ClassWarehouse writer = LoadedWarehouse(parameter, "是");
            string error = "";
            Assert.True(AddWarehouse(writer, "总仓", "仓库", ref error), error);
            Assert.True(AddWarehouse(writer, "旧店", "店铺", ref error), error);
            // Same state string passed to both loads: a reader loaded with "是" omits this shop, so
            // a name lookup for it has to go to the server.
            Assert.True(writer.ActiveWarehouse("旧店", ref error), error);

            ClassWarehouse reader = LoadedWarehouse(parameter, "是");
            // Found in the cache (trimmed, any case): the plain category.
            Assert.Equal("仓库", reader.WarehouseNameState(" 总仓 ", ref error));
            // Only the server has it (closed): the category plus 失效.
            Assert.Equal("店铺失效", reader.WarehouseNameState("旧店", ref error));
            // A name neither the cache nor the server knows gives an empty string. This is not
            // treated as an error, as the next line checks.
            Assert.Equal("", reader.WarehouseNameState("没有的店", ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void ComboBoxOfAUserOfSomeWarehousesLosesOnlyTheAllEntry()
        {
            ClassWarehouse warehouse = LoadedWarehouse(Parameter("WarehouseCombo"), "是");
            string error = "";
            Assert.True(AddWarehouse(warehouse, "一号仓", "仓库", ref error), error);
            Assert.True(AddWarehouse(warehouse, "二号仓", "仓库", ref error), error);
            ComboBox box = new ComboBox();
            Func<bool, bool, string[]> fill = (all, choose) =>
            {
                // The last argument is a backslash-delimited list of the warehouses this user may
                // use. Here it holds "一号仓" only, so "二号仓" never appears. The item counts show that
                // each call replaces the box's items rather than appending to them.
                warehouse.FillComboBox(all, choose, ref box, "\\一号仓\\");
                return box.Items.Cast<string>().ToArray();
            };
            // For this restricted user the first flag adds nothing, while the second flag adds the
            // "- 请选择 -" prompt.
            Assert.Equal(new[] { "- 请选择 -", "一号仓" }, fill(true, true));
            Assert.Equal(new[] { "- 请选择 -", "一号仓" }, fill(false, true));
            Assert.Equal(new[] { "一号仓" }, fill(false, false));
        }

        // ---- ClassStaff ----

        private static ClassStaff LoadedStaff(ClassSystemParameter parameter)
        {
            ClassStaff staff = new ClassStaff(parameter);
            string error = "";
            Assert.True(staff.Load(ref error), error);
            return staff;
        }

        private static bool AddStaff(ClassStaff staff, string name, string login, string phone, ref string error)
        {
            // The password is "pw" plus the login, so "zhang" gets "pwzhang", which the password
            // test checks. The fifteenth argument, "是" here, is the one read back as the POS营业员
            // column.
            return staff.Add(name, login, "pw" + login, "是", "否", "是", "否", "是", "店员", "ID" + login, "男", new DateTime(1990, 3, 4), "住址" + name, phone, "是", "备注" + name, "否", "问题", "答案", ref error);
        }

        [Fact]
        public void StaffAddUpdateAndLoadAgree()
        {
            ClassSystemParameter parameter = Parameter("StaffWrite");
            ClassStaff writer = LoadedStaff(parameter);
            string error = "";
            Assert.True(AddStaff(writer, "张三", "zhang", "111", ref error), error);
            // 王五 is not a POS clerk.
            Assert.True(writer.Add("王五", "wang", "pwwang", "是", "否", "是", "否", "是", "店员", "IDwang", "男", new DateTime(1990, 3, 4), "住址王五", "222", "否", "备注王五", "否", "问题", "答案", ref error), error);
            Assert.Equal(new[] { "是", "否" }, new[] { "张三", "王五" }.Select(n => Row(writer.StaffListDS, "员工姓名", n)["POS营业员"].ToString()).ToArray());
            Assert.Equal(2, writer.RowCount);
            // The same name twice: the server refuses and the cache is left alone.
            Assert.False(AddStaff(writer, "张三", "zhang2", "333", ref error));
            Assert.Contains("0503111831", error);
            error = "";
            Assert.Equal(2, writer.RowCount);

            // Update takes the old name and then the new name, and puts the phone before the
            // password. That is a different order from Add, as the assertions on the renamed row
            // show.
            Assert.True(writer.Update("张三", "张四", "zhang4", "999", "newpw", "否", "是", "否", "是", "否", "ID4", "女", new DateTime(1991, 5, 6), "经理", "新住址", "新备注", "是", "问题2", "答案2", ref error), error);

            ClassStaff reader = LoadedStaff(parameter);
            Assert.Equal(new[] { "张四", "王五" }, Column(reader.StaffListDS, "员工姓名"));
            DataRow renamed = Row(reader.StaffListDS, "员工姓名", "张四");
            Assert.Equal(new object[] { "zhang4", "999", "newpw", "经理", "女", "新备注", "答案2" }, new[] { renamed["登录名称"], renamed["电话"], renamed["登录密码"], renamed["岗位"], renamed["性别"], renamed["备注"], renamed["安全问题答案"] });
            // The birthday column comes back typed as DateTime, not as a string.
            Assert.Equal(new DateTime(1991, 5, 6), (DateTime)renamed["生日"]);
            Assert.Equal(new object[] { "222", "否" }, new[] { "电话", "POS营业员" }.Select(c => Row(reader.StaffListDS, "员工姓名", "王五")[c]).ToArray());
            // NameExist trims the name it is given, and LoginNameExist ignores case: "ZHANG4"
            // matches "zhang4".
            Assert.True(reader.NameExist(" 王五 "));
            Assert.True(reader.LoginNameExist("ZHANG4"));

            // Deleted staff leave the list but stay known to the server by name.
            Assert.True(reader.Delete("王五", ref error), error);
            Assert.Equal(new[] { "张四" }, Column(LoadedStaff(parameter).StaffListDS, "员工姓名"));
            Assert.True(reader.StaffNameExistInDatabase("王五", ref error));
            // Only a name that was added and then deleted counts as existing. A name that was
            // never added does not.
            Assert.False(reader.StaffNameExistInDatabase("赵六", ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void ChangePasswordChangesTheLoggedInStaffOnly()
        {
            ClassSystemParameter parameter = Parameter("StaffPassword");
            ClassStaff writer = LoadedStaff(parameter);
            string error = "";
            // The logged-in staff (测试员) is not in the list yet: refused without asking the server.
            Assert.False(writer.ChangePassword("secret", ref error));
            Assert.Contains("0506031015", error);
            error = "";

            Assert.True(AddStaff(writer, "测试员", "tester", "111", ref error), error);
            Assert.True(AddStaff(writer, "张三", "zhang", "222", ref error), error);
            // Only the row for the logged-in staff changes. The other staff keeps the password
            // derived in AddStaff.
            Assert.True(writer.ChangePassword("secret", ref error), error);

            ClassStaff reader = LoadedStaff(parameter);
            Assert.Equal("secret", Row(reader.StaffListDS, "员工姓名", "测试员")["登录密码"]);
            Assert.Equal("pwzhang", Row(reader.StaffListDS, "员工姓名", "张三")["登录密码"]);
        }

        [Fact]
        public void StaffPermissionsAreReplacedPerStaffAndFollowARename()
        {
            ClassSystemParameter parameter = Parameter("StaffPermission");
            ClassStaff staff = LoadedStaff(parameter);
            string error = "";
            Assert.True(AddStaff(staff, "张三", "zhang", "111", ref error), error);
            Assert.True(AddStaff(staff, "王五", "wang", "222", ref error), error);

            Assert.True(staff.UpdateStaffPermissionList("张三", "zhang", new ArrayList { "进货", "销售", "库存" }, ref error), error);
            Assert.True(staff.UpdateStaffPermissionList("王五", "wang", new ArrayList { "销售" }, ref error), error);
            // Each call replaces the staff's whole list. The first person goes from three
            // functions to two, and the other person keeps one.
            Assert.True(staff.UpdateStaffPermissionList("张三", "zhang", new ArrayList { "进货", "报表" }, ref error), error);
            // The permission DataSet is filled only by this call, so the updates above do not show
            // until it runs.
            Assert.True(staff.LoadStaffPermission(ref error), error);
            Assert.Equal(new[] { "报表", "进货" }, staff.StaffPermissionListDS.Tables[0].Select("员工姓名 = '张三'").Select(r => r["功能名称"].ToString()).OrderBy(n => n, StringComparer.Ordinal).ToArray());
            Assert.Single(staff.StaffPermissionListDS.Tables[0].Select("员工姓名 = '王五'"));

            // A rename through Update makes the next LoadStaffPermission fetch again.
            Assert.True(staff.Update("张三", "张四", "zhang", "111", "pw", "是", "否", "是", "否", "是", "ID", "男", new DateTime(1990, 3, 4), "店员", "", "", "否", "", "", ref error), error);
            Assert.True(staff.LoadStaffPermission(ref error), error);
            // After the rename, both permissions are found under the new name and none remain
            // under the old one.
            Assert.Equal(2, staff.StaffPermissionListDS.Tables[0].Select("员工姓名 = '张四'").Length);
            Assert.Empty(staff.StaffPermissionListDS.Tables[0].Select("员工姓名 = '张三'"));
        }

        [Fact]
        public void UpdateStaffPermissionListReportsTheServersRefusal()
        {
            // The server's refusal comes back as false.
            ClassStaff staff = LoadedStaff(Parameter("StaffPermissionRefused"));
            string error = "";
            // Only a non-empty error is checked here, not a particular code.
            Assert.False(staff.UpdateStaffPermissionList("没有的人", "nobody", new ArrayList { "销售" }, ref error));
            Assert.NotEqual("", error);
        }

        [Fact]
        public void ReportPermissionsAreKeptPerReportAndStaff()
        {
            ClassSystemParameter parameter = Parameter("StaffReport");
            ClassStaff staff = LoadedStaff(parameter);
            string error = "";
            Assert.True(AddStaff(staff, "张三", "zhang", "111", ref error), error);
            Assert.True(AddStaff(staff, "王五", "wang", "222", ref error), error);

            Assert.True(staff.SaveReportStaffPermission("销售日报", "张三", "允许", ref error), error);
            Assert.True(staff.SaveReportStaffPermission("销售日报", "王五", "允许", ref error), error);
            Assert.True(staff.SaveReportStaffPermission("库存报表", "张三", "允许", ref error), error);
            // Saving again replaces the earlier permission.
            Assert.True(staff.SaveReportStaffPermission("销售日报", "王五", "禁止", ref error), error);
            // A staff name the server does not know is refused.
            Assert.False(staff.SaveReportStaffPermission("销售日报", "赵六", "允许", ref error));
            Assert.Contains("201211271043", error);
            error = "";

            DataSet daily = new DataSet();
            // The DataSet is filled through ref and holds only the rows of the named report.
            Assert.True(staff.LoadReportStaffPermission("销售日报", ref daily, ref error), error);
            Assert.Equal(new[] { "张三", "王五" }, Column(daily, "员工姓名"));
            Assert.Equal("禁止", Row(daily, "员工姓名", "王五")["权限"]);

            Assert.True(staff.LoadStaffReportPermission(ref error), error);
            // Three rows remain: two for the daily report and one for the stock report. The repeat
            // save replaced a row instead of adding one, and the refused save added none.
            Assert.Equal(3, staff.StaffReportPermissionDS.Tables[0].Rows.Count);
        }

        // ---- ClassPOSCustomPayMethod ----

        private static ClassPOSCustomPayMethod LoadedPayMethods(ClassSystemParameter parameter)
        {
            ClassPOSCustomPayMethod payMethod = new ClassPOSCustomPayMethod(parameter);
            string error = "";
            Assert.True(payMethod.Load(ref error), error);
            return payMethod;
        }

        [Fact]
        public void PayMethodAddUpdateDeleteAndLoadAgree()
        {
            ClassSystemParameter parameter = Parameter("PayMethod");
            ClassPOSCustomPayMethod writer = LoadedPayMethods(parameter);
            string error = "";
            Assert.True(writer.Add("Cash", "现金账户", "现金", ref error), error);
            Assert.True(writer.Add("银行卡", "银行账户", "刷卡", ref error), error);
            // An empty description is accepted.
            Assert.True(writer.Add("购物券", "券账户", "", ref error), error);
            // The same name twice: the server refuses and the cache is left alone.
            Assert.False(writer.Add("银行卡", "银行账户", "", ref error));
            Assert.Contains("0801301033", error);
            error = "";
            Assert.Equal(3, writer.RowCount);

            Assert.True(writer.Update("银行卡", "工行账户", "改过", ref error), error);
            // Update matches the exact name only.
            Assert.False(writer.Update("cash", "x", "x", ref error));
            Assert.Contains("0801301037", error);
            error = "";
            // Checks that the server allows the delete before it is made, so a refusal here fails
            // the test before the delete is attempted.
            Assert.True(writer.AllowDeletePOSCustomPayMethod("购物券", ref error), error);
            Assert.True(writer.Delete("购物券", ref error), error);

            ClassPOSCustomPayMethod reader = LoadedPayMethods(parameter);
            Assert.Equal(new[] { "Cash", "银行卡" }, Column(reader.POSCustomPayMethodListDS, "结算方式"));
            Assert.Equal(2, reader.RowCount);
            DataRow card = Row(reader.POSCustomPayMethodListDS, "结算方式", "银行卡");
            Assert.Equal(new object[] { "工行账户", "改过" }, new[] { card["收款账户"], card["说明"] });
            Assert.True(reader.PayMethodExist("CASH"));
            Assert.False(reader.PayMethodExist("购物券"));

            // Removed elsewhere: the server refuses the update and this list keeps the old values.
            Assert.True(reader.Delete("Cash", ref error), error);
            // The writer's cache still holds "Cash", so the update passes the local lookup and it
            // is the server that refuses it.
            Assert.False(writer.Update("Cash", "新账户", "新说明", ref error));
            // After the refusal the cached row still has the account from the original Add.
            Assert.Equal("现金账户", Row(writer.POSCustomPayMethodListDS, "结算方式", "Cash")["收款账户"]);
        }
    }
}
