// Stand-in for the backend's WebServiceStaff web service (WebServiceStaff.asmx): the staff of
// ClassStaff in the user's table 员工基本信息 (the columns ClassStaff reads; key 员工姓名; a deleted
// employee stays with 是否在职 "否" and is left out of GetStaffList), function permissions in
// 员工权限 (用户编号, 员工姓名, 登录名称, 功能名称; one row per name of the '\'-joined list) and report
// permissions in 报表员工权限 (用户编号, 报表名称, 员工姓名, 权限; key 报表名称,员工姓名).
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceStaff : WebService
    {
        private const string Key = "员工姓名";

        private static DataTable Staff(string userInfoString)
        {
            DataTable table = Store.Table(userInfoString, "员工基本信息", new DataColumn("用户编号"), new DataColumn("员工姓名"), new DataColumn("登录名称"), new DataColumn("登录密码"),
                new DataColumn("电话"), new DataColumn("允许修改单据"), new DataColumn("允许选择经手人"), new DataColumn("允许修改票据时间"), new DataColumn("允许操作其他员工票据"),
                new DataColumn("允许查看敏感数据"), new DataColumn("身份证号"), new DataColumn("性别"), new DataColumn("生日", typeof(DateTime)), new DataColumn("岗位"), new DataColumn("住址"),
                new DataColumn("备注"), new DataColumn("是否短信认证"), new DataColumn("安全问题"), new DataColumn("安全问题答案"), new DataColumn("是否在职"), new DataColumn("POS营业员"));
            return table;
        }

        private static DataTable Permissions(string userInfoString)
        {
            return Store.Table(userInfoString, "员工权限", new DataColumn("用户编号"), new DataColumn("员工姓名"), new DataColumn("登录名称"), new DataColumn("功能名称"));
        }

        private static DataTable ReportPermissions(string userInfoString)
        {
            return Store.Table(userInfoString, "报表员工权限", new DataColumn("用户编号"), new DataColumn("报表名称"), new DataColumn("员工姓名"), new DataColumn("权限"));
        }

        [WebMethod]
        public DataSet GetStaffList(string UserInfoString, ref string ErrorMessage)
        {
            DataTable table = Staff(UserInfoString);
            ErrorMessage = "";
            return Store.Result(Store.Copy(table, Store.Find(table, "是否在职", "是")));
        }

        [WebMethod]
        public bool InsertStaffInfo(string UserInfoString, string StaffName, string LoginName, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string Post, string Id, string Sex, DateTime Birthday, string Address, string Tel, string IsPost, string Memo, string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string ErrorMessage)
        {
            DataTable table = Staff(UserInfoString);
            DataRow row = NewRow(table, UserInfoString, StaffName);
            Fill(row, LoginName, Tel, Pwd, modifyPermission, selectStaffPermission, modifyDatePermission, accessOtherStaffDataPermission, viewCost, Id, Sex, Birthday, Post, Address, Memo, IsMessageConfirm, SecurityQuestion, SecurityAnswer);
            row["POS营业员"] = IsPost;
            ErrorMessage = Store.Insert(table, Key, row);
            return ErrorMessage == "";
        }

        // Adds the employee typed into a handler box, with the values ClassStaff.SystemAutoAdd caches for it.
        [WebMethod]
        public bool InsertSystemAutoStaff(string UserInfoString, string StaffName, ref string ErrorMessage)
        {
            DataTable table = Staff(UserInfoString);
            DataRow row = NewRow(table, UserInfoString, StaffName);
            row["登录名称"] = "禁止登录";
            row["岗位"] = "尚未设置岗位";
            row["生日"] = new DateTime(2005, 1, 1);
            row["备注"] = "系统自动增加项目";
            ErrorMessage = Store.Insert(table, Key, row);
            return ErrorMessage == "";
        }

        // Sets every field of OldStaffName's row, renaming it to StaffName unless that name is taken.
        [WebMethod]
        public bool UpdateStaffInfo(string UserInfoString, string OldStaffName, string StaffName, string LoginName, string TelNo, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string ID, string Sex, DateTime Birthday, string Position, string Address, string Memo, string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string ErrorMessage)
        {
            DataRow row = Rename(UserInfoString, OldStaffName, StaffName, ref ErrorMessage);
            if (row != null)
            {
                Fill(row, LoginName, TelNo, Pwd, modifyPermission, selectStaffPermission, modifyDatePermission, accessOtherStaffDataPermission, viewCost, ID, Sex, Birthday, Position, Address, Memo, IsMessageConfirm, SecurityQuestion, SecurityAnswer);
                row.Table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        // Marks the employee as no longer employed (是否在职 "否"); the name stays known to StaffNameExist.
        [WebMethod]
        public bool DeleteStaffInfo(string UserInfoString, string StaffName, ref string ErrorMessage)
        {
            DataTable table = Staff(UserInfoString);
            DataRow[] rows = Store.Find(table, Key + ",是否在职", StaffName, "是");
            ErrorMessage = rows.Length == 0 ? Missing(StaffName) : "";
            if (rows.Length > 0)
            {
                rows[0]["是否在职"] = "否";
                table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        // Marks the employee as employed again (是否在职 "是").
        [WebMethod]
        public bool ActiveStaff(string UserInfoString, string StaffName, ref string ErrorMessage)
        {
            DataRow row = One(UserInfoString, StaffName, ref ErrorMessage);
            if (row != null)
            {
                row["是否在职"] = "是";
                row.Table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        // Whether the name is stored, employed or not.
        [WebMethod]
        public bool StaffNameExist(string UserInfoString, string StaffName, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Find(Staff(UserInfoString), Key, StaffName).Length > 0;
        }

        [WebMethod]
        public bool LoginNameExist(string UserInfoString, string LoginName, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Find(Staff(UserInfoString), "登录名称", LoginName).Length > 0;
        }

        // Changes the password of the logged-in employee (StaffName of the UserInfoString).
        [WebMethod]
        public bool ChangeStaffPassword(string UserInfoString, string NewPassword, ref string ErrorMessage)
        {
            DataRow row = One(UserInfoString, new ClassUserInfo(UserInfoString).StaffName, ref ErrorMessage);
            if (row != null)
            {
                row["登录密码"] = NewPassword;
                row.Table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool UpdateLoginName(string UserInfoString, string StaffName, string NewLoginName, ref string ErrorMessage)
        {
            DataRow row = One(UserInfoString, StaffName, ref ErrorMessage);
            if (row != null)
            {
                row["登录名称"] = NewLoginName;
                row.Table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool UpdateStaffName(string UserInfoString, string StaffName, string NewStaffName, ref string ErrorMessage)
        {
            DataRow row = Rename(UserInfoString, StaffName, NewStaffName, ref ErrorMessage);
            if (row != null)
            {
                row.Table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        // Replaces the employee's function permissions by the names of inputString ('\'-joined).
        [WebMethod]
        public bool UpdateStaffPermissionList(string UserInfoString, string StaffName, string LoginName, string inputString, ref string ErrorMessage)
        {
            if (One(UserInfoString, StaffName, ref ErrorMessage) != null)
            {
                DataTable table = Permissions(UserInfoString);
                foreach (DataRow old in Store.Find(table, Key, StaffName))
                {
                    table.Rows.Remove(old);
                }
                foreach (string function in (inputString ?? "").Split('\\'))
                {
                    if (function != "")
                    {
                        table.Rows.Add(new ClassUserInfo(UserInfoString).UserID, StaffName, LoginName, function);
                    }
                }
                table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        [WebMethod]
        public DataSet GetStaffsPermissionList(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(Permissions(UserInfoString));
        }

        // Sets POS营业员 to "是" for the stored employees named in salesList ('\'-joined, compared trimmed) and to "否" for the others.
        [WebMethod]
        public bool SetSalesList(string UserInfoString, string salesList, ref string ErrorMessage)
        {
            DataTable table = Staff(UserInfoString);
            List<string> names = new List<string>();
            foreach (string name in (salesList ?? "").Split('\\'))
            {
                names.Add(name.Trim());
            }
            foreach (DataRow row in table.Rows)
            {
                row["POS营业员"] = names.Contains(row[Key].ToString().Trim()) ? "是" : "否";
            }
            table.AcceptChanges();
            ErrorMessage = "";
            return true;
        }

        [WebMethod]
        public DataSet GetStaffReportPermission(string UserInfoString, ref string errorMessage)
        {
            errorMessage = "";
            return Store.Result(ReportPermissions(UserInfoString));
        }

        // Stores the permission of staffName for ReportName, replacing an earlier one.
        [WebMethod]
        public bool SaveReportStaffPermission(string UserInfoString, string ReportName, string staffName, string permission, ref string errorMessage)
        {
            if (One(UserInfoString, staffName, ref errorMessage) != null)
            {
                DataTable table = ReportPermissions(UserInfoString);
                DataRow row = table.NewRow();
                row["用户编号"] = new ClassUserInfo(UserInfoString).UserID;
                row["报表名称"] = ReportName;
                row[Key] = staffName;
                row["权限"] = permission;
                if (Store.Update(table, "报表名称," + Key, row) != "")
                {
                    errorMessage = Store.Insert(table, "报表名称," + Key, row);
                }
            }
            return errorMessage == "";
        }

        [WebMethod]
        public DataSet GetReportStaffPermission(string UserInfoString, string reportName, ref string errorMessage)
        {
            DataTable table = ReportPermissions(UserInfoString);
            errorMessage = "";
            return Store.Result(Store.Copy(table, Store.Find(table, "报表名称", reportName)));
        }

        private static DataRow NewRow(DataTable table, string userInfoString, string staffName)
        {
            DataRow row = table.NewRow();
            row["用户编号"] = new ClassUserInfo(userInfoString).UserID;
            row[Key] = staffName;
            row["是否在职"] = "是";
            return row;
        }

        private static void Fill(DataRow row, string loginName, string telNo, string pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string id, string sex, DateTime birthday, string position, string address, string memo, string isMessageConfirm, string securityQuestion, string securityAnswer)
        {
            row["登录名称"] = loginName;
            row["电话"] = telNo;
            row["登录密码"] = pwd;
            row["允许修改单据"] = modifyPermission;
            row["允许选择经手人"] = selectStaffPermission;
            row["允许修改票据时间"] = modifyDatePermission;
            row["允许操作其他员工票据"] = accessOtherStaffDataPermission;
            row["允许查看敏感数据"] = viewCost;
            row["身份证号"] = id;
            row["性别"] = sex;
            row["生日"] = birthday;
            row["岗位"] = position;
            row["住址"] = address;
            row["备注"] = memo;
            row["是否短信认证"] = isMessageConfirm;
            row["安全问题"] = securityQuestion;
            row["安全问题答案"] = securityAnswer;
        }

        // The stored row of the employee; null and a message when there is none.
        private static DataRow One(string userInfoString, string staffName, ref string errorMessage)
        {
            DataRow[] rows = Store.Find(Staff(userInfoString), Key, staffName);
            errorMessage = rows.Length == 0 ? Missing(staffName) : "";
            return rows.Length == 0 ? null : rows[0];
        }

        // Renames the employee (and the permission rows under the old name) unless the new name is taken.
        private static DataRow Rename(string userInfoString, string oldName, string newName, ref string errorMessage)
        {
            DataRow row = One(userInfoString, oldName, ref errorMessage);
            if (row != null && newName != oldName)
            {
                if (Store.Find(row.Table, Key, newName).Length > 0)
                {
                    errorMessage = "员工基本信息中员工姓名为" + newName + "的记录已存在";
                    return null;
                }
                row[Key] = newName;
                foreach (DataTable table in new DataTable[] { Permissions(userInfoString), ReportPermissions(userInfoString) })
                {
                    foreach (DataRow permission in Store.Find(table, Key, oldName))
                    {
                        permission[Key] = newName;
                    }
                    table.AcceptChanges();
                }
            }
            return row;
        }

        private static string Missing(string staffName)
        {
            return "员工基本信息中员工姓名为" + staffName + "的记录不存在";
        }
    }
}
