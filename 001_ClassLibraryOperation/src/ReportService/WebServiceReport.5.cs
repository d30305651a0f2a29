#pragma warning disable 1591

namespace ClassLibraryOperation.ReportService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private GetSaleProfitSummaryCompletedEventHandler qy;
        private GetSaleProfitDetailByWarehouseCompletedEventHandler qz;
        private GetStorageChangeSumCompletedEventHandler ra;
        private GetMemberIntegralSumCompletedEventHandler rb;
        private GetMemberIntegralDetailCompletedEventHandler rc;
        private GetMemberPrepaidSummaryCompletedEventHandler rd;
        private GetMemberPrepaidDetailCompletedEventHandler re;
        private GetMemberPresentDetailCompletedEventHandler rf;
        private GetPOSDayBusinessSummaryCompletedEventHandler rg;
        private GetPOSDayBusinessDetailCompletedEventHandler rh;
        private GetSaleBillBYIDCompletedEventHandler ri;
        private GetXSDDBYIDCompletedEventHandler rj;
        private GetPOSSaleBillBYIDCompletedEventHandler rk;
        private GetPresentBillBYIDCompletedEventHandler rl;
        private GetPresentIntegralBillBYIDCompletedEventHandler rm;
        private GetDeductIntegralBillBYIDCompletedEventHandler rn;
        private GetYSKSKDInfoBYIDCompletedEventHandler ro;
        private GetManageYSKSKDInfoBYIDCompletedEventHandler rp;
        private GetJHDBYIDCompletedEventHandler rq;
        private GetJHDDBYIDCompletedEventHandler rr;
        private GetFKDBYIDCompletedEventHandler rs;
        private GetMoneyJRHUJCHRDCompletedEventHandler rt;
        private GetCustomerSaleAnalysisCompletedEventHandler ru;
        private GetMerchandiseSaleAnalysisCompletedEventHandler rv;
        private GetStaffAchievementSummayCompletedEventHandler rw;
        
        /// <summary>
        /// Lock-free add/remove for every event below: builds a new delegate from the current field
        /// value and publishes it only if no other thread changed the field meanwhile, so
        /// concurrent subscribers are never lost without taking a lock.
        /// </summary>
        private static void UpdateHandler<T>(ref T handlers, T value, Func<Delegate, Delegate, Delegate> update) where T : class {
            T current = handlers;
            T previous;
            // The loop ends only when the swap succeeds, so a handler is applied exactly once even
            // under contention.
            do {
                previous = current;
                // Delegates are immutable, so Combine or Remove returns a new instance and never
                // alters the one other threads may be reading or invoking; a null field or null
                // value is accepted by both.
                T updated = (T)(object)update((Delegate)(object)previous, (Delegate)(object)value);
                // CompareExchange returns what the field held before the attempt; if that differs
                // from the snapshot, another thread won the race and the loop retries against the
                // newer value.
                current = System.Threading.Interlocked.CompareExchange(ref handlers, updated, previous);
            } while ((object)current != (object)previous);
        }
        
        /// <remarks/>
        public event GetSaleProfitSummaryCompletedEventHandler GetSaleProfitSummaryCompleted {
            // Each event maps to its own backing field; pairing an event with another event's
            // field would deliver its completion notices to the wrong subscribers.
            add { UpdateHandler(ref qy, value, Delegate.Combine); }
            // Delegate.Remove drops the last matching occurrence only, so a handler added twice
            // must be removed twice; removing one never added leaves the field unchanged.
            remove { UpdateHandler(ref qy, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetSaleProfitDetailByWarehouseCompletedEventHandler GetSaleProfitDetailByWarehouseCompleted {
            // Same pattern as above; the remaining events differ only in their delegate type and
            // backing field.
            add { UpdateHandler(ref qz, value, Delegate.Combine); }
            remove { UpdateHandler(ref qz, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetStorageChangeSumCompletedEventHandler GetStorageChangeSumCompleted {
            add { UpdateHandler(ref ra, value, Delegate.Combine); }
            remove { UpdateHandler(ref ra, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberIntegralSumCompletedEventHandler GetMemberIntegralSumCompleted {
            add { UpdateHandler(ref rb, value, Delegate.Combine); }
            remove { UpdateHandler(ref rb, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberIntegralDetailCompletedEventHandler GetMemberIntegralDetailCompleted {
            add { UpdateHandler(ref rc, value, Delegate.Combine); }
            remove { UpdateHandler(ref rc, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberPrepaidSummaryCompletedEventHandler GetMemberPrepaidSummaryCompleted {
            add { UpdateHandler(ref rd, value, Delegate.Combine); }
            remove { UpdateHandler(ref rd, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberPrepaidDetailCompletedEventHandler GetMemberPrepaidDetailCompleted {
            add { UpdateHandler(ref re, value, Delegate.Combine); }
            remove { UpdateHandler(ref re, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberPresentDetailCompletedEventHandler GetMemberPresentDetailCompleted {
            add { UpdateHandler(ref rf, value, Delegate.Combine); }
            remove { UpdateHandler(ref rf, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPOSDayBusinessSummaryCompletedEventHandler GetPOSDayBusinessSummaryCompleted {
            add { UpdateHandler(ref rg, value, Delegate.Combine); }
            remove { UpdateHandler(ref rg, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPOSDayBusinessDetailCompletedEventHandler GetPOSDayBusinessDetailCompleted {
            add { UpdateHandler(ref rh, value, Delegate.Combine); }
            remove { UpdateHandler(ref rh, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetSaleBillBYIDCompletedEventHandler GetSaleBillBYIDCompleted {
            add { UpdateHandler(ref ri, value, Delegate.Combine); }
            remove { UpdateHandler(ref ri, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetXSDDBYIDCompletedEventHandler GetXSDDBYIDCompleted {
            // The add and remove accessors must name the same field, or removal would silently do
            // nothing.
            add { UpdateHandler(ref rj, value, Delegate.Combine); }
            remove { UpdateHandler(ref rj, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPOSSaleBillBYIDCompletedEventHandler GetPOSSaleBillBYIDCompleted {
            add { UpdateHandler(ref rk, value, Delegate.Combine); }
            remove { UpdateHandler(ref rk, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPresentBillBYIDCompletedEventHandler GetPresentBillBYIDCompleted {
            add { UpdateHandler(ref rl, value, Delegate.Combine); }
            remove { UpdateHandler(ref rl, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPresentIntegralBillBYIDCompletedEventHandler GetPresentIntegralBillBYIDCompleted {
            add { UpdateHandler(ref rm, value, Delegate.Combine); }
            remove { UpdateHandler(ref rm, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetDeductIntegralBillBYIDCompletedEventHandler GetDeductIntegralBillBYIDCompleted {
            add { UpdateHandler(ref rn, value, Delegate.Combine); }
            remove { UpdateHandler(ref rn, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetYSKSKDInfoBYIDCompletedEventHandler GetYSKSKDInfoBYIDCompleted {
            add { UpdateHandler(ref ro, value, Delegate.Combine); }
            remove { UpdateHandler(ref ro, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetManageYSKSKDInfoBYIDCompletedEventHandler GetManageYSKSKDInfoBYIDCompleted {
            add { UpdateHandler(ref rp, value, Delegate.Combine); }
            remove { UpdateHandler(ref rp, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetJHDBYIDCompletedEventHandler GetJHDBYIDCompleted {
            add { UpdateHandler(ref rq, value, Delegate.Combine); }
            remove { UpdateHandler(ref rq, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetJHDDBYIDCompletedEventHandler GetJHDDBYIDCompleted {
            add { UpdateHandler(ref rr, value, Delegate.Combine); }
            remove { UpdateHandler(ref rr, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetFKDBYIDCompletedEventHandler GetFKDBYIDCompleted {
            add { UpdateHandler(ref rs, value, Delegate.Combine); }
            remove { UpdateHandler(ref rs, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMoneyJRHUJCHRDCompletedEventHandler GetMoneyJRHUJCHRDCompleted {
            add { UpdateHandler(ref rt, value, Delegate.Combine); }
            remove { UpdateHandler(ref rt, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetCustomerSaleAnalysisCompletedEventHandler GetCustomerSaleAnalysisCompleted {
            add { UpdateHandler(ref ru, value, Delegate.Combine); }
            remove { UpdateHandler(ref ru, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMerchandiseSaleAnalysisCompletedEventHandler GetMerchandiseSaleAnalysisCompleted {
            add { UpdateHandler(ref rv, value, Delegate.Combine); }
            remove { UpdateHandler(ref rv, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetStaffAchievementSummayCompletedEventHandler GetStaffAchievementSummayCompleted {
            // The event name is spelled "Summay" and must stay as it stands, since callers
            // subscribe by this exact member name.
            add { UpdateHandler(ref rw, value, Delegate.Combine); }
            remove { UpdateHandler(ref rw, value, Delegate.Remove); }
        }
    }
}

#pragma warning restore 1591
