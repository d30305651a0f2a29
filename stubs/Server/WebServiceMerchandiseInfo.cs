// Stand-in for the backend's WebServiceMerchandiseInfo web service (WebServiceMerchandiseInfo.asmx):
// the products and the category tree of ClassMerchandiseInfo.
// - 商品基本信息: one row per product, key 商品内码 (new ones get "M" and six digits), with the columns
//   that ClassMerchandiseInfo's cache reads; 商品内码 is matched ignoring case (as the backend's SQL
//   Server does). A product is deleted only when no other table of the user holds its 商品内码 in a
//   column of that name (a bill line, a stock balance, ...); otherwise it is retired (是否正在经营 "否").
// - 商品类别信息 (用户编号, 商品类别, 类别编号, 说明, 分类全称), key 类别编号; a code's subcategories are the
//   codes that start with it.
// - 商品仓库预警设置: the table last saved by SaveMerchandiseWarehouseAlertSet.
// - 商品库存报警 and 商品过期报警: the products to alert on (商品内码, 商品名称, ...), stored by tests
//   through StandIn; the checks tell whether rows are stored.
// - 商品跟踪价格 (商品内码, 往来单位名称, 跟踪价格), stored by tests through StandIn.
// - 商品调价单 (用户编号, 调价单编号, 调价日期, 商品内码, 原价格, 新价格, 说明, 经手人, 操作员), key 调价单编号 and 商品内码.
// - Units, colours, vendors, sizes, brands, models and specifications are the distinct values of the
//   product columns of those names.
// GetMerchandiseListIncremental is not served: its only caller is never called.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseInfo : WebService
    {
        private const string ProductTable = "商品基本信息";
        private const string Numbers = ",预警数量,参考进价,零售价,最低售价,积分单价,积分比率,抵扣积分,总库存数量,";
        private const string ProductColumns = "用户编号,商品内码,商品名称,商品编号,商品类别,计量单位,尺码,颜色,规格,型号,厂商,品牌,是否预警库存数量,预警数量,可拆,主子类别,参考进价,零售价,最低售价,是否积分,积分单价,积分比率,"
            + "条形码,店内码,助记码,是否管理序列号,是否称重,PLU,服务类商品,说明,是否正在经营,图片位置,销售状态,是否预警过期,是否为赠品,抵扣积分,总库存数量";
        // The columns that InsertMerchandiseInfo20121215 and UpdateMerchandiseInfo20121215 set, in their parameter order.
        private const string InsertColumns = "商品名称,商品编号,商品类别,计量单位,尺码,颜色,规格,型号,厂商,品牌,是否预警库存数量,预警数量,可拆,主子类别,参考进价,零售价,最低售价,是否积分,积分单价,积分比率,条形码,店内码,助记码,是否管理序列号,是否称重,PLU,服务类商品,说明,图片位置,销售状态,是否预警过期";
        private const string UpdateColumns = "商品名称,商品编号,商品类别,计量单位,尺码,颜色,规格,型号,厂商,品牌,可拆,是否预警库存数量,预警数量,参考进价,零售价,最低售价,是否积分,积分单价,积分比率,条形码,店内码,助记码,是否管理序列号,是否称重,PLU,服务类商品,说明,图片位置,销售状态,是否预警过期";
        private const string BillKey = "调价单编号,商品内码";

        private static DataTable Products(string uis)
        {
            return Store.Table(uis, ProductTable, ProductColumns.Split(',').Select(c => new DataColumn(c, Numbers.Contains("," + c + ",") ? typeof(decimal) : typeof(string))).ToArray());
        }

        private static DataTable Categories(string uis)
        {
            return Store.Table(uis, "商品类别信息", new DataColumn("用户编号"), new DataColumn("商品类别"), new DataColumn("类别编号"), new DataColumn("说明"), new DataColumn("分类全称"));
        }

        private static DataTable Bills(string uis)
        {
            return Store.Table(uis, "商品调价单", new DataColumn("用户编号"), new DataColumn("调价单编号"), new DataColumn("调价日期", typeof(DateTime)), new DataColumn("商品内码"),
                new DataColumn("原价格", typeof(decimal)), new DataColumn("新价格", typeof(decimal)), new DataColumn("说明"), new DataColumn("经手人"), new DataColumn("操作员"));
        }

        // A stored table of this name, or an empty one when none is stored.
        private static DataTable Stored(string uis, string name)
        {
            return Store.Data(uis).Tables[name] ?? new DataTable(name);
        }

        // The product with this 商品内码 (ignoring case); null and a message when there is none.
        private static DataRow Product(string uis, string id, ref string error)
        {
            DataRow row = Products(uis).Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(r["商品内码"].ToString(), id, StringComparison.OrdinalIgnoreCase));
            error = row == null ? ProductTable + "中商品内码为" + id + "的记录不存在" : "";
            return row;
        }

        // The product with this name and code; null and a message when there is none.
        private static DataRow Product(string uis, string name, string code, ref string error)
        {
            DataRow[] rows = Store.Find(Products(uis), "商品名称,商品编号", name, code);
            error = rows.Length == 0 ? ProductTable + "中商品名称,商品编号为" + name + "," + code + "的记录不存在" : "";
            return rows.Length == 0 ? null : rows[0];
        }

        // Sets the comma-separated columns to the values and accepts the change; returns error == "".
        private static bool Set(DataRow row, string error, string columns, params object[] values)
        {
            if (row != null)
            {
                string[] names = columns.Split(',');
                for (int i = 0; i < names.Length; i++)
                {
                    row[names[i]] = values[i] ?? (object)DBNull.Value;
                }
                row.Table.AcceptChanges();
            }
            return error == "";
        }

        // Whether another table of the user holds the product's 商品内码.
        private static bool Used(string uis, DataRow product)
        {
            string id = product["商品内码"].ToString();
            return Store.Data(uis).Tables.Cast<DataTable>().Any(t => t != product.Table && t.Columns.Contains("商品内码")
                && t.Rows.Cast<DataRow>().Any(r => string.Equals(r["商品内码"].ToString(), id, StringComparison.OrdinalIgnoreCase)));
        }

        // The distinct values of one product column, in a table named after it.
        private static DataSet Distinct(string uis, string column)
        {
            DataTable table = new DataTable(column);
            table.Columns.Add(column);
            foreach (string value in Products(uis).Rows.Cast<DataRow>().Select(r => r[column].ToString()).Where(v => v != "").Distinct())
            {
                table.Rows.Add(value);
            }
            return Store.Result(table);
        }

        private static DataSet Rows(DataTable table, Func<DataRow, bool> which)
        {
            return Store.Result(Store.Copy(table, table.Rows.Cast<DataRow>().Where(which).ToArray()));
        }

        [WebMethod]
        public bool DeleteMerchandiseInfo(string UserInfoString, string merchandiseID, ref bool match, ref string ErrorMessage)
        {
            DataRow row = Product(UserInfoString, merchandiseID, ref ErrorMessage);
            match = row != null && !Used(UserInfoString, row);
            if (match)
            {
                row.Table.Rows.Remove(row);
            }
            return Set(match ? null : row, ErrorMessage, "是否正在经营", "否");
        }

        [WebMethod]
        public bool InsertMerchandiseInfo20121215(string UserInfoString, string ShortName, string MerchandiseCode, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string AlertString, decimal AlertAmount, string AllowApart, string MainSubType, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, string deadlineAlert, ref string merchandiseID, ref string ErrorMessage)
        {
            DataRow row = Products(UserInfoString).NewRow();
            Set(row, "", InsertColumns, ShortName, MerchandiseCode, Category, Unit, Size, Color, Specification, Model, Vendor, Band, AlertString, AlertAmount, AllowApart, MainSubType, RefCost, RetailPrice, MinPrice,
                IntegralStateString, IntegralPrice, IntegralRate, BarCode, StorageCode, AidCode, ManageSN, weightSellMerchandise, PLU, serviceMerchandise, Memo, PicURL, SaleState, deadlineAlert);
            return Add(UserInfoString, row, ref merchandiseID, ref ErrorMessage);
        }

        // Adds the product row under a new 商品内码 unless its name and code are taken.
        private static bool Add(string uis, DataRow row, ref string merchandiseID, ref string ErrorMessage)
        {
            int number;
            int last = row.Table.Rows.Cast<DataRow>().Select(r => int.TryParse(r["商品内码"].ToString().TrimStart('M'), out number) ? number : 0).DefaultIfEmpty(0).Max();
            Set(row, "", "用户编号,商品内码,是否正在经营", new ClassUserInfo(uis).UserID, "M" + (last + 1).ToString("000000"), "是");
            ErrorMessage = Store.Insert(row.Table, "商品名称,商品编号", row);
            merchandiseID = ErrorMessage == "" ? row["商品内码"].ToString() : "";
            return ErrorMessage == "";
        }

        // The first row of paraDS's first table gives the product's columns (same names); categoryCode is its 商品类别.
        [WebMethod]
        public bool ImportOneMerchandiseInfo(string UserInfoString, DataSet paraDS, string MerchandiseShowName, ref string MerchandiseID, ref string categoryCode, ref string ErrorMessage)
        {
            DataRow row = Products(UserInfoString).NewRow();
            foreach (DataColumn column in paraDS.Tables[0].Columns.Cast<DataColumn>().Where(c => row.Table.Columns.Contains(c.ColumnName)))
            {
                row[column.ColumnName] = paraDS.Tables[0].Rows[0][column];
            }
            categoryCode = row["商品类别"].ToString();
            return Add(UserInfoString, row, ref MerchandiseID, ref ErrorMessage);
        }

        // Whether every name is a shop or warehouse in 仓库基本信息 (ServiceWarehouse's table).
        [WebMethod]
        public bool IsExistImportMerchandiseWarehouseInfo(string UserInfoString, string[] warehosueName, ref string ErrorMessage)
        {
            DataTable warehouses = Store.Table(UserInfoString, "仓库基本信息", new DataColumn("仓库简称"));
            string[] missing = (warehosueName ?? new string[0]).Where(n => Store.Find(warehouses, "仓库简称", n).Length == 0).ToArray();
            ErrorMessage = missing.Length == 0 ? "" : "仓库基本信息中仓库简称为" + string.Join(",", missing) + "的记录不存在";
            return ErrorMessage == "";
        }

        // Finds the product by its old name and code; the new name and code must not belong to another product.
        [WebMethod]
        public bool UpdateMerchandiseInfo20121215(string UserInfoString, string OldShortName, string ShortName, string OldCode, string newCode, string Category, string Unit, string Size, string Color, string Specification, string Model, string Vendor, string Band, string Apart, string Alertstring, decimal AlertAmount, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, string deadlineAlert, ref string ErrorMessage)
        {
            DataRow row = Product(UserInfoString, OldShortName, OldCode, ref ErrorMessage);
            if (row != null && Store.Find(row.Table, "商品名称,商品编号", ShortName, newCode).Any(r => r != row))
            {
                ErrorMessage = ProductTable + "中商品名称,商品编号为" + ShortName + "," + newCode + "的记录已存在";
            }
            return Set(ErrorMessage == "" ? row : null, ErrorMessage, UpdateColumns, ShortName, newCode, Category, Unit, Size, Color, Specification, Model, Vendor, Band, Apart, Alertstring, AlertAmount, RefCost, RetailPrice, MinPrice,
                IntegralStateString, IntegralPrice, IntegralRate, BarCode, StorageCode, AidCode, ManageSN, weightSellMerchandise, PLU, serviceMerchandise, Memo, PicURL, SaleState, deadlineAlert);
        }

        // The 跟踪价格 stored for the product and customer; 0 when none is stored.
        [WebMethod]
        public decimal GetMerchandiseTrackPrice(string UserInfoString, string merchandiseID, string customer, ref string ErrorMessage)
        {
            DataTable table = Stored(UserInfoString, "商品跟踪价格");
            DataRow row = table.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(r["商品内码"].ToString(), merchandiseID, StringComparison.OrdinalIgnoreCase) && r["往来单位名称"].ToString() == customer);
            ErrorMessage = "";
            return row == null ? 0 : Convert.ToDecimal(row["跟踪价格"]);
        }

        // Sets 是否正在经营 to State and 商品类别 to Category.
        [WebMethod]
        public bool UpdateMerchandiseState(string UserInfoString, string ShortName, string MerchandiseCode, string Category, bool isZiMerchandise, string State, ref string ErrorMessage)
        {
            return Set(Product(UserInfoString, ShortName, MerchandiseCode, ref ErrorMessage), ErrorMessage, "是否正在经营,商品类别", State, Category);
        }

        [WebMethod]
        public bool MerchandiseCanBeDeleted(string UserInfoString, string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            DataRow row = Product(UserInfoString, MerchandiseName, MerchandiseCode, ref ErrorMessage);
            return row != null && !Used(UserInfoString, row);
        }

        // 是否正在经营 of the product; "" when there is no such product.
        [WebMethod]
        public string GetMerchandiseState(string UserInfoString, string merchandiseName, string merchandiseCode, ref string ErrorMessage)
        {
            DataRow row = Product(UserInfoString, merchandiseName, merchandiseCode, ref ErrorMessage);
            ErrorMessage = "";
            return row == null ? "" : row["是否正在经营"].ToString();
        }

        [WebMethod]
        public DataSet GetMerchandiseCategory(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(Categories(UserInfoString));
        }

        [WebMethod]
        public bool InsertCategory(string UserInfoString, string Category, string CategoryID, string Memo, string categoryFullName, ref string ErrorMessage)
        {
            DataTable table = Categories(UserInfoString);
            DataRow row = table.NewRow();
            Set(row, "", "用户编号,商品类别,类别编号,说明,分类全称", new ClassUserInfo(UserInfoString).UserID, Category, CategoryID, Memo, categoryFullName);
            ErrorMessage = Store.Insert(table, "类别编号", row);
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool DeleteMerchandiseCategory(string UserInfoString, string Category, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(Categories(UserInfoString), "商品类别", Category);
            return ErrorMessage == "";
        }

        // The category named Category gets the code CategoryID and the memo.
        [WebMethod]
        public bool UpdateCategory(string UserInfoString, string Category, string CategoryID, string Memo, ref string ErrorMessage)
        {
            return Set(CategoryRow(UserInfoString, "商品类别", Category, ref ErrorMessage), ErrorMessage, "类别编号,说明", CategoryID, Memo);
        }

        // Renames the category OperatingCategory to NewCategory.
        [WebMethod]
        public bool TransCategory(string UserInfoString, string OperatingCategory, string NewCategory, ref string ErrorMessage)
        {
            return Set(CategoryRow(UserInfoString, "商品类别", OperatingCategory, ref ErrorMessage), ErrorMessage, "商品类别", NewCategory);
        }

        // Whether a product's 商品类别 is the category's code (or the name itself).
        [WebMethod]
        public bool CategoryUsed(string UserInfoString, string Category, ref string ErrorMessage)
        {
            string[] codes = Store.Find(Categories(UserInfoString), "商品类别", Category).Select(r => r["类别编号"].ToString()).Concat(new[] { Category }).ToArray();
            ErrorMessage = "";
            return Products(UserInfoString).Rows.Cast<DataRow>().Any(r => codes.Contains(r["商品类别"].ToString()));
        }

        [WebMethod]
        public DataSet GetAllUnitFromMerchandiseList(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Distinct(UserInfoString, "计量单位");
        }

        [WebMethod]
        public bool UpdatePresentState(string UserInfoString, string merchandiseID, string State, ref string ErrorMessage)
        {
            return Set(Product(UserInfoString, merchandiseID, ref ErrorMessage), ErrorMessage, "是否为赠品", State);
        }

        [WebMethod]
        public bool UpdatePresentRequireIntegral(string UserInfoString, string merchandiseID, decimal RequireIntegral, ref string ErrorMessage)
        {
            return Set(Product(UserInfoString, merchandiseID, ref ErrorMessage), ErrorMessage, "抵扣积分", RequireIntegral);
        }

        [WebMethod]
        public bool RenameCategory(string UserInfoString, string categoryCode, string newCategoryName, string newCategoryFullName, ref string errorMessage)
        {
            return Set(CategoryRow(UserInfoString, "类别编号", categoryCode, ref errorMessage), errorMessage, "商品类别,分类全称", newCategoryName, newCategoryFullName);
        }

        // Removes the category and its subcategories.
        [WebMethod]
        public bool DeleteCategory(string UserInfoString, string categoryCode, ref string ErrorMessage)
        {
            DataRow[] rows = Subtree(UserInfoString, categoryCode, ref ErrorMessage);
            foreach (DataRow row in rows)
            {
                row.Table.Rows.Remove(row);
            }
            return ErrorMessage == "";
        }

        // The source category and its subcategories become the next child of the target (newCategoryCode), their
        // full names and products following.
        [WebMethod]
        public bool MoveCategory(string UserInfoString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string newCategoryCode, ref string errorMessage)
        {
            DataRow[] rows = Subtree(UserInfoString, sourceCategoryCode, ref errorMessage);
            int number;
            int last = Categories(UserInfoString).Rows.Cast<DataRow>().Select(r => r["类别编号"].ToString())
                .Where(c => c.Length == targetCategoryCode.Length + 4 && c.StartsWith(targetCategoryCode, StringComparison.Ordinal) && int.TryParse(c.Substring(targetCategoryCode.Length), out number))
                .Select(c => int.Parse(c.Substring(targetCategoryCode.Length))).DefaultIfEmpty(0).Max();
            newCategoryCode = errorMessage == "" ? targetCategoryCode + (last + 1).ToString("0000") : "";
            // The full names lose the source's parent part ("A - " of "A - B") and get the target's full name in front.
            int parent = sourceCategoryFullName.LastIndexOf(" - ", StringComparison.Ordinal);
            foreach (DataRow row in rows)
            {
                Set(row, "", "类别编号,分类全称", newCategoryCode + row["类别编号"].ToString().Substring(sourceCategoryCode.Length),
                    targetCategoryFullName + " - " + row["分类全称"].ToString().Substring(parent < 0 ? 0 : parent + 3));
            }
            string newCode = newCategoryCode;
            MoveProducts(UserInfoString, rows.Length == 0 ? null : sourceCategoryCode, code => newCode + code.Substring(sourceCategoryCode.Length));
            return errorMessage == "";
        }

        // The products of the source category and its subcategories go to the target; those categories are removed.
        [WebMethod]
        public bool CombinationCategory(string UserInfoString, string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string errorMessage)
        {
            MoveProducts(UserInfoString, sourceCategoryCode, code => targetCategoryCode);
            return DeleteCategory(UserInfoString, sourceCategoryCode, ref errorMessage);
        }

        // merchandiseNames holds "商品编号\商品名称\商品编号\商品名称..."; those products get the category.
        [WebMethod]
        public bool UpdateMerchandiseCategory(string UserInfoString, string merchandiseNames, string categoryCode, ref string errorMessage)
        {
            string[] parts = merchandiseNames.Split('\\');
            errorMessage = "";
            for (int i = 0; i + 1 < parts.Length; i += 2)
            {
                Set(Store.Find(Products(UserInfoString), "商品编号,商品名称", parts[i], parts[i + 1]).FirstOrDefault(), "", "商品类别", categoryCode);
            }
            return true;
        }

        // The attribute lists are derived from the products, so there is nothing to tidy.
        [WebMethod]
        public bool TidyUpMerchandiseAttribute(string UserInfoString, ref string errorMessage)
        {
            errorMessage = "";
            return true;
        }

        // Every product, the categories and the attribute lists, each in its ref DataSet and all together in the result.
        [WebMethod]
        public DataSet LoadAllMerchandiseInfo(string UserInfoString, ref DataSet MerchandiseListDS, ref DataSet CategoryListDS, ref DataSet MerchandiseUnitListDS, ref DataSet MerchandiseColorListDS, ref DataSet MerchandiseVendorListDS, ref DataSet MerchandiseSizeListDS, ref DataSet MerchandiseBandListDS, ref DataSet MerchandiseModelListDS, ref DataSet MerchandiseSpecificationListDS, ref string ErrorMessage)
        {
            MerchandiseListDS = Store.Result(Products(UserInfoString));
            CategoryListDS = Store.Result(Categories(UserInfoString));
            DataSet[] lists = "计量单位,颜色,厂商,尺码,品牌,型号,规格".Split(',').Select(c => Distinct(UserInfoString, c)).ToArray();
            MerchandiseUnitListDS = lists[0]; MerchandiseColorListDS = lists[1]; MerchandiseVendorListDS = lists[2]; MerchandiseSizeListDS = lists[3];
            MerchandiseBandListDS = lists[4]; MerchandiseModelListDS = lists[5]; MerchandiseSpecificationListDS = lists[6];
            ErrorMessage = "";
            return Store.Result(new[] { MerchandiseListDS, CategoryListDS }.Concat(lists).Select(ds => ds.Tables[0]).ToArray());
        }

        [WebMethod]
        public bool UpdateRetailPriceByMerchandise(string UserInfoString, string merchandiseID, decimal RetailPrice, ref string ErrorMessage)
        {
            return Set(Product(UserInfoString, merchandiseID, ref ErrorMessage), ErrorMessage, "零售价", RetailPrice);
        }

        [WebMethod]
        public bool UpdateMerchandisePriceInfo(string UserInfoString, string merchandiseID, decimal RetailPrice, decimal MinPrice, string IsIntegral, decimal IntegralPrice, ref string ErrorMessage)
        {
            return Set(Product(UserInfoString, merchandiseID, ref ErrorMessage), ErrorMessage, "零售价,最低售价,是否积分,积分单价", RetailPrice, MinPrice, IsIntegral, IntegralPrice);
        }

        // Each row of tempDS's first table overwrites the same-named columns of the product with its 商品内码.
        [WebMethod]
        public bool UpdateMerchandiseInfoByDS(string UserInfoString, DataSet tempDS, ref string ErrorMessage)
        {
            ErrorMessage = "";
            foreach (DataRow source in tempDS.Tables[0].Rows)
            {
                string error = "";
                DataRow row = Product(UserInfoString, source["商品内码"].ToString(), ref error);
                string[] columns = tempDS.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != "商品内码" && c != "用户编号" && row != null && row.Table.Columns.Contains(c)).ToArray();
                Set(row, "", string.Join(",", columns), columns.Select(c => source[c]).ToArray());
                ErrorMessage = ErrorMessage + error;
            }
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool UpdateMerchandiseSaleSate(string UserInfoString, string merchandiseID, string SaleState, ref string ErrorMessage)
        {
            return Set(Product(UserInfoString, merchandiseID, ref ErrorMessage), ErrorMessage, "销售状态", SaleState);
        }

        [WebMethod]
        public DataSet LoadNotSaleMerchandiseList(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Rows(Products(UserInfoString), r => r["销售状态"].ToString() == "暂不销售");
        }

        [WebMethod]
        public byte[] GetMerchandiseWarehouseAlertDS(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return ClassData.CompressDataSet(Store.Result(Stored(UserInfoString, "商品仓库预警设置")));
        }

        [WebMethod]
        public bool GetMerchandiseAlertDS(string UserInfoString, ref DataSet tempDS, ref string ErrorMessage)
        {
            tempDS = Store.Result(Stored(UserInfoString, "商品库存报警"));
            ErrorMessage = "";
            return true;
        }

        [WebMethod]
        public bool CheckIsHaveMerchandiseAlert(string UserInfoString, ref bool IsAlert, ref string ErrorMessage)
        {
            IsAlert = Stored(UserInfoString, "商品库存报警").Rows.Count > 0;
            ErrorMessage = "";
            return true;
        }

        // The rows of tempDS's first table replace the stored settings.
        [WebMethod]
        public bool SaveMerchandiseWarehouseAlertSet(string UserInfoString, DataSet tempDS, ref string ErrorMessage)
        {
            DataSet data = Store.Data(UserInfoString);
            if (data.Tables.Contains("商品仓库预警设置"))
            {
                data.Tables.Remove("商品仓库预警设置");
            }
            DataTable table = tempDS.Tables[0].Copy();
            table.TableName = "商品仓库预警设置";
            data.Tables.Add(table);
            data.AcceptChanges();
            ErrorMessage = "";
            return true;
        }

        [WebMethod]
        public bool CheckIsHaveMerchandiseDeadlineAlert(string UserInfoString, ref bool IsAlert, ref string errorMessage)
        {
            IsAlert = Stored(UserInfoString, "商品过期报警").Rows.Count > 0;
            errorMessage = "";
            return true;
        }

        // The bill lines dated from startDate to stopDate.
        [WebMethod]
        public bool GetModifyPriceDS(string UserInfoString, DateTime startDate, DateTime stopDate, ref DataSet tempDS, ref string ErrorMessage)
        {
            tempDS = Rows(Bills(UserInfoString), r => (DateTime)r["调价日期"] >= startDate && (DateTime)r["调价日期"] <= stopDate);
            ErrorMessage = "";
            return true;
        }

        // Removes every line of the bill.
        [WebMethod]
        public bool DeleteMerchandiseModifyPrice(string UserInfoString, string BillID, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(Bills(UserInfoString), "调价单编号", BillID);
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool CheckModifyPriceIDDup(string UserInfoString, string BillID, ref bool isExist, ref string ErrorMessage)
        {
            isExist = Store.Find(Bills(UserInfoString), "调价单编号", BillID).Length > 0;
            ErrorMessage = "";
            return true;
        }

        // "TJ" followed by one more than the largest number that follows it in a stored 调价单编号, in four digits or more.
        [WebMethod]
        public bool GetNewModifyPriceBillID(string UserInfoString, ref string newBillID, ref string ErrorMessage)
        {
            int number;
            int last = Bills(UserInfoString).Rows.Cast<DataRow>().Select(r => r["调价单编号"].ToString())
                .Select(id => id.StartsWith("TJ", StringComparison.Ordinal) && int.TryParse(id.Substring(2), out number) ? number : 0).DefaultIfEmpty(0).Max();
            newBillID = "TJ" + (last + 1).ToString("0000");
            ErrorMessage = "";
            return true;
        }

        // Adds a line (one product of the bill) unless the bill already has that product.
        [WebMethod]
        public bool InsertModifyPriceBill(string UserInfoString, string billID, DateTime billDate, string merchandiseInnerID, decimal oldPrice, decimal newPrice, string memo, string staffName, string loginStaff, ref string ErrorMessage)
        {
            DataTable table = Bills(UserInfoString);
            DataRow row = table.NewRow();
            Set(row, "", "用户编号," + BillKey, new ClassUserInfo(UserInfoString).UserID, billID, merchandiseInnerID);
            ErrorMessage = Store.Insert(table, BillKey, Bill(row, billDate, oldPrice, newPrice, memo, staffName, loginStaff));
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool UpdateModifyPriceBill(string UserInfoString, string billID, DateTime billDate, string merchandiseInnerID, decimal oldPrice, decimal newPrice, string memo, string staffName, string loginStaff, ref string ErrorMessage)
        {
            DataRow row = Bills(UserInfoString).NewRow();
            Set(row, "", BillKey, billID, merchandiseInnerID);
            ErrorMessage = Store.Update(row.Table, BillKey, Bill(row, billDate, oldPrice, newPrice, memo, staffName, loginStaff));
            return ErrorMessage == "";
        }

        private static DataRow Bill(DataRow row, DateTime billDate, decimal oldPrice, decimal newPrice, string memo, string staffName, string loginStaff)
        {
            Set(row, "", "调价日期,原价格,新价格,说明,经手人,操作员", billDate, oldPrice, newPrice, memo, staffName, loginStaff);
            return row;
        }

        // The category whose column holds value; null and a message when there is none.
        private static DataRow CategoryRow(string uis, string column, string value, ref string error)
        {
            DataRow[] rows = Store.Find(Categories(uis), column, value);
            error = rows.Length == 0 ? "商品类别信息中" + column + "为" + value + "的记录不存在" : "";
            return rows.Length == 0 ? null : rows[0];
        }

        // The category with this code and its subcategories; a message when there is none.
        private static DataRow[] Subtree(string uis, string code, ref string error)
        {
            DataRow[] rows = Categories(uis).Rows.Cast<DataRow>().Where(r => r["类别编号"].ToString().StartsWith(code, StringComparison.Ordinal)).ToArray();
            error = rows.Length == 0 ? "商品类别信息中类别编号为" + code + "的记录不存在" : "";
            return rows;
        }

        // Products whose 商品类别 starts with code get newCode(their 商品类别); nothing when code is null.
        private static void MoveProducts(string uis, string code, Func<string, string> newCode)
        {
            foreach (DataRow row in Products(uis).Rows.Cast<DataRow>().Where(r => code != null && r["商品类别"].ToString().StartsWith(code, StringComparison.Ordinal)))
            {
                Set(row, "", "商品类别", newCode(row["商品类别"].ToString()));
            }
        }
    }
}
