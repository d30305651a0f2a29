// Stand-in for the backend's WebServiceReport web service (WebServiceReport.asmx): the 152 report
// methods that ClassReport calls, with the proxy's names, parameters and out parameters.
// Each report answers with the rows a test stored for it through StandIn.asmx (StoreRows) in the
// user's table named after the web method (e.g. "GetSaleList"), kept to [BeginDate, EndDate] by the
// table's first DateTime column when the method takes a date range; other arguments filter nothing.
// The answer's table is always named "Table" (LoadStorageSum merges three answers into one DataSet
// and reads its Tables[0]), and is empty, without columns, when nothing is stored: the loaders read
// Tables[0] of every answer. byte[] answers are the same DataSet compressed with ClassData.CompressDataSet.
// GetCapitalFlowSummary's BeginMoney and EndMoney come from the columns of those names in the first
// row stored in the table "GetCapitalFlowSummaryMoney" (0 when none is stored).
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web.Services;
using ClassLibraryCommon;

namespace Server
{
    /// <summary>
    /// Every web method hands its work to Answer, which picks the stored table through
    /// CallerMemberName, so renaming a method here changes which stored table it reads. Methods
    /// without a date range pass no dates, so they return every stored row. The date check is
    /// inclusive and compares full DateTime values. With EndDate at midnight, a row stamped later
    /// that same day is left out, while rows whose date is null are always kept. ErrorMessage is
    /// set to an empty string on every call.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceReport : WebService
    {
        // The rows stored for the calling web method's report, as described at the top.
        private static DataSet Answer(string UserInfoString, out string ErrorMessage, DateTime? BeginDate = null, DateTime? EndDate = null, [CallerMemberName] string report = null)
        {
            DataTable stored = Store.Data(UserInfoString).Tables[report] ?? new DataTable();
            DataColumn date = stored.Columns.Cast<DataColumn>().FirstOrDefault(c => c.DataType == typeof(DateTime));
            DataTable answer = Store.Copy(stored, stored.Rows.Cast<DataRow>().Where(r => date == null || BeginDate == null || r.IsNull(date) || ((DateTime)r[date] >= BeginDate && (DateTime)r[date] <= EndDate)).ToArray());
            answer.TableName = "Table";
            ErrorMessage = "";
            return Store.Result(answer);
        }

        // BeginMoney or EndMoney of GetCapitalFlowSummary, as described at the top.
        private static decimal Money(string UserInfoString, string column)
        {
            DataTable table = Store.Data(UserInfoString).Tables["GetCapitalFlowSummaryMoney"];
            return table == null || table.Rows.Count == 0 ? 0 : Convert.ToDecimal(table.Rows[0][column]);
        }

        [WebMethod]
        public DataSet GetStockDetailListByVendor(string UserInfoString, DateTime BeginDate, DateTime EndDate, string VendorName, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockDetailList(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockgoodsDetailList(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockDetailListByGoodsName(string UserInfoString, DateTime BeginDate, DateTime EndDate, string MerchanidseID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockDetailListByType(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Type, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockTypeList(string UserInfoString, int TypeGrade, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockStaffList(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockDetailByStaffName(string UserInfoString, DateTime BeginDate, DateTime EndDate, string StaffName, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockYearReport(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetNoPayMoneySale(DateTime BeginDate, DateTime EndDate, string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleList(DateTime BeginDate, DateTime EndDate, string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetPOSSaleList(DateTime BeginDate, DateTime EndDate, string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleList_Warehouse(string warehouse, DateTime BeginDate, DateTime EndDate, string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetPOSSaleList_Warehouse(string warehouse, DateTime BeginDate, DateTime EndDate, string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleTypeList_New(string UserInfoString, int TypeGrade, string warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleNoPay(DateTime BeginDate, DateTime EndDate, string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetPOSSaleNoPay(DateTime BeginDate, DateTime EndDate, string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleYearReport(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetPOSSaleYearReport(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public byte[] GetSaleProfitPlus(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetPOSSaleProfitPlus(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public DataSet GetSaleProfitDetailByWarehouse(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleProfitSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, string strType, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleDiscount(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetPOSSaleDiscount(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetDiaoboByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetDBDByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetPALByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetPALByIDLQP(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetBHDByID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetYBSKDByID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetYBFKDByID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public byte[] GetPOSSaleDetailInfoPlus(string UserInfoString, string POSID, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public DataSet GetPOSSaleDetailByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetCFByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetZHByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetSPJRDByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetSPHCDByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetSPJCDByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetSPHRDByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetTXFKDByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetAmortizeDetailList(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetPDDByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetLYDByID(string UserInfoString, string ID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetSalePOSOrder(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetCustomerList(string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetPOSCustomerList(string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetGoodsList(string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetPOSGoodsList(string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetStorageBalanceByWareHouse(string UserInfoString, string Warehouse, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetStorageBalanceByWareHouse_New(string UserInfoString, string Warehouse, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetStorageBalance(string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetOtherStorageList(string UserInfoString, DateTime BeginDate, DateTime EndDate, string AnalyseName, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStorageBeginList(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStorageChangeList(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStorageEndList(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetMemberIntegralSum(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetMemberPrepaidSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetMemberPresentDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetMemberIntegralDetail(string UserInfoString, string MemberID, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetMemberPrepaidDetail(string UserInfoString, string MemberID, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetPOSDayBusinessSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetPOSDayBusinessDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleBillBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetXSDDBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetPOSSaleBillBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetYSKSKDInfoBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetManageYSKSKDInfoBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetJHDBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetJHDDBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetFKDBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetMoneyJRHUJCHRD(string UserInfoString, string BillID, string businessType, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetPresentBillBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetPresentIntegralBillBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetDeductIntegralBillBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetZZDByID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetMoneyBadBillByID(string UserInfoString, string BillID, string BusinessType, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetCustomerSaleAnalysis(string UserInfoString, string customerName, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetMerchandiseSaleAnalysis(string UserInfoString, string merchandiseID, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutAllSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyYSYFSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyZJCJSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutAllDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyYSYFDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyZJCJDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableAllSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyYSYFSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyZJCJSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableAllDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyYSYFDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyZJCJDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableAllDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyYSYFDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableOnlyZJCJDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountDuePayoutAllSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyYSYFSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyZJCJSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountDuePayoutAllDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyYSYFDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyZJCJDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountDuePayoutAllDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyYSYFDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountDuePayoutOnlyZJCJDetailWithMerchandise(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutAllBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyYSYFBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetAccountReceivableDuePayoutOnlyZJCJBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetCapitalFlowSummary(string UserInfoString, string AccountName, DateTime BeginDate, DateTime EndDate, out decimal BeginMoney, out decimal EndMoney, out string ErrorMessage) { BeginMoney = Money(UserInfoString, "BeginMoney"); EndMoney = Money(UserInfoString, "EndMoney"); return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetCapitalProfitSummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetMerchandiseStorageAlert(string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetIncomeExpendFlowSummary(string UserInfoString, string AccountName, DateTime BeginDate, DateTime EndDate, string Category, string FirstCategory, string SecondCategory, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetCapitalAccountSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetCapitalAccountDetail(string UserInfoString, string AccountName, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetBusinessFlow(string UserInfoString, string Bargainer, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetMerchandiseStorageDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime dateFrom, DateTime dateTo, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, dateFrom, dateTo); }

        [WebMethod]
        public DataSet GetMemberCZBillBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetMemberCZBillPOSBYID(string UserInfoString, string BillID, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetStockBargainerSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockBargainerDetail(string UserInfoString, string Vendor, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockStaffSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockStaffDetail(string UserInfoString, string Staff, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockYearSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleCustomerSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public byte[] GetSaleCustomerDetailPlus(string UserInfoString, string Customer, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public DataSet GetSaleWarehouseSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleWarehouseDetail(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleYearSummary(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetSaleProfitDetail(string UserInfoString, string paraType, string paraValue, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetRedeploySummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetRedeployDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetPALSummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetPALDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetUsageSummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetUsageDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetTransformSummary(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetTransformDetail(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStockIndentReport(string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetSaleIndentReport(string UserInfoString, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage); }

        [WebMethod]
        public DataSet GetWLDWSFKDetail(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public byte[] GetStaffAchievementDetailPlus(string UserInfoString, string StaffName, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public DataSet GetStaffAchievementSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public DataSet GetStaffAchievementSummay_Staff(string UserInfoString, DateTime BeginDate, DateTime EndDate, string staffName, out string ErrorMessage) { return Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate); }

        [WebMethod]
        public byte[] GetStaffMerchandiseSaleStatics(string UserInfoString, string StaffName, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetPOSBillByPayMethod(string UserInfoString, string PayMethod, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetMerchandiseStorageSummaryPlus(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetStorageDetailPlus(string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetStorageSummaryPlus(string UserInfoString, string MerchandiseTypeID, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetStorageChangeWithNameListPlus(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetStorageBeginListPlus(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetStorageEndListPlus(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetStorageChangeSumPlus(string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetStorageTypeSummaryPlus(string UserInfoString, int TypeGrade, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }

        [WebMethod]
        public byte[] GetWarehouseMerchandiseSaleStatics(string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, out string ErrorMessage) { return ClassData.CompressDataSet(Answer(UserInfoString, out ErrorMessage, BeginDate, EndDate)); }
    }
}
