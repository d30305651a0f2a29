/*
 * Declares one completion-callback delegate type per report operation, all with the same shape: an
 * object sender and a System.ComponentModel.AsyncCompletedEventArgs. The types hold no logic or
 * state; an event declared with one of them gives its subscribers only the base members Error,
 * Cancelled and UserState. Because every signature matches, a single handler method converts to
 * any of these types, but a delegate instance of one type cannot be assigned to a variable of
 * another without wrapping it in a new delegate. Renaming or removing a type breaks every piece of
 * code that names it.
 */
namespace ClassLibraryOperation.ReportService {
    
    
    /// <summary>
    /// If the operation failed, e.Error holds the exception, and e.Cancelled marks a run stopped
    /// before it finished; a handler tests both first, because this base args type carries no
    /// result value of its own, and only a null Error with Cancelled false says the work succeeded.
    /// </summary>
    public delegate void GetMerchandiseStorageDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// This type and the POS one below it differ only by name; their signatures match, so attaching
    /// a handler to the wrong event of the pair still compiles, and only the event it is attached
    /// to decides which completion runs it.
    /// </summary>
    public delegate void GetMemberCZBillBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetMemberCZBillPOSBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Stock report handlers come in Summary and Detail pairs for each grouping, first by bargainer
    /// and then by staff, with a year summary after them; the pairs are separate types, so a method
    /// meant for both summary and detail must be attached to each event on its own.
    /// </summary>
    public delegate void GetStockBargainerSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockBargainerDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockStaffSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockStaffDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The year summary has no Detail partner in this block; GetStockYearReport further down is a
    /// distinct type.
    /// </summary>
    public delegate void GetStockYearSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Sale report handlers mirror the stock block above, grouped by customer and by warehouse,
    /// then a year summary; a stock handler and a sale handler share a signature, so one method can
    /// serve both if it is attached to each event.
    /// </summary>
    public delegate void GetSaleCustomerSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleCustomerDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleWarehouseSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleWarehouseDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleYearSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Sender is typed as object, so a handler that needs the raising object must cast it: an
    /// explicit cast throws InvalidCastException if the object is another type, while as gives
    /// null.
    /// </summary>
    public delegate void GetSaleProfitDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// From here through the transform pair, each area (storage, redeploy, PAL, usage, transform)
    /// has one Summary type followed by one Detail type, ten types in five pairs.
    /// </summary>
    public delegate void GetStorageSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetRedeploySummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetRedeployDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPALSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPALDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetUsageSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetUsageDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetTransformSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetTransformDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// e.UserState returns the token given when the call started, which lets one handler serve
    /// several overlapping lookups of different bill IDs and tell their completions apart.
    /// </summary>
    public delegate void GetMoneyBadBillByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The stock and sale indent reports each get their own type, even though nothing in the
    /// signature tells them apart.
    /// </summary>
    public delegate void GetStockIndentReportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleIndentReportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Name kept as it stands; like the others, its handler receives only the sender and the base
    /// completion args.
    /// </summary>
    public delegate void GetWLDWSFKDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The Plus-suffixed types that start here sit beside unsuffixed types with the same stem
    /// declared elsewhere in this file, for example GetSaleProfit, GetStorageDetail and
    /// GetStorageSummary; each is a separate event type, so a handler attached to one is never
    /// invoked when the other completes, and switching a caller between them means changing the
    /// delegate type it names.
    /// </summary>
    public delegate void GetPOSSaleDetailInfoPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStaffAchievementDetailPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleProfitPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleProfitPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The _Staff suffix makes this a distinct type from GetStaffAchievementSummay below; both
    /// names must be written exactly as declared or the code will not compile.
    /// </summary>
    public delegate void GetStaffAchievementSummay_StaffCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStaffMerchandiseSaleStaticsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSBillByPayMethodCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The Plus block continues with customer, merchandise-storage and storage types;
    /// GetStorageTypeSummaryPlus at its end pairs by stem with GetStorageTypeSummary further down.
    /// </summary>
    public delegate void GetSaleCustomerDetailPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetMerchandiseStorageSummaryPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageDetailPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageSummaryPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageChangeWithNameListPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageBeginListPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageEndListPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageChangeSumPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageTypeSummaryPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Warehouse statistics here match the staff statistics type above; a handler written for one
    /// converts to the other, since only the names differ.
    /// </summary>
    public delegate void GetWarehouseMerchandiseSaleStaticsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockDetailListByVendorCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Sale and POS discount handlers form another same-signature pair, so the event a method is
    /// attached to is the only distinction.
    /// </summary>
    public delegate void GetSaleDiscountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleDiscountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The ByID types from here to GetZZDByID each complete a single-record lookup, with
    /// abbreviated names kept as declared; nothing in these types fixes the order in which
    /// completions arrive, so a handler matches each one to its request through e.UserState.
    /// </summary>
    public delegate void GetDiaoboByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetDBDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetCFByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetZHByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPALByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// GetPALByIDLQP differs from GetPALByID by suffix only; the two are separate types, so a
    /// handler for one is not called by the other.
    /// </summary>
    public delegate void GetPALByIDLQPCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleDetailByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSPJRDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSPJCDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSPHRDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSPHCDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetBHDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPDDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetLYDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetYBSKDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetYBFKDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetTXFKDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetZZDByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// From here to GetStockYearReport come amortize and stock detail lists filtered several ways
    /// (goods, goods name, type, staff name, with by-vendor declared earlier), type and staff
    /// lists, and a stock year report; each variant is its own type.
    /// </summary>
    public delegate void GetAmortizeDetailListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockDetailListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockgoodsDetailListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockDetailListByGoodsNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockDetailListByTypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockTypeListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleTypeListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The _New suffix marks a separate type from GetSaleTypeList; both coexist, and attaching to
    /// one never wires the other.
    /// </summary>
    public delegate void GetSaleTypeList_NewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageTypeSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockStaffListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockDetailByStaffNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStockYearReportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Three unpaid-sale types follow, one unqualified, one sale and one POS; all three share a
    /// signature and differ only by the event they are declared for.
    /// </summary>
    public delegate void GetNoPayMoneySaleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleNoPayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleNoPayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// From here to GetPOSSaleLowPrice nearly every sale report has a POS twin (list, list by
    /// warehouse, year report, profit, top, sum and low price); GetSalePOSOrder has none.
    /// </summary>
    public delegate void GetSaleListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleList_WarehouseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleList_WarehouseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleYearReportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleYearReportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSalePOSOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleProfitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleProfitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleTopPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleTopPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleSumPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleSumPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleLowPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleLowPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Customer and goods lists keep the same sale/POS pairing, so a swapped subscription between
    /// twins compiles without warning.
    /// </summary>
    public delegate void GetCustomerListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSCustomerListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetGoodsListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSGoodsListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Three storage balance types follow: plain, by warehouse, and a _New by-warehouse variant;
    /// the two by-warehouse types are distinct, so a handler must be attached to whichever event
    /// actually fires.
    /// </summary>
    public delegate void GetStorageBalanceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageBalanceByWareHouseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageBalanceByWareHouse_NewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Unsuffixed counterparts of the Plus storage types above (change with name list, begin list,
    /// end list, change sum) appear in this stretch; each pair stays separate.
    /// </summary>
    public delegate void GetOtherStorageListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageChangeWithNameListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageChangeListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageBeginListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageEndListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Three sale-profit variants, sum, summary and detail by warehouse, each with its own type
    /// alongside GetSaleProfit and GetSaleProfitPlus.
    /// </summary>
    public delegate void GetSaleProfitSumCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleProfitSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSaleProfitDetailByWarehouseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStorageChangeSumCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Member types cover integral sum and detail, prepaid summary and detail, and present detail,
    /// each completing independently.
    /// </summary>
    public delegate void GetMemberIntegralSumCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetMemberIntegralDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetMemberPrepaidSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetMemberPrepaidDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetMemberPresentDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// POS day business comes as one Summary and one Detail type.
    /// </summary>
    public delegate void GetPOSDayBusinessSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSDayBusinessDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// BYID types from here to GetFKDBYID load single bills; upper-case BYID is part of these names
    /// while the earlier block uses ByID, and C# names are case-sensitive, so the exact spelling
    /// must be used.
    /// </summary>
    public delegate void GetSaleBillBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetXSDDBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleBillBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPresentBillBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPresentIntegralBillBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetDeductIntegralBillBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetYSKSKDInfoBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetManageYSKSKDInfoBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetJHDBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetJHDDBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetFKDBYIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Name kept as it stands; it closes the single-bill block.
    /// </summary>
    public delegate void GetMoneyJRHUJCHRDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Customer and merchandise sale analysis come first, then staff achievement and POS sale
    /// detail types; the staff achievement detail and POS sale detail info types have Plus twins
    /// earlier.
    /// </summary>
    public delegate void GetCustomerSaleAnalysisCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetMerchandiseSaleAnalysisCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStaffAchievementSummayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetStaffAchievementDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSSaleDetailInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Account summaries form a grid: receivable and due-payout, each in All, OnlyYSYF and OnlyZJCJ
    /// forms, six types in all. Receivable summaries end in Summay and payout summaries in Summary;
    /// the compiler accepts only the spellings as declared.
    /// </summary>
    public delegate void GetAccountReceivableAllSummayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountReceivableOnlyYSYFSummayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountReceivableOnlyZJCJSummayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountDuePayoutAllSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountDuePayoutOnlyYSYFSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountDuePayoutOnlyZJCJSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// GetAccountReceivableDetail carries no All or Only qualifier and stands apart from the six
    /// detail types after it, which repeat the grid above with Detail in place of the summary
    /// suffix.
    /// </summary>
    public delegate void GetAccountReceivableDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountReceivableAllDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountReceivableOnlyYSYFDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountReceivableOnlyZJCJDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountDuePayoutAllDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountDuePayoutOnlyYSYFDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountDuePayoutOnlyZJCJDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The last six types repeat the grid once more with DetailWithMerchandise; each of the 18 grid
    /// types is distinct, so code handling several forms attaches its method to each event it
    /// needs.
    /// </summary>
    public delegate void GetAccountReceivableAllDetailWithMerchandiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountReceivableOnlyYSYFDetailWithMerchandiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountReceivableOnlyZJCJDetailWithMerchandiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountDuePayoutAllDetailWithMerchandiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetAccountDuePayoutOnlyYSYFDetailWithMerchandiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Like every type here this one returns void, so a handler cannot pass a value back to
    /// whatever raised the event.
    /// </summary>
    public delegate void GetAccountDuePayoutOnlyZJCJDetailWithMerchandiseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
