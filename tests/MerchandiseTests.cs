/*
 * Tests drive ClassMerchandiseInfo against the server from ServerFixture, covering products, the
 * category tree, stock and expiry alerts, price-change bills and combining products. Each test
 * gets its own user string from Parameter. Helpers load a product cache from the server and add or
 * update products with one fixed set of attribute arguments. When a test needs stock, alert or
 * bill rows that the class cannot create itself, it writes them straight to the server through
 * StandInClient. Several tests then load a fresh cache and check what was stored, not only what
 * the in-memory lists hold.
 */
using System;
using System.Data;
using System.Linq;
using ClassLibraryOperation;
using ClassLibraryUserInfo;
using Xunit;

namespace Tests
{
    /// <summary>ClassMerchandiseInfo (products, category tree, alerts, price-change bills, combining products)
    /// against the stand-in WebServiceMerchandiseInfo / WebServiceRebuildBOOK.
    /// Only the server variants: the local Access (OleDb) loads do not run here.</summary>
    [Collection("Server")]
    public class MerchandiseTests
    {
        /// <summary>
        /// Shared by every test in the "Server" collection; only its ServerAddress and the static
        /// UserInfoString builder are used here.
        /// </summary>
        private readonly ServerFixture fixture;

        /// <summary>
        /// xUnit passes in the collection fixture, so the server is set up once for the collection
        /// and not once per test.
        /// </summary>
        public MerchandiseTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // Each test works as its own user, so no test sees another's products.
        private ClassSystemParameter Parameter(string test)
        {
            ClassSystemParameter parameter = new ClassSystemParameter();
            parameter.ServerAddress = fixture.ServerAddress;
            // The class-name prefix keeps these users apart from other test classes on the same
            // server. Each test must pass a label no other test here uses, or two tests would read
            // and write the same products.
            parameter.UserInfoString = ServerFixture.UserInfoString("MerchandiseTests." + test);
            return parameter;
        }

        // LoadAllMerchandiseInfo into the fields its parameters are named after; the result and the
        // attribute lists come back in all (lists[0] units ... lists[6] specifications).
        private static void LoadAll(ClassMerchandiseInfo merchandise, DataSet all, DataSet[] lists)
        {
            // The category set is fresh and is never handed back. The seven attribute sets come
            // from the caller's slots, which start null when the array is new, and are passed by
            // ref so the method can put its own sets in them.
            DataSet category = new DataSet(), unit = lists[0], color = lists[1], vendor = lists[2], size = lists[3], band = lists[4], model = lists[5], specification = lists[6];
            string error = "";
            // MerchandiseListDS is the object's own field passed by ref, so the loaded product
            // list lands in the cache itself; the error text becomes the assertion message if the
            // load fails.
            Assert.True(merchandise.LoadAllMerchandiseInfo(ref all, ref merchandise.MerchandiseListDS, ref category, ref unit, ref color, ref vendor, ref size, ref band, ref model, ref specification, ref error), error);
            // The locals may now point to sets the method created, so each one is written back
            // into its slot for the caller to read (lists[0] is checked for units later).
            lists[0] = unit;
            lists[1] = color;
            lists[2] = vendor;
            lists[3] = size;
            lists[4] = band;
            lists[5] = model;
            lists[6] = specification;
        }

        // A product cache filled from the server (the program's own product loads read the local Access copy).
        private static ClassMerchandiseInfo Loaded(ClassSystemParameter parameter)
        {
            ClassMerchandiseInfo merchandise = new ClassMerchandiseInfo(parameter);
            // The result set and the attribute sets are thrown away; callers only need
            // MerchandiseListDS, which LoadAll fills inside the object.
            LoadAll(merchandise, new DataSet(), new DataSet[7]);
            return merchandise;
        }

        private static bool Add(ClassMerchandiseInfo merchandise, string name, string code, string category, decimal price, string aidCode, string saleState, ref string error)
        {
            // Only the name, code, category (passed twice), price, aid code and sale state vary;
            // unit, specification and flags are fixed. For price 3 the three money values are 1.8,
            // 3 and 2.7, and a later test reads 3 back as retail price and 2.7 as minimum price.
            // The barcode is "690" plus the code, so 000002 gets 690000002, which the decode test
            // types.
            return merchandise.MerchandiseListAdd(name, code, category, category, "瓶", "", "", "500ml", "", "", "", "否", "主", "否", 0m, price * 0.6m, price, price * 0.9m,
                "否", 0m, 0m, "690" + code, "", aidCode, "否", "否", "", "否", "", "", saleState, "否", ref error);
        }

        private static bool Update(ClassMerchandiseInfo merchandise, string oldName, string name, string oldCode, string code, decimal price, string saleState, ref string error)
        {
            // Old and new category are both fixed at P0001 and the aid code is empty. A test that
            // needs to move a product calls MerchandiseListUpdate directly instead.
            return merchandise.MerchandiseListUpdate(oldName, name, oldCode, code, "P0001", "P0001", "瓶", "", "", "500ml", "", "", "", "否", "否", 0m, price * 0.6m, price, price * 0.9m,
                "否", 0m, 0m, "690" + code, "", "", "否", "否", "", "否", "", "", saleState, "否", ref error);
        }

