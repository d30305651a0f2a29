// Stand-in for the backend's ServiceWarehouse web service (ServiceWarehouse.asmx): the shops and
// warehouses of ClassWarehouse, kept in the user's table 仓库基本信息 (用户编号, 仓库简称, 类别,
// 仓库全称, 联系电话, 地址, 负责人, 说明, 是否启用 "是"/"否"), key 仓库简称; and the allowed counts of
// GetMaxWarehouseAmount in the user's table 仓库数量上限 (类别, 数量), stored by tests through StandIn.
using System;
using System.Data;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceWarehouse : WebService
    {
        private const string Key = "仓库简称";

        private static DataTable Warehouses(string userInfoString)
        {
            return Store.Table(userInfoString, "仓库基本信息", new DataColumn("用户编号"), new DataColumn("仓库简称"), new DataColumn("类别"), new DataColumn("仓库全称"),
                new DataColumn("联系电话"), new DataColumn("地址"), new DataColumn("负责人"), new DataColumn("说明"), new DataColumn("是否启用"));
        }

        // The rows whose 是否启用 is State.
        [WebMethod]
        public DataSet GetWarehouseList(string UserInfoString, string State, ref string ErrorMessage)
        {
            DataTable table = Warehouses(UserInfoString);
            ErrorMessage = "";
            return Store.Result(Store.Copy(table, Store.Find(table, "是否启用", State)));
        }

        [WebMethod]
        public bool InsertWarehouseInfo(string UserInfoString, string WarehouseName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string ErrorMessage)
        {
            DataTable table = Warehouses(UserInfoString);
            DataRow row = table.NewRow();
            row["用户编号"] = new ClassUserInfo(UserInfoString).UserID;
            row[Key] = WarehouseName;
            row["是否启用"] = "是";
            Fill(row, Category, FullName, TelNo, Staff, Address, Memo);
            ErrorMessage = Store.Insert(table, Key, row);
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool UpdateWarehouseInfo(string UserInfoString, string ShortName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string ErrorMessage)
        {
            DataRow[] rows = Rows(UserInfoString, ShortName, ref ErrorMessage);
            if (rows.Length > 0)
            {
                Fill(rows[0], Category, FullName, TelNo, Staff, Address, Memo);
                rows[0].Table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool DeleteWarehouseInfo(string UserInfoString, string ShortName, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(Warehouses(UserInfoString), Key, ShortName);
            return ErrorMessage == "";
        }

        // Renames OperatingWarehouseName to NewWarehouseName unless that name is taken.
        [WebMethod]
        public bool UpdateWarehouseName(string UserInfoString, string OperatingWarehouseName, string NewWarehouseName, ref string ErrorMessage)
        {
            DataRow[] rows = Rows(UserInfoString, OperatingWarehouseName, ref ErrorMessage);
            if (rows.Length > 0 && NewWarehouseName != OperatingWarehouseName && Store.Find(rows[0].Table, Key, NewWarehouseName).Length > 0)
            {
                ErrorMessage = "仓库基本信息中仓库简称为" + NewWarehouseName + "的记录已存在";
            }
            if (ErrorMessage == "")
            {
                rows[0][Key] = NewWarehouseName;
                rows[0].Table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        // Whether the name is held by a shop or warehouse in either state.
        [WebMethod]
        public bool WarehouseUsing(string UserInfoString, string WarehouseName, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Find(Warehouses(UserInfoString), Key, WarehouseName).Length > 0;
        }

        // Switches 是否启用 between "是" and "否".
        [WebMethod]
        public bool ActiveWarehouse(string UserInfoString, string WarehouseName, ref string ErrorMessage)
        {
            DataRow[] rows = Rows(UserInfoString, WarehouseName, ref ErrorMessage);
            if (rows.Length > 0)
            {
                rows[0]["是否启用"] = rows[0]["是否启用"].ToString() == "是" ? "否" : "是";
                rows[0].Table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        // Whether any other table of the user holds the name in a column 仓库 (the documents).
        [WebMethod]
        public bool WarehouseExistPOS(string UserInfoString, string WarehouseName, ref string ErrorMessage)
        {
            DataTable own = Warehouses(UserInfoString);
            ErrorMessage = "";
            foreach (DataTable table in Store.Data(UserInfoString).Tables)
            {
                if (table != own && table.Columns.Contains("仓库") && Store.Find(table, "仓库", WarehouseName).Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        // The 数量 stored for the category in 仓库数量上限; 0 and a message when none is stored.
        [WebMethod]
        public int GetMaxWarehouseAmount(string UserInfoString, string WarehouseType, ref string ErrorMessage)
        {
            DataTable table = Store.Table(UserInfoString, "仓库数量上限", new DataColumn("类别"), new DataColumn("数量", typeof(int)));
            DataRow[] rows = Store.Find(table, "类别", WarehouseType);
            ErrorMessage = rows.Length == 0 ? "仓库数量上限中类别为" + WarehouseType + "的记录不存在" : "";
            return rows.Length == 0 ? 0 : Convert.ToInt32(rows[0]["数量"]);
        }

        // The category of the name in either state; "" when the name is unknown.
        [WebMethod]
        public string WarehouseNameState(string UserInfoString, string WarehouseName, ref string ErrorMessage)
        {
            DataRow[] rows = Store.Find(Warehouses(UserInfoString), Key, WarehouseName);
            ErrorMessage = "";
            return rows.Length == 0 ? "" : rows[0]["类别"].ToString();
        }

        private DataRow[] Rows(string userInfoString, string shortName, ref string errorMessage)
        {
            DataRow[] rows = Store.Find(Warehouses(userInfoString), Key, shortName);
            errorMessage = rows.Length == 0 ? "仓库基本信息中仓库简称为" + shortName + "的记录不存在" : "";
            return rows;
        }

        private static void Fill(DataRow row, string category, string fullName, string telNo, string staff, string address, string memo)
        {
            row["类别"] = category;
            row["仓库全称"] = fullName;
            row["联系电话"] = telNo;
            row["负责人"] = staff;
            row["地址"] = address;
            row["说明"] = memo;
        }
    }
}
