// Stand-in for the backend's WebServiceMemberBaseInfo web service (WebServiceMemberBaseInfo.asmx),
// the rest of it: the members of ClassMemberBaseInfo, kept as the rows of the user's table
// 往来单位基本信息 (the one ServiceBargainer keeps, key 往来单位名称 = member number) with 是否为会员=是;
// the points book in 会员积分明细账 (key 业务类别 + 单据编号); and, as stored by a test
// (StandIn.StoreRows), a member's prepaid balance in the column 储值余额, the online state that
// LoadSelectedMemberState reads in 会员在线状态 (往来单位名称, 在线信息, 允许, 禁止) and the level
// thresholds that ResetAllMemberLevel applies in 会员等级 (会员等级, 积分下限: a member gets the level of
// the largest 积分下限 not above its 当前总积分; gradeMode is not used). Cache-side effects are mirrored
// as the client's cache does them (deleting removes the row; clearing points sets the level 无等级;
// adding days leaves a 有效期 of 2999-12-31 or later unchanged). The points book does not change a
// member's 当前总积分/当前可用积分.
// GetMemberListIncremental is not served: its only caller is never called.
using System;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    public partial class WebServiceMemberBaseInfo
    {
        private const string MemberKey = "往来单位名称";

        #region 表

        // The partners' table with the member columns added; 会员基本信息, the text that FillComboBox shows,
        // is a member row's number and name, set whenever either is written.
        private static DataTable Partners(string userInfoString)
        {
            return Store.Table(userInfoString, "往来单位基本信息", MemberColumns("用户编号", MemberKey, "姓名", "密码", "身份证号", "性别", "称谓", "入会日期:DateTime",
                "生日:DateTime", "Email", "QQ", "MSN", "联系电话", "手机电话", "邮政编码", "邮政地址", "当前总积分:Decimal", "当前可用积分:Decimal",
                "当前等级", "说明", "往来单位助记码", "有效", "有效期:DateTime", "是否为会员", "储值余额:Decimal", "会员基本信息"));
        }

        // The member rows (是否为会员=是).
        private static DataRow[] Members(string userInfoString)
        {
            return Store.Find(Partners(userInfoString), "是否为会员", "是");
        }

        // The member of this number; errorMessage says so when there is none.
        private static DataRow Member(string userInfoString, string memberID, ref string errorMessage)
        {
            DataRow row = Members(userInfoString).FirstOrDefault(r => r[MemberKey].ToString() == memberID);
            errorMessage = row == null ? "会员编号为" + memberID + "的会员不存在" : "";
            return row;
        }

        internal static DataTable IntegralBook(string userInfoString)
        {
            return Store.Table(userInfoString, "会员积分明细账", MemberColumns("用户编号", "会员编号", "日期:DateTime", "业务类别", "单据编号", "摘要",
                "增加总积分:Decimal", "减少总积分:Decimal", "增加可用积分:Decimal", "减少可用积分:Decimal"));
        }

        // "名称" or "名称:Type" (a System type name) for each column.
        private static DataColumn[] MemberColumns(params string[] specs)
        {
            return specs.Select(s => s.Contains(":") ? new DataColumn(s.Split(':')[0], Type.GetType("System." + s.Split(':')[1])) : new DataColumn(s)).ToArray();
        }

        // Sets these column/value pairs in the member's row; false with the message when it is missing.
        private static bool Set(string userInfoString, string memberID, ref string errorMessage, params object[] pairs)
        {
            DataRow row = Member(userInfoString, memberID, ref errorMessage);
            if (row != null)
            {
                SetValues(row, pairs);
                row.Table.AcceptChanges();
            }
            return row != null;
        }

        // A new (detached) row of table with these column/value pairs.
        private static DataRow NewRow(DataTable table, params object[] pairs)
        {
            DataRow row = table.NewRow();
            SetValues(row, pairs);
            return row;
        }

        private static void SetValues(DataRow row, object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
            {
                row[(string)pairs[i]] = pairs[i + 1] ?? DBNull.Value;
            }
        }

        // The members of a "\A\B\" list; null when some are missing (errorMessage names them).
        private static DataRow[] Listed(string userInfoString, string memberIDString, ref string errorMessage)
        {
            string[] ids = (memberIDString ?? "").Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            DataRow[] rows = Members(userInfoString).Where(r => ids.Contains(r[MemberKey].ToString())).ToArray();
            string missing = string.Join(",", ids.Where(id => !rows.Any(r => r[MemberKey].ToString() == id)));
            errorMessage = missing != "" ? "会员编号为" + missing + "的会员不存在" : "";
            return errorMessage == "" ? rows : null;
        }

        #endregion

        #region 会员

        [WebMethod]
        public bool InsertMemberBaseInfo(string UserInfoString, string MID, string MemberName, string Password, string ID, string Sex, string Title, DateTime JoinDate, DateTime Birthday, string Email, string QQ, string MSN, string Tel, string MobTel, string PostCode, string Address, int TotalIntegral, int UsageIntegral, string MemberLevel, string Memo, string aidCode, string Valid, DateTime validDate, ref string ErrorMessage)
        {
            DataTable table = Partners(UserInfoString);
            ErrorMessage = Store.Insert(table, MemberKey, NewRow(table, "用户编号", new ClassUserInfo(UserInfoString).UserID, MemberKey, MID, "姓名", MemberName, "密码", Password,
                "身份证号", ID, "性别", Sex, "称谓", Title, "入会日期", JoinDate, "生日", Birthday, "Email", Email, "QQ", QQ, "MSN", MSN, "联系电话", Tel,
                "手机电话", MobTel, "邮政编码", PostCode, "邮政地址", Address, "当前总积分", TotalIntegral, "当前可用积分", UsageIntegral, "当前等级", MemberLevel,
                "说明", Memo, "往来单位助记码", aidCode, "有效", Valid, "有效期", validDate, "是否为会员", "是", "会员基本信息", MID + " - " + MemberName));
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool MemberIDExistInNetwork(string UserInfoString, string memberID, ref string ErrorMessage)
        {
            string missing = "";
            ErrorMessage = "";
            return Member(UserInfoString, memberID, ref missing) != null;
        }

        [WebMethod]
        public bool DeleteMemberBaseInfo(string UserInfoString, string ShortName, ref string ErrorMessage)
        {
            DataRow row = Member(UserInfoString, ShortName, ref ErrorMessage);
            row?.Table.Rows.Remove(row);
            return row != null;
        }

        [WebMethod]
        public bool UpdateMemberBaseInfo(string UserInfoString, string MID, string MemberName, string Password, string ID, string Sex, string Title, DateTime JoinDate, DateTime Birthday, string Email, string QQ, string MSN, string Tel, string MobTel, string PostCode, string Address, string MemberLevel, string Memo, string aidCode, DateTime validDate, ref string ErrorMessage)
        {
            return Set(UserInfoString, MID, ref ErrorMessage, "姓名", MemberName, "密码", Password, "身份证号", ID, "性别", Sex, "称谓", Title, "入会日期", JoinDate,
                "生日", Birthday, "Email", Email, "QQ", QQ, "MSN", MSN, "联系电话", Tel, "手机电话", MobTel, "邮政编码", PostCode, "邮政地址", Address,
                "当前等级", MemberLevel, "说明", Memo, "往来单位助记码", aidCode, "有效期", validDate, "会员基本信息", MID + " - " + MemberName);
        }

        // A member with 有效=是 whose 有效期 is not before today; else "…不存在" or "…已过期".
        [WebMethod]
        public bool IsValidAndActiveMID(string UserInfoString, string MID, ref string ErrorMessage)
        {
            if (!IsValidMID(UserInfoString, MID, ref ErrorMessage))
            {
                ErrorMessage = "会员编号为" + MID + "的会员不存在";
                return false;
            }
            DataRow row = Member(UserInfoString, MID, ref ErrorMessage);
            ErrorMessage = row["有效期"] is DateTime && (DateTime)row["有效期"] < DateTime.Today ? "会员卡" + MID + "已过期" : "";
            return ErrorMessage == "";
        }

        // A member with 有效=是; false with no message otherwise.
        [WebMethod]
        public bool IsValidMID(string UserInfoString, string MID, ref string ErrorMessage)
        {
            DataRow row = Member(UserInfoString, MID, ref ErrorMessage);
            ErrorMessage = "";
            return row != null && row["有效"].ToString() == "是";
        }

        // false with no message when there is no such member.
        [WebMethod]
        public bool GetMemberPrepaidInfo(string UserInfoString, string MemberID, ref string MemberName, ref string MemberLevel, ref decimal prepaidBalance, ref string ErrorMessage)
        {
            DataRow row = Member(UserInfoString, MemberID, ref ErrorMessage);
            ErrorMessage = "";
            if (row != null)
            {
                MemberName = row["姓名"].ToString();
                MemberLevel = row["当前等级"].ToString();
                prepaidBalance = row["储值余额"] is decimal ? (decimal)row["储值余额"] : 0;
            }
            return row != null;
        }

        // false with no message when there is no such member.
        [WebMethod]
        public bool GetMemberIntegralInfo(string UserInfoString, string MemberID, ref string MemberName, ref string MemberLevel, ref decimal TotalIntegral, ref decimal UsageIntegral, ref string ErrorMessage)
        {
            DataRow row = Member(UserInfoString, MemberID, ref ErrorMessage);
            ErrorMessage = "";
            if (row != null)
            {
                MemberName = row["姓名"].ToString();
                MemberLevel = row["当前等级"].ToString();
                TotalIntegral = row["当前总积分"] is decimal ? (decimal)row["当前总积分"] : 0;
                UsageIntegral = row["当前可用积分"] is decimal ? (decimal)row["当前可用积分"] : 0;
            }
            return row != null;
        }

        [WebMethod]
        public bool ResetAllMemberLevel(string UserInfoString, string gradeMode, ref string ErrorMessage)
        {
            DataRow[] levels = Store.Table(UserInfoString, "会员等级", MemberColumns("会员等级", "积分下限:Decimal")).Rows.Cast<DataRow>().Where(l => l["积分下限"] is decimal).OrderByDescending(l => (decimal)l["积分下限"]).ToArray();
            foreach (DataRow row in Members(UserInfoString))
            {
                DataRow level = levels.FirstOrDefault(l => (decimal)l["积分下限"] <= (row["当前总积分"] is decimal ? (decimal)row["当前总积分"] : 0));
                row["当前等级"] = level == null ? row["当前等级"] : level["会员等级"];
            }
            Partners(UserInfoString).AcceptChanges();
            ErrorMessage = "";
            return true;
        }

        [WebMethod]
        public bool UpdateMemberID(string UserInfoString, string OldMemberID, string NewMemberID, ref string ErrorMessage)
        {
            DataRow row = Member(UserInfoString, OldMemberID, ref ErrorMessage);
            if (row != null && NewMemberID != OldMemberID && Store.Find(Partners(UserInfoString), MemberKey, NewMemberID).Length > 0)
            {
                ErrorMessage = "往来单位基本信息中往来单位名称为" + NewMemberID + "的记录已存在";
            }
            return ErrorMessage == "" && Set(UserInfoString, OldMemberID, ref ErrorMessage, MemberKey, NewMemberID, "会员基本信息", NewMemberID + " - " + row["姓名"]);
        }

        // true when the points book or a points-deduction bill names the member.
        [WebMethod]
        public bool MemberIDUsed(string UserInfoString, string MemberID, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Find(IntegralBook(UserInfoString), "会员编号", MemberID).Length > 0 || Store.Find(WebServiceMemberIntegralDeduct.Bills(UserInfoString), "会员编号", MemberID).Length > 0;
        }

        // Members whose number, name, mnemonic code or phones contain keyword ("" = all).
        [WebMethod]
        public DataSet FindMember(string UserInfoString, string keyword, ref string ErrorMessage)
        {
            ErrorMessage = "";
            string[] searched = { MemberKey, "姓名", "往来单位助记码", "联系电话", "手机电话" };
            return Store.Result(Store.Copy(Partners(UserInfoString), Members(UserInfoString).Where(r => searched.Any(c => r[c].ToString().Contains(keyword ?? ""))).ToArray()));
        }

        [WebMethod]
        public bool UpdateMemberLevel(string UserInfoString, string MID, string MemberLevel, ref string ErrorMessage)
        {
            return Set(UserInfoString, MID, ref ErrorMessage, "当前等级", MemberLevel);
        }

        [WebMethod]
        public string GetMemberPassword(string UserInfoString, string memberID, ref string errorMessage)
        {
            DataRow row = Member(UserInfoString, memberID, ref errorMessage);
            return row == null ? "" : row["密码"].ToString();
        }

        [WebMethod]
        public bool ClearPassword(string UserInfoString, string MID, ref string ErrorMessage)
        {
            return Set(UserInfoString, MID, ref ErrorMessage, "密码", "");
        }

        // Changes 密码 when oldPassword is the stored one.
        [WebMethod]
        public bool ChangePassword(string UserInfoString, string MID, string oldPassword, string newPassword, ref string ErrorMessage)
        {
            DataRow row = Member(UserInfoString, MID, ref ErrorMessage);
            if (row != null && row["密码"].ToString() != (oldPassword ?? ""))
            {
                ErrorMessage = "会员" + MID + "的原密码不正确";
            }
            return ErrorMessage == "" && Set(UserInfoString, MID, ref ErrorMessage, "密码", newPassword);
        }

        [WebMethod]
        public bool ClearIntegralAndMoneyBalance(string UserInfoString, string MemberIDString, ref string errorMessage)
        {
            foreach (DataRow row in Listed(UserInfoString, MemberIDString, ref errorMessage) ?? new DataRow[0])
            {
                Set(UserInfoString, row[MemberKey].ToString(), ref errorMessage, "当前总积分", 0m, "当前可用积分", 0m, "当前等级", "无等级", "储值余额", 0m);
            }
            return errorMessage == "";
        }

        [WebMethod]
        public bool SetMemberValidDate(string UserInfoString, string MemberIDString, DateTime validDate, ref string errorMessage)
        {
            foreach (DataRow row in Listed(UserInfoString, MemberIDString, ref errorMessage) ?? new DataRow[0])
            {
                Set(UserInfoString, row[MemberKey].ToString(), ref errorMessage, "有效期", validDate);
            }
            return errorMessage == "";
        }

        [WebMethod]
        public bool MemberValidAddDays(string UserInfoString, string MemberIDString, int addDays, ref string errorMessage)
        {
            foreach (DataRow row in Listed(UserInfoString, MemberIDString, ref errorMessage) ?? new DataRow[0])
            {
                if (row["有效期"] is DateTime && (DateTime)row["有效期"] < new DateTime(2999, 12, 31))
                {
                    Set(UserInfoString, row[MemberKey].ToString(), ref errorMessage, "有效期", ((DateTime)row["有效期"]).AddDays(addDays));
                }
            }
            return errorMessage == "";
        }

        // The member's row of 会员在线状态.
        [WebMethod]
        public bool LoadSelectedMemberState(string UserInfoString, ref string oneMenberOnlineInfo, ref bool IsAllow, ref bool IsForbid, string memberID, ref string errorMessage)
        {
            DataTable table = Store.Table(UserInfoString, "会员在线状态", MemberColumns(MemberKey, "在线信息", "允许:Boolean", "禁止:Boolean"));
            DataRow row = Store.Find(table, MemberKey, memberID).FirstOrDefault();
            errorMessage = row == null ? "会员在线状态中往来单位名称为" + memberID + "的记录不存在" : "";
            if (row != null)
            {
                oneMenberOnlineInfo = row["在线信息"].ToString();
                IsAllow = row["允许"] is bool && (bool)row["允许"];
                IsForbid = row["禁止"] is bool && (bool)row["禁止"];
            }
            return row != null;
        }

        // Each row of tempDS.Tables[0] (same-named columns) becomes a member unless its number is already there.
        [WebMethod]
        public bool ImportOneMemberInfo(string UserInfoString, DataSet tempDS, ref string errorMessage)
        {
            DataTable table = Partners(UserInfoString);
            errorMessage = "";
            foreach (DataRow source in tempDS.Tables[0].Rows)
            {
                DataRow row = table.NewRow();
                foreach (DataColumn column in source.Table.Columns)
                {
                    if (table.Columns.Contains(column.ColumnName))
                    {
                        row[column.ColumnName] = source[column];
                    }
                }
                row["用户编号"] = new ClassUserInfo(UserInfoString).UserID;
                row["是否为会员"] = "是";
                row["会员基本信息"] = row[MemberKey] + " - " + row["姓名"];
                errorMessage = errorMessage == "" ? Store.Insert(table, MemberKey, row) : errorMessage;
            }
            return errorMessage == "";
        }

        #endregion

        #region 积分规则、积分明细账

        // Writes the one rule row of 会员积分规则 (adding it when there is none).
        [WebMethod]
        public bool UpdateIntegralRule(string UserInfoString, string IntegralMode, DateTime StartDate, string AutoGrade, decimal IntegralRate, string FunctionState, ref string ErrorMessage)
        {
            IntegralRules(UserInfoString);
            DataTable table = Store.Table(UserInfoString, "会员积分规则", MemberColumns("积分方式", "积分开始日期:DateTime"));
            DataRow row = table.Rows.Count > 0 ? table.Rows[0] : table.Rows.Add();
            row["积分方式"] = IntegralMode;
            row["积分开始日期"] = StartDate;
            row["是否自动升级会员等级"] = AutoGrade;
            row["积分比率"] = IntegralRate;
            row["积分功能状态"] = FunctionState;
            table.AcceptChanges();
            ErrorMessage = "";
            return true;
        }

        [WebMethod]
        public bool InsertIntegral(string UserInfoString, string MID, DateTime BillDate, string OperationCategory, string BillID, string Abstract, decimal IncreaseTotalIntegral, decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral, decimal DecreaseUsageIntegral, string AutoGrade, ref string ErrorMessage)
        {
            DataTable table = IntegralBook(UserInfoString);
            ErrorMessage = Store.Insert(table, "业务类别,单据编号", BookRow(table, UserInfoString, MID, BillDate, OperationCategory, BillID, Abstract, IncreaseTotalIntegral, DecreaseTotalIntegral, IncreaseUsageIntegral, DecreaseUsageIntegral));
            return ErrorMessage == "";
        }

        // Overwrites the entry of OldMID, OldCategory and BillID.
        [WebMethod]
        public bool UpdateIntegral(string UserInfoString, string MID, string OldMID, DateTime BillDate, string OperationCategory, string OldCategory, string BillID, string Abstract, decimal IncreaseTotalIntegral, decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral, decimal DecreaseUsageIntegral, string AutoGrade, ref string ErrorMessage)
        {
            DataTable table = IntegralBook(UserInfoString);
            DataRow[] rows = Store.Find(table, "会员编号,业务类别,单据编号", OldMID, OldCategory, BillID);
            ErrorMessage = rows.Length == 0 ? "会员积分明细账中会员编号,业务类别,单据编号为" + OldMID + "," + OldCategory + "," + BillID + "的记录不存在" : "";
            if (rows.Length > 0 && (OperationCategory != OldCategory && Store.Find(table, "业务类别,单据编号", OperationCategory, BillID).Length > 0))
            {
                ErrorMessage = "会员积分明细账中业务类别,单据编号为" + OperationCategory + "," + BillID + "的记录已存在";
            }
            if (ErrorMessage == "")
            {
                table.Rows.Remove(rows[0]);
                table.Rows.Add(BookRow(table, UserInfoString, MID, BillDate, OperationCategory, BillID, Abstract, IncreaseTotalIntegral, DecreaseTotalIntegral, IncreaseUsageIntegral, DecreaseUsageIntegral));
                table.AcceptChanges();
            }
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool DeleteIntegral(string UserInfoString, string MID, string OperationCategory, string BillID, string AutoGrade, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(IntegralBook(UserInfoString), "会员编号,业务类别,单据编号", MID, OperationCategory, BillID);
            return ErrorMessage == "";
        }

        // true with the entry's member in MID when the bill has an entry.
        [WebMethod]
        public bool IntegralItemExist(string UserInfoString, string OperationCategory, string BillID, ref string MID, ref string ErrorMessage)
        {
            DataRow row = Store.Find(IntegralBook(UserInfoString), "业务类别,单据编号", OperationCategory, BillID).FirstOrDefault();
            MID = row == null ? MID : row["会员编号"].ToString();
            ErrorMessage = "";
            return row != null;
        }

        // The member's entries dated from BeginDate to EndDate.
        [WebMethod]
        public DataSet GetMemberIntegralBook(string UserInfoString, string MemberID, DateTime BeginDate, DateTime EndDate, ref string ErrorMessage)
        {
            DataTable table = IntegralBook(UserInfoString);
            ErrorMessage = "";
            return Store.Result(Store.Copy(table, Store.Find(table, "会员编号", MemberID).Where(r => r["日期"] is DateTime && (DateTime)r["日期"] >= BeginDate && (DateTime)r["日期"] <= EndDate).ToArray()));
        }

        private static DataRow BookRow(DataTable table, string userInfoString, string MID, DateTime billDate, string category, string billID, string summary, decimal incTotal, decimal decTotal, decimal incUsage, decimal decUsage)
        {
            return NewRow(table, "用户编号", new ClassUserInfo(userInfoString).UserID, "会员编号", MID, "日期", billDate, "业务类别", category, "单据编号", billID,
                "摘要", summary, "增加总积分", incTotal, "减少总积分", decTotal, "增加可用积分", incUsage, "减少可用积分", decUsage);
        }

        #endregion
    }
}