        // Adds 红茶 000001 and 绿茶 000002 (on sale, category P0001) to a cache loaded from the server.
        private static ClassMerchandiseInfo WithTwoProducts(ClassSystemParameter parameter)
        {
            // Both products are added on sale, 红茶 at 3 with aid code HC and 绿茶 at 4 with LC; most
            // tests start from this pair.
            ClassMerchandiseInfo merchandise = Loaded(parameter);
            string error = "";
            Assert.True(Add(merchandise, "红茶", "000001", "P0001", 3m, "HC", "正在销售", ref error), error);
            Assert.True(Add(merchandise, "绿茶", "000002", "P0001", 4m, "LC", "正在销售", ref error), error);
            return merchandise;
        }

        private static string Id(ClassMerchandiseInfo merchandise, string name, string code)
        {
            string error = "";
            // The error text is dropped; tests compare the returned ID or pass it straight on.
            return merchandise.GetMerchandiseID(name, code, ref error);
        }

        private static DataRow Row(DataSet ds, string name)
        {
            // Returns null when no row has the name, which the tests use to prove a product left a
            // list; SingleOrDefault throws if two rows share the name.
            return ds.Tables[0].Select("商品名称='" + name + "'").SingleOrDefault();
        }

        private static string[] Names(DataSet ds)
        {
            // Ordinal order makes the result independent of culture, so it compares equal to
            // Sorted of the same names.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["商品名称"].ToString()).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        private static string[] Sorted(params string[] names)
        {
            // Puts the expected names in the same ordinal order Names uses, so an assertion does
            // not depend on row order.
            return names.OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        private void Store(ClassSystemParameter parameter, DataTable table)
        {
            // A DataTable can belong to only one DataSet, so each table passed here must be new
            // and not yet attached elsewhere.
            DataSet rows = new DataSet();
            rows.Tables.Add(table);
            // Writes the rows for this test's user straight onto the server, bypassing
            // ClassMerchandiseInfo, so later calls find stock, alerts or bills already there.
            Assert.True(new StandInClient(fixture.ServerAddress).StoreRows(parameter.UserInfoString, rows));
        }

        private static DataTable Table(string name, params string[] columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns)
            {
                // A trailing '#' makes a decimal column and '@' a DateTime column, and the marker
                // is trimmed from the name: "数量余额#" becomes decimal column 数量余额, "单据日期@" becomes
                // DateTime column 单据日期, anything else is a string.
                table.Columns.Add(column.TrimEnd('#', '@'), column.EndsWith("#") ? typeof(decimal) : column.EndsWith("@") ? typeof(DateTime) : typeof(string));
            }
            return table;
        }

        [Fact]
        public void CategoryTreeIsLoadedAndAdded()
        {
            ClassSystemParameter parameter = Parameter("Categories");
            ClassMerchandiseInfo merchandise = new ClassMerchandiseInfo(parameter);
            string error = "";
            Assert.True(merchandise.CategoryListLoad(ref error), error);
            // A new user has no categories, so the loaded tree starts empty.
            Assert.Equal(0, merchandise.CategoryListRowCount);
            Assert.True(merchandise.CategoryListAdd("饮料", "P0001", "", "饮料", ref error), error);
            Assert.True(merchandise.CategoryListAdd("茶", "P00010001", "茶叶饮料", "饮料 - 茶", ref error), error);
            // A second category with code P0001 is refused, and the row count stays at two.
            Assert.False(merchandise.CategoryListAdd("果汁", "P0001", "", "果汁", ref error));
            Assert.Contains("0503111708", error);
            Assert.Equal(2, merchandise.CategoryListRowCount);
            // With P00010001 present under P0001, the next child code is expected to be P00010002.
            Assert.Equal("P00010002", merchandise.GetNewCategoryCode("总店", "P0001"));

            // A second instance loads from the server, which shows the two adds were stored and
            // not just kept in the first object's list.
            ClassMerchandiseInfo reader = new ClassMerchandiseInfo(parameter);
            error = "";
            Assert.True(reader.CategoryListLoad(ref error), error);
            Assert.Equal(2, reader.CategoryListRowCount);
            Assert.Equal("P00010001", reader.GetCategoryCode("饮料 - 茶"));
            Assert.Equal("饮料", reader.GetCategoryFullName("P0001"));
            Assert.True(reader.CategoryNameExist("茶"));
            // From the root, the next top-level code after P0001 is expected to be P0002.
            Assert.Equal("P0002", reader.GetNewCategoryCode("总店", reader.merchandiseTreeRootNodeName));
        }

        [Fact]
        public void CategoriesAreEditedRenamedAndDeleted()
        {
            ClassSystemParameter parameter = Parameter("CategoryEdit");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string error = "";
            Assert.True(merchandise.CategoryListLoad(ref error), error);
            Assert.True(merchandise.CategoryListAdd("饮料", "P0001", "", "饮料", ref error), error);
            Assert.True(merchandise.CategoryListAdd("茶", "P00010001", "", "饮料 - 茶", ref error), error);
            Assert.True(merchandise.CategoryListAdd("食品", "P0002", "", "食品", ref error), error);

            // Changes only the description of 食品 to 零食类; the reload below finds it still attached
            // after the rename.
            Assert.True(merchandise.CategoryListUpdate("食品", "P0002", "零食类", ref error), error);
            // Renames 食品 to 零食; the code P0002 stays, as the later row check shows.
            Assert.True(merchandise.TransCategory("食品", "零食", ref error), error);
            // Renaming reloads the tree; the full name is built under the parent's.
            Assert.True(merchandise.RenameCategory("P00010001", "绿茶类", ref error), error);
            Assert.Equal("饮料 - 绿茶类", merchandise.GetCategoryFullName("P00010001"));
            // 饮料 is in use because both products were added under P0001. 零食 has no products, so
            // the next call returns false and still leaves the error empty.
            Assert.True(merchandise.CategoryUsed("饮料", ref error), error);
            Assert.False(merchandise.CategoryUsed("零食", ref error));
            Assert.Equal("", error);
            // Deleting a category that does not exist fails, and the error carries the expected
            // code.
            Assert.False(merchandise.CategoryListDelete("水果", ref error));
            Assert.Contains("0503182206", error);

            error = "";
            // The category's subcategories go with it.
            Assert.True(merchandise.DeleteCategory("P0001", ref error), error);
            // Of 饮料, 茶 and 零食, only 零食 is left after P0001 and its child go.
            Assert.Equal(1, merchandise.CategoryListRowCount);
            ClassMerchandiseInfo reader = new ClassMerchandiseInfo(parameter);
            Assert.True(reader.CategoryListLoad(ref error), error);
            DataRow snack = reader.CategoryListDS.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("零食", snack["商品类别"]);
            Assert.Equal("零食类", snack["说明"]);
            Assert.True(reader.CategoryListDelete("零食", ref error), error);
            Assert.Equal(0, reader.CategoryListRowCount);
        }

        [Fact]
        public void ProductsAreMovedToAnotherCategoryOnlyWhenTheStoreMayMoveThem()
        {
            ClassSystemParameter parameter = Parameter("MoveProducts");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string error = "";
            // 花茶 gets category 0003, which has no "P" prefix, so it counts as the branch store's
            // own product.
            Assert.True(Add(merchandise, "花茶", "000003", "0003", 5m, "HUAC", "正在销售", ref error), error);
            // A branch store may not move the head store's products (category codes starting with "P").
            Assert.False(merchandise.UpdateMerchandiseCategory("000003\\花茶\\000001\\红茶", "0004", ref error));
            Assert.Contains("您不能拖动总店的商品", error);
            error = "";
            // The same move with only the branch product succeeds.
            Assert.True(merchandise.UpdateMerchandiseCategory("000003\\花茶", "0004", ref error), error);
            Assert.Equal("0004", merchandise.GetMerchandiseCategoryCode("花茶", "000003"));

            ClassUserInfo headStore = new ClassUserInfo(parameter.UserInfoString);
            headStore.ChainStoreCategory = "总店";
            // Switching the user to the head store lets the same object move the P-prefixed
            // products.
            merchandise.SetUserInfoString(headStore.GetUserInfoString());
            Assert.True(merchandise.UpdateMerchandiseCategory("000001\\红茶\\000002\\绿茶", "P0009", ref error), error);
            DataSet stored = Loaded(parameter).MerchandiseListDS;
            // A fresh load shows both head-store products under P0009 and 花茶 still under 0004, as
            // moved earlier.
            Assert.Equal(new[] { "P0009", "P0009", "0004" }, new[] { "红茶", "绿茶", "花茶" }.Select(n => Row(stored, n)["商品类别"].ToString()).ToArray());
        }

        [Fact]
        public void ProductsAreAddedAndLoadedFromTheServer()
        {
            ClassSystemParameter parameter = Parameter("Add");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string error = "";
            // A product not on sale is saved on the server only.
            Assert.True(Add(merchandise, "乌龙茶", "000003", "P0001", 6m, "WLC", "暂不销售", ref error), error);
            // A product whose name and code already exist is refused, even with another price.
            Assert.False(Add(merchandise, "红茶", "000001", "P0001", 9m, "", "正在销售", ref error));
            Assert.Contains("0503111359", error);
            // The count stays at two: neither the refused product nor the off-sale 乌龙茶 entered the
            // list.
            Assert.Equal(2, merchandise.MerchandiseListRowCount);
            string greenTea = Id(merchandise, "绿茶", "000002");
            Assert.True(merchandise.MerchandiseIDExist(greenTea));
            Assert.Equal(4m, merchandise.GetPrice(greenTea));
            Assert.Equal("瓶", merchandise.GetUnit(greenTea));
            // An ID that the list does not hold gives no price and no unit.
            decimal cost = 1m, price = 1m, minPrice = 1m;
            merchandise.GetPrice("不存在", ref cost, ref price, ref minPrice);
            Assert.Equal(new[] { 0m, 0m, 0m, 0m, 0m }, new[] { cost, price, minPrice, merchandise.GetPrice("不存在"), merchandise.GetRefCost("不存在") });
            Assert.Equal("", merchandise.GetUnit("不存在"));
            // The show name is code, " - ", name, then the specification in brackets.
            Assert.Equal("000002 - 绿茶 [ 500ml ]", merchandise.GetMerchandiseShowName(greenTea));

            ClassMerchandiseInfo reader = new ClassMerchandiseInfo(parameter);
            DataSet all = new DataSet();
            DataSet[] lists = new DataSet[7];
            LoadAll(reader, all, lists);
            Assert.Equal(Sorted("红茶", "绿茶", "乌龙茶"), Names(reader.MerchandiseListDS));
            Assert.Equal(greenTea, Row(reader.MerchandiseListDS, "绿茶")["商品内码"]);
            // Both products use the unit 瓶, so the unit list holds that one value.
            Assert.Equal(new[] { "瓶" }, lists[0].Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            Assert.True(all.Tables.Contains("商品基本信息"));
            DataSet notOnSale = new DataSet();
            Assert.True(reader.LoadNotSaleMerchandiseList(ref notOnSale, ref error), error);
            Assert.Equal(new[] { "乌龙茶" }, Names(notOnSale));
            DataSet units = new DataSet();
            Assert.True(reader.GetAllUnitFromMerchandiseList(ref units, ref error), error);
            Assert.Equal(1, units.Tables[0].Rows.Count);
        }

        [Fact]
        public void ProductIsUpdatedInTheListAndOnTheServer()
        {
            ClassSystemParameter parameter = Parameter("Update");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            // Builds the filtered view with "%" for both arguments; the update below must then
            // change the view as well as the full list.
            merchandise.GetMerchandiseListDSByCategory("%", "%");
            string error = "";
            Assert.True(Update(merchandise, "红茶", "红茶王", "000001", "000011", 4.5m, "正在销售", ref error), error);
            Assert.Equal(4.5m, Row(merchandise.MerchandiseListDS, "红茶王")["零售价"]);
            Assert.Equal("000011", Row(merchandise.MerchandiseListDSByFilter, "红茶王")["商品编号"]);
            // 红茶 no longer exists after the rename, so this update is refused with the expected
            // code.
            Assert.False(Update(merchandise, "红茶", "红茶", "000001", "000001", 1m, "正在销售", ref error));
            Assert.Contains("0503111422", error);
            error = "";
            // Another product's name and code are refused by the server.
            Assert.False(Update(merchandise, "绿茶", "红茶王", "000002", "000011", 1m, "正在销售", ref error));
            Assert.Contains("0503111420", error);

            error = "";
            // Edits a copy so the view itself is unchanged until UpdateMerchandiseInfoByDS applies
            // the change.
            DataSet edited = merchandise.MerchandiseListDSByFilter.Copy();
            Row(edited, "绿茶")["说明"] = "新茶";
            Assert.True(merchandise.UpdateMerchandiseInfoByDS(edited, ref error), error);
            Assert.Equal("新茶", Row(merchandise.MerchandiseListDS, "绿茶")["说明"]);

            DataSet stored = Loaded(parameter).MerchandiseListDS;
            Assert.Equal("000011", Row(stored, "红茶王")["商品编号"]);
            Assert.Equal(4.5m, Row(stored, "红茶王")["零售价"]);
            Assert.Equal("新茶", Row(stored, "绿茶")["说明"]);
            // The stored raw specification is sent, not the combined text of the list view.
            Assert.Equal("500ml", Row(stored, "绿茶")["规格"]);
        }

        [Fact]
        public void PricesAndGiftSettingsAreChanged()
        {
            ClassSystemParameter parameter = Parameter("Prices");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string redTea = Id(merchandise, "红茶", "000001");
            string greenTea = Id(merchandise, "绿茶", "000002");
            string error = "";
            Assert.True(merchandise.UpdateRetailPrice(redTea, 3.5m, ref error), error);
            // Sets 绿茶's retail price to 6, minimum price to 5, the points flag to 是 and the points
            // unit price to 2; the reload checks each value on the server.
            Assert.True(merchandise.UpdateMerchandisePriceInfo(greenTea, 6m, 5m, "是", 2m, ref error), error);
            Assert.True(merchandise.UpdatePresentState(greenTea, "是", ref error), error);
            Assert.True(merchandise.UpdatePresentRequireIntegral(greenTea, 100m, ref error), error);
            // An ID that is not stored gives an error containing 不存在, which means "does not
            // exist".
            Assert.False(merchandise.UpdateRetailPrice("M999999", 1m, ref error));
            Assert.Contains("不存在", error);
            Assert.False(merchandise.UpdatePresentState("M999999", "是", ref error));
            Assert.Contains("0703301717", error);
            decimal price = 0, minPrice = 0;
            merchandise.GetPrice(greenTea, ref price, ref minPrice);
            Assert.Equal(new[] { 6m, 5m }, new[] { price, minPrice });
            Assert.Equal(3.5m, merchandise.GetPrice(redTea));

            DataSet stored = Loaded(parameter).MerchandiseListDS;
            Assert.Equal(3.5m, Row(stored, "红茶")["零售价"]);
            DataRow green = Row(stored, "绿茶");
            // The six column values are compared in the same order as the names listed after them.
            Assert.Equal(new object[] { 6m, 5m, "是", 2m, "是", 100m }, new[] { "零售价", "最低售价", "是否积分", "积分单价", "是否为赠品", "抵扣积分" }.Select(c => green[c]).ToArray());
        }

        [Fact]
        public void ProductIsDeletedOrRetiredAndReactivated()
        {
            ClassSystemParameter parameter = Parameter("Delete");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string error = "";
            Assert.True(Add(merchandise, "花茶", "000003", "P0001", 5m, "HUAC", "正在销售", ref error), error);
            merchandise.GetMerchandiseListDSByCategory("%", "%");
            string greenTea = Id(merchandise, "绿茶", "000002");
            // 绿茶 has stock, so the server only retires it.
            DataTable balances = Table("商品库存余额", "商品内码", "仓库", "数量余额#");
            balances.Rows.Add(greenTea, "总仓", 10m);
            Store(parameter, balances);

            Assert.True(merchandise.MerchandiseCanBeDeleted("红茶", "000001", ref error), error);
            Assert.False(merchandise.MerchandiseCanBeDeleted("绿茶", "000002", ref error));
            // The refusal comes from the stock, not from a failure, so the error text stays empty.
            Assert.Equal("", error);
            Assert.True(merchandise.MerchandiseListDelete("红茶", "000001", ref error), error);
            Assert.False(merchandise.MerchandiseListShortNameExist("红茶"));
            // A deleted product has no state, so an empty string comes back.
            Assert.Equal("", merchandise.GetMerchandiseState("红茶", "000001", ref error));
            // Deleting by ID keeps 绿茶 in the full list marked 否 in 是否正在经营, but drops it from the
            // filtered view.
            Assert.True(merchandise.MerchandiseListDelete(greenTea, ref error), error);
            Assert.Equal("否", Row(merchandise.MerchandiseListDS, "绿茶")["是否正在经营"]);
            Assert.Null(Row(merchandise.MerchandiseListDSByFilter, "绿茶"));
            Assert.Equal("否", merchandise.GetMerchandiseState("绿茶", "000002", ref error));
            // 红茶 is already gone, so deleting it again fails with the expected code.
            Assert.False(merchandise.MerchandiseListDelete("红茶", "000001", ref error));
            Assert.Contains("0503111158", error);

            error = "";
            Assert.True(merchandise.MerchandiseListDisable("花茶", "000003", ref error), error);
            Assert.Equal("否", merchandise.GetMerchandiseState("花茶", "000003", ref error));
            // Reactivating also puts 花茶 in category P0002, which the next checks confirm.
            Assert.True(merchandise.MerchandiseListEnable("花茶", "000003", "P0002", ref error), error);
            Assert.Equal("是", merchandise.GetMerchandiseState("花茶", "000003", ref error));
            Assert.Equal("P0002", merchandise.GetMerchandiseCategoryCode("花茶", "000003"));
            // The reload keeps retired 绿茶 and reactivated 花茶; deleted 红茶 is gone from the server.
            Assert.Equal(Sorted("绿茶", "花茶"), Names(Loaded(parameter).MerchandiseListDS));
        }

        [Fact]
        public void ProductIsTakenOffSaleAndPutBackOnSale()
        {
            ClassSystemParameter parameter = Parameter("SaleState");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            merchandise.GetMerchandiseListDSByCategory("%", "%");
            string error = "";
            // Taking 绿茶 off sale removes it from both the full list and the filtered view.
            Assert.True(merchandise.UpdateMerchandiseNotSale("绿茶", "000002", ref error), error);
            Assert.Equal(new[] { "红茶" }, Names(merchandise.MerchandiseListDS));
            Assert.Equal(new[] { "红茶" }, Names(merchandise.MerchandiseListDSByFilter));
            // A product already off sale cannot be taken off sale again; the error carries the
            // expected code.
            Assert.False(merchandise.UpdateMerchandiseNotSale("绿茶", "000002", ref error));
            Assert.Contains("0812101322", error);

            error = "";
            DataSet notOnSale = new DataSet();
            Assert.True(merchandise.LoadNotSaleMerchandiseList(ref notOnSale, ref error), error);
            Assert.Equal(new[] { "绿茶" }, Names(notOnSale));
            // The row comes from the off-sale set just loaded, which holds only 绿茶.
            Assert.True(merchandise.UpdateMerchandiseOnSale(notOnSale.Tables[0].Rows[0], ref error), error);
            Assert.Equal(Sorted("红茶", "绿茶"), Names(merchandise.MerchandiseListDS));
            Assert.True(merchandise.LoadNotSaleMerchandiseList(ref notOnSale, ref error), error);
            Assert.Equal(0, notOnSale.Tables[0].Rows.Count);
        }

        [Fact]
        public void ProductsAreDecodedByBarcodeCodeNameAndMnemonic()
        {
            ClassSystemParameter parameter = Parameter("Decode");
            ClassMerchandiseInfo writer = WithTwoProducts(parameter);
            string error = "";
            Assert.True(Add(writer, "乌龙茶", "000003", "P0001", 6m, "WLC", "暂不销售", ref error), error);
            Assert.True(Add(writer, "O'Tea", "000004", "P0001", 6m, "OT", "正在销售", ref error), error);
            ClassMerchandiseInfo merchandise = Loaded(parameter);

            // The barcode is "690" plus the code, as Add builds it.
            Assert.Equal("绿茶", merchandise.MerchandiseListDecode("690000002")["商品名称"]);
            Assert.Equal("红茶", merchandise.MerchandiseListDecode("000001")["商品名称"]);
            Assert.Equal("绿茶", merchandise.MerchandiseListDecode("绿茶")["商品名称"]);
            // The lowercase "hc" matches 红茶's aid code HC.
            Assert.Equal("红茶", merchandise.MerchandiseListDecode("hc")["商品名称"]);
            Assert.Equal("红茶", merchandise.MerchandiseListDecode("000001 - 红茶 [ 500ml ]")["商品名称"]);
            // Text mode: every word must appear.
            Assert.Equal("绿茶", merchandise.MerchandiseListDecode("绿 0000", false)["商品名称"]);
            // A code that no product has gives null.
            Assert.Null(merchandise.MerchandiseListDecode("999999"));
            // A product not on sale is never decoded, although it is in the list.
            Assert.NotNull(Row(merchandise.MerchandiseListDS, "乌龙茶"));
            Assert.Null(merchandise.MerchandiseListDecode("690000003"));
            Assert.Null(merchandise.MerchandiseListDecode("000003 - 乌龙茶 [ 500ml ]"));
            // A quote in the typed text is matched as text.
            DataRow oTea = merchandise.MerchandiseListDecode("O'Tea");
            Assert.Equal("000004", oTea["商品编号"]);
            // Assert.Same checks that text mode returns the very same DataRow object, not an equal
            // copy.
            Assert.Same(oTea, merchandise.MerchandiseListDecode("o' tea", false));
            // Given a list and text, this returns the matching product's ID rather than its row.
            Assert.Equal(oTea["商品内码"], merchandise.MerchandiseListDecodeDeleted(merchandise.MerchandiseListDS, "o'"));
            // A lone quote as the filter text selects only the product whose name contains one.
            merchandise.GetMerchandiseListDSByFilter("%", "'");
            Assert.Equal(new[] { "O'Tea" }, Names(merchandise.MerchandiseListDSByFilter));
        }

        [Fact]
        public void StockAlertsAreSavedAndChecked()
        {
            ClassSystemParameter parameter = Parameter("Alerts");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string redTea = Id(merchandise, "红茶", "000001");
            string error = "";
            // Starting at true shows that the check sets the flag to false when nothing is found.
            bool alert = true;
            Assert.True(merchandise.CheckIsHaveMerchandiseAlert(ref alert, ref error), error);
            Assert.False(alert);
            Assert.True(merchandise.CheckIsHaveMerchandiseDeadlineAlert(ref alert, ref error), error);
            Assert.False(alert);

            DataSet settings = new DataSet();
            DataTable table = settings.Tables.Add("商品仓库预警");
            table.Columns.Add("商品内码");
            table.Columns.Add("仓库");
            table.Columns.Add("预警数量", typeof(decimal));
            table.Rows.Add(redTea, "总仓", 5m);
            table.Rows.Add(redTea, "门店一", 2m);
            Assert.True(merchandise.SaveMerchandiseWarehouseAlertSet(settings, ref error), error);
            Assert.True(merchandise.LoadMerchandiseWarehouseAlertDS(ref error), error);
            // The two stored thresholds come back in the order they were saved, 5 and then 2.
            Assert.Equal(new[] { 5m, 2m }, merchandise.merchandiseWarehouseAlertDS.Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r["预警数量"]).ToArray());

            DataTable alerts = Table("商品库存报警", "商品内码", "商品名称", "仓库", "数量余额#");
            // The alert row holds the full show name, which RebuildMerchandiseNameOnlyName later
            // cuts down to the bare name.
            alerts.Rows.Add(redTea, "000001 - 红茶 [ 500ml ]", "总仓", 1m);
            Store(parameter, alerts);
            DataTable expiring = Table("商品过期报警", "商品内码", "商品名称");
            expiring.Rows.Add(redTea, "红茶");
            Store(parameter, expiring);
            Assert.True(merchandise.CheckIsHaveMerchandiseAlert(ref alert, ref error), error);
            Assert.True(alert);
            // The flag is reset to false so the check has to set it back to true.
            alert = false;
            Assert.True(merchandise.CheckIsHaveMerchandiseDeadlineAlert(ref alert, ref error), error);
            Assert.True(alert);
            DataSet found = new DataSet();
            Assert.True(merchandise.LoadMerchandiseWarehouseAlertInfo(ref found, ref error), error);
            // Replaces the show name "000001 - 红茶 [ 500ml ]" in the loaded rows with just 红茶.
            merchandise.RebuildMerchandiseNameOnlyName(ref found, ref error);
            Assert.Equal("红茶", found.Tables[0].Rows.Cast<DataRow>().Single()["商品名称"]);
        }

        [Fact]
        public void PriceChangeBillsAreKept()
        {
            ClassSystemParameter parameter = Parameter("PriceBills");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string redTea = Id(merchandise, "红茶", "000001");
            string greenTea = Id(merchandise, "绿茶", "000002");
            DateTime date = new DateTime(2024, 3, 5);
            string error = "";
            string bill = "";
            // Gets a fresh bill number, which both insert calls below share.
            Assert.True(merchandise.GetNewModifyPriceBillID(ref bill, ref error), error);
            Assert.True(merchandise.InsertModifyPriceBill(bill, date, redTea, 3m, 3.5m, "", "张三", "admin", ref error), error);
            Assert.True(merchandise.InsertModifyPriceBill(bill, date, greenTea, 4m, 4.5m, "", "张三", "admin", ref error), error);
            // The same product twice in one bill is refused with a message containing 已存在, which
            // means "already exists".
            Assert.False(merchandise.InsertModifyPriceBill(bill, date, redTea, 3m, 3.9m, "", "张三", "admin", ref error));
            Assert.Contains("已存在", error);
            error = "";
            bool exists = false;
            Assert.True(merchandise.CheckModifyIDDup(bill, ref exists, ref error), error);
            Assert.True(exists);
            string next = "";
            Assert.True(merchandise.GetNewModifyPriceBillID(ref next, ref error), error);
            // Once the bill number is stored, the next number handed out is a different one.
            Assert.NotEqual(bill, next);
            // Changes 红茶's new price on the bill to 3.8; the loaded bill rows show 3.8, not 3.5.
            Assert.True(merchandise.UpdateModifyPriceBill(bill, date, redTea, 3m, 3.8m, "改价", "张三", "admin", ref error), error);

            DataSet bills = new DataSet();
            // The date range covers the bill date, so both product rows come back.
            Assert.True(merchandise.LoadModifyPriceDS(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), ref bills, ref error), error);
            Assert.Equal(2, bills.Tables[0].Rows.Count);
            Assert.Equal(3.8m, bills.Tables[0].Select("商品内码='" + redTea + "'").Single()["新价格"]);
            // A range after the bill date returns an empty table, not a failure.
            Assert.True(merchandise.LoadModifyPriceDS(new DateTime(2024, 4, 1), new DateTime(2024, 4, 30), ref bills, ref error), error);
            Assert.Equal(0, bills.Tables[0].Rows.Count);

            Assert.True(merchandise.DeleteMerchandiseModifyPrice(bill, ref error), error);
            Assert.True(merchandise.CheckModifyIDDup(bill, ref exists, ref error), error);
            Assert.False(exists);
            // A bill that was already deleted cannot be deleted again.
            Assert.False(merchandise.DeleteMerchandiseModifyPrice(bill, ref error));
        }

