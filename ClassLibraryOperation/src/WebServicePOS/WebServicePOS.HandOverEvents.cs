using System;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ClassLibraryOperation.WebServicePOS
{
    public partial class WebServicePOS : SoapHttpClientProtocol
    {
        /// <summary>
        /// Subscribers to this event are stored in one delegate field, and both accessors change it
        /// without taking a lock. Each pass reads the current list, builds a new combined delegate,
        /// and publishes it only if the field still holds the list that was read. If another thread
        /// changed the field in between, the loop reads again and retries, so no concurrent
        /// subscription is lost.
        /// </summary>
        public event GetWarehouseNameCompletedEventHandler GetWarehouseNameCompleted
        {
            add
            {
                // This is a single snapshot of the field. The snapshot is compared against the
                // field later rather than re-read, because delegates are immutable and a changed
                // field always means a different reference.
                GetWarehouseNameCompletedEventHandler getWarehouseNameCompletedEventHandler = this.GetWarehouseNameCompletedHandlers;
                GetWarehouseNameCompletedEventHandler getWarehouseNameCompletedEventHandler2;
                do
                {
                    getWarehouseNameCompletedEventHandler2 = getWarehouseNameCompletedEventHandler;
                    // Delegate.Combine returns a new delegate and never changes the snapshot. When
                    // the snapshot is null, the result is just the added handler. When the added
                    // handler is null, the snapshot comes back unchanged, and the exchange below
                    // writes the same reference it read.
                    GetWarehouseNameCompletedEventHandler value2 = (GetWarehouseNameCompletedEventHandler)Delegate.Combine(getWarehouseNameCompletedEventHandler2, value);
                    // CompareExchange returns what the field held before the call. The new list is
                    // stored only when that value equals the snapshot. Otherwise the returned
                    // value becomes the next snapshot, and the loop runs again.
                    getWarehouseNameCompletedEventHandler = Interlocked.CompareExchange(ref this.GetWarehouseNameCompletedHandlers, value2, getWarehouseNameCompletedEventHandler2);
                }
                while (getWarehouseNameCompletedEventHandler != getWarehouseNameCompletedEventHandler2);
            }
            // Removal uses the same retry loop as adding, so an add and a remove that race on
            // different threads both take effect in some order.
            remove
            {
                GetWarehouseNameCompletedEventHandler getWarehouseNameCompletedEventHandler = this.GetWarehouseNameCompletedHandlers;
                GetWarehouseNameCompletedEventHandler getWarehouseNameCompletedEventHandler2;
                do
                {
                    getWarehouseNameCompletedEventHandler2 = getWarehouseNameCompletedEventHandler;
                    // Delegate.Remove takes out the last occurrence of the handler's invocation
                    // list. For subscribers [A, B, A], removing A leaves [A, B]. Removing a
                    // handler that was never added returns the snapshot unchanged. Removing the
                    // only handler yields null, so the field goes back to empty.
                    GetWarehouseNameCompletedEventHandler value2 = (GetWarehouseNameCompletedEventHandler)Delegate.Remove(getWarehouseNameCompletedEventHandler2, value);
                    // The loop exits once the field held exactly the snapshot at the moment of the
                    // exchange, which means this removal was applied to the latest list.
                    getWarehouseNameCompletedEventHandler = Interlocked.CompareExchange(ref this.GetWarehouseNameCompletedHandlers, value2, getWarehouseNameCompletedEventHandler2);
                }
                while (getWarehouseNameCompletedEventHandler != getWarehouseNameCompletedEventHandler2);
            }
        }

        /// <summary>
        /// The accessors follow the same compare-and-swap pattern as GetWarehouseNameCompleted, but
        /// on a separate field. Subscribers to one completion event are never called for another.
        /// </summary>
        public event DeletePOSSellBillCompletedEventHandler DeletePOSSellBillCompleted
        {
            add
            {
                // This is read once before the loop. Later reads come from the value
                // CompareExchange returns, not from the field again.
                DeletePOSSellBillCompletedEventHandler deletePOSSellBillCompletedEventHandler = this.DeletePOSSellBillCompletedHandlers;
                DeletePOSSellBillCompletedEventHandler deletePOSSellBillCompletedEventHandler2;
                do
                {
                    deletePOSSellBillCompletedEventHandler2 = deletePOSSellBillCompletedEventHandler;
                    // Subscribing the same handler twice is allowed and adds it twice. Handlers
                    // are called in the order they were added. For example, adding B to [A] gives
                    // [A, B].
                    DeletePOSSellBillCompletedEventHandler value2 = (DeletePOSSellBillCompletedEventHandler)Delegate.Combine(deletePOSSellBillCompletedEventHandler2, value);
                    deletePOSSellBillCompletedEventHandler = Interlocked.CompareExchange(ref this.DeletePOSSellBillCompletedHandlers, value2, deletePOSSellBillCompletedEventHandler2);
                }
                while (deletePOSSellBillCompletedEventHandler != deletePOSSellBillCompletedEventHandler2);
            }
            // If the handler appears more than once, only one copy is removed per call.
            remove
            {
                DeletePOSSellBillCompletedEventHandler deletePOSSellBillCompletedEventHandler = this.DeletePOSSellBillCompletedHandlers;
                DeletePOSSellBillCompletedEventHandler deletePOSSellBillCompletedEventHandler2;
                do
                {
                    deletePOSSellBillCompletedEventHandler2 = deletePOSSellBillCompletedEventHandler;
                    DeletePOSSellBillCompletedEventHandler value2 = (DeletePOSSellBillCompletedEventHandler)Delegate.Remove(deletePOSSellBillCompletedEventHandler2, value);
                    deletePOSSellBillCompletedEventHandler = Interlocked.CompareExchange(ref this.DeletePOSSellBillCompletedHandlers, value2, deletePOSSellBillCompletedEventHandler2);
                }
                while (deletePOSSellBillCompletedEventHandler != deletePOSSellBillCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same retry loop as the events above. A handler added from one thread
        /// while another thread removes a different handler ends with both changes visible.
        /// </summary>
        public event InsertPOSInfoCompletedEventHandler InsertPOSInfoCompleted
        {
            add
            {
                InsertPOSInfoCompletedEventHandler insertPOSInfoCompletedEventHandler = this.InsertPOSInfoCompletedHandlers;
                InsertPOSInfoCompletedEventHandler insertPOSInfoCompletedEventHandler2;
                do
                {
                    insertPOSInfoCompletedEventHandler2 = insertPOSInfoCompletedEventHandler;
                    // The combined delegate is built from the snapshot, not from the live field,
                    // so a failed exchange throws it away and builds a new one on the next pass.
                    InsertPOSInfoCompletedEventHandler value2 = (InsertPOSInfoCompletedEventHandler)Delegate.Combine(insertPOSInfoCompletedEventHandler2, value);
                    insertPOSInfoCompletedEventHandler = Interlocked.CompareExchange(ref this.InsertPOSInfoCompletedHandlers, value2, insertPOSInfoCompletedEventHandler2);
                }
                while (insertPOSInfoCompletedEventHandler != insertPOSInfoCompletedEventHandler2);
            }
            // Unsubscribing inside a handler while the event is being raised is safe here. The
            // list being invoked is an earlier immutable delegate, so the change applies only from
            // the next raise.
            remove
            {
                InsertPOSInfoCompletedEventHandler insertPOSInfoCompletedEventHandler = this.InsertPOSInfoCompletedHandlers;
                InsertPOSInfoCompletedEventHandler insertPOSInfoCompletedEventHandler2;
                do
                {
                    insertPOSInfoCompletedEventHandler2 = insertPOSInfoCompletedEventHandler;
                    InsertPOSInfoCompletedEventHandler value2 = (InsertPOSInfoCompletedEventHandler)Delegate.Remove(insertPOSInfoCompletedEventHandler2, value);
                    insertPOSInfoCompletedEventHandler = Interlocked.CompareExchange(ref this.InsertPOSInfoCompletedHandlers, value2, insertPOSInfoCompletedEventHandler2);
                }
                while (insertPOSInfoCompletedEventHandler != insertPOSInfoCompletedEventHandler2);
            }
        }

        /// <summary>
        /// Every add and remove on this event goes through one atomic exchange. Readers of the
        /// field therefore see either the old list or the new one, never a partial one.
        /// </summary>
        public event GETscjkhxjyeCompletedEventHandler GETscjkhxjyeCompleted
        {
            add
            {
                GETscjkhxjyeCompletedEventHandler gETscjkhxjyeCompletedEventHandler = this.GETscjkhxjyeCompletedHandlers;
                GETscjkhxjyeCompletedEventHandler gETscjkhxjyeCompletedEventHandler2;
                do
                {
                    gETscjkhxjyeCompletedEventHandler2 = gETscjkhxjyeCompletedEventHandler;
                    // The cast is needed because Delegate.Combine returns the base Delegate type.
                    // It cannot fail here, since both operands are of this handler type or null.
                    GETscjkhxjyeCompletedEventHandler value2 = (GETscjkhxjyeCompletedEventHandler)Delegate.Combine(gETscjkhxjyeCompletedEventHandler2, value);
                    gETscjkhxjyeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETscjkhxjyeCompletedHandlers, value2, gETscjkhxjyeCompletedEventHandler2);
                }
                while (gETscjkhxjyeCompletedEventHandler != gETscjkhxjyeCompletedEventHandler2);
            }
            // Passing null to remove leaves the list as it was, and the loop still ends after one
            // exchange.
            remove
            {
                GETscjkhxjyeCompletedEventHandler gETscjkhxjyeCompletedEventHandler = this.GETscjkhxjyeCompletedHandlers;
                GETscjkhxjyeCompletedEventHandler gETscjkhxjyeCompletedEventHandler2;
                do
                {
                    gETscjkhxjyeCompletedEventHandler2 = gETscjkhxjyeCompletedEventHandler;
                    GETscjkhxjyeCompletedEventHandler value2 = (GETscjkhxjyeCompletedEventHandler)Delegate.Remove(gETscjkhxjyeCompletedEventHandler2, value);
                    gETscjkhxjyeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETscjkhxjyeCompletedHandlers, value2, gETscjkhxjyeCompletedEventHandler2);
                }
                while (gETscjkhxjyeCompletedEventHandler != gETscjkhxjyeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event follows the same lock-free subscription pattern and keeps its handlers in its
        /// own field.
        /// </summary>
        public event GETscjkhxjyeByHandOverIDCompletedEventHandler GETscjkhxjyeByHandOverIDCompleted
        {
            add
            {
                GETscjkhxjyeByHandOverIDCompletedEventHandler gETscjkhxjyeByHandOverIDCompletedEventHandler = this.GETscjkhxjyeByHandOverIDCompletedHandlers;
                GETscjkhxjyeByHandOverIDCompletedEventHandler gETscjkhxjyeByHandOverIDCompletedEventHandler2;
                do
                {
                    gETscjkhxjyeByHandOverIDCompletedEventHandler2 = gETscjkhxjyeByHandOverIDCompletedEventHandler;
                    GETscjkhxjyeByHandOverIDCompletedEventHandler value2 = (GETscjkhxjyeByHandOverIDCompletedEventHandler)Delegate.Combine(gETscjkhxjyeByHandOverIDCompletedEventHandler2, value);
                    // Under contention the loop can run several times. Each failed pass only
                    // repeats the Combine call, so the retries have no side effects.
                    gETscjkhxjyeByHandOverIDCompletedEventHandler = Interlocked.CompareExchange(ref this.GETscjkhxjyeByHandOverIDCompletedHandlers, value2, gETscjkhxjyeByHandOverIDCompletedEventHandler2);
                }
                while (gETscjkhxjyeByHandOverIDCompletedEventHandler != gETscjkhxjyeByHandOverIDCompletedEventHandler2);
            }
            // Removal cannot leave a half-updated list. Either the whole new delegate is stored,
            // or nothing is stored and the pass repeats.
            remove
            {
                GETscjkhxjyeByHandOverIDCompletedEventHandler gETscjkhxjyeByHandOverIDCompletedEventHandler = this.GETscjkhxjyeByHandOverIDCompletedHandlers;
                GETscjkhxjyeByHandOverIDCompletedEventHandler gETscjkhxjyeByHandOverIDCompletedEventHandler2;
                do
                {
                    gETscjkhxjyeByHandOverIDCompletedEventHandler2 = gETscjkhxjyeByHandOverIDCompletedEventHandler;
                    GETscjkhxjyeByHandOverIDCompletedEventHandler value2 = (GETscjkhxjyeByHandOverIDCompletedEventHandler)Delegate.Remove(gETscjkhxjyeByHandOverIDCompletedEventHandler2, value);
                    gETscjkhxjyeByHandOverIDCompletedEventHandler = Interlocked.CompareExchange(ref this.GETscjkhxjyeByHandOverIDCompletedHandlers, value2, gETscjkhxjyeByHandOverIDCompletedEventHandler2);
                }
                while (gETscjkhxjyeByHandOverIDCompletedEventHandler != gETscjkhxjyeByHandOverIDCompletedEventHandler2);
            }
        }

        /// <summary>
        /// The add and remove pair here keeps the same rule as the other events: exchange only when
        /// the field still equals the snapshot.
        /// </summary>
        public event GETxsje_jeCompletedEventHandler GETxsje_jeCompleted
        {
            add
            {
                GETxsje_jeCompletedEventHandler gETxsje_jeCompletedEventHandler = this.GETxsje_jeCompletedHandlers;
                GETxsje_jeCompletedEventHandler gETxsje_jeCompletedEventHandler2;
                do
                {
                    gETxsje_jeCompletedEventHandler2 = gETxsje_jeCompletedEventHandler;
                    // An empty field is null, and Combine treats null as an empty list. The first
                    // subscriber needs no special case.
                    GETxsje_jeCompletedEventHandler value2 = (GETxsje_jeCompletedEventHandler)Delegate.Combine(gETxsje_jeCompletedEventHandler2, value);
                    gETxsje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETxsje_jeCompletedHandlers, value2, gETxsje_jeCompletedEventHandler2);
                }
                while (gETxsje_jeCompletedEventHandler != gETxsje_jeCompletedEventHandler2);
            }
            // After the last handler is removed the field becomes null again, exactly as before
            // any subscription.
            remove
            {
                GETxsje_jeCompletedEventHandler gETxsje_jeCompletedEventHandler = this.GETxsje_jeCompletedHandlers;
                GETxsje_jeCompletedEventHandler gETxsje_jeCompletedEventHandler2;
                do
                {
                    gETxsje_jeCompletedEventHandler2 = gETxsje_jeCompletedEventHandler;
                    GETxsje_jeCompletedEventHandler value2 = (GETxsje_jeCompletedEventHandler)Delegate.Remove(gETxsje_jeCompletedEventHandler2, value);
                    gETxsje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETxsje_jeCompletedHandlers, value2, gETxsje_jeCompletedEventHandler2);
                }
                while (gETxsje_jeCompletedEventHandler != gETxsje_jeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same compare-and-swap subscription as the events above and keeps its
        /// own field.
        /// </summary>
        public event GetLastHandOverCashDatetimeCompletedEventHandler GetLastHandOverCashDatetimeCompleted
        {
            add
            {
                GetLastHandOverCashDatetimeCompletedEventHandler getLastHandOverCashDatetimeCompletedEventHandler = this.GetLastHandOverCashDatetimeCompletedHandlers;
                GetLastHandOverCashDatetimeCompletedEventHandler getLastHandOverCashDatetimeCompletedEventHandler2;
                do
                {
                    getLastHandOverCashDatetimeCompletedEventHandler2 = getLastHandOverCashDatetimeCompletedEventHandler;
                    GetLastHandOverCashDatetimeCompletedEventHandler value2 = (GetLastHandOverCashDatetimeCompletedEventHandler)Delegate.Combine(getLastHandOverCashDatetimeCompletedEventHandler2, value);
                    // The exchange result is compared by reference in the loop condition. Two
                    // different delegates with equal targets still count as different here.
                    getLastHandOverCashDatetimeCompletedEventHandler = Interlocked.CompareExchange(ref this.GetLastHandOverCashDatetimeCompletedHandlers, value2, getLastHandOverCashDatetimeCompletedEventHandler2);
                }
                while (getLastHandOverCashDatetimeCompletedEventHandler != getLastHandOverCashDatetimeCompletedEventHandler2);
            }
            // Remove matches handlers by target and method. A new delegate built from the same
            // instance method removes an earlier subscription of that method.
            remove
            {
                GetLastHandOverCashDatetimeCompletedEventHandler getLastHandOverCashDatetimeCompletedEventHandler = this.GetLastHandOverCashDatetimeCompletedHandlers;
                GetLastHandOverCashDatetimeCompletedEventHandler getLastHandOverCashDatetimeCompletedEventHandler2;
                do
                {
                    getLastHandOverCashDatetimeCompletedEventHandler2 = getLastHandOverCashDatetimeCompletedEventHandler;
                    GetLastHandOverCashDatetimeCompletedEventHandler value2 = (GetLastHandOverCashDatetimeCompletedEventHandler)Delegate.Remove(getLastHandOverCashDatetimeCompletedEventHandler2, value);
                    getLastHandOverCashDatetimeCompletedEventHandler = Interlocked.CompareExchange(ref this.GetLastHandOverCashDatetimeCompletedHandlers, value2, getLastHandOverCashDatetimeCompletedEventHandler2);
                }
                while (getLastHandOverCashDatetimeCompletedEventHandler != getLastHandOverCashDatetimeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same lock-free accessor pattern, with its own handler field.
        /// </summary>
        public event GETthje_jeCompletedEventHandler GETthje_jeCompleted
        {
            add
            {
                GETthje_jeCompletedEventHandler gETthje_jeCompletedEventHandler = this.GETthje_jeCompletedHandlers;
                GETthje_jeCompletedEventHandler gETthje_jeCompletedEventHandler2;
                do
                {
                    gETthje_jeCompletedEventHandler2 = gETthje_jeCompletedEventHandler;
                    GETthje_jeCompletedEventHandler value2 = (GETthje_jeCompletedEventHandler)Delegate.Combine(gETthje_jeCompletedEventHandler2, value);
                    // Retries stop when no other thread wrote the field between the read and this
                    // exchange.
                    gETthje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETthje_jeCompletedHandlers, value2, gETthje_jeCompletedEventHandler2);
                }
                while (gETthje_jeCompletedEventHandler != gETthje_jeCompletedEventHandler2);
            }
            // Removing a handler that is not present still performs an exchange, writing back the
            // same reference.
            remove
            {
                GETthje_jeCompletedEventHandler gETthje_jeCompletedEventHandler = this.GETthje_jeCompletedHandlers;
                GETthje_jeCompletedEventHandler gETthje_jeCompletedEventHandler2;
                do
                {
                    gETthje_jeCompletedEventHandler2 = gETthje_jeCompletedEventHandler;
                    GETthje_jeCompletedEventHandler value2 = (GETthje_jeCompletedEventHandler)Delegate.Remove(gETthje_jeCompletedEventHandler2, value);
                    gETthje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETthje_jeCompletedHandlers, value2, gETthje_jeCompletedEventHandler2);
                }
                while (gETthje_jeCompletedEventHandler != gETthje_jeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same subscription pattern as the events above.
        /// </summary>
        public event GEThykczxf_jeCompletedEventHandler GEThykczxf_jeCompleted
        {
            add
            {
                GEThykczxf_jeCompletedEventHandler gEThykczxf_jeCompletedEventHandler = this.GEThykczxf_jeCompletedHandlers;
                GEThykczxf_jeCompletedEventHandler gEThykczxf_jeCompletedEventHandler2;
                do
                {
                    gEThykczxf_jeCompletedEventHandler2 = gEThykczxf_jeCompletedEventHandler;
                    // Adding a handler that is itself a multicast delegate appends its whole
                    // invocation list in order.
                    GEThykczxf_jeCompletedEventHandler value2 = (GEThykczxf_jeCompletedEventHandler)Delegate.Combine(gEThykczxf_jeCompletedEventHandler2, value);
                    gEThykczxf_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GEThykczxf_jeCompletedHandlers, value2, gEThykczxf_jeCompletedEventHandler2);
                }
                while (gEThykczxf_jeCompletedEventHandler != gEThykczxf_jeCompletedEventHandler2);
            }
            // Removing a multicast delegate takes out its invocation list only where that list
            // appears contiguously in the current one. For example, with [A, B, C], removing [A,
            // C] changes nothing.
            remove
            {
                GEThykczxf_jeCompletedEventHandler gEThykczxf_jeCompletedEventHandler = this.GEThykczxf_jeCompletedHandlers;
                GEThykczxf_jeCompletedEventHandler gEThykczxf_jeCompletedEventHandler2;
                do
                {
                    gEThykczxf_jeCompletedEventHandler2 = gEThykczxf_jeCompletedEventHandler;
                    GEThykczxf_jeCompletedEventHandler value2 = (GEThykczxf_jeCompletedEventHandler)Delegate.Remove(gEThykczxf_jeCompletedEventHandler2, value);
                    gEThykczxf_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GEThykczxf_jeCompletedHandlers, value2, gEThykczxf_jeCompletedEventHandler2);
                }
                while (gEThykczxf_jeCompletedEventHandler != gEThykczxf_jeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// The accessors here use the same atomic retry loop, on their own field.
        /// </summary>
        public event GETwsshk_jeCompletedEventHandler GETwsshk_jeCompleted
        {
            add
            {
                GETwsshk_jeCompletedEventHandler gETwsshk_jeCompletedEventHandler = this.GETwsshk_jeCompletedHandlers;
                GETwsshk_jeCompletedEventHandler gETwsshk_jeCompletedEventHandler2;
                do
                {
                    gETwsshk_jeCompletedEventHandler2 = gETwsshk_jeCompletedEventHandler;
                    GETwsshk_jeCompletedEventHandler value2 = (GETwsshk_jeCompletedEventHandler)Delegate.Combine(gETwsshk_jeCompletedEventHandler2, value);
                    // When this exchange fails, its result holds the other thread's newer list,
                    // and the next pass combines onto that list.
                    gETwsshk_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETwsshk_jeCompletedHandlers, value2, gETwsshk_jeCompletedEventHandler2);
                }
                while (gETwsshk_jeCompletedEventHandler != gETwsshk_jeCompletedEventHandler2);
            }
            // Removal applies to the latest list, so no handler added by a concurrent thread is
            // dropped.
            remove
            {
                GETwsshk_jeCompletedEventHandler gETwsshk_jeCompletedEventHandler = this.GETwsshk_jeCompletedHandlers;
                GETwsshk_jeCompletedEventHandler gETwsshk_jeCompletedEventHandler2;
                do
                {
                    gETwsshk_jeCompletedEventHandler2 = gETwsshk_jeCompletedEventHandler;
                    GETwsshk_jeCompletedEventHandler value2 = (GETwsshk_jeCompletedEventHandler)Delegate.Remove(gETwsshk_jeCompletedEventHandler2, value);
                    gETwsshk_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETwsshk_jeCompletedHandlers, value2, gETwsshk_jeCompletedEventHandler2);
                }
                while (gETwsshk_jeCompletedEventHandler != gETwsshk_jeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same subscription loop as the events above.
        /// </summary>
        public event GETsysk_jeCompletedEventHandler GETsysk_jeCompleted
        {
            add
            {
                GETsysk_jeCompletedEventHandler gETsysk_jeCompletedEventHandler = this.GETsysk_jeCompletedHandlers;
                GETsysk_jeCompletedEventHandler gETsysk_jeCompletedEventHandler2;
                do
                {
                    gETsysk_jeCompletedEventHandler2 = gETsysk_jeCompletedEventHandler;
                    GETsysk_jeCompletedEventHandler value2 = (GETsysk_jeCompletedEventHandler)Delegate.Combine(gETsysk_jeCompletedEventHandler2, value);
                    // Only the reference is swapped. The handlers themselves are not copied or
                    // called here.
                    gETsysk_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETsysk_jeCompletedHandlers, value2, gETsysk_jeCompletedEventHandler2);
                }
                while (gETsysk_jeCompletedEventHandler != gETsysk_jeCompletedEventHandler2);
            }
            // The remove accessor mirrors the add accessor, with Delegate.Remove in place of
            // Combine.
            remove
            {
                GETsysk_jeCompletedEventHandler gETsysk_jeCompletedEventHandler = this.GETsysk_jeCompletedHandlers;
                GETsysk_jeCompletedEventHandler gETsysk_jeCompletedEventHandler2;
                do
                {
                    gETsysk_jeCompletedEventHandler2 = gETsysk_jeCompletedEventHandler;
                    GETsysk_jeCompletedEventHandler value2 = (GETsysk_jeCompletedEventHandler)Delegate.Remove(gETsysk_jeCompletedEventHandler2, value);
                    gETsysk_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETsysk_jeCompletedHandlers, value2, gETsysk_jeCompletedEventHandler2);
                }
                while (gETsysk_jeCompletedEventHandler != gETsysk_jeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same lock-free add and remove pattern, on its own field.
        /// </summary>
        public event GEThyczje_jeCompletedEventHandler GEThyczje_jeCompleted
        {
            add
            {
                GEThyczje_jeCompletedEventHandler gEThyczje_jeCompletedEventHandler = this.GEThyczje_jeCompletedHandlers;
                GEThyczje_jeCompletedEventHandler gEThyczje_jeCompletedEventHandler2;
                do
                {
                    gEThyczje_jeCompletedEventHandler2 = gEThyczje_jeCompletedEventHandler;
                    GEThyczje_jeCompletedEventHandler value2 = (GEThyczje_jeCompletedEventHandler)Delegate.Combine(gEThyczje_jeCompletedEventHandler2, value);
                    // The loop ends after one pass whenever there is no contention.
                    gEThyczje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GEThyczje_jeCompletedHandlers, value2, gEThyczje_jeCompletedEventHandler2);
                }
                while (gEThyczje_jeCompletedEventHandler != gEThyczje_jeCompletedEventHandler2);
            }
            // After several identical subscriptions, each remove takes away one copy. With [A, A,
            // A], two removals leave [A].
            remove
            {
                GEThyczje_jeCompletedEventHandler gEThyczje_jeCompletedEventHandler = this.GEThyczje_jeCompletedHandlers;
                GEThyczje_jeCompletedEventHandler gEThyczje_jeCompletedEventHandler2;
                do
                {
                    gEThyczje_jeCompletedEventHandler2 = gEThyczje_jeCompletedEventHandler;
                    GEThyczje_jeCompletedEventHandler value2 = (GEThyczje_jeCompletedEventHandler)Delegate.Remove(gEThyczje_jeCompletedEventHandler2, value);
                    gEThyczje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GEThyczje_jeCompletedHandlers, value2, gEThyczje_jeCompletedEventHandler2);
                }
                while (gEThyczje_jeCompletedEventHandler != gEThyczje_jeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same accessor pattern as the events above.
        /// </summary>
        public event GETgldzcje_jeCompletedEventHandler GETgldzcje_jeCompleted
        {
            add
            {
                GETgldzcje_jeCompletedEventHandler gETgldzcje_jeCompletedEventHandler = this.GETgldzcje_jeCompletedHandlers;
                GETgldzcje_jeCompletedEventHandler gETgldzcje_jeCompletedEventHandler2;
                do
                {
                    gETgldzcje_jeCompletedEventHandler2 = gETgldzcje_jeCompletedEventHandler;
                    GETgldzcje_jeCompletedEventHandler value2 = (GETgldzcje_jeCompletedEventHandler)Delegate.Combine(gETgldzcje_jeCompletedEventHandler2, value);
                    // Writing through CompareExchange keeps the field update atomic even though
                    // delegate fields are plain references.
                    gETgldzcje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETgldzcje_jeCompletedHandlers, value2, gETgldzcje_jeCompletedEventHandler2);
                }
                while (gETgldzcje_jeCompletedEventHandler != gETgldzcje_jeCompletedEventHandler2);
            }
            // Removal repeats until it is applied against the current list.
            remove
            {
                GETgldzcje_jeCompletedEventHandler gETgldzcje_jeCompletedEventHandler = this.GETgldzcje_jeCompletedHandlers;
                GETgldzcje_jeCompletedEventHandler gETgldzcje_jeCompletedEventHandler2;
                do
                {
                    gETgldzcje_jeCompletedEventHandler2 = gETgldzcje_jeCompletedEventHandler;
                    GETgldzcje_jeCompletedEventHandler value2 = (GETgldzcje_jeCompletedEventHandler)Delegate.Remove(gETgldzcje_jeCompletedEventHandler2, value);
                    gETgldzcje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETgldzcje_jeCompletedHandlers, value2, gETgldzcje_jeCompletedEventHandler2);
                }
                while (gETgldzcje_jeCompletedEventHandler != gETgldzcje_jeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same compare-and-swap subscription as the other completion events.
        /// </summary>
        public event GETgldsrje_jeCompletedEventHandler GETgldsrje_jeCompleted
        {
            add
            {
                GETgldsrje_jeCompletedEventHandler gETgldsrje_jeCompletedEventHandler = this.GETgldsrje_jeCompletedHandlers;
                GETgldsrje_jeCompletedEventHandler gETgldsrje_jeCompletedEventHandler2;
                do
                {
                    gETgldsrje_jeCompletedEventHandler2 = gETgldsrje_jeCompletedEventHandler;
                    GETgldsrje_jeCompletedEventHandler value2 = (GETgldsrje_jeCompletedEventHandler)Delegate.Combine(gETgldsrje_jeCompletedEventHandler2, value);
                    // A failed exchange leaves the field untouched, and the next pass starts from
                    // the value just returned.
                    gETgldsrje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETgldsrje_jeCompletedHandlers, value2, gETgldsrje_jeCompletedEventHandler2);
                }
                while (gETgldsrje_jeCompletedEventHandler != gETgldsrje_jeCompletedEventHandler2);
            }
            // Remove never throws for an absent handler. The list simply stays as it was.
            remove
            {
                GETgldsrje_jeCompletedEventHandler gETgldsrje_jeCompletedEventHandler = this.GETgldsrje_jeCompletedHandlers;
                GETgldsrje_jeCompletedEventHandler gETgldsrje_jeCompletedEventHandler2;
                do
                {
                    gETgldsrje_jeCompletedEventHandler2 = gETgldsrje_jeCompletedEventHandler;
                    GETgldsrje_jeCompletedEventHandler value2 = (GETgldsrje_jeCompletedEventHandler)Delegate.Remove(gETgldsrje_jeCompletedEventHandler2, value);
                    gETgldsrje_jeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETgldsrje_jeCompletedHandlers, value2, gETgldsrje_jeCompletedEventHandler2);
                }
                while (gETgldsrje_jeCompletedEventHandler != gETgldsrje_jeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same atomic subscription pattern, with its own field.
        /// </summary>
        public event GETxsje_xjjeCompletedEventHandler GETxsje_xjjeCompleted
        {
            add
            {
                GETxsje_xjjeCompletedEventHandler gETxsje_xjjeCompletedEventHandler = this.GETxsje_xjjeCompletedHandlers;
                GETxsje_xjjeCompletedEventHandler gETxsje_xjjeCompletedEventHandler2;
                do
                {
                    gETxsje_xjjeCompletedEventHandler2 = gETxsje_xjjeCompletedEventHandler;
                    GETxsje_xjjeCompletedEventHandler value2 = (GETxsje_xjjeCompletedEventHandler)Delegate.Combine(gETxsje_xjjeCompletedEventHandler2, value);
                    // The snapshot is updated from the exchange result, so each retry works on
                    // fresh data.
                    gETxsje_xjjeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETxsje_xjjeCompletedHandlers, value2, gETxsje_xjjeCompletedEventHandler2);
                }
                while (gETxsje_xjjeCompletedEventHandler != gETxsje_xjjeCompletedEventHandler2);
            }
            // Removing the final subscriber sets the field to null.
            remove
            {
                GETxsje_xjjeCompletedEventHandler gETxsje_xjjeCompletedEventHandler = this.GETxsje_xjjeCompletedHandlers;
                GETxsje_xjjeCompletedEventHandler gETxsje_xjjeCompletedEventHandler2;
                do
                {
                    gETxsje_xjjeCompletedEventHandler2 = gETxsje_xjjeCompletedEventHandler;
                    GETxsje_xjjeCompletedEventHandler value2 = (GETxsje_xjjeCompletedEventHandler)Delegate.Remove(gETxsje_xjjeCompletedEventHandler2, value);
                    gETxsje_xjjeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETxsje_xjjeCompletedHandlers, value2, gETxsje_xjjeCompletedEventHandler2);
                }
                while (gETxsje_xjjeCompletedEventHandler != gETxsje_xjjeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same lock-free add and remove, in the pattern of the events above.
        /// </summary>
        public event GETthje_xjjeCompletedEventHandler GETthje_xjjeCompleted
        {
            add
            {
                GETthje_xjjeCompletedEventHandler gETthje_xjjeCompletedEventHandler = this.GETthje_xjjeCompletedHandlers;
                GETthje_xjjeCompletedEventHandler gETthje_xjjeCompletedEventHandler2;
                do
                {
                    gETthje_xjjeCompletedEventHandler2 = gETthje_xjjeCompletedEventHandler;
                    GETthje_xjjeCompletedEventHandler value2 = (GETthje_xjjeCompletedEventHandler)Delegate.Combine(gETthje_xjjeCompletedEventHandler2, value);
                    // Order is kept: a new handler always goes to the end of the invocation list.
                    gETthje_xjjeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETthje_xjjeCompletedHandlers, value2, gETthje_xjjeCompletedEventHandler2);
                }
                while (gETthje_xjjeCompletedEventHandler != gETthje_xjjeCompletedEventHandler2);
            }
            // When duplicates exist, only the handler's last occurrence is removed.
            remove
            {
                GETthje_xjjeCompletedEventHandler gETthje_xjjeCompletedEventHandler = this.GETthje_xjjeCompletedHandlers;
                GETthje_xjjeCompletedEventHandler gETthje_xjjeCompletedEventHandler2;
                do
                {
                    gETthje_xjjeCompletedEventHandler2 = gETthje_xjjeCompletedEventHandler;
                    GETthje_xjjeCompletedEventHandler value2 = (GETthje_xjjeCompletedEventHandler)Delegate.Remove(gETthje_xjjeCompletedEventHandler2, value);
                    gETthje_xjjeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETthje_xjjeCompletedHandlers, value2, gETthje_xjjeCompletedEventHandler2);
                }
                while (gETthje_xjjeCompletedEventHandler != gETthje_xjjeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same subscription loop as the events above.
        /// </summary>
        public event GETsysk_xjjeCompletedEventHandler GETsysk_xjjeCompleted
        {
            add
            {
                GETsysk_xjjeCompletedEventHandler gETsysk_xjjeCompletedEventHandler = this.GETsysk_xjjeCompletedHandlers;
                GETsysk_xjjeCompletedEventHandler gETsysk_xjjeCompletedEventHandler2;
                do
                {
                    gETsysk_xjjeCompletedEventHandler2 = gETsysk_xjjeCompletedEventHandler;
                    GETsysk_xjjeCompletedEventHandler value2 = (GETsysk_xjjeCompletedEventHandler)Delegate.Combine(gETsysk_xjjeCompletedEventHandler2, value);
                    // The exchange succeeds only against the exact list that was combined from.
                    gETsysk_xjjeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETsysk_xjjeCompletedHandlers, value2, gETsysk_xjjeCompletedEventHandler2);
                }
                while (gETsysk_xjjeCompletedEventHandler != gETsysk_xjjeCompletedEventHandler2);
            }
            // Removal follows the same retry rule.
            remove
            {
                GETsysk_xjjeCompletedEventHandler gETsysk_xjjeCompletedEventHandler = this.GETsysk_xjjeCompletedHandlers;
                GETsysk_xjjeCompletedEventHandler gETsysk_xjjeCompletedEventHandler2;
                do
                {
                    gETsysk_xjjeCompletedEventHandler2 = gETsysk_xjjeCompletedEventHandler;
                    GETsysk_xjjeCompletedEventHandler value2 = (GETsysk_xjjeCompletedEventHandler)Delegate.Remove(gETsysk_xjjeCompletedEventHandler2, value);
                    gETsysk_xjjeCompletedEventHandler = Interlocked.CompareExchange(ref this.GETsysk_xjjeCompletedHandlers, value2, gETsysk_xjjeCompletedEventHandler2);
                }
                while (gETsysk_xjjeCompletedEventHandler != gETsysk_xjjeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same compare-and-swap pattern, on its own field.
        /// </summary>
        public event GEThyczje_xjjeCompletedEventHandler GEThyczje_xjjeCompleted
        {
            add
            {
                GEThyczje_xjjeCompletedEventHandler gEThyczje_xjjeCompletedEventHandler = this.GEThyczje_xjjeCompletedHandlers;
                GEThyczje_xjjeCompletedEventHandler gEThyczje_xjjeCompletedEventHandler2;
                do
                {
                    gEThyczje_xjjeCompletedEventHandler2 = gEThyczje_xjjeCompletedEventHandler;
                    GEThyczje_xjjeCompletedEventHandler value2 = (GEThyczje_xjjeCompletedEventHandler)Delegate.Combine(gEThyczje_xjjeCompletedEventHandler2, value);
                    // A concurrent change to this field forces another pass. Changes to the other
                    // events' fields do not.
                    gEThyczje_xjjeCompletedEventHandler = Interlocked.CompareExchange(ref this.GEThyczje_xjjeCompletedHandlers, value2, gEThyczje_xjjeCompletedEventHandler2);
                }
                while (gEThyczje_xjjeCompletedEventHandler != gEThyczje_xjjeCompletedEventHandler2);
            }
            // Remove repeats until no other write interleaves.
            remove
            {
                GEThyczje_xjjeCompletedEventHandler gEThyczje_xjjeCompletedEventHandler = this.GEThyczje_xjjeCompletedHandlers;
                GEThyczje_xjjeCompletedEventHandler gEThyczje_xjjeCompletedEventHandler2;
                do
                {
                    gEThyczje_xjjeCompletedEventHandler2 = gEThyczje_xjjeCompletedEventHandler;
                    GEThyczje_xjjeCompletedEventHandler value2 = (GEThyczje_xjjeCompletedEventHandler)Delegate.Remove(gEThyczje_xjjeCompletedEventHandler2, value);
                    gEThyczje_xjjeCompletedEventHandler = Interlocked.CompareExchange(ref this.GEThyczje_xjjeCompletedHandlers, value2, gEThyczje_xjjeCompletedEventHandler2);
                }
                while (gEThyczje_xjjeCompletedEventHandler != gEThyczje_xjjeCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same lock-free subscription pattern.
        /// </summary>
        public event GetAllPayMethodMoneyListCompletedEventHandler GetAllPayMethodMoneyListCompleted
        {
            add
            {
                GetAllPayMethodMoneyListCompletedEventHandler getAllPayMethodMoneyListCompletedEventHandler = this.GetAllPayMethodMoneyListCompletedHandlers;
                GetAllPayMethodMoneyListCompletedEventHandler getAllPayMethodMoneyListCompletedEventHandler2;
                do
                {
                    getAllPayMethodMoneyListCompletedEventHandler2 = getAllPayMethodMoneyListCompletedEventHandler;
                    GetAllPayMethodMoneyListCompletedEventHandler value2 = (GetAllPayMethodMoneyListCompletedEventHandler)Delegate.Combine(getAllPayMethodMoneyListCompletedEventHandler2, value);
                    // The loop stops once the stored value equals the snapshot that was read.
                    getAllPayMethodMoneyListCompletedEventHandler = Interlocked.CompareExchange(ref this.GetAllPayMethodMoneyListCompletedHandlers, value2, getAllPayMethodMoneyListCompletedEventHandler2);
                }
                while (getAllPayMethodMoneyListCompletedEventHandler != getAllPayMethodMoneyListCompletedEventHandler2);
            }
            // An unknown handler leaves the list unchanged.
            remove
            {
                GetAllPayMethodMoneyListCompletedEventHandler getAllPayMethodMoneyListCompletedEventHandler = this.GetAllPayMethodMoneyListCompletedHandlers;
                GetAllPayMethodMoneyListCompletedEventHandler getAllPayMethodMoneyListCompletedEventHandler2;
                do
                {
                    getAllPayMethodMoneyListCompletedEventHandler2 = getAllPayMethodMoneyListCompletedEventHandler;
                    GetAllPayMethodMoneyListCompletedEventHandler value2 = (GetAllPayMethodMoneyListCompletedEventHandler)Delegate.Remove(getAllPayMethodMoneyListCompletedEventHandler2, value);
                    getAllPayMethodMoneyListCompletedEventHandler = Interlocked.CompareExchange(ref this.GetAllPayMethodMoneyListCompletedHandlers, value2, getAllPayMethodMoneyListCompletedEventHandler2);
                }
                while (getAllPayMethodMoneyListCompletedEventHandler != getAllPayMethodMoneyListCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same accessor pattern as the events above.
        /// </summary>
        public event GetNewHandOverIDCompletedEventHandler GetNewHandOverIDCompleted
        {
            add
            {
                GetNewHandOverIDCompletedEventHandler getNewHandOverIDCompletedEventHandler = this.GetNewHandOverIDCompletedHandlers;
                GetNewHandOverIDCompletedEventHandler getNewHandOverIDCompletedEventHandler2;
                do
                {
                    getNewHandOverIDCompletedEventHandler2 = getNewHandOverIDCompletedEventHandler;
                    GetNewHandOverIDCompletedEventHandler value2 = (GetNewHandOverIDCompletedEventHandler)Delegate.Combine(getNewHandOverIDCompletedEventHandler2, value);
                    // Each handler added once is called once per raise, in the order it was added.
                    getNewHandOverIDCompletedEventHandler = Interlocked.CompareExchange(ref this.GetNewHandOverIDCompletedHandlers, value2, getNewHandOverIDCompletedEventHandler2);
                }
                while (getNewHandOverIDCompletedEventHandler != getNewHandOverIDCompletedEventHandler2);
            }
            // Removing the last handler empties the field back to null.
            remove
            {
                GetNewHandOverIDCompletedEventHandler getNewHandOverIDCompletedEventHandler = this.GetNewHandOverIDCompletedHandlers;
                GetNewHandOverIDCompletedEventHandler getNewHandOverIDCompletedEventHandler2;
                do
                {
                    getNewHandOverIDCompletedEventHandler2 = getNewHandOverIDCompletedEventHandler;
                    GetNewHandOverIDCompletedEventHandler value2 = (GetNewHandOverIDCompletedEventHandler)Delegate.Remove(getNewHandOverIDCompletedEventHandler2, value);
                    getNewHandOverIDCompletedEventHandler = Interlocked.CompareExchange(ref this.GetNewHandOverIDCompletedHandlers, value2, getNewHandOverIDCompletedEventHandler2);
                }
                while (getNewHandOverIDCompletedEventHandler != getNewHandOverIDCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same atomic add and remove loop.
        /// </summary>
        public event HandOverIDExistCompletedEventHandler HandOverIDExistCompleted
        {
            add
            {
                HandOverIDExistCompletedEventHandler handOverIDExistCompletedEventHandler = this.HandOverIDExistCompletedHandlers;
                HandOverIDExistCompletedEventHandler handOverIDExistCompletedEventHandler2;
                do
                {
                    handOverIDExistCompletedEventHandler2 = handOverIDExistCompletedEventHandler;
                    HandOverIDExistCompletedEventHandler value2 = (HandOverIDExistCompletedEventHandler)Delegate.Combine(handOverIDExistCompletedEventHandler2, value);
                    // A failed exchange discards the combined delegate without side effects.
                    handOverIDExistCompletedEventHandler = Interlocked.CompareExchange(ref this.HandOverIDExistCompletedHandlers, value2, handOverIDExistCompletedEventHandler2);
                }
                while (handOverIDExistCompletedEventHandler != handOverIDExistCompletedEventHandler2);
            }
            // Removal takes out only the last matching occurrence.
            remove
            {
                HandOverIDExistCompletedEventHandler handOverIDExistCompletedEventHandler = this.HandOverIDExistCompletedHandlers;
                HandOverIDExistCompletedEventHandler handOverIDExistCompletedEventHandler2;
                do
                {
                    handOverIDExistCompletedEventHandler2 = handOverIDExistCompletedEventHandler;
                    HandOverIDExistCompletedEventHandler value2 = (HandOverIDExistCompletedEventHandler)Delegate.Remove(handOverIDExistCompletedEventHandler2, value);
                    handOverIDExistCompletedEventHandler = Interlocked.CompareExchange(ref this.HandOverIDExistCompletedHandlers, value2, handOverIDExistCompletedEventHandler2);
                }
                while (handOverIDExistCompletedEventHandler != handOverIDExistCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same compare-and-swap subscription, on its own field.
        /// </summary>
        public event HandOverCashCompletedEventHandler HandOverCashCompleted
        {
            add
            {
                HandOverCashCompletedEventHandler handOverCashCompletedEventHandler = this.HandOverCashCompletedHandlers;
                HandOverCashCompletedEventHandler handOverCashCompletedEventHandler2;
                do
                {
                    handOverCashCompletedEventHandler2 = handOverCashCompletedEventHandler;
                    HandOverCashCompletedEventHandler value2 = (HandOverCashCompletedEventHandler)Delegate.Combine(handOverCashCompletedEventHandler2, value);
                    // Retries continue until this thread's combine is the one stored.
                    handOverCashCompletedEventHandler = Interlocked.CompareExchange(ref this.HandOverCashCompletedHandlers, value2, handOverCashCompletedEventHandler2);
                }
                while (handOverCashCompletedEventHandler != handOverCashCompletedEventHandler2);
            }
            // Removing a handler that was never added is a no-op.
            remove
            {
                HandOverCashCompletedEventHandler handOverCashCompletedEventHandler = this.HandOverCashCompletedHandlers;
                HandOverCashCompletedEventHandler handOverCashCompletedEventHandler2;
                do
                {
                    handOverCashCompletedEventHandler2 = handOverCashCompletedEventHandler;
                    HandOverCashCompletedEventHandler value2 = (HandOverCashCompletedEventHandler)Delegate.Remove(handOverCashCompletedEventHandler2, value);
                    handOverCashCompletedEventHandler = Interlocked.CompareExchange(ref this.HandOverCashCompletedHandlers, value2, handOverCashCompletedEventHandler2);
                }
                while (handOverCashCompletedEventHandler != handOverCashCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same lock-free subscription pattern as the events above.
        /// </summary>
        public event GetPOSHandOverListCompletedEventHandler GetPOSHandOverListCompleted
        {
            add
            {
                GetPOSHandOverListCompletedEventHandler getPOSHandOverListCompletedEventHandler = this.GetPOSHandOverListCompletedHandlers;
                GetPOSHandOverListCompletedEventHandler getPOSHandOverListCompletedEventHandler2;
                do
                {
                    getPOSHandOverListCompletedEventHandler2 = getPOSHandOverListCompletedEventHandler;
                    GetPOSHandOverListCompletedEventHandler value2 = (GetPOSHandOverListCompletedEventHandler)Delegate.Combine(getPOSHandOverListCompletedEventHandler2, value);
                    // The new list is published only if the field is unchanged since the read.
                    getPOSHandOverListCompletedEventHandler = Interlocked.CompareExchange(ref this.GetPOSHandOverListCompletedHandlers, value2, getPOSHandOverListCompletedEventHandler2);
                }
                while (getPOSHandOverListCompletedEventHandler != getPOSHandOverListCompletedEventHandler2);
            }
            // Remove follows the same retry loop as add.
            remove
            {
                GetPOSHandOverListCompletedEventHandler getPOSHandOverListCompletedEventHandler = this.GetPOSHandOverListCompletedHandlers;
                GetPOSHandOverListCompletedEventHandler getPOSHandOverListCompletedEventHandler2;
                do
                {
                    getPOSHandOverListCompletedEventHandler2 = getPOSHandOverListCompletedEventHandler;
                    GetPOSHandOverListCompletedEventHandler value2 = (GetPOSHandOverListCompletedEventHandler)Delegate.Remove(getPOSHandOverListCompletedEventHandler2, value);
                    getPOSHandOverListCompletedEventHandler = Interlocked.CompareExchange(ref this.GetPOSHandOverListCompletedHandlers, value2, getPOSHandOverListCompletedEventHandler2);
                }
                while (getPOSHandOverListCompletedEventHandler != getPOSHandOverListCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same accessor pattern, with its own field.
        /// </summary>
        public event HandOverAccountCompletedEventHandler HandOverAccountCompleted
        {
            add
            {
                HandOverAccountCompletedEventHandler handOverAccountCompletedEventHandler = this.HandOverAccountCompletedHandlers;
                HandOverAccountCompletedEventHandler handOverAccountCompletedEventHandler2;
                do
                {
                    handOverAccountCompletedEventHandler2 = handOverAccountCompletedEventHandler;
                    HandOverAccountCompletedEventHandler value2 = (HandOverAccountCompletedEventHandler)Delegate.Combine(handOverAccountCompletedEventHandler2, value);
                    // Under contention the loop may run more than once, but it always ends with
                    // this handler added exactly once.
                    handOverAccountCompletedEventHandler = Interlocked.CompareExchange(ref this.HandOverAccountCompletedHandlers, value2, handOverAccountCompletedEventHandler2);
                }
                while (handOverAccountCompletedEventHandler != handOverAccountCompletedEventHandler2);
            }
            // Each call to remove drops one occurrence of the handler.
            remove
            {
                HandOverAccountCompletedEventHandler handOverAccountCompletedEventHandler = this.HandOverAccountCompletedHandlers;
                HandOverAccountCompletedEventHandler handOverAccountCompletedEventHandler2;
                do
                {
                    handOverAccountCompletedEventHandler2 = handOverAccountCompletedEventHandler;
                    HandOverAccountCompletedEventHandler value2 = (HandOverAccountCompletedEventHandler)Delegate.Remove(handOverAccountCompletedEventHandler2, value);
                    handOverAccountCompletedEventHandler = Interlocked.CompareExchange(ref this.HandOverAccountCompletedHandlers, value2, handOverAccountCompletedEventHandler2);
                }
                while (handOverAccountCompletedEventHandler != handOverAccountCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same atomic subscription loop.
        /// </summary>
        public event DeletePOSInfoCompletedEventHandler DeletePOSInfoCompleted
        {
            add
            {
                DeletePOSInfoCompletedEventHandler deletePOSInfoCompletedEventHandler = this.DeletePOSInfoCompletedHandlers;
                DeletePOSInfoCompletedEventHandler deletePOSInfoCompletedEventHandler2;
                do
                {
                    deletePOSInfoCompletedEventHandler2 = deletePOSInfoCompletedEventHandler;
                    DeletePOSInfoCompletedEventHandler value2 = (DeletePOSInfoCompletedEventHandler)Delegate.Combine(deletePOSInfoCompletedEventHandler2, value);
                    // The exchange compares references, so an unchanged field ends the loop.
                    deletePOSInfoCompletedEventHandler = Interlocked.CompareExchange(ref this.DeletePOSInfoCompletedHandlers, value2, deletePOSInfoCompletedEventHandler2);
                }
                while (deletePOSInfoCompletedEventHandler != deletePOSInfoCompletedEventHandler2);
            }
            // Removing the only subscriber returns the field to null.
            remove
            {
                DeletePOSInfoCompletedEventHandler deletePOSInfoCompletedEventHandler = this.DeletePOSInfoCompletedHandlers;
                DeletePOSInfoCompletedEventHandler deletePOSInfoCompletedEventHandler2;
                do
                {
                    deletePOSInfoCompletedEventHandler2 = deletePOSInfoCompletedEventHandler;
                    DeletePOSInfoCompletedEventHandler value2 = (DeletePOSInfoCompletedEventHandler)Delegate.Remove(deletePOSInfoCompletedEventHandler2, value);
                    deletePOSInfoCompletedEventHandler = Interlocked.CompareExchange(ref this.DeletePOSInfoCompletedHandlers, value2, deletePOSInfoCompletedEventHandler2);
                }
                while (deletePOSInfoCompletedEventHandler != deletePOSInfoCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same compare-and-swap pattern as the other events.
        /// </summary>
        public event CanDeletePOSInfoCompletedEventHandler CanDeletePOSInfoCompleted
        {
            add
            {
                CanDeletePOSInfoCompletedEventHandler canDeletePOSInfoCompletedEventHandler = this.CanDeletePOSInfoCompletedHandlers;
                CanDeletePOSInfoCompletedEventHandler canDeletePOSInfoCompletedEventHandler2;
                do
                {
                    canDeletePOSInfoCompletedEventHandler2 = canDeletePOSInfoCompletedEventHandler;
                    CanDeletePOSInfoCompletedEventHandler value2 = (CanDeletePOSInfoCompletedEventHandler)Delegate.Combine(canDeletePOSInfoCompletedEventHandler2, value);
                    // On failure, the returned value replaces the snapshot for the next try.
                    canDeletePOSInfoCompletedEventHandler = Interlocked.CompareExchange(ref this.CanDeletePOSInfoCompletedHandlers, value2, canDeletePOSInfoCompletedEventHandler2);
                }
                while (canDeletePOSInfoCompletedEventHandler != canDeletePOSInfoCompletedEventHandler2);
            }
            // An absent handler leaves the list as it is.
            remove
            {
                CanDeletePOSInfoCompletedEventHandler canDeletePOSInfoCompletedEventHandler = this.CanDeletePOSInfoCompletedHandlers;
                CanDeletePOSInfoCompletedEventHandler canDeletePOSInfoCompletedEventHandler2;
                do
                {
                    canDeletePOSInfoCompletedEventHandler2 = canDeletePOSInfoCompletedEventHandler;
                    CanDeletePOSInfoCompletedEventHandler value2 = (CanDeletePOSInfoCompletedEventHandler)Delegate.Remove(canDeletePOSInfoCompletedEventHandler2, value);
                    canDeletePOSInfoCompletedEventHandler = Interlocked.CompareExchange(ref this.CanDeletePOSInfoCompletedHandlers, value2, canDeletePOSInfoCompletedEventHandler2);
                }
                while (canDeletePOSInfoCompletedEventHandler != canDeletePOSInfoCompletedEventHandler2);
            }
        }

        /// <summary>
        /// This event uses the same lock-free add and remove, on its own field.
        /// </summary>
        public event UploadLocalDataAndAccountingCompletedEventHandler UploadLocalDataAndAccountingCompleted
        {
            add
            {
                UploadLocalDataAndAccountingCompletedEventHandler uploadLocalDataAndAccountingCompletedEventHandler = this.UploadLocalDataAndAccountingCompletedHandlers;
                UploadLocalDataAndAccountingCompletedEventHandler uploadLocalDataAndAccountingCompletedEventHandler2;
                do
                {
                    uploadLocalDataAndAccountingCompletedEventHandler2 = uploadLocalDataAndAccountingCompletedEventHandler;
                    UploadLocalDataAndAccountingCompletedEventHandler value2 = (UploadLocalDataAndAccountingCompletedEventHandler)Delegate.Combine(uploadLocalDataAndAccountingCompletedEventHandler2, value);
                    // The loop ends once this exchange stores the list combined from the current
                    // value.
                    uploadLocalDataAndAccountingCompletedEventHandler = Interlocked.CompareExchange(ref this.UploadLocalDataAndAccountingCompletedHandlers, value2, uploadLocalDataAndAccountingCompletedEventHandler2);
                }
                while (uploadLocalDataAndAccountingCompletedEventHandler != uploadLocalDataAndAccountingCompletedEventHandler2);
            }
            // Removal repeats until it is applied to the newest list, so no concurrent
            // subscription is lost.
            remove
            {
                UploadLocalDataAndAccountingCompletedEventHandler uploadLocalDataAndAccountingCompletedEventHandler = this.UploadLocalDataAndAccountingCompletedHandlers;
                UploadLocalDataAndAccountingCompletedEventHandler uploadLocalDataAndAccountingCompletedEventHandler2;
                do
                {
                    uploadLocalDataAndAccountingCompletedEventHandler2 = uploadLocalDataAndAccountingCompletedEventHandler;
                    UploadLocalDataAndAccountingCompletedEventHandler value2 = (UploadLocalDataAndAccountingCompletedEventHandler)Delegate.Remove(uploadLocalDataAndAccountingCompletedEventHandler2, value);
                    uploadLocalDataAndAccountingCompletedEventHandler = Interlocked.CompareExchange(ref this.UploadLocalDataAndAccountingCompletedHandlers, value2, uploadLocalDataAndAccountingCompletedEventHandler2);
                }
                while (uploadLocalDataAndAccountingCompletedEventHandler != uploadLocalDataAndAccountingCompletedEventHandler2);
            }
        }
    }
}
