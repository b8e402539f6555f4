namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    public delegate void DocEvents_SelectionChangeEventHandler(Range Target);
    public delegate void DocEvents_BeforeDoubleClickEventHandler(Range Target, ref bool Cancel);
    public delegate void DocEvents_BeforeRightClickEventHandler(Range Target, ref bool Cancel);
    public delegate void DocEvents_ActivateEventHandler();
    public delegate void DocEvents_DeactivateEventHandler();
    public delegate void DocEvents_CalculateEventHandler();
    public delegate void DocEvents_ChangeEventHandler(Range Target);
    public delegate void DocEvents_FollowHyperlinkEventHandler(Hyperlink Target);
    public delegate void DocEvents_PivotTableUpdateEventHandler(PivotTable Target);
    public delegate void DocEvents_PivotTableAfterValueChangeEventHandler(PivotTable TargetPivotTable, Range TargetRange);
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
}