        [Fact]
        public void TwoProductsAreCombined()
        {
            ClassSystemParameter parameter = Parameter("Combine");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string origin = Id(merchandise, "红茶", "000001");
            string last = Id(merchandise, "绿茶", "000002");
            DataTable stored = Table("商品单据", "单据类型", "单据编号", "单据日期@", "商品内码", "商品名称");
            stored.Rows.Add("销售单", "XS0001", new DateTime(2024, 1, 2), origin, "红茶");
            stored.Rows.Add("进货单", "JH0001", new DateTime(2024, 1, 3), origin, "红茶");
            stored.Rows.Add("销售单", "XS0002", new DateTime(2024, 1, 4), last, "绿茶");
            Store(parameter, stored);

            string error = "";
            DataSet bills = new DataSet();
            // Two of the three stored bills name 红茶, so two rows come back.
            Assert.True(merchandise.LoadMerchandiseCombineAllBill(ref bills, origin, ref error), error);
            Assert.Equal(2, bills.Tables[0].Rows.Count);
            foreach (DataRow bill in bills.Tables[0].Rows)
            {
                // Each of 红茶's bills is moved over to 绿茶, using the bill's type, number and date
                // as stored.
                Assert.True(merchandise.CombineMerchandiseAndRebuildBook(bill["单据类型"].ToString(), bill["单据编号"].ToString(), (DateTime)bill["单据日期"], origin, last, "绿茶", ref error), error);
            }
            // XS0001 no longer names 红茶 after the move, so combining it again fails with a message
            // containing 不存在.
            Assert.False(merchandise.CombineMerchandiseAndRebuildBook("销售单", "XS0001", new DateTime(2024, 1, 2), origin, last, "绿茶", ref error));
            Assert.Contains("不存在", error);

            error = "";
            Assert.True(merchandise.LoadMerchandiseCombineAllBill(ref bills, origin, ref error), error);
            Assert.Equal(0, bills.Tables[0].Rows.Count);
            Assert.True(merchandise.LoadMerchandiseCombineAllBill(ref bills, last, ref error), error);
            // 绿茶 now has its own bill plus the two taken over from 红茶.
            Assert.Equal(3, bills.Tables[0].Rows.Count);
            // With no bill left, the original product can really be deleted.
            Assert.True(merchandise.MerchandiseCanBeDeleted("红茶", "000001", ref error), error);
        }

