namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// COM sink for the DocEvents interface. Each handler added through the event provider gets its
    /// own instance, so usually only one delegate field here is non-null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DocEvents_SinkHelper : DocEvents
    {
        public DocEvents_SelectionChangeEventHandler m_SelectionChangeDelegate = null;
        public DocEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate = null;
        public DocEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate = null;
        public DocEvents_ActivateEventHandler m_ActivateDelegate = null;
        public DocEvents_DeactivateEventHandler m_DeactivateDelegate = null;
        public DocEvents_CalculateEventHandler m_CalculateDelegate = null;
        public DocEvents_ChangeEventHandler m_ChangeDelegate = null;
        public DocEvents_FollowHyperlinkEventHandler m_FollowHyperlinkDelegate = null;
        public DocEvents_PivotTableUpdateEventHandler m_PivotTableUpdateDelegate = null;
        public DocEvents_PivotTableAfterValueChangeEventHandler m_PivotTableAfterValueChangeDelegate = null;
        public DocEvents_PivotTableBeforeAllocateChangesEventHandler m_PivotTableBeforeAllocateChangesDelegate = null;
        public DocEvents_PivotTableBeforeCommitChangesEventHandler m_PivotTableBeforeCommitChangesDelegate = null;
        public DocEvents_PivotTableBeforeDiscardChangesEventHandler m_PivotTableBeforeDiscardChangesDelegate = null;
        public DocEvents_PivotTableChangeSyncEventHandler m_PivotTableChangeSyncDelegate = null;
        public DocEvents_LensGalleryRenderCompleteEventHandler m_LensGalleryRenderCompleteDelegate = null;
        public DocEvents_TableUpdateEventHandler m_TableUpdateDelegate = null;
        public DocEvents_BeforeDeleteEventHandler m_BeforeDeleteDelegate = null;
        public DocEvents_RemoteChangeEventHandler m_RemoteChangeDelegate = null;
        public DocEvents_RemoteBeforeDeleteEventHandler m_RemoteBeforeDeleteDelegate = null;
        public DocEvents_RemotePivotTableUpdateEventHandler m_RemotePivotTableUpdateDelegate = null;
        public DocEvents_RemotePivotTableChangeSyncEventHandler m_RemotePivotTableChangeSyncDelegate = null;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. It must be kept so that
        /// Unadvise can detach exactly this sink later.
        /// </summary>
        public int m_dwCookie = 0;

        internal DocEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SelectionChangeDelegate = null;
            m_BeforeDoubleClickDelegate = null;
            m_BeforeRightClickDelegate = null;
            m_ActivateDelegate = null;
            m_DeactivateDelegate = null;
            m_CalculateDelegate = null;
            m_ChangeDelegate = null;
            m_FollowHyperlinkDelegate = null;
            m_PivotTableUpdateDelegate = null;
            m_PivotTableAfterValueChangeDelegate = null;
            m_PivotTableBeforeAllocateChangesDelegate = null;
            m_PivotTableBeforeCommitChangesDelegate = null;
            m_PivotTableBeforeDiscardChangesDelegate = null;
            m_PivotTableChangeSyncDelegate = null;
            m_LensGalleryRenderCompleteDelegate = null;
            m_TableUpdateDelegate = null;
            m_BeforeDeleteDelegate = null;
            m_RemoteChangeDelegate = null;
            m_RemoteBeforeDeleteDelegate = null;
            m_RemotePivotTableUpdateDelegate = null;
            m_RemotePivotTableChangeSyncDelegate = null;
        }

        /// <summary>
        /// Each callback forwards only when its delegate is set. Events this sink was not
        /// registered for are dropped silently.
        /// </summary>
        public void SelectionChange(Range a)
        {
            if (m_SelectionChangeDelegate != null)
            {
                m_SelectionChangeDelegate(a);
            }
        }

        /// <summary>
        /// The flag is passed by ref, so a value the handler sets flows back to the caller of the
        /// event.
        /// </summary>
        public void BeforeDoubleClick(Range a, ref bool b)
        {
            if (m_BeforeDoubleClickDelegate != null)
            {
                m_BeforeDoubleClickDelegate(a, ref b);
            }
        }

        public void BeforeRightClick(Range a, ref bool b)
        {
            if (m_BeforeRightClickDelegate != null)
            {
                m_BeforeRightClickDelegate(a, ref b);
            }
        }

        public void Activate()
        {
            if (m_ActivateDelegate != null)
            {
                m_ActivateDelegate();
            }
        }

        public void Deactivate()
        {
            if (m_DeactivateDelegate != null)
            {
                m_DeactivateDelegate();
            }
        }

        public void Calculate()
        {
            if (m_CalculateDelegate != null)
            {
                m_CalculateDelegate();
            }
        }

        public void Change(Range a)
        {
            if (m_ChangeDelegate != null)
            {
                m_ChangeDelegate(a);
            }
        }

        public void FollowHyperlink(Hyperlink a)
        {
            if (m_FollowHyperlinkDelegate != null)
            {
                m_FollowHyperlinkDelegate(a);
            }
        }

        public void PivotTableUpdate(PivotTable a)
        {
            if (m_PivotTableUpdateDelegate != null)
            {
                m_PivotTableUpdateDelegate(a);
            }
        }

        public void PivotTableAfterValueChange(PivotTable a, Range b)
        {
            if (m_PivotTableAfterValueChangeDelegate != null)
            {
                m_PivotTableAfterValueChangeDelegate(a, b);
            }
        }

        /// <summary>
        /// The ref flag is handed straight to the handler, so whatever it leaves there is what the
        /// caller sees.
        /// </summary>
        public void PivotTableBeforeAllocateChanges(PivotTable a, int b, int c, ref bool d)
        {
            if (m_PivotTableBeforeAllocateChangesDelegate != null)
            {
                m_PivotTableBeforeAllocateChangesDelegate(a, b, c, ref d);
            }
        }

        public void PivotTableBeforeCommitChanges(PivotTable a, int b, int c, ref bool d)
        {
            if (m_PivotTableBeforeCommitChangesDelegate != null)
            {
                m_PivotTableBeforeCommitChangesDelegate(a, b, c, ref d);
            }
        }

        public void PivotTableBeforeDiscardChanges(PivotTable a, int b, int c)
        {
            if (m_PivotTableBeforeDiscardChangesDelegate != null)
            {
                m_PivotTableBeforeDiscardChangesDelegate(a, b, c);
            }
        }

        public void PivotTableChangeSync(PivotTable a)
        {
            if (m_PivotTableChangeSyncDelegate != null)
            {
                m_PivotTableChangeSyncDelegate(a);
            }
        }

        public void LensGalleryRenderComplete()
        {
            if (m_LensGalleryRenderCompleteDelegate != null)
            {
                m_LensGalleryRenderCompleteDelegate();
            }
        }

        public void TableUpdate(TableObject a)
        {
            if (m_TableUpdateDelegate != null)
            {
                m_TableUpdateDelegate(a);
            }
        }

        public void BeforeDelete()
        {
            if (m_BeforeDeleteDelegate != null)
            {
                m_BeforeDeleteDelegate();
            }
        }

        public void RemoteChange(Range a)
        {
            if (m_RemoteChangeDelegate != null)
            {
                m_RemoteChangeDelegate(a);
            }
        }

        public void RemoteBeforeDelete()
        {
            if (m_RemoteBeforeDeleteDelegate != null)
            {
                m_RemoteBeforeDeleteDelegate();
            }
        }

        public void RemotePivotTableUpdate(PivotTable a)
        {
            if (m_RemotePivotTableUpdateDelegate != null)
            {
                m_RemotePivotTableUpdateDelegate(a);
            }
        }

        public void RemotePivotTableChangeSync(PivotTable a)
        {
            if (m_RemotePivotTableChangeSyncDelegate != null)
            {
                m_RemotePivotTableChangeSyncDelegate(a);
            }
        }
    }

    internal sealed partial class OLEObjectEvents_EventProvider : OLEObjectEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Cast from the object given to the constructor. The connection point is looked up lazily
        /// in Init.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer = null;
        private ArrayList m_aEventSinkHelpers = null;
        private IConnectionPoint m_ConnectionPoint = null;

        /// <summary>
        /// Runs on the first add, and again after the last handler was removed and the connection
        /// point was released. If FindConnectionPoint fails, it throws and m_ConnectionPoint stays
        /// null, so the next add retries.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid IID_OLEObjectEvents = new Guid(0x00024410, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_OLEObjectEvents, out tmpConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every handler gets a separate sink and a separate Advise call. Adding the same handler
        /// twice creates two connections, and each needs its own remove.
        /// </summary>
        public void add_GotFocus(OLEObjectEvents_GotFocusEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) { Init(); }
                OLEObjectEvents_SinkHelper eventSinkHelper = new OLEObjectEvents_SinkHelper();
                // Advise writes the cookie directly into the sink. The delegate is set only
                // afterwards, so a callback arriving in between hits the null check and is
                // skipped. If Advise throws, the sink is never added to the list.
                m_ConnectionPoint.Advise((System.Object)eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_GotFocusDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Removes only the first sink whose delegate equals the handler, comparing target and
        /// method. An unknown handler, or a call before any add, leaves everything unchanged.
        /// </summary>
        public void remove_GotFocus(OLEObjectEvents_GotFocusEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) { return; }
                int index = 0;
                // Count is read before RemoveAt, so count <= 1 below means the sink just removed
                // was the last one. For example, with 1 sink the count is 1 and the connection
                // point is released.
                int count = m_aEventSinkHelpers.Count;
                if (count <= 0) { return; }
                do
                {
                    OLEObjectEvents_SinkHelper eventSinkHelper = (OLEObjectEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if ((eventSinkHelper.m_GotFocusDelegate != null) && eventSinkHelper.m_GotFocusDelegate.Equals(eventHandler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // With no sinks left, the connection point is released and both fields are
                        // cleared. This makes the next add run Init again instead of using a
                        // released object.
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
        /// Same scheme as add_GotFocus: one sink and one Advise per handler.
        /// </summary>
        public void add_LostFocus(OLEObjectEvents_LostFocusEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) { Init(); }
                OLEObjectEvents_SinkHelper eventSinkHelper = new OLEObjectEvents_SinkHelper();
                m_ConnectionPoint.Advise((System.Object)eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_LostFocusDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Same removal rules as remove_GotFocus: first match only, and release when the last sink
        /// goes.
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
        /// No connection is made here. The cast throws if the container does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public OLEObjectEvents_EventProvider(System.Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            typeof(OLEObjectEvents_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Stops the runtime from calling the finalizer for this instance once Dispose has run.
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
