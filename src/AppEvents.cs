/*
 * Declares the AppEvents event family in the layout that .NET COM event support works with: one
 * delegate type per event, the AppEvents source interface, the AppEvents_Event interface that
 * callers subscribe to, and AppEvents_SinkHelper, which turns source calls back into delegate
 * calls. A handler added to an AppEvents_Event event goes to AppEvents_EventProvider, which places
 * it in the matching m_...Delegate field of a sink. When the source raises an event, it calls the
 * AppEvents method of the same name on each sink. The sink invokes its stored delegate if that
 * field is set, passing Cancel by reference so that a handler's write reaches the source. Each
 * event therefore appears four times, once in each part, with the same name and parameters.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each delegate here has exactly the parameters of the AppEvents method with the same name,
    /// because the sink passes its arguments straight through. A ref bool Cancel stays ref so that
    /// the handler's value returns to the caller.
    /// </summary>
    public delegate void AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
    public delegate void AppEvents_SheetPivotTableBeforeCommitChangesEventHandler(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
    /// <summary>
    /// Takes the same arguments as the two delegates above but has no Cancel, so a handler of this
    /// event has nothing to hand back.
    /// </summary>
    public delegate void AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd);
    public delegate void AppEvents_ProtectedViewWindowOpenEventHandler(ProtectedViewWindow Pvw);
    public delegate void AppEvents_ProtectedViewWindowBeforeEditEventHandler(ProtectedViewWindow Pvw, ref bool Cancel);
    /// <summary>
    /// Reason arrives as a plain int and is passed on unchanged; nothing here checks its range.
    /// </summary>
    public delegate void AppEvents_ProtectedViewWindowBeforeCloseEventHandler(ProtectedViewWindow Pvw, int Reason, ref bool Cancel);
    public delegate void AppEvents_ProtectedViewWindowResizeEventHandler(ProtectedViewWindow Pvw);
    public delegate void AppEvents_ProtectedViewWindowActivateEventHandler(ProtectedViewWindow Pvw);
    public delegate void AppEvents_ProtectedViewWindowDeactivateEventHandler(ProtectedViewWindow Pvw);
    /// <summary>
    /// Success is a by-value bool; an event shaped like this carries an outcome to the handler and
    /// takes nothing back.
    /// </summary>
    public delegate void AppEvents_WorkbookAfterSaveEventHandler(Workbook Wb, bool Success);
    public delegate void AppEvents_WorkbookNewChartEventHandler(Workbook Wb, Chart Ch);
    public delegate void AppEvents_SheetLensGalleryRenderCompleteEventHandler(object Sh);
    public delegate void AppEvents_SheetTableUpdateEventHandler(object Sh, TableObject Target);
    /// <summary>
    /// Changes is passed as the source supplied it. Like every delegate here this one returns void,
    /// so a handler's only channel back is a ref parameter, and this one has none.
    /// </summary>
    public delegate void AppEvents_WorkbookModelChangeEventHandler(Workbook Wb, ModelChanges Changes);
    public delegate void AppEvents_SheetBeforeDeleteEventHandler(object Sh);
    public delegate void AppEvents_WorkbookBeforeRemoteChangeEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookAfterRemoteChangeEventHandler(Workbook Wb);
    public delegate void AppEvents_RemoteSheetChangeEventHandler(object Sh, Range Target);
    public delegate void AppEvents_RemoteWorkbookNewSheetEventHandler(Workbook Wb, object Sh);
    public delegate void AppEvents_RemoteWorkbookNewChartEventHandler(Workbook Wb, Chart Ch);
    public delegate void AppEvents_RemoteSheetBeforeDeleteEventHandler(object Sh);
    public delegate void AppEvents_RemoteSheetPivotTableUpdateEventHandler(object Sh, PivotTable Target);
    public delegate void AppEvents_NewWorkbookEventHandler(Workbook Wb);
    /// <summary>
    /// Sh is typed object, so a handler gets whatever the source passed and must check its type
    /// before casting.
    /// </summary>
    public delegate void AppEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);
    public delegate void AppEvents_SheetBeforeDoubleClickEventHandler(object Sh, Range Target, ref bool Cancel);
    public delegate void AppEvents_SheetBeforeRightClickEventHandler(object Sh, Range Target, ref bool Cancel);
    /// <summary>
    /// Sheet events pass the sheet only as object Sh, while workbook events pass a typed Workbook
    /// Wb.
    /// </summary>
    public delegate void AppEvents_SheetActivateEventHandler(object Sh);
    public delegate void AppEvents_SheetDeactivateEventHandler(object Sh);
    public delegate void AppEvents_SheetCalculateEventHandler(object Sh);
    public delegate void AppEvents_SheetChangeEventHandler(object Sh, Range Target);
    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookDeactivateEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);
    /// <summary>
    /// SaveAsUI is passed by value and Cancel by reference, so only Cancel can carry a handler's
    /// answer back.
    /// </summary>
    public delegate void AppEvents_WorkbookBeforeSaveEventHandler(Workbook Wb, bool SaveAsUI, ref bool Cancel);
    public delegate void AppEvents_WorkbookBeforePrintEventHandler(Workbook Wb, ref bool Cancel);
    public delegate void AppEvents_WorkbookNewSheetEventHandler(Workbook Wb, object Sh);
    public delegate void AppEvents_WorkbookAddinInstallEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookAddinUninstallEventHandler(Workbook Wb);
    /// <summary>
    /// WindowResize, WindowActivate and WindowDeactivate share one parameter list but are distinct
    /// delegate types, so a handler typed for one cannot be added to another without wrapping it.
    /// </summary>
    public delegate void AppEvents_WindowResizeEventHandler(Workbook Wb, Window Wn);
    public delegate void AppEvents_WindowActivateEventHandler(Workbook Wb, Window Wn);
    public delegate void AppEvents_WindowDeactivateEventHandler(Workbook Wb, Window Wn);
    public delegate void AppEvents_SheetFollowHyperlinkEventHandler(object Sh, Hyperlink Target);
    public delegate void AppEvents_SheetPivotTableUpdateEventHandler(object Sh, PivotTable Target);
    public delegate void AppEvents_WorkbookPivotTableCloseConnectionEventHandler(Workbook Wb, PivotTable Target);
    public delegate void AppEvents_WorkbookPivotTableOpenConnectionEventHandler(Workbook Wb, PivotTable Target);
    public delegate void AppEvents_WorkbookSyncEventHandler(Workbook Wb, int SyncEventType);
    public delegate void AppEvents_WorkbookBeforeXmlImportEventHandler(Workbook Wb, XmlMap Map, string Url, bool IsRefresh, ref bool Cancel);
    /// <summary>
    /// Unlike WorkbookBeforeXmlImport, this delegate has no Url and no Cancel and ends with an int
    /// Result, so the before and after handlers are not interchangeable.
    /// </summary>
    public delegate void AppEvents_WorkbookAfterXmlImportEventHandler(Workbook Wb, XmlMap Map, bool IsRefresh, int Result);
    public delegate void AppEvents_WorkbookBeforeXmlExportEventHandler(Workbook Wb, XmlMap Map, string Url, ref bool Cancel);
    public delegate void AppEvents_WorkbookAfterXmlExportEventHandler(Workbook Wb, XmlMap Map, string Url, int Result);
    public delegate void AppEvents_WorkbookRowsetCompleteEventHandler(Workbook Wb, string Description, string Sheet, bool Success);
    /// <summary>
    /// This is the only event with no arguments, so its handler learns nothing except that the call
    /// happened.
    /// </summary>
    public delegate void AppEvents_AfterCalculateEventHandler();
    public delegate void AppEvents_SheetPivotTableAfterValueChangeEventHandler(object Sh, PivotTable TargetPivotTable, Range TargetRange);

    /// <summary>
    /// Source interface of the AppEvents connection point: its IID is the one that
    /// AppEvents_EventProvider.Init looks up, and the event source calls these methods on
    /// every advised sink.
    /// </summary>
    [Guid("00024413-0000-0000-C000-000000000046")]
    public interface AppEvents
    {
        /// <summary>
        /// Declaration order is part of this interface's COM layout when it is exposed to COM,
        /// because the vtable slots follow it. Inserting or moving a member would send the source's
        /// calls to a different method. Keep every signature identical to its delegate and to its
        /// sink method as well.
        /// </summary>
        void SheetPivotTableBeforeAllocateChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
        void SheetPivotTableBeforeCommitChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
        void SheetPivotTableBeforeDiscardChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd);
        void ProtectedViewWindowOpen(ProtectedViewWindow Pvw);
        void ProtectedViewWindowBeforeEdit(ProtectedViewWindow Pvw, ref bool Cancel);
        void ProtectedViewWindowBeforeClose(ProtectedViewWindow Pvw, int Reason, ref bool Cancel);
        void ProtectedViewWindowResize(ProtectedViewWindow Pvw);
        void ProtectedViewWindowActivate(ProtectedViewWindow Pvw);
        void ProtectedViewWindowDeactivate(ProtectedViewWindow Pvw);
        /// <summary>
        /// Every member returns void, so a sink can answer the source only through a ref parameter,
        /// as in the methods that take Cancel.
        /// </summary>
        void WorkbookAfterSave(Workbook Wb, bool Success);
        void WorkbookNewChart(Workbook Wb, Chart Ch);
        void SheetLensGalleryRenderComplete(object Sh);
        void SheetTableUpdate(object Sh, TableObject Target);
        void WorkbookModelChange(Workbook Wb, ModelChanges Changes);
        void SheetBeforeDelete(object Sh);
        void WorkbookBeforeRemoteChange(Workbook Wb);
        void WorkbookAfterRemoteChange(Workbook Wb);
        void RemoteSheetChange(object Sh, Range Target);
        /// <summary>
        /// The argument order differs from the sheet events: Wb comes first and Sh second, and the
        /// delegate and sink keep that order.
        /// </summary>
        void RemoteWorkbookNewSheet(Workbook Wb, object Sh);
        void RemoteWorkbookNewChart(Workbook Wb, Chart Ch);
        void RemoteSheetBeforeDelete(object Sh);
        void RemoteSheetPivotTableUpdate(object Sh, PivotTable Target);
        void NewWorkbook(Workbook Wb);
        /// <summary>
        /// SheetSelectionChange and SheetChange share (object, Range) but stay separate members, so
        /// a source call names exactly one event.
        /// </summary>
        void SheetSelectionChange(object Sh, Range Target);
        void SheetBeforeDoubleClick(object Sh, Range Target, ref bool Cancel);
        void SheetBeforeRightClick(object Sh, Range Target, ref bool Cancel);
        void SheetActivate(object Sh);
        void SheetDeactivate(object Sh);
        void SheetCalculate(object Sh);
        void SheetChange(object Sh, Range Target);
        void WorkbookOpen(Workbook Wb);
        void WorkbookActivate(Workbook Wb);
        void WorkbookDeactivate(Workbook Wb);
        /// <summary>
        /// Cancel is ref on the interface itself, so a sink writes to the caller's variable rather
        /// than to a copy. That is what lets the source read a handler's choice after the call
        /// returns.
        /// </summary>
        void WorkbookBeforeClose(Workbook Wb, ref bool Cancel);
        void WorkbookBeforeSave(Workbook Wb, bool SaveAsUI, ref bool Cancel);
        void WorkbookBeforePrint(Workbook Wb, ref bool Cancel);
        void WorkbookNewSheet(Workbook Wb, object Sh);
        void WorkbookAddinInstall(Workbook Wb);
        void WorkbookAddinUninstall(Workbook Wb);
        void WindowResize(Workbook Wb, Window Wn);
        void WindowActivate(Workbook Wb, Window Wn);
        void WindowDeactivate(Workbook Wb, Window Wn);
        void SheetFollowHyperlink(object Sh, Hyperlink Target);
        void SheetPivotTableUpdate(object Sh, PivotTable Target);
        void WorkbookPivotTableCloseConnection(Workbook Wb, PivotTable Target);
        void WorkbookPivotTableOpenConnection(Workbook Wb, PivotTable Target);
        void WorkbookSync(Workbook Wb, int SyncEventType);
        void WorkbookBeforeXmlImport(Workbook Wb, XmlMap Map, string Url, bool IsRefresh, ref bool Cancel);
        void WorkbookAfterXmlImport(Workbook Wb, XmlMap Map, bool IsRefresh, int Result);
        void WorkbookBeforeXmlExport(Workbook Wb, XmlMap Map, string Url, ref bool Cancel);
        void WorkbookAfterXmlExport(Workbook Wb, XmlMap Map, string Url, int Result);
        void WorkbookRowsetComplete(Workbook Wb, string Description, string Sheet, bool Success);
        void AfterCalculate();
        /// <summary>
        /// This is the last slot of the interface; a new event goes after it so that the existing
        /// members keep their COM positions.
        /// </summary>
        void SheetPivotTableAfterValueChange(object Sh, PivotTable TargetPivotTable, Range TargetRange);
    }

    /// <summary>
    /// The events a caller subscribes to. The runtime reads ComEventInterface to create the
    /// internal AppEvents_EventProvider, which implements these events.
    /// </summary>
    [ComEventInterface(typeof(AppEvents), typeof(AppEvents_EventProvider))]
    public interface AppEvents_Event
    {
        /// <summary>
        /// Each event pairs by name with a method of AppEvents, a delegate type above, and a field
        /// plus a method in the sink. Adding an event means adding all four, and
        /// AppEvents_EventProvider, which the runtime creates for this interface, has to supply the
        /// event's add and remove.
        /// </summary>
        event AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler SheetPivotTableBeforeAllocateChanges;
        event AppEvents_SheetPivotTableBeforeCommitChangesEventHandler SheetPivotTableBeforeCommitChanges;
        event AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler SheetPivotTableBeforeDiscardChanges;
        /// <summary>
        /// The event types are the delegates above, so the compiler checks a caller's handler
        /// against the exact parameter list that the sink will pass.
        /// </summary>
        event AppEvents_ProtectedViewWindowOpenEventHandler ProtectedViewWindowOpen;
        event AppEvents_ProtectedViewWindowBeforeEditEventHandler ProtectedViewWindowBeforeEdit;
        event AppEvents_ProtectedViewWindowBeforeCloseEventHandler ProtectedViewWindowBeforeClose;
        event AppEvents_ProtectedViewWindowResizeEventHandler ProtectedViewWindowResize;
        event AppEvents_ProtectedViewWindowActivateEventHandler ProtectedViewWindowActivate;
        event AppEvents_ProtectedViewWindowDeactivateEventHandler ProtectedViewWindowDeactivate;
        event AppEvents_WorkbookAfterSaveEventHandler WorkbookAfterSave;
        event AppEvents_WorkbookNewChartEventHandler WorkbookNewChart;
        event AppEvents_SheetLensGalleryRenderCompleteEventHandler SheetLensGalleryRenderComplete;
        event AppEvents_SheetTableUpdateEventHandler SheetTableUpdate;
        event AppEvents_WorkbookModelChangeEventHandler WorkbookModelChange;
        event AppEvents_SheetBeforeDeleteEventHandler SheetBeforeDelete;
        event AppEvents_WorkbookBeforeRemoteChangeEventHandler WorkbookBeforeRemoteChange;
        event AppEvents_WorkbookAfterRemoteChangeEventHandler WorkbookAfterRemoteChange;
        event AppEvents_RemoteSheetChangeEventHandler RemoteSheetChange;
        event AppEvents_RemoteWorkbookNewSheetEventHandler RemoteWorkbookNewSheet;
        event AppEvents_RemoteWorkbookNewChartEventHandler RemoteWorkbookNewChart;
        event AppEvents_RemoteSheetBeforeDeleteEventHandler RemoteSheetBeforeDelete;
        event AppEvents_RemoteSheetPivotTableUpdateEventHandler RemoteSheetPivotTableUpdate;
        event AppEvents_NewWorkbookEventHandler NewWorkbook;
        event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        event AppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick;
        event AppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick;
        event AppEvents_SheetActivateEventHandler SheetActivate;
        event AppEvents_SheetDeactivateEventHandler SheetDeactivate;
        event AppEvents_SheetCalculateEventHandler SheetCalculate;
        event AppEvents_SheetChangeEventHandler SheetChange;
        /// <summary>
        /// An interface event has no backing field, so += and -= on it run the add and remove of
        /// the object that implements the interface rather than touching any storage here.
        /// </summary>
        event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        event AppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate;
        /// <summary>
        /// A caller subscribing here needs a lambda or method that takes ref bool Cancel. Assigning
        /// to Cancel is what the source later reads.
        /// </summary>
        event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        event AppEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrint;
        event AppEvents_WorkbookNewSheetEventHandler WorkbookNewSheet;
        event AppEvents_WorkbookAddinInstallEventHandler WorkbookAddinInstall;
        event AppEvents_WorkbookAddinUninstallEventHandler WorkbookAddinUninstall;
        event AppEvents_WindowResizeEventHandler WindowResize;
        event AppEvents_WindowActivateEventHandler WindowActivate;
        event AppEvents_WindowDeactivateEventHandler WindowDeactivate;
        event AppEvents_SheetFollowHyperlinkEventHandler SheetFollowHyperlink;
        event AppEvents_SheetPivotTableUpdateEventHandler SheetPivotTableUpdate;
        event AppEvents_WorkbookPivotTableCloseConnectionEventHandler WorkbookPivotTableCloseConnection;
        event AppEvents_WorkbookPivotTableOpenConnectionEventHandler WorkbookPivotTableOpenConnection;
        event AppEvents_WorkbookSyncEventHandler WorkbookSync;
        event AppEvents_WorkbookBeforeXmlImportEventHandler WorkbookBeforeXmlImport;
        event AppEvents_WorkbookAfterXmlImportEventHandler WorkbookAfterXmlImport;
        event AppEvents_WorkbookBeforeXmlExportEventHandler WorkbookBeforeXmlExport;
        event AppEvents_WorkbookAfterXmlExportEventHandler WorkbookAfterXmlExport;
        event AppEvents_WorkbookRowsetCompleteEventHandler WorkbookRowsetComplete;
        /// <summary>
        /// Handlers for this event take no arguments, like the () =&gt; ... form the example uses
        /// for GotFocus.
        /// </summary>
        event AppEvents_AfterCalculateEventHandler AfterCalculate;
        event AppEvents_SheetPivotTableAfterValueChangeEventHandler SheetPivotTableAfterValueChange;
    }

    /// <summary>
    /// COM sink for the AppEvents interface. Each handler added through the event provider
    /// gets its own instance, so usually only one delegate field here is non-null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class AppEvents_SinkHelper : AppEvents
    {
        /// <summary>
        /// There is one field per AppEvents method, all public and starting null, so code outside
        /// the class fills in the one it needs after creating the sink. A field that is left null
        /// makes its method do nothing.
        /// </summary>
        public AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler m_SheetPivotTableBeforeAllocateChangesDelegate = null;
        public AppEvents_SheetPivotTableBeforeCommitChangesEventHandler m_SheetPivotTableBeforeCommitChangesDelegate = null;
        public AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler m_SheetPivotTableBeforeDiscardChangesDelegate = null;
        public AppEvents_ProtectedViewWindowOpenEventHandler m_ProtectedViewWindowOpenDelegate = null;
        public AppEvents_ProtectedViewWindowBeforeEditEventHandler m_ProtectedViewWindowBeforeEditDelegate = null;
        public AppEvents_ProtectedViewWindowBeforeCloseEventHandler m_ProtectedViewWindowBeforeCloseDelegate = null;
        public AppEvents_ProtectedViewWindowResizeEventHandler m_ProtectedViewWindowResizeDelegate = null;
        public AppEvents_ProtectedViewWindowActivateEventHandler m_ProtectedViewWindowActivateDelegate = null;
        public AppEvents_ProtectedViewWindowDeactivateEventHandler m_ProtectedViewWindowDeactivateDelegate = null;
        public AppEvents_WorkbookAfterSaveEventHandler m_WorkbookAfterSaveDelegate = null;
        public AppEvents_WorkbookNewChartEventHandler m_WorkbookNewChartDelegate = null;
        public AppEvents_SheetLensGalleryRenderCompleteEventHandler m_SheetLensGalleryRenderCompleteDelegate = null;
        public AppEvents_SheetTableUpdateEventHandler m_SheetTableUpdateDelegate = null;
        public AppEvents_WorkbookModelChangeEventHandler m_WorkbookModelChangeDelegate = null;
        public AppEvents_SheetBeforeDeleteEventHandler m_SheetBeforeDeleteDelegate = null;
        public AppEvents_WorkbookBeforeRemoteChangeEventHandler m_WorkbookBeforeRemoteChangeDelegate = null;
        public AppEvents_WorkbookAfterRemoteChangeEventHandler m_WorkbookAfterRemoteChangeDelegate = null;
        public AppEvents_RemoteSheetChangeEventHandler m_RemoteSheetChangeDelegate = null;
        public AppEvents_RemoteWorkbookNewSheetEventHandler m_RemoteWorkbookNewSheetDelegate = null;
        public AppEvents_RemoteWorkbookNewChartEventHandler m_RemoteWorkbookNewChartDelegate = null;
        public AppEvents_RemoteSheetBeforeDeleteEventHandler m_RemoteSheetBeforeDeleteDelegate = null;
        public AppEvents_RemoteSheetPivotTableUpdateEventHandler m_RemoteSheetPivotTableUpdateDelegate = null;
        public AppEvents_NewWorkbookEventHandler m_NewWorkbookDelegate = null;
        /// <summary>
        /// Each field's type is the delegate of its own event, so assigning a handler of another
        /// event does not compile, even where the parameter lists match.
        /// </summary>
        public AppEvents_SheetSelectionChangeEventHandler m_SheetSelectionChangeDelegate = null;
        public AppEvents_SheetBeforeDoubleClickEventHandler m_SheetBeforeDoubleClickDelegate = null;
        public AppEvents_SheetBeforeRightClickEventHandler m_SheetBeforeRightClickDelegate = null;
        public AppEvents_SheetActivateEventHandler m_SheetActivateDelegate = null;
        public AppEvents_SheetDeactivateEventHandler m_SheetDeactivateDelegate = null;
        public AppEvents_SheetCalculateEventHandler m_SheetCalculateDelegate = null;
        public AppEvents_SheetChangeEventHandler m_SheetChangeDelegate = null;
        public AppEvents_WorkbookOpenEventHandler m_WorkbookOpenDelegate = null;
        public AppEvents_WorkbookActivateEventHandler m_WorkbookActivateDelegate = null;
        public AppEvents_WorkbookDeactivateEventHandler m_WorkbookDeactivateDelegate = null;
        /// <summary>
        /// The field type keeps ref Cancel, so a delegate stored here still writes through to the
        /// variable that the sink method received.
        /// </summary>
        public AppEvents_WorkbookBeforeCloseEventHandler m_WorkbookBeforeCloseDelegate = null;
        public AppEvents_WorkbookBeforeSaveEventHandler m_WorkbookBeforeSaveDelegate = null;
        public AppEvents_WorkbookBeforePrintEventHandler m_WorkbookBeforePrintDelegate = null;
        public AppEvents_WorkbookNewSheetEventHandler m_WorkbookNewSheetDelegate = null;
        public AppEvents_WorkbookAddinInstallEventHandler m_WorkbookAddinInstallDelegate = null;
        public AppEvents_WorkbookAddinUninstallEventHandler m_WorkbookAddinUninstallDelegate = null;
        public AppEvents_WindowResizeEventHandler m_WindowResizeDelegate = null;
        public AppEvents_WindowActivateEventHandler m_WindowActivateDelegate = null;
        public AppEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate = null;
        public AppEvents_SheetFollowHyperlinkEventHandler m_SheetFollowHyperlinkDelegate = null;
        public AppEvents_SheetPivotTableUpdateEventHandler m_SheetPivotTableUpdateDelegate = null;
        public AppEvents_WorkbookPivotTableCloseConnectionEventHandler m_WorkbookPivotTableCloseConnectionDelegate = null;
        public AppEvents_WorkbookPivotTableOpenConnectionEventHandler m_WorkbookPivotTableOpenConnectionDelegate = null;
        public AppEvents_WorkbookSyncEventHandler m_WorkbookSyncDelegate = null;
        public AppEvents_WorkbookBeforeXmlImportEventHandler m_WorkbookBeforeXmlImportDelegate = null;
        public AppEvents_WorkbookAfterXmlImportEventHandler m_WorkbookAfterXmlImportDelegate = null;
        public AppEvents_WorkbookBeforeXmlExportEventHandler m_WorkbookBeforeXmlExportDelegate = null;
        public AppEvents_WorkbookAfterXmlExportEventHandler m_WorkbookAfterXmlExportDelegate = null;
        public AppEvents_WorkbookRowsetCompleteEventHandler m_WorkbookRowsetCompleteDelegate = null;
        public AppEvents_AfterCalculateEventHandler m_AfterCalculateDelegate = null;
        public AppEvents_SheetPivotTableAfterValueChangeEventHandler m_SheetPivotTableAfterValueChangeDelegate = null;
        /// <summary>
        /// Starts at 0 and is never read or written anywhere else in this class; because it is
        /// public, filling it in is left to whoever connects this sink to the source.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create a sink, and
        /// until that code sets them, the fields keep their null and 0 initial values.
        /// </summary>
        internal AppEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Every method below follows one pattern: if this event's field is null, return and leave
        /// Cancel untouched; otherwise call the delegate with the same arguments. The check matters
        /// because the source calls each AppEvents method on every sink, including sinks whose
        /// field for that method is null, and invoking a null delegate would throw
        /// NullReferenceException.
        /// </summary>
        public void SheetPivotTableBeforeAllocateChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_SheetPivotTableBeforeAllocateChangesDelegate != null)
            {
                // Cancel is passed on by ref, so a handler that sets it writes straight into the
                // caller's variable. When the field is null, Cancel keeps the value it came in
                // with; for example, false stays false.
                m_SheetPivotTableBeforeAllocateChangesDelegate(Sh, TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }

        public void SheetPivotTableBeforeCommitChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_SheetPivotTableBeforeCommitChangesDelegate != null)
            {
                m_SheetPivotTableBeforeCommitChangesDelegate(Sh, TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }

        /// <summary>
        /// Takes no Cancel, so the call returns nothing to the source beyond any exception the
        /// handler throws, which propagates out of this method.
        /// </summary>
        public void SheetPivotTableBeforeDiscardChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd)
        {
            if (m_SheetPivotTableBeforeDiscardChangesDelegate != null)
            {
                m_SheetPivotTableBeforeDiscardChangesDelegate(Sh, TargetPivotTable, ValueChangeStart, ValueChangeEnd);
            }
        }

        /// <summary>
        /// One argument in and nothing back; if no handler was stored, the call simply returns.
        /// </summary>
        public void ProtectedViewWindowOpen(ProtectedViewWindow Pvw)
        {
            if (m_ProtectedViewWindowOpenDelegate != null)
            {
                m_ProtectedViewWindowOpenDelegate(Pvw);
            }
        }

        /// <summary>
        /// Forwards like the other Cancel methods: Cancel leaves with the handler's value, or with
        /// its entry value when no delegate is set.
        /// </summary>
        public void ProtectedViewWindowBeforeEdit(ProtectedViewWindow Pvw, ref bool Cancel)
        {
            if (m_ProtectedViewWindowBeforeEditDelegate != null)
            {
                m_ProtectedViewWindowBeforeEditDelegate(Pvw, ref Cancel);
            }
        }

        /// <summary>
        /// Pvw and Reason go through unchanged; the sink never inspects its arguments, so any range
        /// rules on Reason belong to the handler.
        /// </summary>
        public void ProtectedViewWindowBeforeClose(ProtectedViewWindow Pvw, int Reason, ref bool Cancel)
        {
            if (m_ProtectedViewWindowBeforeCloseDelegate != null)
            {
                m_ProtectedViewWindowBeforeCloseDelegate(Pvw, Reason, ref Cancel);
            }
        }

        public void ProtectedViewWindowResize(ProtectedViewWindow Pvw)
        {
            if (m_ProtectedViewWindowResizeDelegate != null)
            {
                m_ProtectedViewWindowResizeDelegate(Pvw);
            }
        }

        public void ProtectedViewWindowActivate(ProtectedViewWindow Pvw)
        {
            if (m_ProtectedViewWindowActivateDelegate != null)
            {
                m_ProtectedViewWindowActivateDelegate(Pvw);
            }
        }

        public void ProtectedViewWindowDeactivate(ProtectedViewWindow Pvw)
        {
            if (m_ProtectedViewWindowDeactivateDelegate != null)
            {
                m_ProtectedViewWindowDeactivateDelegate(Pvw);
            }
        }

        /// <summary>
        /// Success is forwarded by value, so a handler may change its own copy but the source never
        /// sees that change.
        /// </summary>
        public void WorkbookAfterSave(Workbook Wb, bool Success)
        {
            if (m_WorkbookAfterSaveDelegate != null)
            {
                m_WorkbookAfterSaveDelegate(Wb, Success);
            }
        }

        public void WorkbookNewChart(Workbook Wb, Chart Ch)
        {
            if (m_WorkbookNewChartDelegate != null)
            {
                m_WorkbookNewChartDelegate(Wb, Ch);
            }
        }

        public void SheetLensGalleryRenderComplete(object Sh)
        {
            if (m_SheetLensGalleryRenderCompleteDelegate != null)
            {
                m_SheetLensGalleryRenderCompleteDelegate(Sh);
            }
        }

        public void SheetTableUpdate(object Sh, TableObject Target)
        {
            if (m_SheetTableUpdateDelegate != null)
            {
                m_SheetTableUpdateDelegate(Sh, Target);
            }
        }

        public void WorkbookModelChange(Workbook Wb, ModelChanges Changes)
        {
            if (m_WorkbookModelChangeDelegate != null)
            {
                m_WorkbookModelChangeDelegate(Wb, Changes);
            }
        }

        /// <summary>
        /// A null Sh is passed on as null; the sink tests only its own delegate field, never the
        /// arguments.
        /// </summary>
        public void SheetBeforeDelete(object Sh)
        {
            if (m_SheetBeforeDeleteDelegate != null)
            {
                m_SheetBeforeDeleteDelegate(Sh);
            }
        }

        /// <summary>
        /// Before-remote-change and after-remote-change calls go to separate fields, so a sink
        /// answers only the one whose field is set.
        /// </summary>
        public void WorkbookBeforeRemoteChange(Workbook Wb)
        {
            if (m_WorkbookBeforeRemoteChangeDelegate != null)
            {
                m_WorkbookBeforeRemoteChangeDelegate(Wb);
            }
        }

        public void WorkbookAfterRemoteChange(Workbook Wb)
        {
            if (m_WorkbookAfterRemoteChangeDelegate != null)
            {
                m_WorkbookAfterRemoteChangeDelegate(Wb);
            }
        }

        public void RemoteSheetChange(object Sh, Range Target)
        {
            if (m_RemoteSheetChangeDelegate != null)
            {
                m_RemoteSheetChangeDelegate(Sh, Target);
            }
        }

        public void RemoteWorkbookNewSheet(Workbook Wb, object Sh)
        {
            if (m_RemoteWorkbookNewSheetDelegate != null)
            {
                m_RemoteWorkbookNewSheetDelegate(Wb, Sh);
            }
        }

        public void RemoteWorkbookNewChart(Workbook Wb, Chart Ch)
        {
            if (m_RemoteWorkbookNewChartDelegate != null)
            {
                m_RemoteWorkbookNewChartDelegate(Wb, Ch);
            }
        }

        public void RemoteSheetBeforeDelete(object Sh)
        {
            if (m_RemoteSheetBeforeDeleteDelegate != null)
            {
                m_RemoteSheetBeforeDeleteDelegate(Sh);
            }
        }

        public void RemoteSheetPivotTableUpdate(object Sh, PivotTable Target)
        {
            if (m_RemoteSheetPivotTableUpdateDelegate != null)
            {
                m_RemoteSheetPivotTableUpdateDelegate(Sh, Target);
            }
        }

        public void NewWorkbook(Workbook Wb)
        {
            if (m_NewWorkbookDelegate != null)
            {
                m_NewWorkbookDelegate(Wb);
            }
        }

        public void SheetSelectionChange(object Sh, Range Target)
        {
            if (m_SheetSelectionChangeDelegate != null)
            {
                m_SheetSelectionChangeDelegate(Sh, Target);
            }
        }

        /// <summary>
        /// SheetBeforeDoubleClick and SheetBeforeRightClick share a signature but keep separate
        /// fields, so a handler for one is never called for the other.
        /// </summary>
        public void SheetBeforeDoubleClick(object Sh, Range Target, ref bool Cancel)
        {
            if (m_SheetBeforeDoubleClickDelegate != null)
            {
                m_SheetBeforeDoubleClickDelegate(Sh, Target, ref Cancel);
            }
        }

        public void SheetBeforeRightClick(object Sh, Range Target, ref bool Cancel)
        {
            if (m_SheetBeforeRightClickDelegate != null)
            {
                m_SheetBeforeRightClickDelegate(Sh, Target, ref Cancel);
            }
        }

        public void SheetActivate(object Sh)
        {
            if (m_SheetActivateDelegate != null)
            {
                m_SheetActivateDelegate(Sh);
            }
        }

        public void SheetDeactivate(object Sh)
        {
            if (m_SheetDeactivateDelegate != null)
            {
                m_SheetDeactivateDelegate(Sh);
            }
        }

        /// <summary>
        /// Sh arrives as object and the sink passes the reference on, so a handler that casts it to
        /// the wrong type fails inside the handler, not here.
        /// </summary>
        public void SheetCalculate(object Sh)
        {
            if (m_SheetCalculateDelegate != null)
            {
                m_SheetCalculateDelegate(Sh);
            }
        }

        /// <summary>
        /// A handler added for SheetChange is stored only in m_SheetChangeDelegate. When the source
        /// calls SheetChange(sheet, range) on this sink, the field is non-null and the handler
        /// receives sheet and range. A call to SheetSelectionChange with the same arguments finds
        /// its own field null and returns.
        /// </summary>
        public void SheetChange(object Sh, Range Target)
        {
            if (m_SheetChangeDelegate != null)
            {
                m_SheetChangeDelegate(Sh, Target);
            }
        }

        public void WorkbookOpen(Workbook Wb)
        {
            if (m_WorkbookOpenDelegate != null)
            {
                m_WorkbookOpenDelegate(Wb);
            }
        }

        public void WorkbookActivate(Workbook Wb)
        {
            if (m_WorkbookActivateDelegate != null)
            {
                m_WorkbookActivateDelegate(Wb);
            }
        }

        public void WorkbookDeactivate(Workbook Wb)
        {
            if (m_WorkbookDeactivateDelegate != null)
            {
                m_WorkbookDeactivateDelegate(Wb);
            }
        }

        /// <summary>
        /// Trace through the example's Run: cancel starts false, and the call
        /// s.WorkbookBeforeClose(book, ref c) lands here. The stored handler sets Cancel = true,
        /// and because the same variable is passed by ref at every step, Run reads true afterwards.
        /// </summary>
        public void WorkbookBeforeClose(Workbook Wb, ref bool Cancel)
        {
            if (m_WorkbookBeforeCloseDelegate != null)
            {
                m_WorkbookBeforeCloseDelegate(Wb, ref Cancel);
            }
        }

        public void WorkbookBeforeSave(Workbook Wb, bool SaveAsUI, ref bool Cancel)
        {
            if (m_WorkbookBeforeSaveDelegate != null)
            {
                m_WorkbookBeforeSaveDelegate(Wb, SaveAsUI, ref Cancel);
            }
        }

        /// <summary>
        /// If Cancel enters true and the handler leaves it alone, the source still reads true, so a
        /// handler changes the outcome only by assigning to it.
        /// </summary>
        public void WorkbookBeforePrint(Workbook Wb, ref bool Cancel)
        {
            if (m_WorkbookBeforePrintDelegate != null)
            {
                m_WorkbookBeforePrintDelegate(Wb, ref Cancel);
            }
        }

        public void WorkbookNewSheet(Workbook Wb, object Sh)
        {
            if (m_WorkbookNewSheetDelegate != null)
            {
                m_WorkbookNewSheetDelegate(Wb, Sh);
            }
        }

        public void WorkbookAddinInstall(Workbook Wb)
        {
            if (m_WorkbookAddinInstallDelegate != null)
            {
                m_WorkbookAddinInstallDelegate(Wb);
            }
        }

        public void WorkbookAddinUninstall(Workbook Wb)
        {
            if (m_WorkbookAddinUninstallDelegate != null)
            {
                m_WorkbookAddinUninstallDelegate(Wb);
            }
        }

        /// <summary>
        /// Wb and Wn are forwarded together; the sink does not check that the window belongs to the
        /// workbook.
        /// </summary>
        public void WindowResize(Workbook Wb, Window Wn)
        {
            if (m_WindowResizeDelegate != null)
            {
                m_WindowResizeDelegate(Wb, Wn);
            }
        }

        public void WindowActivate(Workbook Wb, Window Wn)
        {
            if (m_WindowActivateDelegate != null)
            {
                m_WindowActivateDelegate(Wb, Wn);
            }
        }

        public void WindowDeactivate(Workbook Wb, Window Wn)
        {
            if (m_WindowDeactivateDelegate != null)
            {
                m_WindowDeactivateDelegate(Wb, Wn);
            }
        }

        /// <summary>
        /// Target is a Hyperlink here, not a Range as in SheetChange; only the delegate type
        /// decides what the handler receives.
        /// </summary>
        public void SheetFollowHyperlink(object Sh, Hyperlink Target)
        {
            if (m_SheetFollowHyperlinkDelegate != null)
            {
                m_SheetFollowHyperlinkDelegate(Sh, Target);
            }
        }

        public void SheetPivotTableUpdate(object Sh, PivotTable Target)
        {
            if (m_SheetPivotTableUpdateDelegate != null)
            {
                m_SheetPivotTableUpdateDelegate(Sh, Target);
            }
        }

        public void WorkbookPivotTableCloseConnection(Workbook Wb, PivotTable Target)
        {
            if (m_WorkbookPivotTableCloseConnectionDelegate != null)
            {
                m_WorkbookPivotTableCloseConnectionDelegate(Wb, Target);
            }
        }

        /// <summary>
        /// The open-connection and close-connection calls share (Workbook, PivotTable) but reach
        /// separate fields, so a handler answers only the event it was added to.
        /// </summary>
        public void WorkbookPivotTableOpenConnection(Workbook Wb, PivotTable Target)
        {
            if (m_WorkbookPivotTableOpenConnectionDelegate != null)
            {
                m_WorkbookPivotTableOpenConnectionDelegate(Wb, Target);
            }
        }

        /// <summary>
        /// SyncEventType is forwarded unchanged as an int, and the sink attaches no meaning to its
        /// values.
        /// </summary>
        public void WorkbookSync(Workbook Wb, int SyncEventType)
        {
            if (m_WorkbookSyncDelegate != null)
            {
                m_WorkbookSyncDelegate(Wb, SyncEventType);
            }
        }

        /// <summary>
        /// Map and Url are forwarded as they arrive, null included; only the delegate field is
        /// tested before Cancel goes through by ref.
        /// </summary>
        public void WorkbookBeforeXmlImport(Workbook Wb, XmlMap Map, string Url, bool IsRefresh, ref bool Cancel)
        {
            if (m_WorkbookBeforeXmlImportDelegate != null)
            {
                m_WorkbookBeforeXmlImportDelegate(Wb, Map, Url, IsRefresh, ref Cancel);
            }
        }

        /// <summary>
        /// Result is an int that the sink forwards untouched, and IsRefresh is a bool passed by
        /// value, so neither can flow back to the source.
        /// </summary>
        public void WorkbookAfterXmlImport(Workbook Wb, XmlMap Map, bool IsRefresh, int Result)
        {
            if (m_WorkbookAfterXmlImportDelegate != null)
            {
                m_WorkbookAfterXmlImportDelegate(Wb, Map, IsRefresh, Result);
            }
        }

        public void WorkbookBeforeXmlExport(Workbook Wb, XmlMap Map, string Url, ref bool Cancel)
        {
            if (m_WorkbookBeforeXmlExportDelegate != null)
            {
                m_WorkbookBeforeXmlExportDelegate(Wb, Map, Url, ref Cancel);
            }
        }

        public void WorkbookAfterXmlExport(Workbook Wb, XmlMap Map, string Url, int Result)
        {
            if (m_WorkbookAfterXmlExportDelegate != null)
            {
                m_WorkbookAfterXmlExportDelegate(Wb, Map, Url, Result);
            }
        }

        /// <summary>
        /// Four by-value arguments and no Cancel, so nothing flows back; the strings reach the
        /// handler as the same references the source passed.
        /// </summary>
        public void WorkbookRowsetComplete(Workbook Wb, string Description, string Sheet, bool Success)
        {
            if (m_WorkbookRowsetCompleteDelegate != null)
            {
                m_WorkbookRowsetCompleteDelegate(Wb, Description, Sheet, Success);
            }
        }

        /// <summary>
        /// The one method with no arguments: the sink just calls its delegate when it is set, so
        /// the handler gets nothing beyond the call itself.
        /// </summary>
        public void AfterCalculate()
        {
            if (m_AfterCalculateDelegate != null)
            {
                m_AfterCalculateDelegate();
            }
        }

        /// <summary>
        /// Like every method in the sink, this one only forwards. The sink holds no state besides
        /// its delegate fields and m_dwCookie, so one sink differs from another only in which field
        /// is set.
        /// </summary>
        public void SheetPivotTableAfterValueChange(object Sh, PivotTable TargetPivotTable, Range TargetRange)
        {
            if (m_SheetPivotTableAfterValueChangeDelegate != null)
            {
                m_SheetPivotTableAfterValueChangeDelegate(Sh, TargetPivotTable, TargetRange);
            }
        }
    }
}
