/*
 * Connects .NET handlers to the outgoing events of a COM object through the connection-point
 * protocol. The constructor keeps the container. The first subscription looks up one connection
 * point and creates a shared list; then every subscription, to any of the fifteen events, advises
 * its own ChartEvents_SinkHelper holding that handler and records the returned cookie.
 * Unsubscribing finds the first helper with an equal delegate for that event, drops it and
 * unadvises its cookie; when that was the last listed helper, the connection point is released and
 * both fields reset, so a later subscription starts over. Dispose and the finalizer unadvise
 * whatever is still listed, and the add and remove methods all serialize on the instance lock.
 */
using System;
using System.Runtime.InteropServices;


#pragma warning disable 1591


namespace Microsoft.Office.Interop.Excel
{
    internal sealed partial class ChartEvents_EventProvider : ChartEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can look the connection point up
        /// again after the last handler is removed and the point has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One list shared by all fifteen events, holding one helper per subscription, with each
        /// helper carrying a single delegate. It is null before the first subscription and after
        /// the last removal, and it is non-null exactly when m_ConnectionPoint is non-null; the
        /// remove methods and the finalizer rely on that pairing.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Serves as the flag for lazy setup: the add methods call Init only while this is null,
        /// and it goes back to null when the last sink is removed or teardown runs.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Called only under the instance lock and only while m_ConnectionPoint is null. If
        /// FindConnectionPoint throws, neither field is assigned, the exception leaves the calling
        /// add method, and the next subscription tries again from the same state.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // The interface ID passed to FindConnectionPoint, which selects the outgoing interface
            // the sink helpers are advised on. It must match the interface that
            // ChartEvents_SinkHelper implements, or Advise cannot connect the helper.
            Guid tmpGuid = new Guid(0x0002440f, 0, 0, 0xc0, 0, 0, 0, 0, 0, 0, 0x46);
            // Each call asks the container again; nothing from an earlier released connection
            // point is reused.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            // A new, empty list on every Init, so a list that was nulled by the last removal is
            // never revived.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every subscription advises a new helper, even when the same handler is already
        /// subscribed. Adding handler A twice gives two helpers, two cookies and two calls per
        /// event, and removing A once leaves one of them in place.
        /// </summary>
        public void add_Activate(ChartEvents_ActivateEventHandler handler)
        {
            // Serializes against the other add and remove methods, so the lazy Init, the Advise
            // and the list update happen as one step. Handlers added from several threads cannot
            // create two connection points this way.
            lock (this)
            {
                // True on the first subscription and again after the last removal has released the
                // point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                // The connection point returns a cookie that is the only handle Unadvise accepts
                // for this helper. If Advise throws, the helper is never listed and the list keeps
                // its earlier contents.
                m_ConnectionPoint.Advise(helper, out cookie);
                // Kept on the helper, because the remove methods and the finalizer unadvise by
                // reading the cookie back from the listed helper.
                helper.m_dwCookie = cookie;
                // Only the Activate delegate field is set on this helper; its other delegate
                // fields stay at their initial values, which is how the remove methods tell which
                // event a helper belongs to.
                helper.m_ActivateDelegate = handler;
                // Listing the helper is what lets a later removal, Dispose or the finalizer find
                // the cookie again.
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Undoes one add_Activate for a handler equal to this one. A handler that was never added,
        /// or a call made while no sinks exist, changes nothing.
        /// </summary>
        public void remove_Activate(ChartEvents_ActivateEventHandler handler)
        {
            lock (this)
            {
                // The list is null before any subscription and after the last removal, and in
                // either case there is nothing to remove.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before the loop, and it is only safe because the loop
                    // breaks right after RemoveAt and so never reads an index that has shifted.
                    // The value also counts helpers for every event, not just Activate.
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate Equals compares target and method, so a new delegate built over
                        // the same method and object matches the stored one. A null handler never
                        // matches, and helpers for other events are skipped because their Activate
                        // field is null.
                        if (helper.m_ActivateDelegate != null && helper.m_ActivateDelegate.Equals(handler))
                        {
                            // The helper leaves the list before Unadvise runs, so it is out of the
                            // list even if Unadvise throws.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // A count of one before the removal means the list is now empty across
                            // all events. With Activate handler A and Resize handler B listed,
                            // removing A leaves the count at 2 and keeps the connection point, and
                            // removing B afterwards reaches this branch.
                            if (numEventSinks == 1)
                            {
                                // Releases this wrapper's reference to the COM connection point.
                                // The fields are cleared right after, so nothing uses the released
                                // object, and the next add goes through Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper is removed, in list order, so each
                            // call undoes at most one subscription.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as add_Activate, but sets only the Deactivate delegate on the new
        /// helper; each subscription costs one Advise call and one list entry.
        /// </summary>
        public void add_Deactivate(ChartEvents_DeactivateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches only helpers whose Deactivate delegate equals the handler. Removing the last
        /// listed helper, whatever its event, releases the connection point.
        /// </summary>
        public void remove_Deactivate(ChartEvents_DeactivateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_DeactivateDelegate != null && helper.m_DeactivateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the Resize delegate. Subscribing two different Resize handlers advises two
        /// helpers, each with its own cookie.
        /// </summary>
        public void add_Resize(ChartEvents_ResizeEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ResizeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Given Resize helpers R1 and R2 listed at indexes 0 and 1, removing R2's handler skips
        /// index 0, matches at i = 1 with numEventSinks = 2, unadvises R2's cookie and keeps the
        /// connection point for R1.
        /// </summary>
        public void remove_Resize(ChartEvents_ResizeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_ResizeDelegate != null && helper.m_ResizeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the MouseDown delegate; the helper is advised before it is listed, so a failed
        /// Advise leaves no entry behind.
        /// </summary>
        public void add_MouseDown(ChartEvents_MouseDownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// The search is linear over every listed helper for every event, so with n helpers a
        /// removal makes at most n comparisons.
        /// </summary>
        public void remove_MouseDown(ChartEvents_MouseDownEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_MouseDownDelegate != null && helper.m_MouseDownDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the MouseUp delegate on a new helper advised on the shared connection point.
        /// </summary>
        public void add_MouseUp(ChartEvents_MouseUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// If MouseUp handler A was added twice, the list holds two helpers with equal delegates;
        /// this call removes the one added earlier and the other keeps receiving events.
        /// </summary>
        public void remove_MouseUp(ChartEvents_MouseUpEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_MouseUpDelegate != null && helper.m_MouseUpDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the MouseMove delegate. Like every add method, it may run Init, so the first
        /// subscription to any event also prepares the connection point for all the others.
        /// </summary>
        public void add_MouseMove(ChartEvents_MouseMoveEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// With only the MouseMove helper listed, numEventSinks is 1, so after the match the
        /// connection point is released and both fields become null.
        /// </summary>
        public void remove_MouseMove(ChartEvents_MouseMoveEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_MouseMoveDelegate != null && helper.m_MouseMoveDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the BeforeRightClick delegate on a new helper with its own cookie.
        /// </summary>
        public void add_BeforeRightClick(ChartEvents_BeforeRightClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeRightClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Returns silently when no BeforeRightClick helper holds an equal delegate, including when
        /// only other events are subscribed.
        /// </summary>
        public void remove_BeforeRightClick(ChartEvents_BeforeRightClickEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_BeforeRightClickDelegate != null && helper.m_BeforeRightClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the DragPlot delegate; the helper joins the same list as the handlers for all
        /// other events.
        /// </summary>
        public void add_DragPlot(ChartEvents_DragPlotEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DragPlotDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes at most one DragPlot subscription per call, following the same unadvise and
        /// release steps as remove_Activate.
        /// </summary>
        public void remove_DragPlot(ChartEvents_DragPlotEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_DragPlotDelegate != null && helper.m_DragPlotDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the DragOver delegate on a new helper advised on the shared connection point.
        /// </summary>
        public void add_DragOver(ChartEvents_DragOverEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DragOverDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches only on the DragOver field, so a handler object that is also subscribed to other
        /// events keeps those subscriptions.
        /// </summary>
        public void remove_DragOver(ChartEvents_DragOverEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_DragOverDelegate != null && helper.m_DragOverDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the BeforeDoubleClick delegate; the cookie is stored before the helper is
        /// listed.
        /// </summary>
        public void add_BeforeDoubleClick(ChartEvents_BeforeDoubleClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes the first BeforeDoubleClick helper with an equal delegate, and releases the
        /// connection point when it was the only listed helper.
        /// </summary>
        public void remove_BeforeDoubleClick(ChartEvents_BeforeDoubleClickEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_BeforeDoubleClickDelegate != null && helper.m_BeforeDoubleClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the Select delegate on a new helper.
        /// </summary>
        public void add_Select(ChartEvents_SelectEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SelectDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes at most one Select subscription; a null or unknown handler leaves the list
        /// unchanged.
        /// </summary>
        public void remove_Select(ChartEvents_SelectEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_SelectDelegate != null && helper.m_SelectDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the SeriesChange delegate on a new helper with its own cookie.
        /// </summary>
        public void add_SeriesChange(ChartEvents_SeriesChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SeriesChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches only on the SeriesChange field, using the same count, break and release rules as
        /// the other remove methods.
        /// </summary>
        public void remove_SeriesChange(ChartEvents_SeriesChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_SeriesChangeDelegate != null && helper.m_SeriesChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the Calculate delegate; the first subscription made after a full release calls
        /// Init again.
        /// </summary>
        public void add_Calculate(ChartEvents_CalculateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_CalculateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes the first matching Calculate helper; the connection point survives as long as
        /// any helper for any event remains.
        /// </summary>
        public void remove_Calculate(ChartEvents_CalculateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_CalculateDelegate != null && helper.m_CalculateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the RemoteResize delegate on a new helper advised on the shared connection
        /// point.
        /// </summary>
        public void add_RemoteResize(ChartEvents_RemoteResizeEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RemoteResizeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches only on the RemoteResize field; removing the last listed helper releases the
        /// connection point.
        /// </summary>
        public void remove_RemoteResize(ChartEvents_RemoteResizeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_RemoteResizeDelegate != null && helper.m_RemoteResizeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the RemoteSeriesChange delegate; this is the last of the fifteen add methods
        /// and follows the same steps as add_Activate.
        /// </summary>
        public void add_RemoteSeriesChange(ChartEvents_RemoteSeriesChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RemoteSeriesChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes at most one RemoteSeriesChange subscription, with the same unadvise and release
        /// rules as the other fourteen remove methods.
        /// </summary>
        public void remove_RemoteSeriesChange(ChartEvents_RemoteSeriesChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numEventSinks = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numEventSinks; i++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_RemoteSeriesChangeDelegate != null && helper.m_RemoteSeriesChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (numEventSinks == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the container and does no COM work. The cast throws InvalidCastException at
        /// once when the object does not implement IConnectionPointContainer, and the connection
        /// point is looked up later, on the first subscription.
        /// </summary>
        public ChartEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs the same teardown as the finalizer, ahead of time, and then keeps the garbage
        /// collector from running it a second time.
        /// </summary>
        public void Dispose()
        {
            // The finalizer cannot be called by name from C#, so it is found through reflection,
            // as the non-public instance method Finalize, and invoked on this object. Exceptions
            // inside the teardown are caught there, so Dispose does not throw because of them.
            typeof(ChartEvents_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Without this, the finalizer would run again later; its null check would make the
            // second run do nothing, but the object would still stay in the finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The teardown that Dispose runs, and the garbage collector when Dispose was not called: every
        /// sink still listed is unadvised and the connection point released, as the last removal does.
        /// It takes no lock, and drops any exception, since a finalizer must not throw.
        /// </summary>
        ~ChartEvents_EventProvider()
        {
            try
            {
                if (m_ConnectionPoint != null)
                {
                    // Reading the list without a null check depends on the invariant that the list
                    // is non-null whenever m_ConnectionPoint is non-null.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Each listed helper, for whichever event, is unadvised by its own cookie.
                        // With three helpers listed, three Unadvise calls run before the single
                        // release.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
        }

        #region ChartEvents_Event

        /// <summary>
        /// The interface events are implemented explicitly. Every accessor below only forwards to the
        /// matching add_ or remove_ method.
        /// </summary>
        event ChartEvents_ActivateEventHandler ChartEvents_Event.Activate
        {
            add { add_Activate(value); }
            remove { remove_Activate(value); }
        }

        event ChartEvents_DeactivateEventHandler ChartEvents_Event.Deactivate
        {
            add { add_Deactivate(value); }
            remove { remove_Deactivate(value); }
        }

        event ChartEvents_ResizeEventHandler ChartEvents_Event.Resize
        {
            add { add_Resize(value); }
            remove { remove_Resize(value); }
        }

        event ChartEvents_MouseDownEventHandler ChartEvents_Event.MouseDown
        {
            add { add_MouseDown(value); }
            remove { remove_MouseDown(value); }
        }

        event ChartEvents_MouseUpEventHandler ChartEvents_Event.MouseUp
        {
            add { add_MouseUp(value); }
            remove { remove_MouseUp(value); }
        }

        event ChartEvents_MouseMoveEventHandler ChartEvents_Event.MouseMove
        {
            add { add_MouseMove(value); }
            remove { remove_MouseMove(value); }
        }

        event ChartEvents_BeforeRightClickEventHandler ChartEvents_Event.BeforeRightClick
        {
            add { add_BeforeRightClick(value); }
            remove { remove_BeforeRightClick(value); }
        }

        event ChartEvents_DragPlotEventHandler ChartEvents_Event.DragPlot
        {
            add { add_DragPlot(value); }
            remove { remove_DragPlot(value); }
        }

        event ChartEvents_DragOverEventHandler ChartEvents_Event.DragOver
        {
            add { add_DragOver(value); }
            remove { remove_DragOver(value); }
        }

        event ChartEvents_BeforeDoubleClickEventHandler ChartEvents_Event.BeforeDoubleClick
        {
            add { add_BeforeDoubleClick(value); }
            remove { remove_BeforeDoubleClick(value); }
        }

        event ChartEvents_SelectEventHandler ChartEvents_Event.Select
        {
            add { add_Select(value); }
            remove { remove_Select(value); }
        }

        event ChartEvents_SeriesChangeEventHandler ChartEvents_Event.SeriesChange
        {
            add { add_SeriesChange(value); }
            remove { remove_SeriesChange(value); }
        }

        event ChartEvents_CalculateEventHandler ChartEvents_Event.Calculate
        {
            add { add_Calculate(value); }
            remove { remove_Calculate(value); }
        }

        event ChartEvents_RemoteResizeEventHandler ChartEvents_Event.RemoteResize
        {
            add { add_RemoteResize(value); }
            remove { remove_RemoteResize(value); }
        }

        /// <summary>
        /// Like each accessor here, this is reached only through a ChartEvents_Event reference;
        /// code holding the class type can call add_RemoteSeriesChange and
        /// remove_RemoteSeriesChange directly with the same effect.
        /// </summary>
        event ChartEvents_RemoteSeriesChangeEventHandler ChartEvents_Event.RemoteSeriesChange
        {
            add { add_RemoteSeriesChange(value); }
            remove { remove_RemoteSeriesChange(value); }
        }
        #endregion
    }
}
#pragma warning restore 1591
