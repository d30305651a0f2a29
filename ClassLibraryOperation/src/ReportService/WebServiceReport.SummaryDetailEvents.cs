/*
 * Gives the SOAP report client one completion event per report call, with each event keeping its
 * subscribers in a private delegate field through explicit add and remove accessors. A += on an
 * event runs Delegate.Combine on that event's field, and a -= runs Delegate.Remove. Either way the
 * result is cast back to the event's delegate type and stored in the same field. Those fields are
 * the only state here: each starts null and is null again whenever its event has no subscribers.
 * Removing a handler before it was ever added leaves the field unchanged.
 */
using System;
using System.Web.Services;

namespace ClassLibraryOperation.ReportService
{
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// These 27 fields pair one to one with the 27 events below, in the same order, and each is
        /// touched only by its own event's accessors. A null field means no subscribers, so code
        /// reading one of these fields must handle null before invoking it.
        /// </summary>
        private GetMemberCZBillPOSBYIDCompletedEventHandler GetMemberCZBillPOSBYIDCompletedHandlers;
        private GetStockBargainerSummaryCompletedEventHandler GetStockBargainerSummaryCompletedHandlers;
        private GetStockBargainerDetailCompletedEventHandler GetStockBargainerDetailCompletedHandlers;
        private GetStockStaffSummaryCompletedEventHandler GetStockStaffSummaryCompletedHandlers;
        private GetStockStaffDetailCompletedEventHandler GetStockStaffDetailCompletedHandlers;
        private GetStockYearSummaryCompletedEventHandler GetStockYearSummaryCompletedHandlers;
        private GetSaleCustomerSummaryCompletedEventHandler GetSaleCustomerSummaryCompletedHandlers;
        private GetSaleCustomerDetailCompletedEventHandler GetSaleCustomerDetailCompletedHandlers;
        private GetSaleWarehouseSummaryCompletedEventHandler GetSaleWarehouseSummaryCompletedHandlers;
        private GetSaleWarehouseDetailCompletedEventHandler GetSaleWarehouseDetailCompletedHandlers;
        private GetSaleYearSummaryCompletedEventHandler GetSaleYearSummaryCompletedHandlers;
        private GetSaleProfitDetailCompletedEventHandler GetSaleProfitDetailCompletedHandlers;
        /// <summary>
        /// Like its neighbours, this field holds an immutable delegate. Each add or remove replaces
        /// the whole value rather than editing it, so a copy read earlier keeps the old handler
        /// list.
        /// </summary>
        private GetStorageSummaryCompletedEventHandler GetStorageSummaryCompletedHandlers;
        private GetStorageDetailCompletedEventHandler GetStorageDetailCompletedHandlers;
        private GetRedeploySummaryCompletedEventHandler GetRedeploySummaryCompletedHandlers;
        private GetRedeployDetailCompletedEventHandler GetRedeployDetailCompletedHandlers;
        private GetPALSummaryCompletedEventHandler GetPALSummaryCompletedHandlers;
        private GetPALDetailCompletedEventHandler GetPALDetailCompletedHandlers;
        private GetUsageSummaryCompletedEventHandler GetUsageSummaryCompletedHandlers;
        private GetUsageDetailCompletedEventHandler GetUsageDetailCompletedHandlers;
        private GetTransformSummaryCompletedEventHandler GetTransformSummaryCompletedHandlers;
        private GetTransformDetailCompletedEventHandler GetTransformDetailCompletedHandlers;
        private GetMoneyBadBillByIDCompletedEventHandler GetMoneyBadBillByIDCompletedHandlers;
        private GetStockIndentReportCompletedEventHandler GetStockIndentReportCompletedHandlers;
        private GetSaleIndentReportCompletedEventHandler GetSaleIndentReportCompletedHandlers;
        private GetWLDWSFKDetailCompletedEventHandler GetWLDWSFKDetailCompletedHandlers;
        /// <summary>
        /// Last of the handler fields. A new report event needs a new field added here with its own
        /// delegate type, since Combine and Remove require both arguments to share one type.
        /// </summary>
        private GetPOSSaleDetailInfoPlusCompletedEventHandler GetPOSSaleDetailInfoPlusCompletedHandlers;