        [Fact]
        public void DeletingByAnIdGivenInLowerCaseFindsTheProduct()
        {
            ClassSystemParameter parameter = Parameter("LowerCaseId");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string id = Id(merchandise, "红茶", "000001");
            // The ID must contain letters, or the lowercase form would prove nothing.
            Assert.NotEqual(id, id.ToLowerInvariant());
            string error = "";
            Assert.True(merchandise.MerchandiseListDelete(id.ToLowerInvariant(), ref error), error);
            Assert.Equal(new[] { "绿茶" }, Names(merchandise.MerchandiseListDS));
            // A fresh load shows the deletion reached the server, not just the local list.
            Assert.Equal(new[] { "绿茶" }, Names(Loaded(parameter).MerchandiseListDS));
        }

        [Fact]
        public void PriceAndSaleStateChangesFollowTheStoredProductWithOrWithoutAView()
        {
            ClassSystemParameter parameter = Parameter("OffSaleRename");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string redTea = Id(merchandise, "红茶", "000001");
            string error = "";
            // A product stored without a cost gives 0, whatever the caller held.
            Row(merchandise.MerchandiseListDS, "红茶")["参考进价"] = DBNull.Value;
            // Cost starts at 99, so getting back 0 shows it is overwritten. Price 3 and minimum
            // 2.7 come from Add's price and price times 0.9.
            decimal cost = 99m, price = 0, minPrice = 0;
            merchandise.GetPrice(redTea, ref cost, ref price, ref minPrice);
            Assert.Equal(new[] { 0m, 3m, 2.7m }, new[] { cost, price, minPrice });
            // Off sale and back before any view is built.
            Assert.True(merchandise.UpdateMerchandiseNotSale("绿茶", "000002", ref error), error);
            DataSet notOnSale = new DataSet();
            Assert.True(merchandise.LoadNotSaleMerchandiseList(ref notOnSale, ref error), error);
            Assert.True(merchandise.UpdateMerchandiseOnSale(notOnSale.Tables[0].Rows[0], ref error), error);
            // After going off sale and back, a decode finds 绿茶 on sale again.
            Assert.Equal("正在销售", merchandise.MerchandiseListDecode("000002")["销售状态"]);

            merchandise.GetMerchandiseListDSByCategory("%", "%");
            // 绿茶 is renamed and taken off sale in one update.
            Assert.True(Update(merchandise, "绿茶", "绿茶王", "000002", "000002", 4m, "暂不销售", ref error), error);
            Assert.Equal(new[] { "红茶" }, Names(merchandise.MerchandiseListDS));
            Assert.Equal(new[] { "红茶" }, Names(merchandise.MerchandiseListDSByFilter));
            Assert.Equal("红茶", merchandise.MerchandiseListDecode("000001")["商品名称"]);
            Assert.True(merchandise.LoadNotSaleMerchandiseList(ref notOnSale, ref error), error);
            Assert.Equal(new[] { "绿茶王" }, Names(notOnSale));
        }

