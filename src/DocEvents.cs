/*
 * Routes worksheet-level COM callbacks to managed handlers. DocEvents lists what the event source
 * calls, and DocEvents_Event presents the same set as .NET events. DocEvents_SinkHelper implements
 * DocEvents by invoking the delegate field that matches each callback. Range, Hyperlink,
 * PivotTable and TableObject references are handed over as received, without null or type checks.
 * Callbacks with a ref Cancel parameter let the handler answer the caller, while the rest only
 * notify. A sink keeps no state besides its delegate fields and its cookie.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each delegate takes the same parameters, in the same order, as the DocEvents method it pairs
    /// with, which lets each sink method forward its arguments one for one.
    /// </summary>
    public delegate void DocEvents_SelectionChangeEventHandler(Range Target);
    /// <summary>
    /// BeforeDoubleClick and BeforeRightClick carry Cancel by reference, so the handler's choice
    /// returns to the event source.
    /// </summary>
    public delegate void DocEvents_BeforeDoubleClickEventHandler(Range Target, ref bool Cancel);
    public delegate void DocEvents_BeforeRightClickEventHandler(Range Target, ref bool Cancel);
    public delegate void DocEvents_ActivateEventHandler();
    public delegate void DocEvents_DeactivateEventHandler();
    public delegate void DocEvents_CalculateEventHandler();
    public delegate void DocEvents_ChangeEventHandler(Range Target);
    public delegate void DocEvents_FollowHyperlinkEventHandler(Hyperlink Target);
    public delegate void DocEvents_PivotTableUpdateEventHandler(PivotTable Target);
    /// <summary>
    /// Passes both the pivot table and the affected range, whereas PivotTableUpdate passes only the
    /// table.
    /// </summary>
    public delegate void DocEvents_PivotTableAfterValueChangeEventHandler(PivotTable TargetPivotTable, Range TargetRange);
    /// <summary>
    /// The allocate and commit delegates pair ValueChangeStart and ValueChangeEnd with a ref
    /// Cancel. The discard delegate carries the same two ints but no Cancel, so its handler cannot
    /// send an answer back.
    /// </summary>
    public delegate void DocEvents_PivotTableBeforeAllocateChangesEventHandler(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
    public delegate void DocEvents_PivotTableBeforeCommitChangesEventHandler(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
    public delegate void DocEvents_PivotTableBeforeDiscardChangesEventHandler(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd);
    public delegate void DocEvents_PivotTableChangeSyncEventHandler(PivotTable Target);
    public delegate void DocEvents_LensGalleryRenderCompleteEventHandler();
    public delegate void DocEvents_TableUpdateEventHandler(TableObject Target);
    public delegate void DocEvents_BeforeDeleteEventHandler();
    public delegate void DocEvents_RemoteChangeEventHandler(Range Target);
    public delegate void DocEvents_RemoteBeforeDeleteEventHandler();
    public delegate void DocEvents_RemotePivotTableUpdateEventHandler(PivotTable Target);
    public delegate void DocEvents_RemotePivotTableChangeSyncEventHandler(PivotTable Target);

    /// <summary>
    /// Source interface of the DocEvents connection point: its IID is the one that
    /// DocEvents_EventProvider.Init looks up, and the event source calls these methods on
    /// every advised sink.
    /// </summary>
    [Guid("00024411-0000-0000-C000-000000000046")]
    public interface DocEvents
    {
        /// <summary>
        /// Declaration order sets the slot each method gets when COM calls through this interface.
        /// Adding or moving a member shifts every member after it.
        /// </summary>
        void SelectionChange(Range Target);
        void BeforeDoubleClick(Range Target, ref bool Cancel);
        void BeforeRightClick(Range Target, ref bool Cancel);
        void Activate();
        void Deactivate();
        void Calculate();
        void Change(Range Target);
        void FollowHyperlink(Hyperlink Target);
        void PivotTableUpdate(PivotTable Target);
        void PivotTableAfterValueChange(PivotTable TargetPivotTable, Range TargetRange);
        void PivotTableBeforeAllocateChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
        void PivotTableBeforeCommitChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
        void PivotTableBeforeDiscardChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd);
        void PivotTableChangeSync(PivotTable Target);
        void LensGalleryRenderComplete();
        void TableUpdate(TableObject Target);
        void BeforeDelete();
        void RemoteChange(Range Target);
        void RemoteBeforeDelete();
        void RemotePivotTableUpdate(PivotTable Target);
        void RemotePivotTableChangeSync(PivotTable Target);
    }

    /// <summary>
    /// The events a caller subscribes to. The runtime reads ComEventInterface to create the
    /// internal DocEvents_EventProvider, which implements these events.
    /// </summary>
    [ComEventInterface(typeof(DocEvents), typeof(DocEvents_EventProvider))]
    public interface DocEvents_Event
    {
        /// <summary>
        /// Each event's delegate type is also the type of the sink field of the same name, so a
        /// handler subscribed here can be stored and called by a DocEvents_SinkHelper.
        /// </summary>
        event DocEvents_SelectionChangeEventHandler SelectionChange;
        event DocEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
        event DocEvents_BeforeRightClickEventHandler BeforeRightClick;
        event DocEvents_ActivateEventHandler Activate;
        event DocEvents_DeactivateEventHandler Deactivate;
        event DocEvents_CalculateEventHandler Calculate;
        event DocEvents_ChangeEventHandler Change;
        event DocEvents_FollowHyperlinkEventHandler FollowHyperlink;
        event DocEvents_PivotTableUpdateEventHandler PivotTableUpdate;
        event DocEvents_PivotTableAfterValueChangeEventHandler PivotTableAfterValueChange;
        event DocEvents_PivotTableBeforeAllocateChangesEventHandler PivotTableBeforeAllocateChanges;
        event DocEvents_PivotTableBeforeCommitChangesEventHandler PivotTableBeforeCommitChanges;
        event DocEvents_PivotTableBeforeDiscardChangesEventHandler PivotTableBeforeDiscardChanges;
        event DocEvents_PivotTableChangeSyncEventHandler PivotTableChangeSync;
        event DocEvents_LensGalleryRenderCompleteEventHandler LensGalleryRenderComplete;
        event DocEvents_TableUpdateEventHandler TableUpdate;
        event DocEvents_BeforeDeleteEventHandler BeforeDelete;
        event DocEvents_RemoteChangeEventHandler RemoteChange;
        event DocEvents_RemoteBeforeDeleteEventHandler RemoteBeforeDelete;
        event DocEvents_RemotePivotTableUpdateEventHandler RemotePivotTableUpdate;
        event DocEvents_RemotePivotTableChangeSyncEventHandler RemotePivotTableChangeSync;
    }

    /// <summary>
    /// COM sink for the DocEvents interface. Each handler added through the event provider gets its
    /// own instance, so usually only one delegate field here is non-null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DocEvents_SinkHelper : DocEvents
    {
        /// <summary>
        /// There is one public field per callback, and all start null. A field stays null unless
        /// code holding the sink assigns it, and a null field makes its callback return without
        /// effect.
        /// </summary>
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

        /// <summary>
        /// Internal, so sinks can be created only within this assembly.
        /// </summary>
        internal DocEvents_SinkHelper()
        {
            // These assignments repeat the state the field initializers already set: the cookie at
            // 0 and every delegate null. A new sink therefore forwards nothing until a field is
            // assigned.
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
        public void SelectionChange(Range Target)
        {
            if (m_SelectionChangeDelegate != null)
            {
                // Target is passed on as received, with no null check. An exception from the
                // handler is not caught, so it propagates out of this method.
                m_SelectionChangeDelegate(Target);
            }
        }

        /// <summary>
        /// The flag is passed by ref, so a value the handler sets flows back to the caller of the
        /// event.
        /// </summary>
        public void BeforeDoubleClick(Range Target, ref bool Cancel)
        {
            if (m_BeforeDoubleClickDelegate != null)
            {
                m_BeforeDoubleClickDelegate(Target, ref Cancel);
            }
        }

        public void BeforeRightClick(Range Target, ref bool Cancel)
        {
            if (m_BeforeRightClickDelegate != null)
            {
                // With no handler assigned, the method returns and Cancel keeps whatever value the
                // caller passed in.
                m_BeforeRightClickDelegate(Target, ref Cancel);
            }
        }

        public void Activate()
        {
            if (m_ActivateDelegate != null)
            {
                // Activate, Deactivate and Calculate take no arguments; the handler is only told
                // that the callback happened.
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

        public void Change(Range Target)
        {
            if (m_ChangeDelegate != null)
            {
                // Change and RemoteChange both pass a Range but use separate fields, so a handler
                // on one never runs for the other.
                m_ChangeDelegate(Target);
            }
        }

        public void FollowHyperlink(Hyperlink Target)
        {
            if (m_FollowHyperlinkDelegate != null)
            {
                m_FollowHyperlinkDelegate(Target);
            }
        }

        public void PivotTableUpdate(PivotTable Target)
        {
            if (m_PivotTableUpdateDelegate != null)
            {
                // Only the PivotTable is forwarded; a handler that needs the changed range has to
                // come through PivotTableAfterValueChange.
                m_PivotTableUpdateDelegate(Target);
            }
        }

        public void PivotTableAfterValueChange(PivotTable TargetPivotTable, Range TargetRange)
        {
            if (m_PivotTableAfterValueChangeDelegate != null)
            {
                m_PivotTableAfterValueChangeDelegate(TargetPivotTable, TargetRange);
            }
        }

        /// <summary>
        /// The ref flag is handed straight to the handler, so whatever it leaves there is what the
        /// caller sees.
        /// </summary>
        public void PivotTableBeforeAllocateChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_PivotTableBeforeAllocateChangesDelegate != null)
            {
                // If the field holds several handlers, they run in order on the same ref Cancel.
                // Each sees the previous handler's value, and the last write is what the caller
                // gets.
                m_PivotTableBeforeAllocateChangesDelegate(TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }

        public void PivotTableBeforeCommitChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_PivotTableBeforeCommitChangesDelegate != null)
            {
                // Same shape as the allocate callback but forwarded through its own field, so
                // subscribing to one does not subscribe to the other.
                m_PivotTableBeforeCommitChangesDelegate(TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }

        public void PivotTableBeforeDiscardChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd)
        {
            if (m_PivotTableBeforeDiscardChangesDelegate != null)
            {
                // No Cancel here. The handler gets the table and the two ints, and nothing it does
                // is reported back through this call.
                m_PivotTableBeforeDiscardChangesDelegate(TargetPivotTable, ValueChangeStart, ValueChangeEnd);
            }
        }

        public void PivotTableChangeSync(PivotTable Target)
        {
            if (m_PivotTableChangeSyncDelegate != null)
            {
                m_PivotTableChangeSyncDelegate(Target);
            }
        }

        public void LensGalleryRenderComplete()
        {
            if (m_LensGalleryRenderCompleteDelegate != null)
            {
                // A parameterless notification, like Activate.
                m_LensGalleryRenderCompleteDelegate();
            }
        }

        public void TableUpdate(TableObject Target)
        {
            if (m_TableUpdateDelegate != null)
            {
                // The TableObject is forwarded unchanged, like the other object arguments in this
                // class.
                m_TableUpdateDelegate(Target);
            }
        }

        public void BeforeDelete()
        {
            if (m_BeforeDeleteDelegate != null)
            {
                // BeforeDelete has no Cancel parameter, so its handler cannot send anything back
                // through this call.
                m_BeforeDeleteDelegate();
            }
        }

        public void RemoteChange(Range Target)
        {
            if (m_RemoteChangeDelegate != null)
            {
                m_RemoteChangeDelegate(Target);
            }
        }

        public void RemoteBeforeDelete()
        {
            if (m_RemoteBeforeDeleteDelegate != null)
            {
                m_RemoteBeforeDeleteDelegate();
            }
        }

        public void RemotePivotTableUpdate(PivotTable Target)
        {
            if (m_RemotePivotTableUpdateDelegate != null)
            {
                // The Remote callbacks have the same signatures as Change, BeforeDelete,
                // PivotTableUpdate and PivotTableChangeSync but use separate delegate fields.
                m_RemotePivotTableUpdateDelegate(Target);
            }
        }

        public void RemotePivotTableChangeSync(PivotTable Target)
        {
            if (m_RemotePivotTableChangeSyncDelegate != null)
            {
                // Last callback of the interface; like the rest, a null field makes it a no-op.
                m_RemotePivotTableChangeSyncDelegate(Target);
            }
        }
    }
}