        /// <summary>
        /// Each event keeps its handlers in its own backing field, here
        /// GetMemberCZBillPOSBYIDCompletedHandlers, so subscribing to one report's completion never
        /// fires for another report.
        /// </summary>
        public event GetMemberCZBillPOSBYIDCompletedEventHandler GetMemberCZBillPOSBYIDCompleted
        {

            // Runs for every `client.GetMemberCZBillPOSBYIDCompleted += handler`, with that
            // handler arriving as value.
            add
            {

                // Combine appends value after the existing chain and returns a new delegate. When
                // the field is null the result is just value, so subscribing A then B gives A,B
                // and they run in that order. The cast is needed because Combine returns the base
                // Delegate type.
                this.GetMemberCZBillPOSBYIDCompletedHandlers = (GetMemberCZBillPOSBYIDCompletedEventHandler)System.Delegate.Combine(this.GetMemberCZBillPOSBYIDCompletedHandlers, value);

            }

            // Runs for every `-= handler` on this event, with the handler to drop arriving as
            // value.
            remove
            {

                // Remove drops the last occurrence of value and returns what is left. From A,B,A,
                // removing A leaves A,B. Removing the only handler returns null, which puts the
                // field back in its no-subscriber state.
                this.GetMemberCZBillPOSBYIDCompletedHandlers = (GetMemberCZBillPOSBYIDCompletedEventHandler)System.Delegate.Remove(this.GetMemberCZBillPOSBYIDCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern as above, backed by field GetStockBargainerSummaryCompletedHandlers.
        /// </summary>
        public event GetStockBargainerSummaryCompletedEventHandler GetStockBargainerSummaryCompleted
        {

            // Same add path as the first event, but it writes only
            // GetStockBargainerSummaryCompletedHandlers.
            add
            {

                // Adding null is a no-op: Combine(field, null) returns the field unchanged, so the
                // stored chain keeps its handlers and its order.
                this.GetStockBargainerSummaryCompletedHandlers = (GetStockBargainerSummaryCompletedEventHandler)System.Delegate.Combine(this.GetStockBargainerSummaryCompletedHandlers, value);

            }

            // Unsubscribe entry for this event. A handler never added here is ignored rather than
            // reported as an error.
            remove
            {

                // Remove(field, null) returns the field unchanged, and Remove(null, value) returns
                // null. Neither an empty event nor a null argument throws here.
                this.GetStockBargainerSummaryCompletedHandlers = (GetStockBargainerSummaryCompletedEventHandler)System.Delegate.Remove(this.GetStockBargainerSummaryCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetStockBargainerDetailCompletedHandlers.
        /// </summary>
        public event GetStockBargainerDetailCompletedEventHandler GetStockBargainerDetailCompleted
        {

            add
            {

                // Adding the same handler twice stores it twice. With a field holding H, a second
                // += H gives H,H, and H then runs twice per invocation.
                this.GetStockBargainerDetailCompletedHandlers = (GetStockBargainerDetailCompletedEventHandler)System.Delegate.Combine(this.GetStockBargainerDetailCompletedHandlers, value);

            }

            remove
            {

                // One -= takes out one copy only. H,H becomes H, and the handler keeps running
                // until a second -= removes the remaining copy.
                this.GetStockBargainerDetailCompletedHandlers = (GetStockBargainerDetailCompletedEventHandler)System.Delegate.Remove(this.GetStockBargainerDetailCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetStockStaffSummaryCompletedHandlers.
        /// </summary>
        public event GetStockStaffSummaryCompletedEventHandler GetStockStaffSummaryCompleted
        {

            add
            {

                // If value is itself a chain such as X,Y, Combine appends both. A field holding A
                // then becomes A,X,Y.
                this.GetStockStaffSummaryCompletedHandlers = (GetStockStaffSummaryCompletedEventHandler)System.Delegate.Combine(this.GetStockStaffSummaryCompletedHandlers, value);

            }

            remove
            {

                // A chain value is removed only as a matching run. From A,X,Y, removing X,Y leaves
                // A. From A,X,B,Y, removing X,Y finds no such run and leaves the field as it was.
                this.GetStockStaffSummaryCompletedHandlers = (GetStockStaffSummaryCompletedEventHandler)System.Delegate.Remove(this.GetStockStaffSummaryCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetStockStaffDetailCompletedHandlers.
        /// </summary>
        public event GetStockStaffDetailCompletedEventHandler GetStockStaffDetailCompleted
        {

            add
            {

                // Handlers are matched later by target object and method. A delegate built again
                // from the same instance method on the same object can therefore unsubscribe this
                // one.
                this.GetStockStaffDetailCompletedHandlers = (GetStockStaffDetailCompletedEventHandler)System.Delegate.Combine(this.GetStockStaffDetailCompletedHandlers, value);

            }

            remove
            {

                // A lambda written a second time is a different method, so it never matches the
                // earlier one. To unsubscribe a lambda, keep the delegate that was passed to +=
                // and pass that same one to -=.
                this.GetStockStaffDetailCompletedHandlers = (GetStockStaffDetailCompletedEventHandler)System.Delegate.Remove(this.GetStockStaffDetailCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetStockYearSummaryCompletedHandlers.
        /// </summary>
        public event GetStockYearSummaryCompletedEventHandler GetStockYearSummaryCompleted
        {

            add
            {

                // Combine builds a new delegate each time, so with N subscribers every add copies
                // an N-entry list into a new one.
                this.GetStockYearSummaryCompletedHandlers = (GetStockYearSummaryCompletedEventHandler)System.Delegate.Combine(this.GetStockYearSummaryCompletedHandlers, value);

            }

            remove
            {

                // The field is overwritten with Remove's result even when nothing matched. In that
                // case Remove hands back the same delegate, so the stored value is unchanged.
                this.GetStockYearSummaryCompletedHandlers = (GetStockYearSummaryCompletedEventHandler)System.Delegate.Remove(this.GetStockYearSummaryCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetSaleCustomerSummaryCompletedHandlers.
        /// </summary>
        public event GetSaleCustomerSummaryCompletedEventHandler GetSaleCustomerSummaryCompleted
        {

            add
            {

                // Subscribing here has no effect on GetSaleCustomerDetailCompleted, whose list
                // lives in the next field even though the report names differ by one word.
                this.GetSaleCustomerSummaryCompletedHandlers = (GetSaleCustomerSummaryCompletedEventHandler)System.Delegate.Combine(this.GetSaleCustomerSummaryCompletedHandlers, value);

            }

            remove
            {

                // After the last subscriber leaves, this field is null rather than an empty
                // delegate. Callers must test for null before invoking it.
                this.GetSaleCustomerSummaryCompletedHandlers = (GetSaleCustomerSummaryCompletedEventHandler)System.Delegate.Remove(this.GetSaleCustomerSummaryCompletedHandlers, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field GetSaleCustomerDetailCompletedHandlers.
        /// </summary>
        public event GetSaleCustomerDetailCompletedEventHandler GetSaleCustomerDetailCompleted
        {

            add
            {

                // Order of subscription is order of execution for this event's chain. Code that
                // needs one handler to run before another must subscribe it first.
                this.GetSaleCustomerDetailCompletedHandlers = (GetSaleCustomerDetailCompletedEventHandler)System.Delegate.Combine(this.GetSaleCustomerDetailCompletedHandlers, value);

            }

            remove
            {

                // Removing an earlier subscriber keeps the order of the rest. A,B,C minus B leaves
                // A,C.
                this.GetSaleCustomerDetailCompletedHandlers = (GetSaleCustomerDetailCompletedEventHandler)System.Delegate.Remove(this.GetSaleCustomerDetailCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetSaleWarehouseSummaryCompletedHandlers.
        /// </summary>
        public event GetSaleWarehouseSummaryCompletedEventHandler GetSaleWarehouseSummaryCompleted
        {

            add
            {

                // The cast back to GetSaleWarehouseSummaryCompletedEventHandler cannot fail here,
                // because both arguments to Combine are of that type or null.
                this.GetSaleWarehouseSummaryCompletedHandlers = (GetSaleWarehouseSummaryCompletedEventHandler)System.Delegate.Combine(this.GetSaleWarehouseSummaryCompletedHandlers, value);

            }

            remove
            {

                // Remove requires both arguments to be of one delegate type. The event's own typed
                // value satisfies that, so this line does not throw ArgumentException.
                this.GetSaleWarehouseSummaryCompletedHandlers = (GetSaleWarehouseSummaryCompletedEventHandler)System.Delegate.Remove(this.GetSaleWarehouseSummaryCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetSaleWarehouseDetailCompletedHandlers.
        /// </summary>
        public event GetSaleWarehouseDetailCompletedEventHandler GetSaleWarehouseDetailCompleted
        {

            add
            {

                // Same append semantics: with the field holding P and value Q, the new field is
                // P,Q.
                this.GetSaleWarehouseDetailCompletedHandlers = (GetSaleWarehouseDetailCompletedEventHandler)System.Delegate.Combine(this.GetSaleWarehouseDetailCompletedHandlers, value);

            }

            remove
            {

                // With the field holding P,Q, removing P leaves Q. Removing Q first instead leaves
                // P.
                this.GetSaleWarehouseDetailCompletedHandlers = (GetSaleWarehouseDetailCompletedEventHandler)System.Delegate.Remove(this.GetSaleWarehouseDetailCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetSaleYearSummaryCompletedHandlers.
        /// </summary>
        public event GetSaleYearSummaryCompletedEventHandler GetSaleYearSummaryCompleted
        {

            add
            {

                // Subscribing the same object's method from two places adds two entries, and each
                // place must unsubscribe once.
                this.GetSaleYearSummaryCompletedHandlers = (GetSaleYearSummaryCompletedEventHandler)System.Delegate.Combine(this.GetSaleYearSummaryCompletedHandlers, value);

            }

            remove
            {

                // If a -= runs before the matching +=, the -= finds nothing and the later += still
                // subscribes the handler.
                this.GetSaleYearSummaryCompletedHandlers = (GetSaleYearSummaryCompletedEventHandler)System.Delegate.Remove(this.GetSaleYearSummaryCompletedHandlers, value);

            }

        }

 
        /// <summary>
        /// Same pattern, backed by field GetSaleProfitDetailCompletedHandlers.
        /// </summary>
        public event GetSaleProfitDetailCompletedEventHandler GetSaleProfitDetailCompleted
        {

            add
            {

                // This event's chain is independent of the other sale report events, so a handler
                // for the profit detail report must be attached here explicitly.
                this.GetSaleProfitDetailCompletedHandlers = (GetSaleProfitDetailCompletedEventHandler)System.Delegate.Combine(this.GetSaleProfitDetailCompletedHandlers, value);

            }

            remove
            {

                // Removing value when the field is null leaves null, so unsubscribing twice is
                // harmless.
                this.GetSaleProfitDetailCompletedHandlers = (GetSaleProfitDetailCompletedEventHandler)System.Delegate.Remove(this.GetSaleProfitDetailCompletedHandlers, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field GetStorageSummaryCompletedHandlers.
        /// </summary>
        public event GetStorageSummaryCompletedEventHandler GetStorageSummaryCompleted
        {

            add
            {

                // Starting from null, one add stores value itself, not a wrapper around it.
                this.GetStorageSummaryCompletedHandlers = (GetStorageSummaryCompletedEventHandler)System.Delegate.Combine(this.GetStorageSummaryCompletedHandlers, value);

            }

            remove
            {

                // When one handler remains and is removed, the field drops back to null. The next
                // += then starts a fresh chain from value alone.
                this.GetStorageSummaryCompletedHandlers = (GetStorageSummaryCompletedEventHandler)System.Delegate.Remove(this.GetStorageSummaryCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetStorageDetailCompletedHandlers.
        /// </summary>
        public event GetStorageDetailCompletedEventHandler GetStorageDetailCompleted
        {

            add
            {

                // Duplicates, nulls and chain values behave here exactly as described for the
                // earlier events, since this is the same Combine call.
                this.GetStorageDetailCompletedHandlers = (GetStorageDetailCompletedEventHandler)System.Delegate.Combine(this.GetStorageDetailCompletedHandlers, value);

            }

            remove
            {

                // Remove compares whole delegates, so a handler bound to a different object
                // instance of the same class is not removed.
                this.GetStorageDetailCompletedHandlers = (GetStorageDetailCompletedEventHandler)System.Delegate.Remove(this.GetStorageDetailCompletedHandlers, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field GetRedeploySummaryCompletedHandlers.
        /// </summary>
        public event GetRedeploySummaryCompletedEventHandler GetRedeploySummaryCompleted
        {

            add
            {

                // Each add replaces the field with a new delegate. A handler list captured before
                // this line keeps its earlier membership.
                this.GetRedeploySummaryCompletedHandlers = (GetRedeploySummaryCompletedEventHandler)System.Delegate.Combine(this.GetRedeploySummaryCompletedHandlers, value);

            }

            remove
            {

                // The same replacement applies on removal: earlier captured copies still include
                // the removed handler.
                this.GetRedeploySummaryCompletedHandlers = (GetRedeploySummaryCompletedEventHandler)System.Delegate.Remove(this.GetRedeploySummaryCompletedHandlers, value);

            }

        }

     
        /// <summary>
        /// Same pattern, backed by field GetRedeployDetailCompletedHandlers.
        /// </summary>
        public event GetRedeployDetailCompletedEventHandler GetRedeployDetailCompleted
        {

            add
            {

                // Appends value to this event's chain; example: empty field plus R gives R.
                this.GetRedeployDetailCompletedHandlers = (GetRedeployDetailCompletedEventHandler)System.Delegate.Combine(this.GetRedeployDetailCompletedHandlers, value);

            }

            remove
            {

                // Drops the last R from the chain; example: R,S,R minus R gives R,S.
                this.GetRedeployDetailCompletedHandlers = (GetRedeployDetailCompletedEventHandler)System.Delegate.Remove(this.GetRedeployDetailCompletedHandlers, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field GetPALSummaryCompletedHandlers.
        /// </summary>
        public event GetPALSummaryCompletedEventHandler GetPALSummaryCompleted
        {

            add
            {

                // Subscribing null adds nothing, so the stored chain stays as it was.
                this.GetPALSummaryCompletedHandlers = (GetPALSummaryCompletedEventHandler)System.Delegate.Combine(this.GetPALSummaryCompletedHandlers, value);

            }

            remove
            {

                // Removal leaves the other events' fields untouched, whatever names the handlers
                // share.
                this.GetPALSummaryCompletedHandlers = (GetPALSummaryCompletedEventHandler)System.Delegate.Remove(this.GetPALSummaryCompletedHandlers, value);

            }

        }

   
        /// <summary>
        /// Same pattern, backed by field GetPALDetailCompletedHandlers.
        /// </summary>
        public event GetPALDetailCompletedEventHandler GetPALDetailCompleted
        {

            add
            {

                // Same add logic as the others, writing only GetPALDetailCompletedHandlers.
                this.GetPALDetailCompletedHandlers = (GetPALDetailCompletedEventHandler)System.Delegate.Combine(this.GetPALDetailCompletedHandlers, value);

            }

            remove
            {

                // If the removed handler was the only one, the field becomes null.
                this.GetPALDetailCompletedHandlers = (GetPALDetailCompletedEventHandler)System.Delegate.Remove(this.GetPALDetailCompletedHandlers, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field GetUsageSummaryCompletedHandlers.
        /// </summary>
        public event GetUsageSummaryCompletedEventHandler GetUsageSummaryCompleted
        {

            add
            {

                // A chain value is appended as a unit: field U plus V,W gives U,V,W.
                this.GetUsageSummaryCompletedHandlers = (GetUsageSummaryCompletedEventHandler)System.Delegate.Combine(this.GetUsageSummaryCompletedHandlers, value);

            }

            remove
            {

                // Removing V,W from U,V,W leaves U. Removing W,V instead finds no match and leaves
                // the field unchanged.
                this.GetUsageSummaryCompletedHandlers = (GetUsageSummaryCompletedEventHandler)System.Delegate.Remove(this.GetUsageSummaryCompletedHandlers, value);

            }

        }

      
        /// <summary>
        /// Same pattern, backed by field GetUsageDetailCompletedHandlers.
        /// </summary>
        public event GetUsageDetailCompletedEventHandler GetUsageDetailCompleted
        {

            add
            {

                // Repeated subscription stacks entries; three += of the same handler give three
                // calls per invocation.
                this.GetUsageDetailCompletedHandlers = (GetUsageDetailCompletedEventHandler)System.Delegate.Combine(this.GetUsageDetailCompletedHandlers, value);

            }

            remove
            {

                // Each -= removes a single entry, so stacked subscriptions need the same number of
                // removals.
                this.GetUsageDetailCompletedHandlers = (GetUsageDetailCompletedEventHandler)System.Delegate.Remove(this.GetUsageDetailCompletedHandlers, value);

            }

        }

   
        /// <summary>
        /// Same pattern, backed by field GetTransformSummaryCompletedHandlers.
        /// </summary>
        public event GetTransformSummaryCompletedEventHandler GetTransformSummaryCompleted
        {

            add
            {

                // Reading the event from outside the class is not possible, so subscribers see
                // only this add path.
                this.GetTransformSummaryCompletedHandlers = (GetTransformSummaryCompletedEventHandler)System.Delegate.Combine(this.GetTransformSummaryCompletedHandlers, value);

            }

            remove
            {

                // Removal goes through this accessor only, and the field stays private to the
                // class.
                this.GetTransformSummaryCompletedHandlers = (GetTransformSummaryCompletedEventHandler)System.Delegate.Remove(this.GetTransformSummaryCompletedHandlers, value);

            }

        }

      
        /// <summary>
        /// Same pattern, backed by field GetTransformDetailCompletedHandlers.
        /// </summary>
        public event GetTransformDetailCompletedEventHandler GetTransformDetailCompleted
        {

            add
            {

                // The cast is required because Combine's return type is Delegate, not this event's
                // handler type.
                this.GetTransformDetailCompletedHandlers = (GetTransformDetailCompletedEventHandler)System.Delegate.Combine(this.GetTransformDetailCompletedHandlers, value);

            }

            remove
            {

                // The same cast applies to Remove, whose result is null once the list is empty.
                this.GetTransformDetailCompletedHandlers = (GetTransformDetailCompletedEventHandler)System.Delegate.Remove(this.GetTransformDetailCompletedHandlers, value);

            }

        }

      
        /// <summary>
        /// Same pattern, backed by field GetMoneyBadBillByIDCompletedHandlers.
        /// </summary>
        public event GetMoneyBadBillByIDCompletedEventHandler GetMoneyBadBillByIDCompleted
        {

            add
            {

                // Adding here affects only this event's field; other events keep their own lists.
                this.GetMoneyBadBillByIDCompletedHandlers = (GetMoneyBadBillByIDCompletedEventHandler)System.Delegate.Combine(this.GetMoneyBadBillByIDCompletedHandlers, value);

            }

            remove
            {

                // A handler never added to this event leaves its field unchanged when removed.
                this.GetMoneyBadBillByIDCompletedHandlers = (GetMoneyBadBillByIDCompletedEventHandler)System.Delegate.Remove(this.GetMoneyBadBillByIDCompletedHandlers, value);

            }

        }

       
        /// <summary>
        /// Same pattern, backed by field GetStockIndentReportCompletedHandlers.
        /// </summary>
        public event GetStockIndentReportCompletedEventHandler GetStockIndentReportCompleted
        {

            add
            {

                // Subscription order here decides run order, as with the other events.
                this.GetStockIndentReportCompletedHandlers = (GetStockIndentReportCompletedEventHandler)System.Delegate.Combine(this.GetStockIndentReportCompletedHandlers, value);

            }

            remove
            {

                // Removing the last subscriber returns the field to null.
                this.GetStockIndentReportCompletedHandlers = (GetStockIndentReportCompletedEventHandler)System.Delegate.Remove(this.GetStockIndentReportCompletedHandlers, value);

            }

        }

       
        /// <summary>
        /// Same pattern, backed by field GetSaleIndentReportCompletedHandlers.
        /// </summary>
        public event GetSaleIndentReportCompletedEventHandler GetSaleIndentReportCompleted
        {

            add
            {

                // Null or duplicate values follow the Combine rules given above.
                this.GetSaleIndentReportCompletedHandlers = (GetSaleIndentReportCompletedEventHandler)System.Delegate.Combine(this.GetSaleIndentReportCompletedHandlers, value);

            }

            remove
            {

                // Remove drops the last matching entry and keeps the order of the rest.
                this.GetSaleIndentReportCompletedHandlers = (GetSaleIndentReportCompletedEventHandler)System.Delegate.Remove(this.GetSaleIndentReportCompletedHandlers, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field GetWLDWSFKDetailCompletedHandlers.
        /// </summary>
        public event GetWLDWSFKDetailCompletedEventHandler GetWLDWSFKDetailCompleted
        {

            add
            {

                // Appends value to this event's own chain.
                this.GetWLDWSFKDetailCompletedHandlers = (GetWLDWSFKDetailCompletedEventHandler)System.Delegate.Combine(this.GetWLDWSFKDetailCompletedHandlers, value);

            }

            remove
            {

                // Removing from a null field leaves it null, without an exception.
                this.GetWLDWSFKDetailCompletedHandlers = (GetWLDWSFKDetailCompletedEventHandler)System.Delegate.Remove(this.GetWLDWSFKDetailCompletedHandlers, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field GetPOSSaleDetailInfoPlusCompletedHandlers. When adding a
        /// new event, give it its own field.
        /// Reusing another event's field would merge the two subscriber lists.
        /// </summary>
        public event GetPOSSaleDetailInfoPlusCompletedEventHandler GetPOSSaleDetailInfoPlusCompleted
        {

            add
            {

                // Appends value to the last event's chain; example: field null, add Z, result Z.
                this.GetPOSSaleDetailInfoPlusCompletedHandlers = (GetPOSSaleDetailInfoPlusCompletedEventHandler)System.Delegate.Combine(this.GetPOSSaleDetailInfoPlusCompletedHandlers, value);

            }

            remove
            {

                // Removing Z from the one-entry chain Z leaves null, the same no-subscriber state
                // the field started in.
                this.GetPOSSaleDetailInfoPlusCompletedHandlers = (GetPOSSaleDetailInfoPlusCompletedEventHandler)System.Delegate.Remove(this.GetPOSSaleDetailInfoPlusCompletedHandlers, value);

            }

        }

    }
}