        [Fact]
        public void UpdatesWithOrWithoutAFilteredViewKeepTheViewInStep()
        {
            ClassSystemParameter parameter = Parameter("FilteredView");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string error = "";
            // No filtered view has been built yet.
            Assert.True(Update(merchandise, "红茶", "红茶", "000001", "000001", 5m, "正在销售", ref error), error);
            Assert.True(Add(merchandise, "乌龙茶", "000003", "P0001", 6m, "WLC", "正在销售", ref error), error);
            // The view holds only category P0001, with "%" as the first argument.
            merchandise.GetMerchandiseListDSByCategory("%", "P0001");
            // 红茶 moves from the viewed category P0001 to P0002 and leaves the view.
            Assert.True(merchandise.MerchandiseListUpdate("红茶", "红茶", "000001", "000001", "P0001", "P0002", "瓶", "", "", "500ml", "", "", "", "否", "否", 0m, 3m, 5m, 4m,
                "否", 0m, 0m, "690000001", "", "", "否", "否", "", "否", "", "", "正在销售", "否", ref error), error);
            // 红茶 left the view, so 绿茶 and 乌龙茶 remain.
            Assert.Equal(2, merchandise.MerchandiseListRowCountByFilter);
            Assert.True(Add(merchandise, "黑茶", "000004", "P0001", 7m, "HC2", "正在销售", ref error), error);
            // A new product in the viewed category joins the view as soon as it is added.
            Assert.Equal(Sorted("绿茶", "乌龙茶", "黑茶"), Names(merchandise.MerchandiseListDSByFilter));
        }

