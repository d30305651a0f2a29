/*
 * Declares 27 public ...Completed events on the WebServicePOS SOAP client proxy class, one per
 * named operation such as GetWarehouseName, HandOverCash or UploadLocalDataAndAccounting. Each
 * event keeps its subscribers in a matching ...CompletedHandlers delegate field. Every add and
 * remove accessor uses one lock-free pattern: read the field, build a new delegate with
 * Delegate.Combine or Delegate.Remove, and publish it with Interlocked.CompareExchange, retrying
 * if another thread changed the field in between. Because delegates are immutable, each accepted
 * write replaces the whole subscriber list at once, so concurrent subscribe and unsubscribe calls
 * need no lock and lose no handler.
 */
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
        /// Uses explicit add and remove accessors over the GetWarehouseNameCompletedHandlers field,
        /// so all subscription changes go through the compare-and-swap loops below. Any other write
        /// to that field must also use CompareExchange, or a concurrent += could be overwritten.
        /// </summary>
        public event GetWarehouseNameCompletedEventHandler GetWarehouseNameCompleted
        {
            add
            {
                // The field is read only once, before the loop. After that, current is refreshed
                // from CompareExchange's return value, which is the field's contents at the moment
                // of each attempt.
                GetWarehouseNameCompletedEventHandler current = this.GetWarehouseNameCompletedHandlers;
                GetWarehouseNameCompletedEventHandler snapshot;
                do
                {
                    // snapshot is fixed for this attempt. It serves both as the input to Combine
                    // and as the value CompareExchange expects to find, so the new list is only
                    // stored if it was built from what is still in the field.
                    snapshot = current;
                    // Delegate.Combine returns a new delegate with value appended after the
                    // existing handlers, and leaves snapshot unchanged. The cast is needed because
                    // Combine is typed as Delegate. When snapshot is null the result is just
                    // value.
                    GetWarehouseNameCompletedEventHandler updated = (GetWarehouseNameCompletedEventHandler)Delegate.Combine(snapshot, value);
                    // CompareExchange stores updated only if the field still holds snapshot, and
                    // always returns the field's prior contents. If those contents equal snapshot,
                    // the write succeeded; otherwise the loop retries with the newer list.
                    current = Interlocked.CompareExchange(ref this.GetWarehouseNameCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            // Mirrors add, but uses Delegate.Remove, so a handler that is not subscribed leaves
            // the list as it was. The loop still ends after one successful exchange of the same
            // value.
            remove
            {
                GetWarehouseNameCompletedEventHandler current = this.GetWarehouseNameCompletedHandlers;
                GetWarehouseNameCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Delegate.Remove drops the last occurrence of value's invocation list and
                    // returns a new delegate. It returns null when nothing is left, and returns
                    // snapshot itself when value is not found.
                    GetWarehouseNameCompletedEventHandler updated = (GetWarehouseNameCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GetWarehouseNameCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over DeletePOSSellBillCompletedHandlers. Example with two threads: the
        /// field holds A; thread 1 adds B and thread 2 adds C at the same time. Both take snapshot
        /// A. Thread 1 stores A+B first. Thread 2's exchange returns A+B, which differs from A, so
        /// it loops, takes A+B as its snapshot and stores A+B+C. Both handlers survive.
        /// </summary>
        public event DeletePOSSellBillCompletedEventHandler DeletePOSSellBillCompleted
        {
            add
            {
                DeletePOSSellBillCompletedEventHandler current = this.DeletePOSSellBillCompletedHandlers;
                DeletePOSSellBillCompletedEventHandler snapshot;
                do
                {
                    // On a retry, snapshot is the list another thread just published, so the
                    // combine is recomputed from it rather than reapplied to the stale copy.
                    snapshot = current;
                    DeletePOSSellBillCompletedEventHandler updated = (DeletePOSSellBillCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.DeletePOSSellBillCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                DeletePOSSellBillCompletedEventHandler current = this.DeletePOSSellBillCompletedHandlers;
                DeletePOSSellBillCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // If the field holds A, B, A and value is A, Remove yields A, B. Only the
                    // later A goes, so the first subscription stays active.
                    DeletePOSSellBillCompletedEventHandler updated = (DeletePOSSellBillCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.DeletePOSSellBillCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over InsertPOSInfoCompletedHandlers. Subscribing the same handler twice
        /// stores it twice, so it runs twice per raise, and each -= takes away only one copy.
        /// </summary>
        public event InsertPOSInfoCompletedEventHandler InsertPOSInfoCompleted
        {
            add
            {
                InsertPOSInfoCompletedEventHandler current = this.InsertPOSInfoCompletedHandlers;
                InsertPOSInfoCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Passing a null value makes Combine return snapshot unchanged.
                    // CompareExchange then writes back the same reference, and the loop ends with
                    // no visible effect.
                    InsertPOSInfoCompletedEventHandler updated = (InsertPOSInfoCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.InsertPOSInfoCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                InsertPOSInfoCompletedEventHandler current = this.InsertPOSInfoCompletedHandlers;
                InsertPOSInfoCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Remove(null, value) returns null. Unsubscribing from an event with no
                    // handlers therefore leaves the field null and does not throw.
                    InsertPOSInfoCompletedEventHandler updated = (InsertPOSInfoCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.InsertPOSInfoCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETscjkhxjyeCompletedHandlers. A failed exchange always means some
        /// other thread's exchange succeeded, so the threads as a group always make progress. A
        /// single thread may retry several times under heavy contention.
        /// </summary>
        public event GETscjkhxjyeCompletedEventHandler GETscjkhxjyeCompleted
        {
            add
            {
                GETscjkhxjyeCompletedEventHandler current = this.GETscjkhxjyeCompletedHandlers;
                GETscjkhxjyeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Combine allocates a fresh invocation list sized to the existing handlers
                    // plus the new ones. Each attempt costs time in proportion to the subscriber
                    // count, and a retry repeats that cost.
                    GETscjkhxjyeCompletedEventHandler updated = (GETscjkhxjyeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETscjkhxjyeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETscjkhxjyeCompletedEventHandler current = this.GETscjkhxjyeCompletedHandlers;
                GETscjkhxjyeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Remove matches by delegate equality: the same method on the same target
                    // object. Unsubscribing therefore needs a delegate equal to the one that was
                    // added. An anonymous method written out again is generally a different method
                    // and is not removed.
                    GETscjkhxjyeCompletedEventHandler updated = (GETscjkhxjyeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETscjkhxjyeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETscjkhxjyeByHandOverIDCompletedHandlers. This field is separate from
        /// every other event's field, so contention on one event never forces retries on another.
        /// </summary>
        public event GETscjkhxjyeByHandOverIDCompletedEventHandler GETscjkhxjyeByHandOverIDCompleted
        {
            add
            {
                GETscjkhxjyeByHandOverIDCompletedEventHandler current = this.GETscjkhxjyeByHandOverIDCompletedHandlers;
                GETscjkhxjyeByHandOverIDCompletedEventHandler snapshot;
                do
                {
                    // snapshot and current are kept apart because the loop condition must compare
                    // the value this attempt assumed with the value the exchange actually found.
                    // Reusing one variable would erase that distinction.
                    snapshot = current;
                    GETscjkhxjyeByHandOverIDCompletedEventHandler updated = (GETscjkhxjyeByHandOverIDCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETscjkhxjyeByHandOverIDCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETscjkhxjyeByHandOverIDCompletedEventHandler current = this.GETscjkhxjyeByHandOverIDCompletedHandlers;
                GETscjkhxjyeByHandOverIDCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example where an add races this remove: the field holds A, B and this thread
                    // removes B. Another thread stores A, B, C first. The exchange then returns A,
                    // B, C, which differs from A, B, so the loop retries and Remove on A, B, C
                    // yields A, C. The concurrent add of C is kept.
                    GETscjkhxjyeByHandOverIDCompletedEventHandler updated = (GETscjkhxjyeByHandOverIDCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETscjkhxjyeByHandOverIDCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETxsje_jeCompletedHandlers. New handlers are appended at the end, so
        /// a multicast invocation of the stored delegate calls handlers in the order they were
        /// subscribed.
        /// </summary>
        public event GETxsje_jeCompletedEventHandler GETxsje_jeCompleted
        {
            add
            {
                GETxsje_jeCompletedEventHandler current = this.GETxsje_jeCompletedHandlers;
                GETxsje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Both operands have the GETxsje_jeCompletedEventHandler type, so Combine's
                    // requirement that the delegate types match is always met, and the cast back
                    // cannot fail.
                    GETxsje_jeCompletedEventHandler updated = (GETxsje_jeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETxsje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETxsje_jeCompletedEventHandler current = this.GETxsje_jeCompletedHandlers;
                GETxsje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // When value is itself a multicast delegate, Remove looks for its whole
                    // invocation list as one contiguous run. For example, removing B+C from A, B,
                    // C leaves A, but removing A+C leaves the list unchanged.
                    GETxsje_jeCompletedEventHandler updated = (GETxsje_jeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETxsje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GetLastHandOverCashDatetimeCompletedHandlers. Each accepted write
        /// replaces the field with a complete new delegate and never edits the old one. Any code
        /// that reads the field therefore gets either the full old list or the full new list, never
        /// a partial one.
        /// </summary>
        public event GetLastHandOverCashDatetimeCompletedEventHandler GetLastHandOverCashDatetimeCompleted
        {
            add
            {
                GetLastHandOverCashDatetimeCompletedEventHandler current = this.GetLastHandOverCashDatetimeCompletedHandlers;
                GetLastHandOverCashDatetimeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // The delegate in snapshot is not modified here, so a reader still holding it
                    // keeps a stable list even after this add succeeds.
                    GetLastHandOverCashDatetimeCompletedEventHandler updated = (GetLastHandOverCashDatetimeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GetLastHandOverCashDatetimeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GetLastHandOverCashDatetimeCompletedEventHandler current = this.GetLastHandOverCashDatetimeCompletedHandlers;
                GetLastHandOverCashDatetimeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    GetLastHandOverCashDatetimeCompletedEventHandler updated = (GetLastHandOverCashDatetimeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    // Interlocked.CompareExchange acts as a full memory barrier. Once the loop
                    // exits, the shortened list is visible to other threads that read the field.
                    current = Interlocked.CompareExchange(ref this.GetLastHandOverCashDatetimeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETthje_jeCompletedHandlers. Removing the last remaining handler sets
        /// the field to null. A later add starts again from Combine(null, value), which gives value
        /// alone.
        /// </summary>
        public event GETthje_jeCompletedEventHandler GETthje_jeCompleted
        {
            add
            {
                GETthje_jeCompletedEventHandler current = this.GETthje_jeCompletedHandlers;
                GETthje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example: the field is null and a handler H is added. Combine returns H,
                    // CompareExchange finds null as expected, stores H and returns null, so the
                    // loop ends after one pass.
                    GETthje_jeCompletedEventHandler updated = (GETthje_jeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETthje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETthje_jeCompletedEventHandler current = this.GETthje_jeCompletedHandlers;
                GETthje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example: the field holds only H and H is removed. Remove returns null, and
                    // the exchange stores null in place of H.
                    GETthje_jeCompletedEventHandler updated = (GETthje_jeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETthje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GEThykczxf_jeCompletedHandlers. Nothing here blocks or waits, so the
        /// accessors can be called from any thread without risk of deadlock against other locks.
        /// </summary>
        public event GEThykczxf_jeCompletedEventHandler GEThykczxf_jeCompleted
        {
            add
            {
                GEThykczxf_jeCompletedEventHandler current = this.GEThykczxf_jeCompletedHandlers;
                GEThykczxf_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // The loop condition compares the returned prior value against snapshot. A
                    // mismatch means the combined list was built from an outdated value and was
                    // not stored, so it is discarded and rebuilt.
                    GEThykczxf_jeCompletedEventHandler updated = (GEThykczxf_jeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GEThykczxf_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GEThykczxf_jeCompletedEventHandler current = this.GEThykczxf_jeCompletedHandlers;
                GEThykczxf_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Removing a handler that is absent still takes one exchange. It writes
                    // snapshot back over itself and exits, because the prior value equals
                    // snapshot.
                    GEThykczxf_jeCompletedEventHandler updated = (GEThykczxf_jeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GEThykczxf_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETwsshk_jeCompletedHandlers. Example with two removes: the field
        /// holds A, B, C; one thread removes A and another removes C. If the first stores B, C, the
        /// second's exchange returns B, C, so it retries, and Remove on B, C gives B.
        /// </summary>
        public event GETwsshk_jeCompletedEventHandler GETwsshk_jeCompleted
        {
            add
            {
                GETwsshk_jeCompletedEventHandler current = this.GETwsshk_jeCompletedHandlers;
                GETwsshk_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // The new handler goes after every handler in the snapshot. If another thread
                    // wins the race, this add's handler ends up after that thread's handler too.
                    GETwsshk_jeCompletedEventHandler updated = (GETwsshk_jeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETwsshk_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETwsshk_jeCompletedEventHandler current = this.GETwsshk_jeCompletedHandlers;
                GETwsshk_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    GETwsshk_jeCompletedEventHandler updated = (GETwsshk_jeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETwsshk_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETsysk_jeCompletedHandlers. Subscribers may attach or detach while
        /// other threads do the same, and each call changes the list exactly once, or not at all
        /// when removing an absent handler.
        /// </summary>
        public event GETsysk_jeCompletedEventHandler GETsysk_jeCompleted
        {
            add
            {
                GETsysk_jeCompletedEventHandler current = this.GETsysk_jeCompletedHandlers;
                GETsysk_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // If value is multicast, all of its handlers are appended in their own order
                    // after the existing ones.
                    GETsysk_jeCompletedEventHandler updated = (GETsysk_jeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETsysk_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETsysk_jeCompletedEventHandler current = this.GETsysk_jeCompletedHandlers;
                GETsysk_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Remove never throws for an unknown handler. A mismatched unsubscribe from
                    // this event goes unnoticed.
                    GETsysk_jeCompletedEventHandler updated = (GETsysk_jeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETsysk_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GEThyczje_jeCompletedHandlers. The first add on a null field and later
        /// adds go through the same loop; no separate initialization step is needed.
        /// </summary>
        public event GEThyczje_jeCompletedEventHandler GEThyczje_jeCompleted
        {
            add
            {
                GEThyczje_jeCompletedEventHandler current = this.GEThyczje_jeCompletedHandlers;
                GEThyczje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    GEThyczje_jeCompletedEventHandler updated = (GEThyczje_jeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    // The prior value returned here becomes current, which saves a second read of
                    // the field when the loop repeats.
                    current = Interlocked.CompareExchange(ref this.GEThyczje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GEThyczje_jeCompletedEventHandler current = this.GEThyczje_jeCompletedHandlers;
                GEThyczje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example: the field holds X, Y and a remove of Z runs. Remove returns the
                    // same X, Y reference, and the exchange succeeds at once.
                    GEThyczje_jeCompletedEventHandler updated = (GEThyczje_jeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GEThyczje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETgldzcje_jeCompletedHandlers. Its add and remove are independent of
        /// the other events' accessors, and both use the same CompareExchange on this one field to
        /// stay consistent.
        /// </summary>
        public event GETgldzcje_jeCompletedEventHandler GETgldzcje_jeCompleted
        {
            add
            {
                GETgldzcje_jeCompletedEventHandler current = this.GETgldzcje_jeCompletedHandlers;
                GETgldzcje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Under contention, this combine may run several times, but only the result
                    // built from the list actually present at exchange time is kept.
                    GETgldzcje_jeCompletedEventHandler updated = (GETgldzcje_jeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETgldzcje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETgldzcje_jeCompletedEventHandler current = this.GETgldzcje_jeCompletedHandlers;
                GETgldzcje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // A handler subscribed twice must be unsubscribed twice before it stops
                    // running. Each pass through this loop takes out one occurrence.
                    GETgldzcje_jeCompletedEventHandler updated = (GETgldzcje_jeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETgldzcje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETgldsrje_jeCompletedHandlers. Each successful exchange moves the
        /// field from exactly the list the thread saw to the list it computed from it, so no update
        /// is lost.
        /// </summary>
        public event GETgldsrje_jeCompletedEventHandler GETgldsrje_jeCompleted
        {
            add
            {
                GETgldsrje_jeCompletedEventHandler current = this.GETgldsrje_jeCompletedHandlers;
                GETgldsrje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Combine with a null value returns snapshot unchanged, so a null subscription
                    // leaves the list alone.
                    GETgldsrje_jeCompletedEventHandler updated = (GETgldsrje_jeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETgldsrje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETgldsrje_jeCompletedEventHandler current = this.GETgldsrje_jeCompletedHandlers;
                GETgldsrje_jeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // When value equals the entire current list, Remove returns null, which clears
                    // every subscriber in one call.
                    GETgldsrje_jeCompletedEventHandler updated = (GETgldsrje_jeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETgldsrje_jeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETxsje_xjjeCompletedHandlers. The accessors only maintain the
        /// subscriber list; invoking the handlers depends on reading GETxsje_xjjeCompletedHandlers.
        /// </summary>
        public event GETxsje_xjjeCompletedEventHandler GETxsje_xjjeCompleted
        {
            add
            {
                GETxsje_xjjeCompletedEventHandler current = this.GETxsje_xjjeCompletedHandlers;
                GETxsje_xjjeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example: the field holds A and B is added while another thread removes A. If
                    // the remove stores null first, this exchange returns null, which differs from
                    // A, so it retries with snapshot null and stores just B.
                    GETxsje_xjjeCompletedEventHandler updated = (GETxsje_xjjeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETxsje_xjjeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETxsje_xjjeCompletedEventHandler current = this.GETxsje_xjjeCompletedHandlers;
                GETxsje_xjjeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Removal keeps the order of the handlers that remain. For example, removing B
                    // from A, B, C leaves A then C.
                    GETxsje_xjjeCompletedEventHandler updated = (GETxsje_xjjeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETxsje_xjjeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETthje_xjjeCompletedHandlers. The retry loop uses the value
        /// CompareExchange returns rather than a fresh field read, so each pass works from a value
        /// the field actually held.
        /// </summary>
        public event GETthje_xjjeCompletedEventHandler GETthje_xjjeCompleted
        {
            add
            {
                GETthje_xjjeCompletedEventHandler current = this.GETthje_xjjeCompletedHandlers;
                GETthje_xjjeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // The updated delegate is private to this thread until the exchange publishes
                    // it. No other thread can observe a half-built list.
                    GETthje_xjjeCompletedEventHandler updated = (GETthje_xjjeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETthje_xjjeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETthje_xjjeCompletedEventHandler current = this.GETthje_xjjeCompletedHandlers;
                GETthje_xjjeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // A remove that races with a re-add of the same handler follows the order of
                    // the exchanges. Whichever exchange lands last decides whether the handler is
                    // present.
                    GETthje_xjjeCompletedEventHandler updated = (GETthje_xjjeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETthje_xjjeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GETsysk_xjjeCompletedHandlers. The event is only reachable through +=
        /// and -=, which route to these accessors.
        /// </summary>
        public event GETsysk_xjjeCompletedEventHandler GETsysk_xjjeCompleted
        {
            add
            {
                GETsysk_xjjeCompletedEventHandler current = this.GETsysk_xjjeCompletedHandlers;
                GETsysk_xjjeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Combine never modifies its arguments, so a failed attempt leaves nothing
                    // behind except the discarded updated delegate.
                    GETsysk_xjjeCompletedEventHandler updated = (GETsysk_xjjeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETsysk_xjjeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GETsysk_xjjeCompletedEventHandler current = this.GETsysk_xjjeCompletedHandlers;
                GETsysk_xjjeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example: the field holds A, B, A, B and value is A+B. Remove takes out the
                    // last A, B run and leaves A, B.
                    GETsysk_xjjeCompletedEventHandler updated = (GETsysk_xjjeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GETsysk_xjjeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GEThyczje_xjjeCompletedHandlers. The loop only ends when this thread's
        /// exchange has been applied, so a caller's += has taken effect by the time it returns.
        /// </summary>
        public event GEThyczje_xjjeCompletedEventHandler GEThyczje_xjjeCompleted
        {
            add
            {
                GEThyczje_xjjeCompletedEventHandler current = this.GEThyczje_xjjeCompletedHandlers;
                GEThyczje_xjjeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Because the combine is recomputed on each pass, a handler another thread
                    // subscribed in the meantime stays ahead of value in the final list.
                    GEThyczje_xjjeCompletedEventHandler updated = (GEThyczje_xjjeCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GEThyczje_xjjeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GEThyczje_xjjeCompletedEventHandler current = this.GEThyczje_xjjeCompletedHandlers;
                GEThyczje_xjjeCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Remove works on the snapshot, not on the live field. If the field changed,
                    // the exchange fails and the loop redoes the removal on the newer list.
                    GEThyczje_xjjeCompletedEventHandler updated = (GEThyczje_xjjeCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GEThyczje_xjjeCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GetAllPayMethodMoneyListCompletedHandlers. Subscribing and
        /// unsubscribing are atomic per call. A pair such as -= then += from one thread is not
        /// atomic as a whole, and another thread's change may land between them.
        /// </summary>
        public event GetAllPayMethodMoneyListCompletedEventHandler GetAllPayMethodMoneyListCompleted
        {
            add
            {
                GetAllPayMethodMoneyListCompletedEventHandler current = this.GetAllPayMethodMoneyListCompletedHandlers;
                GetAllPayMethodMoneyListCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // The result holds the handlers in snapshot followed by those in value. Its
                    // invocation list length is the sum of the two lengths.
                    GetAllPayMethodMoneyListCompletedEventHandler updated = (GetAllPayMethodMoneyListCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GetAllPayMethodMoneyListCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GetAllPayMethodMoneyListCompletedEventHandler current = this.GetAllPayMethodMoneyListCompletedHandlers;
                GetAllPayMethodMoneyListCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // When the exchange fails, updated is discarded; the next pass builds a new
                    // removal from the value just returned.
                    GetAllPayMethodMoneyListCompletedEventHandler updated = (GetAllPayMethodMoneyListCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GetAllPayMethodMoneyListCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GetNewHandOverIDCompletedHandlers. An event with many subscribers
        /// makes each attempt costlier, because Combine copies the whole invocation list.
        /// </summary>
        public event GetNewHandOverIDCompletedEventHandler GetNewHandOverIDCompleted
        {
            add
            {
                GetNewHandOverIDCompletedEventHandler current = this.GetNewHandOverIDCompletedHandlers;
                GetNewHandOverIDCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example: the field holds A, B, C and D is added. Combine builds a new
                    // four-entry list A, B, C, D, while the three-entry delegate stays as it was
                    // for anyone already holding it.
                    GetNewHandOverIDCompletedEventHandler updated = (GetNewHandOverIDCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GetNewHandOverIDCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GetNewHandOverIDCompletedEventHandler current = this.GetNewHandOverIDCompletedHandlers;
                GetNewHandOverIDCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example: the field holds A, B, C, D and C is removed. Remove builds the
                    // three-entry list A, B, D, and the exchange stores it if no other thread
                    // changed the field first.
                    GetNewHandOverIDCompletedEventHandler updated = (GetNewHandOverIDCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GetNewHandOverIDCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over HandOverIDExistCompletedHandlers. The exchange works on the delegate
        /// reference stored in the field, so it only succeeds when that exact snapshot is still in
        /// place.
        /// </summary>
        public event HandOverIDExistCompletedEventHandler HandOverIDExistCompleted
        {
            add
            {
                HandOverIDExistCompletedEventHandler current = this.HandOverIDExistCompletedHandlers;
                HandOverIDExistCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // A null value or a null snapshot are both handled by Combine. The only way
                    // the exchange can fail here is a concurrent change to the field.
                    HandOverIDExistCompletedEventHandler updated = (HandOverIDExistCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.HandOverIDExistCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                HandOverIDExistCompletedEventHandler current = this.HandOverIDExistCompletedHandlers;
                HandOverIDExistCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Calling -= with a handler from a different event's delegate type does not
                    // compile, because value has this event's handler type.
                    HandOverIDExistCompletedEventHandler updated = (HandOverIDExistCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.HandOverIDExistCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over HandOverCashCompletedHandlers. When another event is added to this
        /// class, it needs its own handler field and the same two loops to keep the same
        /// guarantees.
        /// </summary>
        public event HandOverCashCompletedEventHandler HandOverCashCompleted
        {
            add
            {
                HandOverCashCompletedEventHandler current = this.HandOverCashCompletedHandlers;
                HandOverCashCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Even when many threads subscribe at once, every handler ends up in the list
                    // exactly once per add call. The order among racing adds depends on which
                    // exchange wins first.
                    HandOverCashCompletedEventHandler updated = (HandOverCashCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.HandOverCashCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                HandOverCashCompletedEventHandler current = this.HandOverCashCompletedHandlers;
                HandOverCashCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // The cast back to HandOverCashCompletedEventHandler is safe for a null
                    // result, because casting null to a delegate type yields null.
                    HandOverCashCompletedEventHandler updated = (HandOverCashCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.HandOverCashCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over GetPOSHandOverListCompletedHandlers. Two threads that each subscribe a
        /// different handler at the same moment both succeed; one may just take one extra pass
        /// through the loop.
        /// </summary>
        public event GetPOSHandOverListCompletedEventHandler GetPOSHandOverListCompleted
        {
            add
            {
                GetPOSHandOverListCompletedEventHandler current = this.GetPOSHandOverListCompletedHandlers;
                GetPOSHandOverListCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // On the first attempt, snapshot is whatever the field held at entry. On later
                    // attempts, it is the list another thread published.
                    GetPOSHandOverListCompletedEventHandler updated = (GetPOSHandOverListCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GetPOSHandOverListCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GetPOSHandOverListCompletedEventHandler current = this.GetPOSHandOverListCompletedHandlers;
                GetPOSHandOverListCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example with handlers P and Q where P is removed twice in a row: the first
                    // call gives Q, and the second returns Q unchanged because P is no longer
                    // present.
                    GetPOSHandOverListCompletedEventHandler updated = (GetPOSHandOverListCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.GetPOSHandOverListCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over HandOverAccountCompletedHandlers. The accessors hold no reference to
        /// the subscriber beyond the delegate stored in the field, so removing a handler is what
        /// releases its target from this object.
        /// </summary>
        public event HandOverAccountCompletedEventHandler HandOverAccountCompleted
        {
            add
            {
                HandOverAccountCompletedEventHandler current = this.HandOverAccountCompletedHandlers;
                HandOverAccountCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example: handlers H1 and H2 are added one after the other from a single
                    // thread. Each call succeeds on its first pass, and the field ends as H1, H2.
                    HandOverAccountCompletedEventHandler updated = (HandOverAccountCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.HandOverAccountCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                HandOverAccountCompletedEventHandler current = this.HandOverAccountCompletedHandlers;
                HandOverAccountCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // If value was never added, Remove returns snapshot, and the field keeps its
                    // existing handlers.
                    HandOverAccountCompletedEventHandler updated = (HandOverAccountCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.HandOverAccountCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over DeletePOSInfoCompletedHandlers. Adds and removes from different
        /// threads interleave only at the exchange, which decides their order.
        /// </summary>
        public event DeletePOSInfoCompletedEventHandler DeletePOSInfoCompleted
        {
            add
            {
                DeletePOSInfoCompletedEventHandler current = this.DeletePOSInfoCompletedHandlers;
                DeletePOSInfoCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // The combined delegate is only a candidate. Nothing changes until the
                    // following exchange confirms the field still holds snapshot.
                    DeletePOSInfoCompletedEventHandler updated = (DeletePOSInfoCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.DeletePOSInfoCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                DeletePOSInfoCompletedEventHandler current = this.DeletePOSInfoCompletedHandlers;
                DeletePOSInfoCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // When the same handler is subscribed on two different events, removing it
                    // here affects only DeletePOSInfoCompletedHandlers.
                    DeletePOSInfoCompletedEventHandler updated = (DeletePOSInfoCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.DeletePOSInfoCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over CanDeletePOSInfoCompletedHandlers. The field holds either null or a
        /// delegate of this handler type; both add and remove keep that true.
        /// </summary>
        public event CanDeletePOSInfoCompletedEventHandler CanDeletePOSInfoCompleted
        {
            add
            {
                CanDeletePOSInfoCompletedEventHandler current = this.CanDeletePOSInfoCompletedHandlers;
                CanDeletePOSInfoCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Example: the field holds K and K is added again. Combine gives K, K, and
                    // both copies run whenever the list is invoked.
                    CanDeletePOSInfoCompletedEventHandler updated = (CanDeletePOSInfoCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.CanDeletePOSInfoCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                CanDeletePOSInfoCompletedEventHandler current = this.CanDeletePOSInfoCompletedHandlers;
                CanDeletePOSInfoCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Continuing that example, removing K from K, K leaves a single K, so one more
                    // -= is needed to clear the list.
                    CanDeletePOSInfoCompletedEventHandler updated = (CanDeletePOSInfoCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.CanDeletePOSInfoCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Same pattern over UploadLocalDataAndAccountingCompletedHandlers, the last of the 27
        /// events. Each add applies exactly one Combine and each remove exactly one Remove to the
        /// current list, retried only when another thread changed the field first.
        /// </summary>
        public event UploadLocalDataAndAccountingCompletedEventHandler UploadLocalDataAndAccountingCompleted
        {
            add
            {
                UploadLocalDataAndAccountingCompletedEventHandler current = this.UploadLocalDataAndAccountingCompletedHandlers;
                UploadLocalDataAndAccountingCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Appending keeps earlier subscribers first, so they are called before this
                    // handler when the stored delegate is invoked.
                    UploadLocalDataAndAccountingCompletedEventHandler updated = (UploadLocalDataAndAccountingCompletedEventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.UploadLocalDataAndAccountingCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                UploadLocalDataAndAccountingCompletedEventHandler current = this.UploadLocalDataAndAccountingCompletedHandlers;
                UploadLocalDataAndAccountingCompletedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Removing during contention still affects exactly one occurrence, because
                    // each retry starts again from the latest snapshot instead of applying the
                    // removal twice.
                    UploadLocalDataAndAccountingCompletedEventHandler updated = (UploadLocalDataAndAccountingCompletedEventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref this.UploadLocalDataAndAccountingCompletedHandlers, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
    }
}
