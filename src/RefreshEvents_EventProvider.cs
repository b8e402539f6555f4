/*
 * Connects .NET handlers for the AfterRefresh and BeforeRefresh events to a COM connection point
 * taken from the container passed to the constructor. Each added handler gets its own sink helper,
 * which is advised on the connection point, and the returned cookie is kept so that exact sink can
 * be unadvised later. The connection point is looked up on the first add and released when the
 * last sink is removed, so a later add looks it up again. Add and remove lock on the instance, and
 * Dispose runs the finalizer's teardown at once.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class RefreshEvents_EventProvider : RefreshEvents_Event, IDisposable
    {
        /// <summary>
        /// The cast here throws InvalidCastException if the object passed in does not implement
        /// IConnectionPointContainer.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in the order the handlers were added. It is
        /// null until Init runs and again after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add, and null again once the last sink is unadvised. The add
        /// methods test this field to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        public RefreshEvents_EventProvider(object aContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) aContainer;
        }

        /// <summary>
        /// Every call advises a new sink, even when the same handler is already attached, so adding
        /// a handler twice needs two removals.
        /// </summary>
        public void add_AfterRefresh(RefreshEvents_AfterRefreshEventHandler aHandler)
        {
            Monitor.Enter(this);
            try
            {
                int num;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                RefreshEvents_SinkHelper helper = new RefreshEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out num);
                // The cookie is the only key Unadvise accepts, so removal and teardown read it
                // back from the helper.
                helper.m_dwCookie = num;
                helper.m_AfterRefreshDelegate = aHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Does the same as add_AfterRefresh but sets only the BeforeRefresh delegate, so each
        /// helper carries exactly one of the two delegates.
        /// </summary>
        public void add_BeforeRefresh(RefreshEvents_BeforeRefreshEventHandler aHandler)
        {
            Monitor.Enter(this);
            try
            {
                int num;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                RefreshEvents_SinkHelper helper = new RefreshEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeRefreshDelegate = aHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void Dispose()
        {
            // A C# destructor cannot be called directly, so the Finalize method is found and
            // invoked through reflection. SuppressFinalize then keeps the collector from running
            // that teardown a second time.
            typeof(RefreshEvents_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The teardown that Dispose runs, and the garbage collector when Dispose was not called: every
        /// sink still listed is unadvised and the connection point released, as the last removal does.
        /// It takes no lock, and drops any exception, since a finalizer must not throw.
        /// </summary>
        ~RefreshEvents_EventProvider()
        {
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        RefreshEvents_SinkHelper helper = (RefreshEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only under the lock held by an add method, and only while no connection point is
        /// held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            // Holds the interface ID of the event interface to ask the container for, built from a
            // fixed byte table.
            Guid guid = new Guid(new byte[] { 0x1b, 0x44, 2, 0, 0, 0, 0, 0, 0xc0, 0, 0, 0, 0, 0, 0, 0x46 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            // Starting with a new list means no sinks from a released connection point are carried
            // over.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Does nothing when no sink exists, and nothing when no helper holds an equal AfterRefresh
        /// delegate.
        /// </summary>
        public void remove_AfterRefresh(RefreshEvents_AfterRefreshEventHandler aHandler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if (0 < count)
                    {
                        while (true)
                        {
                            RefreshEvents_SinkHelper helper = (RefreshEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Delegate Equals compares the target and the method, so a new
                            // delegate made from the same method on the same object matches.
                            // Helpers added for BeforeRefresh hold a null delegate here and are
                            // skipped.
                            if ((helper.m_AfterRefreshDelegate != null) && helper.m_AfterRefreshDelegate.Equals(aHandler))
                            {
                                // Only the first match is removed before the loop breaks, so the
                                // index never has to be adjusted after RemoveAt.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was read before RemoveAt. For example, with one sink count
                                // is 1, the list is now empty, and the connection point is
                                // released. With three sinks count is 3, so the connection point
                                // is kept.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Does the same as remove_AfterRefresh, but matches on the BeforeRefresh delegate.
        /// </summary>
        public void remove_BeforeRefresh(RefreshEvents_BeforeRefreshEventHandler aHandler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if (0 < count)
                    {
                        while (true)
                        {
                            RefreshEvents_SinkHelper helper = (RefreshEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeRefreshDelegate != null) && helper.m_BeforeRefreshDelegate.Equals(aHandler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        #region RefreshEvents_Event

        /// <summary>
        /// The interface events are implemented explicitly. Every accessor below only forwards to the
        /// matching add_ or remove_ method.
        /// </summary>
        event RefreshEvents_AfterRefreshEventHandler RefreshEvents_Event.AfterRefresh
        {
            add { add_AfterRefresh(value); }
            remove { remove_AfterRefresh(value); }
        }

        event RefreshEvents_BeforeRefreshEventHandler RefreshEvents_Event.BeforeRefresh
        {
            add { add_BeforeRefresh(value); }
            remove { remove_BeforeRefresh(value); }
        }
        #endregion
    }
}