        [Fact]
        public void RetiringAndReactivatingFindTheProductByNameAndCode()
        {
            ClassSystemParameter parameter = Parameter("RetireCode");
            ClassMerchandiseInfo merchandise = WithTwoProducts(parameter);
            string error = "";
            // A second 绿茶 with another code, so lookups must use both the name and the code.
            Assert.True(Add(merchandise, "绿茶", "000005", "P0001", 5m, "LC5", "正在销售", ref error), error);
            string id = Id(merchandise, "绿茶", "000005");
            Assert.True(merchandise.MerchandiseListDisable("绿茶", "000005", ref error), error);
            // Sorted by code, 000002 stays active (是) and only 000005 is retired (否).
            Assert.Equal(new[] { "是", "否" }, merchandise.MerchandiseListDS.Tables[0].Select("商品名称='绿茶'", "商品编号").Select(r => r["是否正在经营"].ToString()).ToArray());
            // Retiring keeps the product's ID, so the same ID is found by name and code.
            Assert.Equal(id, Id(merchandise, "绿茶", "000005"));
            // Reactivated before any view is built.
            Assert.True(merchandise.MerchandiseListEnable("绿茶", "000005", "P0001", ref error), error);

            Assert.True(merchandise.MerchandiseListDisable("红茶", "000001", ref error), error);
            // The view is built with "是" as its first argument, unlike the "%" used in other
            // tests.
            merchandise.GetMerchandiseListDSByCategory("是", "%");
            Assert.True(merchandise.MerchandiseListEnable("红茶", "000001", "P0001", ref error), error);
            // The reactivated 红茶 shows in that view with the same ID the full list gives.
            Assert.Equal(Id(merchandise, "红茶", "000001"), Row(merchandise.MerchandiseListDSByFilter, "红茶")["商品内码"]);
        }
    }
}
