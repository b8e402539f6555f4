/*
 * Connects .NET handlers for the GotFocus and LostFocus events to a COM connection point. The
 * constructor stores the container, and the first add looks up the connection point and starts a
 * list of sink helpers. Each add then advises one new helper that holds one delegate and its
 * cookie. Removals unadvise a matching helper, and the removal that empties the list releases the
 * connection point, so a later add looks it up again.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class OLEObjectEvents_EventProvider : OLEObjectEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set only by the constructor; Init needs it to find the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer = null;
        /// <summary>
        /// One sink helper per added handler, in add order; null before the first add and after the
        /// last removal or teardown.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;
        /// <summary>
        /// Non-null exactly when the helper list is; the add methods test it to decide whether Init
        /// must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint = null;

        /// <summary>
        /// Looks up the connection point for the interface id below and starts an empty sink list;
        /// called under the lock whenever no connection point is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid IID_OLEObjectEvents = new Guid(0x00024410, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_OLEObjectEvents, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adding the same handler twice advises two helpers with two cookies, so each registration
        /// needs its own removal.
        /// </summary>
        public void add_GotFocus(OLEObjectEvents_GotFocusEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) { Init(); }
                OLEObjectEvents_SinkHelper eventSinkHelper = new OLEObjectEvents_SinkHelper();
                // Advise fills the helper's cookie, which remove and the finalizer later pass back
                // to Unadvise.
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_GotFocusDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Removes only the first helper whose GotFocus delegate equals the handler; helpers made
        /// for LostFocus have a null GotFocus delegate and are skipped, and an unknown handler
        /// changes nothing.
        /// </summary>
        public void remove_GotFocus(OLEObjectEvents_GotFocusEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) { return; }
                int index = 0;
                int count = m_aEventSinkHelpers.Count;
                if (count <= 0) { return; }
                do
                {
                    OLEObjectEvents_SinkHelper eventSinkHelper = (OLEObjectEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if ((eventSinkHelper.m_GotFocusDelegate != null) && eventSinkHelper.m_GotFocusDelegate.Equals(eventHandler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // count was read before RemoveAt, so 1 means the list is now empty.
                        // Example: with handlers A and B, removing A sees count 2 and keeps the
                        // connection; removing B sees count 1, releases it and nulls both fields,
                        // so the next add runs Init again.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                } while (index < count);
            }
        }

        public void add_LostFocus(OLEObjectEvents_LostFocusEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) { Init(); }
                OLEObjectEvents_SinkHelper eventSinkHelper = new OLEObjectEvents_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_LostFocusDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Mirrors remove_GotFocus but matches on the LostFocus delegate.
        /// </summary>
        public void remove_LostFocus(OLEObjectEvents_LostFocusEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) { return; }
                int index = 0;
                int count = m_aEventSinkHelpers.Count;
                if (count <= 0) { return; }
                do
                {
                    OLEObjectEvents_SinkHelper eventSinkHelper = (OLEObjectEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if ((eventSinkHelper.m_LostFocusDelegate != null) && eventSinkHelper.m_LostFocusDelegate.Equals(eventHandler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                } while (index < count);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object lacks IConnectionPointContainer; no
        /// connection point is looked up until the first add.
        /// </summary>
        public OLEObjectEvents_EventProvider(System.Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Runs the finalizer body through reflection, then suppresses finalization so the
            // collector does not repeat the teardown.
            typeof(OLEObjectEvents_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The teardown that Dispose runs, and the garbage collector when Dispose was not called: every
        /// sink still listed is unadvised and the connection point released, as the last removal does.
        /// It takes no lock, and drops any exception, since a finalizer must not throw.
        /// </summary>
        ~OLEObjectEvents_EventProvider()
        {
            try
            {
                // The helper list is non-null whenever the connection point is, so it can be read
                // here.
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        OLEObjectEvents_SinkHelper eventSinkHelper = (OLEObjectEvents_SinkHelper)m_aEventSinkHelpers[index];
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
        }

        #region OLEObjectEvents_Event

        /// <summary>
        /// The interface events are implemented explicitly. Every accessor below only forwards to the
        /// matching add_ or remove_ method.
        /// </summary>
        event OLEObjectEvents_GotFocusEventHandler OLEObjectEvents_Event.GotFocus
        {
            add { add_GotFocus(value); }
            remove { remove_GotFocus(value); }
        }

        event OLEObjectEvents_LostFocusEventHandler OLEObjectEvents_Event.LostFocus
        {
            add { add_LostFocus(value); }
            remove { remove_LostFocus(value); }
        }
        #endregion
    }
}
