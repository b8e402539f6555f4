/*
 * Connects .NET delegates to the COM event interface of one connection point container by turning
 * each handler subscription into its own advised sink helper. The constructor only stores the
 * container. The first add of any event calls Init to find the connection point and create the
 * helper list, and every add then advises a new WorkbookEvents_SinkHelper and records it with its
 * cookie. Each remove scans the one shared list for the earliest helper whose field for its own
 * event equals the handler, unadvises it, and releases the connection point when that was the last
 * helper of any event. Adds and removes serialize on the instance lock, while Dispose and the
 * finalizer share one teardown that unadvises whatever is still listed.
 */
using System;

namespace Microsoft.Office.Interop.Excel
{
    internal sealed partial class WorkbookEvents_EventProvider : WorkbookEvents_Event, IDisposable
    {
        #region Fields

        /// <summary>
        /// The container given to the constructor. Init uses it to find the connection point again
        /// each time the previous one has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per registered handler, across all events. It is null until the first
        /// add and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point that every sink helper is advised on. It is null until the first add
        /// and again after the last remove has released it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        #endregion

        #region Init and the add and remove methods

        /// <summary>
        /// Binds this provider to the container's event connection point on first use. It runs only
        /// from an add method, under the instance lock, when m_ConnectionPoint is null. After it
        /// succeeds, m_ConnectionPoint and m_aEventSinkHelpers are both set; the remove methods
        /// null them together, and add and remove rely on that pairing.
        /// </summary>
        private void Init()
        {
            // Holds the lookup result before it is stored. If the lookup throws, m_ConnectionPoint
            // is never written, so the add that called Init still sees it null, and the next add
            // of any event tries Init again.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // The sixteen bytes go to the Guid(byte[]) constructor, which needs exactly sixteen
            // and reads the first three fields little-endian. Keep the bytes in that layout:
            // reordering them names a different interface ID, and the connection point lookup
            // below then fails or finds the wrong one.
            System.Guid IID_Event = new Guid(new Byte[]{18,68,2,0,0,0,0,0,192,0,0,0,0,0,0,70});
            // Looks up the connection point for that interface ID on the container given to the
            // constructor. If the container has none for it, the COM error comes back through
            // interop as an exception, and m_ConnectionPoint stays null.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out tmpConnectionPoint);
            // Worked order: on a resubscription after the last remove, both fields are null on
            // entry. This line sets the connection point and the next line replaces the null list,
            // so the pairing holds again before the caller runs Advise.
            m_ConnectionPoint = tmpConnectionPoint;
            // A new, empty list is made each time Init runs, so after the last handler is removed
            // and both fields are nulled, the next add starts from a fresh list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes a SheetPivotTableBeforeDiscardChanges handler. Adding the same handler twice
        /// advises two sinks, and each needs its own remove call. Every add method below follows
        /// these same steps, differing only in the delegate field it sets.
        /// </summary>
        public void add_SheetPivotTableBeforeDiscardChanges(WorkbookEvents_SheetPivotTableBeforeDiscardChangesEventHandler handler)
        {
            // Locking on the instance serializes every add and remove on this provider, and also
            // any outside code that locks the same object. The finally block releases the lock
            // even when Init or Advise throws.
            System.Threading.Monitor.Enter(this);
            // Enter sits before the try so that the Exit in finally runs only once the lock is
            // actually held.
            try
            {
                // The connection point is null on first use and again after the last handler of
                // any event was removed, so this check covers both the first subscription and a
                // later resubscription.
                if (m_ConnectionPoint == null)
                {
                    // If Init throws, the exception leaves this method through finally with the
                    // lock released and nothing advised. Since m_ConnectionPoint is still null,
                    // the next add of any event tries Init again.
                    Init();
                }
                // Each handler gets its own sink helper and its own Advise call, so N
                // subscriptions mean N advised sinks on the connection point, not one sink shared
                // by all handlers.
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                // The zero is only a starting value. A successful Advise overwrites it, and on
                // failure no value is ever stored on the helper.
                int cookie = 0;
                // If Advise throws, the helper is never added to the list, so the list still
                // matches the set of advised sinks.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie identifies this advised sink and is what Unadvise needs when the
                // handler is removed.
                helper.m_dwCookie = cookie;
                // Only the field for this event is set; the helper's other delegate fields stay
                // null, which is what lets the remove methods tell helpers for different events
                // apart.
                helper.m_SheetPivotTableBeforeDiscardChangesDelegate = handler;
                // The list keeps subscription order, and the remove methods scan from the front,
                // so the earliest matching registration is removed first.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Exit must pair with the Enter above on the same thread. Monitor is reentrant, so
                // a thread already inside another add or remove on this provider enters again
                // without blocking and must exit as many times.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one registration of a SheetPivotTableBeforeDiscardChanges handler. Every remove
        /// method below follows these same steps, differing only in the delegate field it compares.
        /// </summary>
        public void remove_SheetPivotTableBeforeDiscardChanges(WorkbookEvents_SheetPivotTableBeforeDiscardChangesEventHandler handler)
        {
            // Because the adds take the same lock, a remove never sees a helper that has been
            // advised but not yet given its cookie and put in the list.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any handler has been added and again after the last one
                // has been removed; in both cases the call does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before RemoveAt, so cnt == 1 below means this helper was
                    // the only entry left in the list. The list holds helpers for every event on
                    // this provider, not just this one, so the connection point is released only
                    // when no handler of any event remains.
                    int cnt = m_aEventSinkHelpers.Count;
                    // Scanning starts at the front. When a helper does not match, only index
                    // moves, so each entry is looked at once per call and a list of N helpers
                    // costs at most N comparisons.
                    int index = 0;
                    // The count taken above is a safe bound because the loop leaves with break
                    // straight after RemoveAt, so it never reads past the shortened list.
                    while (index < cnt)
                    {
                        // The cast always succeeds, since every add method puts only
                        // WorkbookEvents_SinkHelper objects in this list.
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The null test skips helpers made for other events, since each helper has
                        // only one delegate field set. Delegate Equals matches on the same target
                        // and method, so removing with a new delegate built from the same method
                        // still finds it. A helper whose field for this event is null never
                        // matches, including one advised with a null handler.
                        if ((helper.m_SheetPivotTableBeforeDiscardChangesDelegate != null) && (helper.m_SheetPivotTableBeforeDiscardChangesDelegate.Equals(handler)))
                        {
                            // The helper leaves the list before Unadvise runs. If Unadvise throws,
                            // the list no longer holds the helper, and the count check below is
                            // skipped for that call.
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie is the one Advise returned for this exact helper, so only
                            // this registration's sink is detached. Other helpers, even ones with
                            // equal delegates, keep their own cookies.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Worked case: one helper in the list gives cnt 1. After RemoveAt the
                            // list is empty, so the connection point is released and both fields
                            // go back to null.
                            if (cnt == 1)
                            {
                                // ReleaseComObject drops this runtime wrapper's reference to the
                                // connection point. The field must not be used again afterwards,
                                // which is why it is nulled on the next line.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Nulling the connection point is what makes the next add call run
                                // Init again and advise against a freshly found connection point.
                                m_ConnectionPoint = null;
                                // A null list makes later remove calls return at once without
                                // touching the released connection point.
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, and the loop stops because RemoveAt
                            // has shifted the later entries. Example: with helpers [A, B, A] for
                            // this event, remove(A) sees cnt 3, matches at index 0 and leaves [B,
                            // A]; the second A stays advised until a second remove call.
                            break;
                        }
                        // Reached only when the helper at this index did not match; a match always
                        // ends the loop through break instead.
                        index++;
                    }
                }
            }
            finally
            {
                // Runs even when Unadvise or ReleaseComObject throws, so an error from the COM
                // side does not leave the provider locked for other threads.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetPivotTableChangeSync handler, with its own helper and cookie. Only
        /// m_SheetPivotTableChangeSyncDelegate is set on that helper.
        /// </summary>
        public void add_SheetPivotTableChangeSync(WorkbookEvents_SheetPivotTableChangeSyncEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: after add_SheetPivotTableBeforeDiscardChanges has run once, the
                    // connection point is already set, so this add skips Init and advises on the
                    // same connection point, and the list grows from 1 to 2 helpers.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // A handler added three times here leaves three helpers, three cookies and three
                // advised sinks, and each needs its own remove call.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SheetPivotTableChangeSyncDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest helper whose m_SheetPivotTableChangeSyncDelegate equals the
        /// handler. If it was the last helper for any event, the shared connection point is
        /// released as well.
        /// </summary>
        public void remove_SheetPivotTableChangeSync(WorkbookEvents_SheetPivotTableChangeSyncEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Worked case with mixed events: list [DiscardChanges d, ChangeSync c] gives
                    // cnt 2. Index 0 is skipped because its m_SheetPivotTableChangeSyncDelegate is
                    // null, index 1 matches, and since cnt is 2 the connection point stays held
                    // for d.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Equals compares target and method, so a handler built from the same
                        // method on a different object instance does not match, and this call then
                        // leaves the list unchanged.
                        if ((helper.m_SheetPivotTableChangeSyncDelegate != null) && (helper.m_SheetPivotTableChangeSyncDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AfterSave handler. The first subscription of any event finds the
        /// connection point; later ones reuse it.
        /// </summary>
        public void add_AfterSave(WorkbookEvents_AfterSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The test is on the connection point, not the list. After a remove whose Unadvise
                // threw on the last helper, the list is empty but the connection point is still
                // held, so this add reuses it without calling Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // Advise receives the helper itself as the sink object. The cookie it hands back
                // belongs to this helper alone, which is why each subscription gets its own
                // helper.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AfterSaveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one AfterSave registration. A handler that was never added, or a list already
        /// cleared, leaves everything unchanged.
        /// </summary>
        public void remove_AfterSave(WorkbookEvents_AfterSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: list [AfterSave s, AfterSave s] gives cnt 2. The first call removes
                    // index 0 and, seeing cnt 2, keeps the connection point; the second call sees
                    // cnt 1, removes the last helper and releases it.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_AfterSaveDelegate != null) && (helper.m_AfterSaveDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // If Unadvise throws here, the helper is already out of the list and
                            // the exception skips the release below; the connection point stays
                            // held with whatever helpers remain.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a NewChart handler with a sink advised only for it. A failed Advise leaves
        /// the list without the new helper.
        /// </summary>
        public void add_NewChart(WorkbookEvents_NewChartEventHandler handler)
        {
            // Any other thread calling an add or remove on this provider waits here until the
            // current call has finished updating both fields and the list.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_NewChartDelegate = handler;
                // The helper is listed only after its cookie and delegate are set, so every entry
                // a remove method reads has both.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first NewChart helper equal to the handler. Duplicate subscriptions need one
        /// call each.
        /// </summary>
        public void remove_NewChart(WorkbookEvents_NewChartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // A null handler never matches: the field must be non-null before Equals is
                    // called, and a delegate's Equals(null) returns false, so
                    // remove_NewChart(null) changes nothing.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_NewChartDelegate != null) && (helper.m_NewChartDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                // ReleaseComObject returns the wrapper's remaining reference
                                // count. That value is ignored, and the field is dropped on the
                                // next line whatever it is.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetLensGalleryRenderComplete handler. Only that delegate field is set on
        /// the new helper.
        /// </summary>
        public void add_SheetLensGalleryRenderComplete(WorkbookEvents_SheetLensGalleryRenderCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Each Init call creates a new ArrayList, so running Init while helpers were
                    // listed would drop them from the list; the null check above keeps it from
                    // running while the connection point is held.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws right after a first-use Init, the connection point stays held
                // with an empty list. No remove releases it until another helper is added and
                // later removed, or the provider is disposed.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SheetLensGalleryRenderCompleteDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one SheetLensGalleryRenderComplete registration, unadvising its cookie. If it
        /// was the last helper for any event, the connection point is released too.
        /// </summary>
        public void remove_SheetLensGalleryRenderComplete(WorkbookEvents_SheetLensGalleryRenderCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The list is shared by every event, so cnt counts helpers for all of them.
                    // Example: one SheetLensGalleryRenderComplete helper plus two Open helpers
                    // gives cnt 3, and removing the first leaves the connection point in place.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetLensGalleryRenderCompleteDelegate != null) && (helper.m_SheetLensGalleryRenderCompleteDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise comes after RemoveAt, so the cookie is read through the
                            // local helper reference, which stays valid after the list entry is
                            // gone.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetTableUpdate handler under the instance lock. Init runs first if the
        /// connection point is null.
        /// </summary>
        public void add_SheetTableUpdate(WorkbookEvents_SheetTableUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Example sequence of add, remove, add on this event: the remove of the only
                // helper nulls both fields, so the second add calls Init again and looks up the
                // connection point anew.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The handler is stored as given. add_SheetTableUpdate(null) still advises a sink
                // and lists a helper that no remove method can match, since each compares only
                // non-null fields; only Dispose or the finalizer unadvises it.
                helper.m_SheetTableUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest matching SheetTableUpdate helper. Helpers for other events are
        /// skipped because their field for this event is null.
        /// </summary>
        public void remove_SheetTableUpdate(WorkbookEvents_SheetTableUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // cnt is zero when Init has run but no helper was kept. The loop body then
                    // never runs and the call returns without touching the connection point.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetTableUpdateDelegate != null) && (helper.m_SheetTableUpdateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Worked case: cookies 5 and 9 on two SheetTableUpdate helpers for the
                            // same handler. This call finds index 0 and unadvises cookie 5; cookie
                            // 9 stays advised until a second call.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ModelChange handler, storing the Advise cookie on its helper for the later
        /// Unadvise.
        /// </summary>
        public void add_ModelChange(WorkbookEvents_ModelChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Init runs under the lock taken above, so two threads adding their first
                    // handlers at once cannot both see a null connection point and both look it
                    // up.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie lives on the helper rather than in a separate table, so the remove
                // methods need only the helper to unadvise it.
                helper.m_dwCookie = cookie;
                helper.m_ModelChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one ModelChange registration. If the list is null, the call does nothing.
        /// </summary>
        public void remove_ModelChange(WorkbookEvents_ModelChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Reading Count needs the list to be non-null, which the check above
                    // guarantees. The finalizer instead tests the connection point, relying on
                    // both fields being set and cleared together.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_ModelChangeDelegate != null) && (helper.m_ModelChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // After these assignments the provider is in the same state as
                                // right after construction, apart from the stored container, which
                                // is kept for the next Init.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetBeforeDelete handler with its own advised sink.
        /// </summary>
        public void add_SheetBeforeDelete(WorkbookEvents_SheetBeforeDeleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // The connection point found by Init is shared by all events: one lookup
                    // serves every add until the last remove releases it.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // Example: adding SheetBeforeDelete and then Open advises two separate sinks on
                // this one connection point, each with its own cookie.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SheetBeforeDeleteDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose m_SheetBeforeDeleteDelegate equals the handler, and
        /// unadvises it.
        /// </summary>
        public void remove_SheetBeforeDelete(WorkbookEvents_SheetBeforeDeleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // cnt keeps the value from before removal even after RemoveAt, so the test
                    // below asks whether the list held exactly one helper on entry, not whether it
                    // is empty now.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetBeforeDeleteDelegate != null) && (helper.m_SheetBeforeDeleteDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Once nulled, the remove methods stop at their list test and the
                                // finalizer stops at its connection point test, so neither touches
                                // the released wrapper.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeRemoteChange handler. Only m_BeforeRemoteChangeDelegate is set on the
        /// new helper.
        /// </summary>
        public void add_BeforeRemoteChange(WorkbookEvents_BeforeRemoteChangeEventHandler handler)
        {
            // With Enter outside the try, a failure in Enter itself cannot reach the finally block
            // and call Exit on a lock that is not held.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // The out cookie is meaningful only on success. On failure the exception leaves
                // this method and the helper, never listed, is left to the garbage collector.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeRemoteChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one BeforeRemoteChange registration. Removing the last helper of any event
        /// nulls the connection point and the list.
        /// </summary>
        public void remove_BeforeRemoteChange(WorkbookEvents_BeforeRemoteChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Both conditions are needed: the first skips helpers made for other
                        // events, whose field here is null, and also keeps Equals from being
                        // called on a null reference.
                        if ((helper.m_BeforeRemoteChangeDelegate != null) && (helper.m_BeforeRemoteChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                // Releasing happens only on the call that removes the last helper;
                                // removing any earlier helper leaves the one connection point
                                // shared by the rest.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AfterRemoteChange handler, running Init first when no connection point is
        /// held.
        /// </summary>
        public void add_AfterRemoteChange(WorkbookEvents_AfterRemoteChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Example: after Dispose both fields are null. A later add here calls Init, which
                // looks the connection point up again on the stored container, and subscribing
                // works as on first use.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // Advise is called on the connection point, not on the container; the container is
                // used only by Init for the lookup.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AfterRemoteChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest AfterRemoteChange helper equal to the handler. Later duplicates
        /// stay advised.
        /// </summary>
        public void remove_AfterRemoteChange(WorkbookEvents_AfterRemoteChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: list [AfterRemoteChange h, AfterRemoteChange h, Sync s] and
                    // remove(h): cnt 3, index 0 is removed, and [AfterRemoteChange h, Sync s]
                    // stays with the connection point held.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_AfterRemoteChangeDelegate != null) && (helper.m_AfterRemoteChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie stored by the add method. The cookie is not
                            // checked here, and any failure from the COM side arrives as an
                            // exception.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RemoteSheetChange handler with a sink advised only for it.
        /// </summary>
        public void add_RemoteSheetChange(WorkbookEvents_RemoteSheetChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Init is private and is called only from the add methods, always inside this
                    // lock and only while the connection point is null.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // Subscriptions are not deduplicated: calling this add twice with one handler
                // gives two helpers and two sinks advised on the connection point, both holding
                // the same delegate.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RemoteSheetChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one RemoteSheetChange registration; a handler not in the list is ignored.
        /// </summary>
        public void remove_RemoteSheetChange(WorkbookEvents_RemoteSheetChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The scan covers helpers of every event in subscription order, so its cost
                    // grows with all subscriptions on the provider, not only RemoteSheetChange
                    // ones.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_RemoteSheetChangeDelegate != null) && (helper.m_RemoteSheetChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Setting the list to null rather than clearing it is what marks
                                // the provider as unsubscribed; the next Init creates a new list.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RemoteNewSheet handler. The cookie is kept so this single sink can be
        /// unadvised later.
        /// </summary>
        public void add_RemoteNewSheet(WorkbookEvents_RemoteNewSheetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // When the connection point is null the list is null too, so a failing Init
                    // leaves both fields null, exactly as they were before this call.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: two RemoteNewSheet handlers a and b added in that order end up at list
                // positions n and n+1, so a remove of b scans past a first.
                helper.m_RemoteNewSheetDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching RemoteNewSheet helper. If it was the only helper left, the
        /// connection point is released.
        /// </summary>
        public void remove_RemoteNewSheet(WorkbookEvents_RemoteNewSheetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: with no RemoteNewSheet helper in a list of 4, the loop visits all 4
                    // entries and returns without change; the connection point is untouched.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_RemoteNewSheetDelegate != null) && (helper.m_RemoteNewSheetDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // The next add after this runs Init again, so the stored container
                                // must still expose the connection point then; the lookup is
                                // repeated, not cached.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RemoteNewChart handler. The lock is held through Advise and the list
        /// update.
        /// </summary>
        public void add_RemoteNewChart(WorkbookEvents_RemoteNewChartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Checking and calling Init inside one locked block keeps another thread from
                // running between the null test and the assignment Init makes.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RemoteNewChartDelegate = handler;
                // ArrayList.Add appends at the end, giving this helper the highest index, so
                // removes find older registrations of the same handler first.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one RemoteNewChart registration by delegate equality.
        /// </summary>
        public void remove_RemoteNewChart(WorkbookEvents_RemoteNewChartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: remove_RemoteNewChart called before any add finds the list null and
                    // returns at once; no exception is raised for an unknown handler.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_RemoteNewChartDelegate != null) && (helper.m_RemoteNewChartDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Without this break the loop would go on with the list one shorter
                            // but cnt still as its bound, and could index past the end; break also
                            // limits each call to one registration.
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RemoteSheetBeforeDelete handler; only that field is set on the helper.
        /// </summary>
        public void add_RemoteSheetBeforeDelete(WorkbookEvents_RemoteSheetBeforeDeleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Init never runs while a connection point is held, so the list of helpers
                    // advised so far is never replaced while they are still advised.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Storing the delegate after Advise means a failed Advise leaves no reference to
                // the handler in this provider.
                helper.m_RemoteSheetBeforeDeleteDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest RemoteSheetBeforeDelete helper equal to the handler, then unadvises
        /// its cookie.
        /// </summary>
        public void remove_RemoteSheetBeforeDelete(WorkbookEvents_RemoteSheetBeforeDeleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: list [RemoteSheetBeforeDelete r] with remove(r): cnt 1, index 0
                    // matches, the list becomes empty, Unadvise runs, and the release branch is
                    // taken.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_RemoteSheetBeforeDeleteDelegate != null) && (helper.m_RemoteSheetBeforeDeleteDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Nulling right after the release means no later call on this
                                // provider can pass the released wrapper to Advise or Unadvise.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RemoteSheetPivotTableUpdate handler with its own helper and cookie.
        /// </summary>
        public void add_RemoteSheetPivotTableUpdate(WorkbookEvents_RemoteSheetPivotTableUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point always comes with a null list here, so this branch also
                // supplies the list that the Add call at the end needs.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // Example: if this call throws on the very first subscription, the provider holds
                // a connection point and an empty list; the next add of any event skips Init and
                // advises on it.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RemoteSheetPivotTableUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one RemoteSheetPivotTableUpdate registration. Nothing happens when the list is
        /// null.
        /// </summary>
        public void remove_RemoteSheetPivotTableUpdate(WorkbookEvents_RemoteSheetPivotTableUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read once. The add and remove methods, the only ones that change
                    // the list while subscribed, all hold this lock, so none of them can change it
                    // during the loop.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_RemoteSheetPivotTableUpdateDelegate != null) && (helper.m_RemoteSheetPivotTableUpdateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Example: a handler added twice gives cookies c1 and c2. This call
                            // unadvises c1 only, and the sink for c2 stays advised.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RemoteSheetPivotTableChangeSync handler. Init runs again if every earlier
        /// handler was removed.
        /// </summary>
        public void add_RemoteSheetPivotTableChangeSync(WorkbookEvents_RemoteSheetPivotTableChangeSyncEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: Open added then removed, which nulls both fields, then this add:
                    // Init runs again, a new list is created, and this helper becomes its first
                    // entry.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The field's delegate type is specific to this event, so only handlers of that
                // type can be stored in it.
                helper.m_RemoteSheetPivotTableChangeSyncDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching RemoteSheetPivotTableChangeSync helper; duplicates need
        /// repeated calls.
        /// </summary>
        public void remove_RemoteSheetPivotTableChangeSync(WorkbookEvents_RemoteSheetPivotTableChangeSyncEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // When the list holds only helpers of other events, cnt is their total and
                    // every one is skipped by the null test; the call ends with no change.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_RemoteSheetPivotTableChangeSyncDelegate != null) && (helper.m_RemoteSheetPivotTableChangeSyncDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                // Release is tied to the list count, not to this event: removing
                                // the last RemoteSheetPivotTableChangeSync handler while Open
                                // handlers remain keeps the connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an Open handler on its own advised sink.
        /// </summary>
        public void add_Open(WorkbookEvents_OpenEventHandler handler)
        {
            // A thread calling this while a remove on another thread is inside Unadvise waits
            // until that call's finally has released the lock.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // Each Advise is a separate COM call on the connection point, so N handlers across
                // all events cost N Advise calls and later N Unadvise calls.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OpenDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one Open registration. If it was the last helper for any event, the connection
        /// point is released.
        /// </summary>
        public void remove_Open(WorkbookEvents_OpenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [Open o1, Activate a, Open o2] with remove(o2): cnt 3, index 0
                    // fails Equals, index 1 is skipped by the null test, index 2 matches and is
                    // removed, leaving two helpers.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_OpenDelegate != null) && (helper.m_OpenDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // If this throws, the lock is released by finally, the helper is
                            // already gone from the list and its sink may remain advised; nothing
                            // here retries the Unadvise.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an Activate handler, keeping the Advise cookie on the helper.
        /// </summary>
        public void add_Activate(WorkbookEvents_ActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Init gives a brand-new list, so helpers from before the last full removal
                    // are never carried into the new cycle.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie field is read later by the remove methods and by the finalizer's
                // loop, which unadvises each listed cookie.
                helper.m_dwCookie = cookie;
                helper.m_ActivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest Activate helper whose delegate equals the handler.
        /// </summary>
        public void remove_Activate(WorkbookEvents_ActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Worked bound: cnt 2 means at most indexes 0 and 1 are tried. After a match
                    // at 0, RemoveAt shifts the entry at 1 down to 0, but break ends the loop
                    // before it is read.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_ActivateDelegate != null) && (helper.m_ActivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                // This branch handles the last removal; a list that was already
                                // empty on entry never reaches it, since the loop does not run
                                // when cnt is 0.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a Deactivate handler; the helper's other delegate fields stay null.
        /// </summary>
        public void add_Deactivate(WorkbookEvents_DeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // The first adds of two different events serialize here: whichever thread gets
                    // the lock first runs Init, and the other then sees a non-null connection
                    // point.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // After this line the helper is fully set up. Add below is the last step, and
                // nothing between Advise and Add releases the lock.
                helper.m_DeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one Deactivate registration; an unknown handler leaves the list as it was.
        /// </summary>
        public void remove_Deactivate(WorkbookEvents_DeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: after the last handler of every event is removed, a further
                    // remove_Deactivate call finds the list null and does nothing, even for a
                    // handler that was once added.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_DeactivateDelegate != null) && (helper.m_DeactivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The list is dropped together with the connection point, so the
                                // pairing the add methods rely on, both null or both set, holds
                                // after this call.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeClose handler under the instance lock.
        /// </summary>
        public void add_BeforeClose(WorkbookEvents_BeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // All add methods share Init, so the first subscribed event, whichever it is,
                    // decides when the lookup happens.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: BeforeClose handler h added gives a helper with m_BeforeCloseDelegate
                // set to h and every other delegate field null, so only remove_BeforeClose(h) can
                // detach it.
                helper.m_BeforeCloseDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first BeforeClose helper equal to the handler and unadvises it.
        /// </summary>
        public void remove_BeforeClose(WorkbookEvents_BeforeCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The scan order is subscription order across events; there is no separate
                    // index per event, so helpers of other events are simply passed over.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_BeforeCloseDelegate != null) && (helper.m_BeforeCloseDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise runs while this lock is held, so an add on another thread
                            // cannot advise a new helper between this Unadvise and the release
                            // below.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeSave handler with a sink of its own.
        /// </summary>
        public void add_BeforeSave(WorkbookEvents_BeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Until the first add, the provider holds only the container, with no
                    // connection point and no helper list.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Worked case: add_BeforeSave(h) called twice gives two helpers with equal
                // m_BeforeSaveDelegate; the handler is stored twice and must be removed twice.
                helper.m_BeforeSaveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one BeforeSave registration. Removing the last helper nulls both shared fields.
        /// </summary>
        public void remove_BeforeSave(WorkbookEvents_BeforeSaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: list [BeforeSave h] and remove_BeforeSave(g) with a different
                    // handler: cnt 1, index 0 fails Equals, the loop ends, and the connection
                    // point is kept.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_BeforeSaveDelegate != null) && (helper.m_BeforeSaveDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // From here to the end of the method the field reads null, and the
                                // finally block does not touch it.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforePrint handler. If Advise throws, the helper is not kept.
        /// </summary>
        public void add_BeforePrint(WorkbookEvents_BeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // The Init branch runs at most once per subscription cycle, from the first add
                    // after construction or after the last removal until the next full removal.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // The connection point is read from the field inside the lock, so a remove on
                // another thread cannot release it between the null check above and this call.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforePrintDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest matching BeforePrint helper; later duplicates stay subscribed.
        /// </summary>
        public void remove_BeforePrint(WorkbookEvents_BeforePrintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: list [BeforePrint p] and remove(p) called twice: the first call
                    // removes the helper and releases; the second finds the list null and returns.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_BeforePrintDelegate != null) && (helper.m_BeforePrintDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Only the cookie is needed to detach; the helper object itself is not
                            // passed back to the connection point.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a NewSheet handler, running Init first when the connection point is null.
        /// </summary>
        public void add_NewSheet(WorkbookEvents_NewSheetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // If Init throws after a previous full removal, the provider stays in its
                    // unsubscribed state with both fields null, as before the call.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The helper in the list holds the handler, which keeps the handler's target
                // object reachable for as long as this provider and its list are.
                helper.m_NewSheetDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one NewSheet registration by delegate equality.
        /// </summary>
        public void remove_NewSheet(WorkbookEvents_NewSheetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [NewSheet n1, NewSheet n2] with remove(n2): cnt 2, index 0 fails
                    // Equals, index 1 matches, and the list shrinks to [NewSheet n1].
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_NewSheetDelegate != null) && (helper.m_NewSheetDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Later adds see this null and call Init; later removes see the
                                // null list set on the next line and return.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AddinInstall handler; only m_AddinInstallDelegate is set on the helper.
        /// </summary>
        public void add_AddinInstall(WorkbookEvents_AddinInstallEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Init sets the two fields in a fixed order, connection point first and list
                    // second, and both writes are done before control returns here.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                // A handler added with += through the interface event arrives here as value
                // through the explicit accessor, so both routes create one helper per call.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AddinInstallDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first AddinInstall helper equal to the handler. A null list makes this a
        /// no-op.
        /// </summary>
        public void remove_AddinInstall(WorkbookEvents_AddinInstallEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The list holds helpers added through the public add methods and through the
                    // interface events alike; this scan treats them the same.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_AddinInstallDelegate != null) && (helper.m_AddinInstallDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // A following Dispose finds the connection point null and does
                                // nothing, so removing every handler and then calling Dispose
                                // releases the connection point only once.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AddinUninstall handler with its own helper and cookie.
        /// </summary>
        public void add_AddinUninstall(WorkbookEvents_AddinUninstallEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: a provider with AddinInstall subscribed already holds the
                    // connection point, so this AddinUninstall add skips Init and joins the same
                    // list.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // While this helper is listed it counts toward the shared list total, so removing
                // the last handler of any other event keeps the connection point.
                helper.m_AddinUninstallDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one AddinUninstall registration. If it was the only helper left, the connection
        /// point is released.
        /// </summary>
        public void remove_AddinUninstall(WorkbookEvents_AddinUninstallEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [AddinInstall i, AddinUninstall u] with remove_AddinUninstall(u):
                    // cnt 2, index 0 is skipped, index 1 matches, one helper remains and nothing
                    // is released.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_AddinUninstallDelegate != null) && (helper.m_AddinUninstallDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // The container reference is not cleared along with the connection
                                // point, which is why Init can run again later on the same
                                // provider.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a WindowResize handler on a separately advised sink.
        /// </summary>
        public void add_WindowResize(WorkbookEvents_WindowResizeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // After Init returns the list exists, so the Add at the end of this block
                    // cannot hit a null list.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: two WindowResize handlers w1 and w2 give two helpers; removing w1
                // leaves w2's sink advised and its cookie unchanged.
                helper.m_WindowResizeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest WindowResize helper whose delegate matches the handler.
        /// </summary>
        public void remove_WindowResize(WorkbookEvents_WindowResizeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // cnt is also the number of Unadvise calls the finalizer would make if it ran
                    // now, since it unadvises every listed helper.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_WindowResizeDelegate != null) && (helper.m_WindowResizeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Assigning null does not touch the COM object; it only drops this
                                // provider's reference so that no later call uses it.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a WindowActivate handler, storing its cookie for Unadvise.
        /// </summary>
        public void add_WindowActivate(WorkbookEvents_WindowActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: ten adds on this event in a row run Init once, on the first, and
                    // then reuse the connection point nine times.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is set after the cookie, but both happen before the helper is
                // listed, so the order of these two assignments has no effect on the remove
                // methods.
                helper.m_WindowActivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one WindowActivate registration; helpers for other events are skipped.
        /// </summary>
        public void remove_WindowActivate(WorkbookEvents_WindowActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: an empty list, cnt 0, after an earlier failed Advise: the while
                    // test fails at once, and this call does not release the held connection
                    // point.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_WindowActivateDelegate != null) && (helper.m_WindowActivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Nulling after the release means Dispose or the finalizer, which
                                // test this field, skip their own Unadvise loop and release.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a WindowDeactivate handler under the instance lock.
        /// </summary>
        public void add_WindowDeactivate(WorkbookEvents_WindowDeactivateEventHandler handler)
        {
            // The lock is held for the whole add, including the COM Advise call, so a slow Advise
            // delays every other add and remove on this provider.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: handler d stored here and the same d added again later get two helpers
                // with separate cookies but equal delegates.
                helper.m_WindowDeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching WindowDeactivate helper and unadvises its cookie.
        /// </summary>
        public void remove_WindowDeactivate(WorkbookEvents_WindowDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Taking the count before the loop fixes the bound; the while test then
                    // compares two locals without reading the list's Count again.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_WindowDeactivateDelegate != null) && (helper.m_WindowDeactivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The release check below depends only on cnt, so within a remove
                            // method a failed Unadvise of the last helper is the only way to leave
                            // with an empty list and a held connection point.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetSelectionChange handler with its own advised sink.
        /// </summary>
        public void add_SheetSelectionChange(WorkbookEvents_SheetSelectionChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: on a just-constructed provider whose first call is this add, Init
                    // looks up the connection point, creates an empty list, and this helper
                    // becomes entry 0.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The helper is new, so its delegate field was null until this line; nothing
                // earlier is overwritten.
                helper.m_SheetSelectionChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one SheetSelectionChange registration. Duplicates need one call each.
        /// </summary>
        public void remove_SheetSelectionChange(WorkbookEvents_SheetSelectionChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: three helpers with the match at index 2: cnt 3, indexes 0 and 1
                    // advance index, index 2 is removed, and the release branch is skipped.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetSelectionChangeDelegate != null) && (helper.m_SheetSelectionChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Release and nulling happen before finally unlocks, so another
                                // add or remove never sees a released connection point still
                                // stored in the field.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetBeforeDoubleClick handler; only that delegate field is set.
        /// </summary>
        public void add_SheetBeforeDoubleClick(WorkbookEvents_SheetBeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // The add methods never test the list for null directly; they rely on Init
                    // setting it whenever the connection point was null.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The remove comparison later uses Equals, not reference identity, so any equal
                // delegate instance is enough to detach this helper.
                helper.m_SheetBeforeDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest SheetBeforeDoubleClick helper equal to the handler.
        /// </summary>
        public void remove_SheetBeforeDoubleClick(WorkbookEvents_SheetBeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The loop compares delegate values but never invokes them, so a remove does
                    // not run any handler code.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetBeforeDoubleClickDelegate != null) && (helper.m_SheetBeforeDoubleClickDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // In the shown code the connection point is set to null explicitly
                                // only here, in the matching blocks of the other remove methods,
                                // and in the finalizer.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetBeforeRightClick handler. Init runs first if no connection point is
        /// held.
        /// </summary>
        public void add_SheetBeforeRightClick(WorkbookEvents_SheetBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: if Init throws on every call, each add fails the same way; no
                    // partial helper is listed and the lock is released each time.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The helper keeps this delegate until it leaves the list; nothing in the shown
                // code clears the field afterwards.
                helper.m_SheetBeforeRightClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one SheetBeforeRightClick registration. If it was the last helper, both shared
        /// fields are nulled.
        /// </summary>
        public void remove_SheetBeforeRightClick(WorkbookEvents_SheetBeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: after Dispose both fields are null, so cnt is never read and this
                    // call returns at once.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetBeforeRightClickDelegate != null) && (helper.m_SheetBeforeRightClickDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // After this the provider keeps only the container reference, and
                                // the next subscription starts again from Init.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetActivate handler with a sink advised only for it.
        /// </summary>
        public void add_SheetActivate(WorkbookEvents_SheetActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Init is the only place the list is created; adding here relies on it having
                    // run at some point since the last full removal.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: add_SheetActivate(h) where h targets object A; later only a delegate
                // with target A and the same method matches in remove_SheetActivate.
                helper.m_SheetActivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first SheetActivate helper whose delegate equals the handler.
        /// </summary>
        public void remove_SheetActivate(WorkbookEvents_SheetActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [SheetActivate a, SheetDeactivate d] with remove_SheetActivate(a):
                    // cnt 2, index 0 matches and is removed, leaving d advised and the connection
                    // point held.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetActivateDelegate != null) && (helper.m_SheetActivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // The released wrapper is not reused; the next add gets a
                                // connection point by a fresh lookup on the container.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetDeactivate handler, keeping the cookie on the helper.
        /// </summary>
        public void add_SheetDeactivate(WorkbookEvents_SheetDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // The branch does nothing when the connection point is held, even if the list
                    // is empty, so an empty but held state is kept and reused.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Once listed, this helper stays advised until a matching remove, Dispose or
                // finalization.
                helper.m_SheetDeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one SheetDeactivate registration; an unknown handler changes nothing.
        /// </summary>
        public void remove_SheetDeactivate(WorkbookEvents_SheetDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: remove_SheetDeactivate(null) with [SheetDeactivate d]: cnt 1, the
                    // field is non-null, d.Equals(null) is false, so nothing is removed.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetDeactivateDelegate != null) && (helper.m_SheetDeactivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // This assignment and the next must both happen; leaving the list
                                // set would let later removes scan helpers whose connection point
                                // is gone.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetCalculate handler on its own advised sink.
        /// </summary>
        public void add_SheetCalculate(WorkbookEvents_SheetCalculateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Init is reached here with the lock already held, and Init takes no lock of
                    // its own, so there is no nested wait.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: a SheetCalculate add during a burst of adds on other threads still gets
                // exactly one helper and one cookie, since each call runs entirely under the lock.
                helper.m_SheetCalculateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest matching SheetCalculate helper, then unadvises it.
        /// </summary>
        public void remove_SheetCalculate(WorkbookEvents_SheetCalculateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: list [SheetCalculate c] and remove(c) on two threads at once: the
                    // first removes and releases; the second waits for the lock, then finds the
                    // list null.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetCalculateDelegate != null) && (helper.m_SheetCalculateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // The list was empty after RemoveAt, so no cookie remains that
                                // would need this connection point for a later Unadvise.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetChange handler; the other fields on its helper stay null.
        /// </summary>
        public void add_SheetChange(WorkbookEvents_SheetChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // The constructor only casts the container, so a container without the needed
                    // connection point is detected here, on the first add.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate field is the only thing distinguishing this helper from those of
                // other events; the cookie and helper type are the same.
                helper.m_SheetChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one SheetChange registration. Removing the last helper of any event releases
        /// the connection point.
        /// </summary>
        public void remove_SheetChange(WorkbookEvents_SheetChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [SheetChange x, SheetChange y, SheetChange x] with remove(x) twice:
                    // the first call leaves [y, x], the second sees cnt 2 and leaves [y].
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetChangeDelegate != null) && (helper.m_SheetChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Worked end state: m_ConnectionPoint null and, after the next
                                // line, m_aEventSinkHelpers null, the same pair the constructor
                                // leaves.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetFollowHyperlink handler under the instance lock.
        /// </summary>
        public void add_SheetFollowHyperlink(WorkbookEvents_SheetFollowHyperlinkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: a second thread's add_SheetFollowHyperlink waiting on the lock
                    // while the first runs Init finds the connection point set when it enters, and
                    // does not call Init.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: for handler f, the list entry holds f and the cookie from Advise;
                // remove_SheetFollowHyperlink(f) later needs only those two values.
                helper.m_SheetFollowHyperlinkDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first SheetFollowHyperlink helper equal to the handler.
        /// </summary>
        public void remove_SheetFollowHyperlink(WorkbookEvents_SheetFollowHyperlinkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The first match wins: the earliest subscription of an equal delegate is
                    // always the one detached, never a later one.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetFollowHyperlinkDelegate != null) && (helper.m_SheetFollowHyperlinkDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // The Dispose and finalizer path tests this field, so nulling it
                                // here keeps that path from releasing the same wrapper a second
                                // time.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetPivotTableUpdate handler with its own helper and cookie.
        /// </summary>
        public void add_SheetPivotTableUpdate(WorkbookEvents_SheetPivotTableUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // A failed Init leaves no half-set state: the connection point field is
                    // assigned only after the lookup has returned.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: two handlers for this event and one for SheetChange give a list of
                // three; all three share the connection point but have their own cookies.
                helper.m_SheetPivotTableUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one SheetPivotTableUpdate registration; a null list makes this a no-op.
        /// </summary>
        public void remove_SheetPivotTableUpdate(WorkbookEvents_SheetPivotTableUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // cnt 0 comes only from an empty but non-null list, which the shown code
                    // reaches after a failed Advise right after Init or a failed Unadvise of the
                    // last helper; the loop then does nothing.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetPivotTableUpdateDelegate != null) && (helper.m_SheetPivotTableUpdateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Because the list is dropped at the same time, a later remove
                                // cannot read a stale count and reach this release a second time.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PivotTableCloseConnection handler on a separately advised sink.
        /// </summary>
        public void add_PivotTableCloseConnection(WorkbookEvents_PivotTableCloseConnectionEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: after Dispose this add finds both fields null, so Init runs and the
                    // provider is subscribed again; Dispose has already called SuppressFinalize
                    // for this object.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Set under the lock, so no remove on another thread can scan this helper before
                // its delegate is in place.
                helper.m_PivotTableCloseConnectionDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest PivotTableCloseConnection helper whose delegate matches.
        /// </summary>
        public void remove_PivotTableCloseConnection(WorkbookEvents_PivotTableCloseConnectionEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [PivotTableCloseConnection c] and a handler equal to c but a
                    // different delegate object: Equals is true, so the helper is removed and the
                    // connection point released.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_PivotTableCloseConnectionDelegate != null) && (helper.m_PivotTableCloseConnectionDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // The connection point is released on the thread that removed the
                                // last handler, while that thread holds the provider lock.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PivotTableOpenConnection handler, running Init first when needed.
        /// </summary>
        public void add_PivotTableOpenConnection(WorkbookEvents_PivotTableOpenConnectionEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // The add and remove methods change the two fields only under the lock, so
                    // their pairing is consistent whenever this check reads them.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: open-connection and close-connection handlers subscribed together give
                // two helpers, each tied to one event's field.
                helper.m_PivotTableOpenConnectionDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one PivotTableOpenConnection registration. If it was the only helper left, the
        /// connection point is released.
        /// </summary>
        public void remove_PivotTableOpenConnection(WorkbookEvents_PivotTableOpenConnectionEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: one PivotTableOpenConnection helper among five: cnt 5, the match
                    // removes only that helper, and four helpers keep the connection point held.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_PivotTableOpenConnectionDelegate != null) && (helper.m_PivotTableOpenConnectionDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // The release branch is the same in every remove method, so
                                // whichever event's handler happens to be removed last performs
                                // it.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a Sync handler; only m_SyncDelegate is set on its helper.
        /// </summary>
        public void add_Sync(WorkbookEvents_SyncEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: when add_Sync is the first add after construction, Init runs, then
                    // Advise; if both succeed the list holds exactly one helper, the Sync one.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this field is non-null, so the null test in the other remove methods keeps
                // them from detaching this helper.
                helper.m_SyncDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first Sync helper equal to the handler and unadvises its cookie.
        /// </summary>
        public void remove_Sync(WorkbookEvents_SyncEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: remove_Sync(s) with [Sync s] and a failing Unadvise: the list
                    // becomes empty, the release below is skipped, and the exception leaves this
                    // call.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SyncDelegate != null) && (helper.m_SyncDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Reaching this line means every helper of every other event was
                                // already removed, since cnt 1 says this helper was the only one
                                // listed.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeXmlImport handler with its own advised sink.
        /// </summary>
        public void add_BeforeXmlImport(WorkbookEvents_BeforeXmlImportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: BeforeXmlImport and AfterXmlImport added in that order: Init runs
                    // for the first, the second reuses the connection point, and the list holds
                    // both helpers.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // No check is made on the handler; any delegate of this type, null included, is
                // stored.
                helper.m_BeforeXmlImportDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one BeforeXmlImport registration; later duplicates stay advised.
        /// </summary>
        public void remove_BeforeXmlImport(WorkbookEvents_BeforeXmlImportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [BeforeXmlImport b, AfterXmlImport a] with
                    // remove_BeforeXmlImport(b): cnt 2, index 0 is removed, and a moves to index 0
                    // and stays listed.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_BeforeXmlImportDelegate != null) && (helper.m_BeforeXmlImportDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // From this line on the provider holds no connection point; the
                                // next add on any thread calls Init.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AfterXmlImport handler, storing the cookie for Unadvise.
        /// </summary>
        public void add_AfterXmlImport(WorkbookEvents_AfterXmlImportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: with the list empty but the connection point held after a failed
                    // Advise, this add skips Init, advises, and the list count goes from 0 to 1.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: add_AfterXmlImport(a) twice, then one remove, leaves one helper holding
                // a and the second cookie.
                helper.m_AfterXmlImportDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest AfterXmlImport helper whose delegate equals the handler.
        /// </summary>
        public void remove_AfterXmlImport(WorkbookEvents_AfterXmlImportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The list is read in place and never copied; every change to it here happens
                    // under the lock.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_AfterXmlImportDelegate != null) && (helper.m_AfterXmlImportDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Example: cnt 1 here means the list was [AfterXmlImport a] on
                                // entry; RemoveAt emptied it and Unadvise succeeded before this
                                // release.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeXmlExport handler under the instance lock.
        /// </summary>
        public void add_BeforeXmlExport(WorkbookEvents_BeforeXmlExportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: if Init throws on BeforeXmlExport's first add, the caller sees the
                    // exception, and a later retry repeats the lookup from the start.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: after this add the list count is one higher than before the call, and
                // the connection point has one more advised sink.
                helper.m_BeforeXmlExportDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one BeforeXmlExport registration. Removing the last helper nulls both shared
        /// fields.
        /// </summary>
        public void remove_BeforeXmlExport(WorkbookEvents_BeforeXmlExportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [AfterXmlExport x, BeforeXmlExport y] with
                    // remove_BeforeXmlExport(y): cnt 2, index 0 is skipped, index 1 is removed; x
                    // stays and keeps the connection point.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_BeforeXmlExportDelegate != null) && (helper.m_BeforeXmlExportDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Nulling the connection point right after release leaves no point
                                // in this call where the field refers to a released wrapper.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AfterXmlExport handler on a sink of its own.
        /// </summary>
        public void add_AfterXmlExport(WorkbookEvents_AfterXmlExportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: subscribing with += through the interface event on a fresh provider
                    // lands here via the accessor and runs Init exactly as a direct call would.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: a handler stored in this field is matched later by
                // remove_AfterXmlExport, and by no other remove method.
                helper.m_AfterXmlExportDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching AfterXmlExport helper; an unknown handler is ignored.
        /// </summary>
        public void remove_AfterXmlExport(WorkbookEvents_AfterXmlExportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: cnt 4 with no AfterXmlExport helpers: all four are skipped and the
                    // method leaves the list and connection point as they were.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_AfterXmlExportDelegate != null) && (helper.m_AfterXmlExportDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Release happens before the list is nulled, but both are done
                                // before finally unlocks, so no other add or remove sees one
                                // without the other.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RowsetComplete handler; only that delegate field is set.
        /// </summary>
        public void add_RowsetComplete(WorkbookEvents_RowsetCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: if this is the only add ever called, Init runs once and every later
                    // add_RowsetComplete shares its connection point until all are removed.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: add_RowsetComplete(null) lists a helper with a null field;
                // remove_RowsetComplete(null) then leaves it, and only Dispose or finalization
                // unadvises it.
                helper.m_RowsetCompleteDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one RowsetComplete registration by delegate equality.
        /// </summary>
        public void remove_RowsetComplete(WorkbookEvents_RowsetCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [RowsetComplete r1, RowsetComplete r2] with remove(r2): cnt 2,
                    // index 0 compares r1 with r2 and fails, index 1 matches.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_RowsetCompleteDelegate != null) && (helper.m_RowsetCompleteDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Example: after this, a remove_RowsetComplete(r) returns at the
                                // list test even if r had been subscribed before the last full
                                // removal.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetPivotTableAfterValueChange handler with its own helper and cookie.
        /// </summary>
        public void add_SheetPivotTableAfterValueChange(WorkbookEvents_SheetPivotTableAfterValueChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: on a provider that was just disposed, this add runs Init again
                    // because Dispose's cleanup nulled both fields.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: with v added once, its helper holds v, and a later remove with a
                // delegate equal to v detaches that helper.
                helper.m_SheetPivotTableAfterValueChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest SheetPivotTableAfterValueChange helper equal to the handler.
        /// </summary>
        public void remove_SheetPivotTableAfterValueChange(WorkbookEvents_SheetPivotTableAfterValueChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: a list with one helper for another event gives cnt 1, the test
                    // fails on its null field here, and the connection point stays held for that
                    // helper.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetPivotTableAfterValueChangeDelegate != null) && (helper.m_SheetPivotTableAfterValueChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Example: cnt 1 with a match here means this event had the last
                                // handler, so the release ends every subscription on this
                                // provider.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetPivotTableBeforeAllocateChanges handler, running Init first if no
        /// connection point is held.
        /// </summary>
        public void add_SheetPivotTableBeforeAllocateChanges(WorkbookEvents_SheetPivotTableBeforeAllocateChangesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Init runs once per cycle of subscriptions, so its COM lookup happens on the
                    // first add after construction or after a full removal, not on every add.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Example: allocate-changes and commit-changes handlers added together share the
                // connection point but keep separate helpers and cookies.
                helper.m_SheetPivotTableBeforeAllocateChangesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one SheetPivotTableBeforeAllocateChanges registration. If it was the last
        /// helper, the connection point is released.
        /// </summary>
        public void remove_SheetPivotTableBeforeAllocateChanges(WorkbookEvents_SheetPivotTableBeforeAllocateChangesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [BeforeAllocateChanges a] with remove(a) gives cnt 1 and ends in
                    // the release; with a second helper of any event listed, cnt 2 keeps the
                    // connection point.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetPivotTableBeforeAllocateChangesDelegate != null) && (helper.m_SheetPivotTableBeforeAllocateChangesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // The field goes null only after the release call has returned; if
                                // ReleaseComObject throws, the field keeps its value and finally
                                // still unlocks.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SheetPivotTableBeforeCommitChanges handler on a separately advised sink.
        /// </summary>
        public void add_SheetPivotTableBeforeCommitChanges(WorkbookEvents_SheetPivotTableBeforeCommitChangesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Example: this add after every other handler was removed calls Init again and
                    // starts a new list.
                    Init();
                }
                WorkbookEvents_SinkHelper helper = new WorkbookEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper counts toward the list total like any other, so while it stays
                // listed no other event's last remove releases the connection point.
                helper.m_SheetPivotTableBeforeCommitChangesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first SheetPivotTableBeforeCommitChanges helper whose delegate matches, then
        /// unadvises it.
        /// </summary>
        public void remove_SheetPivotTableBeforeCommitChanges(WorkbookEvents_SheetPivotTableBeforeCommitChangesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Example: [BeforeCommitChanges c, BeforeCommitChanges c] with remove(c): cnt
                    // 2, index 0 is removed, and the second c moves to index 0 and stays advised.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while (index < cnt)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((helper.m_SheetPivotTableBeforeCommitChangesDelegate != null) && (helper.m_SheetPivotTableBeforeCommitChangesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Example: after the call that reaches this line, the provider can
                                // subscribe again only through a fresh Init.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region WorkbookEvents_Event

        /// <summary>
        /// The interface events are implemented explicitly. To use += and -= a caller must hold a
        /// WorkbookEvents_Event reference; otherwise the public add_ and remove_ methods can be
        /// called directly. Every accessor below only forwards to the matching method.
        /// </summary>
        event WorkbookEvents_SheetPivotTableBeforeDiscardChangesEventHandler WorkbookEvents_Event.SheetPivotTableBeforeDiscardChanges
        {
            // value is forwarded as given, null included, so subscribing null with += advises a
            // sink just as calling the add method directly does.
            add { add_SheetPivotTableBeforeDiscardChanges(value); }
            // A -= with a handler that was never subscribed reaches the remove method and changes
            // nothing.
            remove { remove_SheetPivotTableBeforeDiscardChanges(value); }
        }

        event WorkbookEvents_SheetPivotTableChangeSyncEventHandler WorkbookEvents_Event.SheetPivotTableChangeSync
        {
            add { add_SheetPivotTableChangeSync(value); }
            remove { remove_SheetPivotTableChangeSync(value); }
        }

        /// <summary>
        /// Example: AfterSave += h done twice through this interface creates two helpers, and two
        /// -= calls are needed to detach both.
        /// </summary>
        event WorkbookEvents_AfterSaveEventHandler WorkbookEvents_Event.AfterSave
        {
            add { add_AfterSave(value); }
            remove { remove_AfterSave(value); }
        }

        event WorkbookEvents_NewChartEventHandler WorkbookEvents_Event.NewChart
        {
            add { add_NewChart(value); }
            remove { remove_NewChart(value); }
        }

        event WorkbookEvents_SheetLensGalleryRenderCompleteEventHandler WorkbookEvents_Event.SheetLensGalleryRenderComplete
        {
            add { add_SheetLensGalleryRenderComplete(value); }
            remove { remove_SheetLensGalleryRenderComplete(value); }
        }

        event WorkbookEvents_SheetTableUpdateEventHandler WorkbookEvents_Event.SheetTableUpdate
        {
            add { add_SheetTableUpdate(value); }
            remove { remove_SheetTableUpdate(value); }
        }

        event WorkbookEvents_ModelChangeEventHandler WorkbookEvents_Event.ModelChange
        {
            add { add_ModelChange(value); }
            remove { remove_ModelChange(value); }
        }

        event WorkbookEvents_SheetBeforeDeleteEventHandler WorkbookEvents_Event.SheetBeforeDelete
        {
            add { add_SheetBeforeDelete(value); }
            remove { remove_SheetBeforeDelete(value); }
        }

        event WorkbookEvents_BeforeRemoteChangeEventHandler WorkbookEvents_Event.BeforeRemoteChange
        {
            add { add_BeforeRemoteChange(value); }
            remove { remove_BeforeRemoteChange(value); }
        }

        event WorkbookEvents_AfterRemoteChangeEventHandler WorkbookEvents_Event.AfterRemoteChange
        {
            add { add_AfterRemoteChange(value); }
            remove { remove_AfterRemoteChange(value); }
        }

        event WorkbookEvents_RemoteSheetChangeEventHandler WorkbookEvents_Event.RemoteSheetChange
        {
            add { add_RemoteSheetChange(value); }
            remove { remove_RemoteSheetChange(value); }
        }

        event WorkbookEvents_RemoteNewSheetEventHandler WorkbookEvents_Event.RemoteNewSheet
        {
            add { add_RemoteNewSheet(value); }
            remove { remove_RemoteNewSheet(value); }
        }

        event WorkbookEvents_RemoteNewChartEventHandler WorkbookEvents_Event.RemoteNewChart
        {
            add { add_RemoteNewChart(value); }
            remove { remove_RemoteNewChart(value); }
        }

        event WorkbookEvents_RemoteSheetBeforeDeleteEventHandler WorkbookEvents_Event.RemoteSheetBeforeDelete
        {
            add { add_RemoteSheetBeforeDelete(value); }
            remove { remove_RemoteSheetBeforeDelete(value); }
        }

        event WorkbookEvents_RemoteSheetPivotTableUpdateEventHandler WorkbookEvents_Event.RemoteSheetPivotTableUpdate
        {
            add { add_RemoteSheetPivotTableUpdate(value); }
            remove { remove_RemoteSheetPivotTableUpdate(value); }
        }

        event WorkbookEvents_RemoteSheetPivotTableChangeSyncEventHandler WorkbookEvents_Event.RemoteSheetPivotTableChangeSync
        {
            add { add_RemoteSheetPivotTableChangeSync(value); }
            remove { remove_RemoteSheetPivotTableChangeSync(value); }
        }

        /// <summary>
        /// Open subscriptions made through this interface and through add_Open directly share one
        /// list, so a handler added one way can be removed the other way.
        /// </summary>
        event WorkbookEvents_OpenEventHandler WorkbookEvents_Event.Open
        {
            add { add_Open(value); }
            remove { remove_Open(value); }
        }

        event WorkbookEvents_ActivateEventHandler WorkbookEvents_Event.Activate
        {
            add { add_Activate(value); }
            remove { remove_Activate(value); }
        }

        event WorkbookEvents_DeactivateEventHandler WorkbookEvents_Event.Deactivate
        {
            add { add_Deactivate(value); }
            remove { remove_Deactivate(value); }
        }

        event WorkbookEvents_BeforeCloseEventHandler WorkbookEvents_Event.BeforeClose
        {
            add { add_BeforeClose(value); }
            remove { remove_BeforeClose(value); }
        }

        event WorkbookEvents_BeforeSaveEventHandler WorkbookEvents_Event.BeforeSave
        {
            add { add_BeforeSave(value); }
            remove { remove_BeforeSave(value); }
        }

        event WorkbookEvents_BeforePrintEventHandler WorkbookEvents_Event.BeforePrint
        {
            add { add_BeforePrint(value); }
            remove { remove_BeforePrint(value); }
        }

        event WorkbookEvents_NewSheetEventHandler WorkbookEvents_Event.NewSheet
        {
            add { add_NewSheet(value); }
            remove { remove_NewSheet(value); }
        }

        event WorkbookEvents_AddinInstallEventHandler WorkbookEvents_Event.AddinInstall
        {
            add { add_AddinInstall(value); }
            remove { remove_AddinInstall(value); }
        }

        event WorkbookEvents_AddinUninstallEventHandler WorkbookEvents_Event.AddinUninstall
        {
            add { add_AddinUninstall(value); }
            remove { remove_AddinUninstall(value); }
        }

        event WorkbookEvents_WindowResizeEventHandler WorkbookEvents_Event.WindowResize
        {
            add { add_WindowResize(value); }
            remove { remove_WindowResize(value); }
        }

        event WorkbookEvents_WindowActivateEventHandler WorkbookEvents_Event.WindowActivate
        {
            add { add_WindowActivate(value); }
            remove { remove_WindowActivate(value); }
        }

        event WorkbookEvents_WindowDeactivateEventHandler WorkbookEvents_Event.WindowDeactivate
        {
            add { add_WindowDeactivate(value); }
            remove { remove_WindowDeactivate(value); }
        }

        event WorkbookEvents_SheetSelectionChangeEventHandler WorkbookEvents_Event.SheetSelectionChange
        {
            add { add_SheetSelectionChange(value); }
            remove { remove_SheetSelectionChange(value); }
        }

        event WorkbookEvents_SheetBeforeDoubleClickEventHandler WorkbookEvents_Event.SheetBeforeDoubleClick
        {
            add { add_SheetBeforeDoubleClick(value); }
            remove { remove_SheetBeforeDoubleClick(value); }
        }

        event WorkbookEvents_SheetBeforeRightClickEventHandler WorkbookEvents_Event.SheetBeforeRightClick
        {
            add { add_SheetBeforeRightClick(value); }
            remove { remove_SheetBeforeRightClick(value); }
        }

        event WorkbookEvents_SheetActivateEventHandler WorkbookEvents_Event.SheetActivate
        {
            add { add_SheetActivate(value); }
            remove { remove_SheetActivate(value); }
        }

        event WorkbookEvents_SheetDeactivateEventHandler WorkbookEvents_Event.SheetDeactivate
        {
            add { add_SheetDeactivate(value); }
            remove { remove_SheetDeactivate(value); }
        }

        event WorkbookEvents_SheetCalculateEventHandler WorkbookEvents_Event.SheetCalculate
        {
            add { add_SheetCalculate(value); }
            remove { remove_SheetCalculate(value); }
        }

        event WorkbookEvents_SheetChangeEventHandler WorkbookEvents_Event.SheetChange
        {
            add { add_SheetChange(value); }
            remove { remove_SheetChange(value); }
        }

        event WorkbookEvents_SheetFollowHyperlinkEventHandler WorkbookEvents_Event.SheetFollowHyperlink
        {
            add { add_SheetFollowHyperlink(value); }
            remove { remove_SheetFollowHyperlink(value); }
        }

        event WorkbookEvents_SheetPivotTableUpdateEventHandler WorkbookEvents_Event.SheetPivotTableUpdate
        {
            add { add_SheetPivotTableUpdate(value); }
            remove { remove_SheetPivotTableUpdate(value); }
        }

        event WorkbookEvents_PivotTableCloseConnectionEventHandler WorkbookEvents_Event.PivotTableCloseConnection
        {
            add { add_PivotTableCloseConnection(value); }
            remove { remove_PivotTableCloseConnection(value); }
        }

        event WorkbookEvents_PivotTableOpenConnectionEventHandler WorkbookEvents_Event.PivotTableOpenConnection
        {
            add { add_PivotTableOpenConnection(value); }
            remove { remove_PivotTableOpenConnection(value); }
        }

        event WorkbookEvents_SyncEventHandler WorkbookEvents_Event.Sync
        {
            add { add_Sync(value); }
            remove { remove_Sync(value); }
        }

        event WorkbookEvents_BeforeXmlImportEventHandler WorkbookEvents_Event.BeforeXmlImport
        {
            add { add_BeforeXmlImport(value); }
            remove { remove_BeforeXmlImport(value); }
        }

        event WorkbookEvents_AfterXmlImportEventHandler WorkbookEvents_Event.AfterXmlImport
        {
            add { add_AfterXmlImport(value); }
            remove { remove_AfterXmlImport(value); }
        }

        event WorkbookEvents_BeforeXmlExportEventHandler WorkbookEvents_Event.BeforeXmlExport
        {
            add { add_BeforeXmlExport(value); }
            remove { remove_BeforeXmlExport(value); }
        }

        event WorkbookEvents_AfterXmlExportEventHandler WorkbookEvents_Event.AfterXmlExport
        {
            add { add_AfterXmlExport(value); }
            remove { remove_AfterXmlExport(value); }
        }

        event WorkbookEvents_RowsetCompleteEventHandler WorkbookEvents_Event.RowsetComplete
        {
            add { add_RowsetComplete(value); }
            remove { remove_RowsetComplete(value); }
        }

        event WorkbookEvents_SheetPivotTableAfterValueChangeEventHandler WorkbookEvents_Event.SheetPivotTableAfterValueChange
        {
            add { add_SheetPivotTableAfterValueChange(value); }
            remove { remove_SheetPivotTableAfterValueChange(value); }
        }

        event WorkbookEvents_SheetPivotTableBeforeAllocateChangesEventHandler WorkbookEvents_Event.SheetPivotTableBeforeAllocateChanges
        {
            add { add_SheetPivotTableBeforeAllocateChanges(value); }
            remove { remove_SheetPivotTableBeforeAllocateChanges(value); }
        }

        /// <summary>
        /// Like every accessor here, this forwards without extra logic; locking, Init and the
        /// release on the last removal all happen in the add and remove methods.
        /// </summary>
        event WorkbookEvents_SheetPivotTableBeforeCommitChangesEventHandler WorkbookEvents_Event.SheetPivotTableBeforeCommitChanges
        {
            add { add_SheetPivotTableBeforeCommitChanges(value); }
            remove { remove_SheetPivotTableBeforeCommitChanges(value); }
        }
        #endregion

        #region Constructor, Dispose and destructor

        /// <summary>
        /// Takes the object whose connection points are used. The explicit cast throws
        /// InvalidCastException if the object does not expose IConnectionPointContainer. No
        /// connection point is looked up here; that waits for the first add.
        /// </summary>
        public WorkbookEvents_EventProvider(Object container)
        {
            // Only the cast happens here. If it throws, no field is set, and the finalizer, if it
            // runs, sees a null connection point and does nothing.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        /// <summary>
        /// Runs cleanup now instead of waiting for the garbage collector.
        /// </summary>
        public void Dispose()
        {
            // Looks up the instance method named Finalize on this type through reflection and runs
            // it on this object, so Dispose and finalization share one cleanup path.
            typeof(WorkbookEvents_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Called after the cleanup has run, so the garbage collector does not run Finalize a
            // second time for an object already disposed.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The teardown that Dispose runs, and the garbage collector when Dispose was not called: every
        /// sink still listed is unadvised and the connection point released, as the last removal does.
        /// It takes no lock, and drops any exception, since a finalizer must not throw.
        /// </summary>
        ~WorkbookEvents_EventProvider()
        {
            // The try covers the whole teardown: an exception from Unadvise on one cookie skips
            // the remaining cookies and the release.
            try
            {
                // The test is on the connection point, and the list is then used without its own
                // null check, relying on the two being set and cleared together.
                if (m_ConnectionPoint != null)
                {
                    // Example: with [Open o, Sync s] listed, count is 2, so two Unadvise calls run
                    // before the single release.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WorkbookEvents_SinkHelper helper = (WorkbookEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Unlike a remove, this loop does not take helpers out of the list; the
                        // whole list is dropped after the loop instead.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Release runs once per teardown, after every listed cookie has been
                    // unadvised.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null, a second Dispose finds the connection point null and
                    // does nothing, and a later add starts again from Init.
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
