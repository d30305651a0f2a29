#pragma warning disable 1591

namespace ClassLibraryOperation.ReportService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each field below holds the current invocation list for one event, or null while that
        /// event has no subscribers. In this part they are written only through UpdateHandler. Code
        /// that invokes one should copy it to a local first, because a concurrent remove can set it
        /// to null between a null check and the call.
        /// </summary>
        private GetSaleProfitSummaryCompletedEventHandler GetSaleProfitSummaryCompletedHandlers;
        private GetSaleProfitDetailByWarehouseCompletedEventHandler GetSaleProfitDetailByWarehouseCompletedHandlers;
        private GetStorageChangeSumCompletedEventHandler GetStorageChangeSumCompletedHandlers;
        private GetMemberIntegralSumCompletedEventHandler GetMemberIntegralSumCompletedHandlers;
        private GetMemberIntegralDetailCompletedEventHandler GetMemberIntegralDetailCompletedHandlers;
        private GetMemberPrepaidSummaryCompletedEventHandler GetMemberPrepaidSummaryCompletedHandlers;
        private GetMemberPrepaidDetailCompletedEventHandler GetMemberPrepaidDetailCompletedHandlers;
        private GetMemberPresentDetailCompletedEventHandler GetMemberPresentDetailCompletedHandlers;
        private GetPOSDayBusinessSummaryCompletedEventHandler GetPOSDayBusinessSummaryCompletedHandlers;
        private GetPOSDayBusinessDetailCompletedEventHandler GetPOSDayBusinessDetailCompletedHandlers;
        private GetSaleBillBYIDCompletedEventHandler GetSaleBillBYIDCompletedHandlers;
        private GetXSDDBYIDCompletedEventHandler GetXSDDBYIDCompletedHandlers;
        private GetPOSSaleBillBYIDCompletedEventHandler GetPOSSaleBillBYIDCompletedHandlers;
        private GetPresentBillBYIDCompletedEventHandler GetPresentBillBYIDCompletedHandlers;
        private GetPresentIntegralBillBYIDCompletedEventHandler GetPresentIntegralBillBYIDCompletedHandlers;
        private GetDeductIntegralBillBYIDCompletedEventHandler GetDeductIntegralBillBYIDCompletedHandlers;
        private GetYSKSKDInfoBYIDCompletedEventHandler GetYSKSKDInfoBYIDCompletedHandlers;
        private GetManageYSKSKDInfoBYIDCompletedEventHandler GetManageYSKSKDInfoBYIDCompletedHandlers;
        private GetJHDBYIDCompletedEventHandler GetJHDBYIDCompletedHandlers;
        private GetJHDDBYIDCompletedEventHandler GetJHDDBYIDCompletedHandlers;
        private GetFKDBYIDCompletedEventHandler GetFKDBYIDCompletedHandlers;
        private GetMoneyJRHUJCHRDCompletedEventHandler GetMoneyJRHUJCHRDCompletedHandlers;
        private GetCustomerSaleAnalysisCompletedEventHandler GetCustomerSaleAnalysisCompletedHandlers;
        private GetMerchandiseSaleAnalysisCompletedEventHandler GetMerchandiseSaleAnalysisCompletedHandlers;
        private GetStaffAchievementSummayCompletedEventHandler GetStaffAchievementSummayCompletedHandlers;
        
        /// <summary>
        /// Lock-free add/remove for every event below: builds a new delegate from the current field
        /// value and publishes it only if no other thread changed the field meanwhile, so
        /// concurrent subscribers are never lost without taking a lock.
        /// </summary>
        private static void UpdateHandler<T>(ref T handlers, T value, Func<Delegate, Delegate, Delegate> update) where T : class {
            // This first read needs no memory barrier. If the value is stale, the first
            // CompareExchange fails and returns the field's real value, which costs only one extra
            // pass.
            T current = handlers;
            // Holds the snapshot the candidate delegate was built from. It is also the comparand,
            // so the swap succeeds only if the field still holds that exact reference.
            T previous;
            // The loop ends only when the swap succeeds, so a handler is applied exactly once even
            // under contention.
            do {
                // Example: threads X and Y add A and B to an empty field at the same moment. Both
                // read null, and X swaps in A. Y's exchange returns A rather than null, so Y
                // loops, sets previous to A, combines to [A, B] and stores that.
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
            add { UpdateHandler(ref GetSaleProfitSummaryCompletedHandlers, value, Delegate.Combine); }
            // Delegate.Remove drops the last matching occurrence only, so a handler added twice
            // must be removed twice; removing one never added leaves the field unchanged.
            remove { UpdateHandler(ref GetSaleProfitSummaryCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetSaleProfitDetailByWarehouseCompletedEventHandler GetSaleProfitDetailByWarehouseCompleted {
            // Same pattern as above; the remaining events differ only in their delegate type and
            // backing field.
            add { UpdateHandler(ref GetSaleProfitDetailByWarehouseCompletedHandlers, value, Delegate.Combine); }
            // Removing from an empty field returns null, so the exchange writes null over null and
            // the loop ends on its first pass.
            remove { UpdateHandler(ref GetSaleProfitDetailByWarehouseCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetStorageChangeSumCompletedEventHandler GetStorageChangeSumCompleted {
            // Adding null is accepted. Combine returns the existing list unchanged, and the field
            // is rewritten with the same reference.
            add { UpdateHandler(ref GetStorageChangeSumCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetStorageChangeSumCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberIntegralSumCompletedEventHandler GetMemberIntegralSumCompleted {
            // Subscribers run in the order they were added. Adding A and then B gives [A, B], and
            // a handler added twice runs twice per raise.
            add { UpdateHandler(ref GetMemberIntegralSumCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetMemberIntegralSumCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberIntegralDetailCompletedEventHandler GetMemberIntegralDetailCompleted {
            add { UpdateHandler(ref GetMemberIntegralDetailCompletedHandlers, value, Delegate.Combine); }
            // Remove matches by target and method, so a newly created delegate for the same
            // instance method removes an earlier subscription of that method.
            remove { UpdateHandler(ref GetMemberIntegralDetailCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberPrepaidSummaryCompletedEventHandler GetMemberPrepaidSummaryCompleted {
            add { UpdateHandler(ref GetMemberPrepaidSummaryCompletedHandlers, value, Delegate.Combine); }
            // The swap covers only this field, so changes to other events' fields never force a
            // retry here.
            remove { UpdateHandler(ref GetMemberPrepaidSummaryCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberPrepaidDetailCompletedEventHandler GetMemberPrepaidDetailCompleted {
            add { UpdateHandler(ref GetMemberPrepaidDetailCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetMemberPrepaidDetailCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMemberPresentDetailCompletedEventHandler GetMemberPresentDetailCompleted {
            add { UpdateHandler(ref GetMemberPresentDetailCompletedHandlers, value, Delegate.Combine); }
            // Delegates are immutable, so an invocation already under way keeps the list it
            // started with. A remove made during that invocation affects only later raises.
            remove { UpdateHandler(ref GetMemberPresentDetailCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPOSDayBusinessSummaryCompletedEventHandler GetPOSDayBusinessSummaryCompleted {
            add { UpdateHandler(ref GetPOSDayBusinessSummaryCompletedHandlers, value, Delegate.Combine); }
            // Passing a multicast delegate removes its whole list only where it appears
            // contiguously. Removing [B, C] from [A, B, C] leaves [A].
            remove { UpdateHandler(ref GetPOSDayBusinessSummaryCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPOSDayBusinessDetailCompletedEventHandler GetPOSDayBusinessDetailCompleted {
            add { UpdateHandler(ref GetPOSDayBusinessDetailCompletedHandlers, value, Delegate.Combine); }
            // Under contention the loop may run several times. Each extra pass only rebuilds the
            // candidate delegate and retries, so it has no other side effect.
            remove { UpdateHandler(ref GetPOSDayBusinessDetailCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetSaleBillBYIDCompletedEventHandler GetSaleBillBYIDCompleted {
            add { UpdateHandler(ref GetSaleBillBYIDCompletedHandlers, value, Delegate.Combine); }
            // Removing the last subscriber yields null, which returns the field to the state it
            // had before any subscription.
            remove { UpdateHandler(ref GetSaleBillBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetXSDDBYIDCompletedEventHandler GetXSDDBYIDCompleted {
            // The add and remove accessors must name the same field, or removal would silently do
            // nothing.
            add { UpdateHandler(ref GetXSDDBYIDCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetXSDDBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPOSSaleBillBYIDCompletedEventHandler GetPOSSaleBillBYIDCompleted {
            // T is inferred from the field's type, so the casts inside UpdateHandler only convert
            // between this handler type and Delegate and cannot fail for values of this type.
            add { UpdateHandler(ref GetPOSSaleBillBYIDCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetPOSSaleBillBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPresentBillBYIDCompletedEventHandler GetPresentBillBYIDCompleted {
            add { UpdateHandler(ref GetPresentBillBYIDCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetPresentBillBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetPresentIntegralBillBYIDCompletedEventHandler GetPresentIntegralBillBYIDCompleted {
            add { UpdateHandler(ref GetPresentIntegralBillBYIDCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetPresentIntegralBillBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetDeductIntegralBillBYIDCompletedEventHandler GetDeductIntegralBillBYIDCompleted {
            add { UpdateHandler(ref GetDeductIntegralBillBYIDCompletedHandlers, value, Delegate.Combine); }
            // When a handler appears more than once, only its last occurrence is removed. With [A,
            // B, A], removing A gives [A, B].
            remove { UpdateHandler(ref GetDeductIntegralBillBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetYSKSKDInfoBYIDCompletedEventHandler GetYSKSKDInfoBYIDCompleted {
            add { UpdateHandler(ref GetYSKSKDInfoBYIDCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetYSKSKDInfoBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetManageYSKSKDInfoBYIDCompletedEventHandler GetManageYSKSKDInfoBYIDCompleted {
            add { UpdateHandler(ref GetManageYSKSKDInfoBYIDCompletedHandlers, value, Delegate.Combine); }
            // Removing a handler that is not present throws nothing, and the field keeps its list.
            remove { UpdateHandler(ref GetManageYSKSKDInfoBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetJHDBYIDCompletedEventHandler GetJHDBYIDCompleted {
            add { UpdateHandler(ref GetJHDBYIDCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetJHDBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetJHDDBYIDCompletedEventHandler GetJHDDBYIDCompleted {
            add { UpdateHandler(ref GetJHDDBYIDCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetJHDDBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetFKDBYIDCompletedEventHandler GetFKDBYIDCompleted {
            add { UpdateHandler(ref GetFKDBYIDCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetFKDBYIDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMoneyJRHUJCHRDCompletedEventHandler GetMoneyJRHUJCHRDCompleted {
            // As with every event here, add and remove touch only this event's own field, so its
            // subscribers are never called for another operation.
            add { UpdateHandler(ref GetMoneyJRHUJCHRDCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetMoneyJRHUJCHRDCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetCustomerSaleAnalysisCompletedEventHandler GetCustomerSaleAnalysisCompleted {
            add { UpdateHandler(ref GetCustomerSaleAnalysisCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetCustomerSaleAnalysisCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetMerchandiseSaleAnalysisCompletedEventHandler GetMerchandiseSaleAnalysisCompleted {
            add { UpdateHandler(ref GetMerchandiseSaleAnalysisCompletedHandlers, value, Delegate.Combine); }
            remove { UpdateHandler(ref GetMerchandiseSaleAnalysisCompletedHandlers, value, Delegate.Remove); }
        }
        
        /// <remarks/>
        public event GetStaffAchievementSummayCompletedEventHandler GetStaffAchievementSummayCompleted {
            // The event name is spelled "Summay" and must stay as it stands, since callers
            // subscribe by this exact member name.
            add { UpdateHandler(ref GetStaffAchievementSummayCompletedHandlers, value, Delegate.Combine); }
            // Only delegates of this event's handler type can be passed here. A delegate of
            // another type with the same signature is rejected by the compiler where it is
            // subscribed.
            remove { UpdateHandler(ref GetStaffAchievementSummayCompletedHandlers, value, Delegate.Remove); }
        }
    }
}

#pragma warning restore 1591
