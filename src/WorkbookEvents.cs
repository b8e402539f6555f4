/*
 * Routes workbook-level COM callbacks to managed handlers. WorkbookEvents is the callback
 * interface the event source invokes, and WorkbookEvents_Event offers the same callbacks as .NET
 * events. WorkbookEvents_SinkHelper implements WorkbookEvents by passing each call to the delegate
 * field of the same name. Many callbacks carry the sheet as an object named Sh alongside a Range,
 * PivotTable, TableObject or Hyperlink, and the sink forwards all of them without casting or
 * checking. Callbacks with ref Cancel let the handler answer the event source, while the others
 * only hand values to the handler. Besides its delegate fields, a sink holds only its cookie.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each delegate has exactly the parameters of the WorkbookEvents method it pairs with, so a
    /// sink method hands its arguments to the handler one for one, without conversion.
    /// </summary>
    public delegate void WorkbookEvents_SheetPivotTableBeforeDiscardChangesEventHandler(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd);
    public delegate void WorkbookEvents_SheetPivotTableChangeSyncEventHandler(object Sh, PivotTable Target);
    /// <summary>
    /// Success is passed by value, so the handler can read it, but nothing it does to the parameter
    /// reaches the caller.
    /// </summary>
    public delegate void WorkbookEvents_AfterSaveEventHandler(bool Success);
    public delegate void WorkbookEvents_NewChartEventHandler(Chart Ch);
    public delegate void WorkbookEvents_SheetLensGalleryRenderCompleteEventHandler(object Sh);
    public delegate void WorkbookEvents_SheetTableUpdateEventHandler(object Sh, TableObject Target);
    /// <summary>
    /// Passes a ModelChanges reference, which the sink forwards without inspecting.
    /// </summary>
    public delegate void WorkbookEvents_ModelChangeEventHandler(ModelChanges Changes);
    public delegate void WorkbookEvents_SheetBeforeDeleteEventHandler(object Sh);
    /// <summary>
    /// BeforeRemoteChange and AfterRemoteChange take no arguments, so handlers get only the
    /// notification itself.
    /// </summary>
    public delegate void WorkbookEvents_BeforeRemoteChangeEventHandler();
    public delegate void WorkbookEvents_AfterRemoteChangeEventHandler();
    /// <summary>
    /// The Remote delegates repeat the shapes of their local counterparts; for example,
    /// RemoteSheetChange matches SheetChange. Each still has its own type and its own sink field.
    /// </summary>
    public delegate void WorkbookEvents_RemoteSheetChangeEventHandler(object Sh, Range Target);
    public delegate void WorkbookEvents_RemoteNewSheetEventHandler(object Sh);
    public delegate void WorkbookEvents_RemoteNewChartEventHandler(Chart Ch);
    public delegate void WorkbookEvents_RemoteSheetBeforeDeleteEventHandler(object Sh);
    public delegate void WorkbookEvents_RemoteSheetPivotTableUpdateEventHandler(object Sh, PivotTable Target);
    public delegate void WorkbookEvents_RemoteSheetPivotTableChangeSyncEventHandler(object Sh, PivotTable Target);
    public delegate void WorkbookEvents_OpenEventHandler();
    public delegate void WorkbookEvents_ActivateEventHandler();
    public delegate void WorkbookEvents_DeactivateEventHandler();
    /// <summary>
    /// Cancel is passed by reference, so what the handler writes is the value the event source
    /// reads after the call.
    /// </summary>
    public delegate void WorkbookEvents_BeforeCloseEventHandler(ref bool Cancel);
    /// <summary>
    /// SaveAsUI is a plain input; only Cancel, passed by reference, can carry an answer back.
    /// </summary>
    public delegate void WorkbookEvents_BeforeSaveEventHandler(bool SaveAsUI, ref bool Cancel);
    public delegate void WorkbookEvents_BeforePrintEventHandler(ref bool Cancel);
    /// <summary>
    /// Sh is typed object, so it holds whatever sheet object the source passes, and handlers must
    /// cast it themselves.
    /// </summary>
    public delegate void WorkbookEvents_NewSheetEventHandler(object Sh);
    public delegate void WorkbookEvents_AddinInstallEventHandler();
    public delegate void WorkbookEvents_AddinUninstallEventHandler();
    /// <summary>
    /// The window delegates each pass a Window reference as received.
    /// </summary>
    public delegate void WorkbookEvents_WindowResizeEventHandler(Window Wn);
    public delegate void WorkbookEvents_WindowActivateEventHandler(Window Wn);
    public delegate void WorkbookEvents_WindowDeactivateEventHandler(Window Wn);
    public delegate void WorkbookEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);
    public delegate void WorkbookEvents_SheetBeforeDoubleClickEventHandler(object Sh, Range Target, ref bool Cancel);
    public delegate void WorkbookEvents_SheetBeforeRightClickEventHandler(object Sh, Range Target, ref bool Cancel);
    public delegate void WorkbookEvents_SheetActivateEventHandler(object Sh);
    public delegate void WorkbookEvents_SheetDeactivateEventHandler(object Sh);
    public delegate void WorkbookEvents_SheetCalculateEventHandler(object Sh);
    public delegate void WorkbookEvents_SheetChangeEventHandler(object Sh, Range Target);
    public delegate void WorkbookEvents_SheetFollowHyperlinkEventHandler(object Sh, Hyperlink Target);
    public delegate void WorkbookEvents_SheetPivotTableUpdateEventHandler(object Sh, PivotTable Target);
    public delegate void WorkbookEvents_PivotTableCloseConnectionEventHandler(PivotTable Target);
    public delegate void WorkbookEvents_PivotTableOpenConnectionEventHandler(PivotTable Target);
    /// <summary>
    /// SyncEventType is forwarded as a raw int, and this code does not interpret it.
    /// </summary>
    public delegate void WorkbookEvents_SyncEventHandler(int SyncEventType);
    /// <summary>
    /// Map, Url and IsRefresh are inputs. Cancel, passed by reference, is the handler's only way to
    /// answer before the import.
    /// </summary>
    public delegate void WorkbookEvents_BeforeXmlImportEventHandler(XmlMap Map, string Url, bool IsRefresh, ref bool Cancel);
    /// <summary>
    /// The After XML delegates take Result as an int and have no Cancel, so they only inform the
    /// handler.
    /// </summary>
    public delegate void WorkbookEvents_AfterXmlImportEventHandler(XmlMap Map, bool IsRefresh, int Result);
    public delegate void WorkbookEvents_BeforeXmlExportEventHandler(XmlMap Map, string Url, ref bool Cancel);
    public delegate void WorkbookEvents_AfterXmlExportEventHandler(XmlMap Map, string Url, int Result);
    /// <summary>
    /// Description and Sheet are forwarded as strings, with no null or empty check.
    /// </summary>
    public delegate void WorkbookEvents_RowsetCompleteEventHandler(string Description, string Sheet, bool Success);
    public delegate void WorkbookEvents_SheetPivotTableAfterValueChangeEventHandler(object Sh, PivotTable TargetPivotTable, Range TargetRange);
    /// <summary>
    /// The sheet-level pivot delegates put Sh in front of the same parameters the DocEvents pivot
    /// callbacks use, including the ref Cancel on allocate and commit.
    /// </summary>
    public delegate void WorkbookEvents_SheetPivotTableBeforeAllocateChangesEventHandler(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
    public delegate void WorkbookEvents_SheetPivotTableBeforeCommitChangesEventHandler(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);

    /// <summary>
    /// Source interface of the WorkbookEvents connection point: its IID is the one that
    /// WorkbookEvents_EventProvider.Init looks up, and the event source calls these methods on
    /// every advised sink.
    /// </summary>
    [Guid("00024412-0000-0000-C000-000000000046")]
    public interface WorkbookEvents
    {
        /// <summary>
        /// Declaration order fixes each member's slot when COM calls through this interface. Adding
        /// or moving a member shifts every later slot, so the order must stay as it is.
        /// </summary>
        void SheetPivotTableBeforeDiscardChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd);
        void SheetPivotTableChangeSync(object Sh, PivotTable Target);
        void AfterSave(bool Success);
        void NewChart(Chart Ch);
        void SheetLensGalleryRenderComplete(object Sh);
        void SheetTableUpdate(object Sh, TableObject Target);
        void ModelChange(ModelChanges Changes);
        void SheetBeforeDelete(object Sh);
        void BeforeRemoteChange();
        void AfterRemoteChange();
        void RemoteSheetChange(object Sh, Range Target);
        void RemoteNewSheet(object Sh);
        void RemoteNewChart(Chart Ch);
        void RemoteSheetBeforeDelete(object Sh);
        void RemoteSheetPivotTableUpdate(object Sh, PivotTable Target);
        void RemoteSheetPivotTableChangeSync(object Sh, PivotTable Target);
        void Open();
        void Activate();
        void Deactivate();
        void BeforeClose(ref bool Cancel);
        void BeforeSave(bool SaveAsUI, ref bool Cancel);
        void BeforePrint(ref bool Cancel);
        void NewSheet(object Sh);
        void AddinInstall();
        void AddinUninstall();
        void WindowResize(Window Wn);
        void WindowActivate(Window Wn);
        void WindowDeactivate(Window Wn);
        void SheetSelectionChange(object Sh, Range Target);
        void SheetBeforeDoubleClick(object Sh, Range Target, ref bool Cancel);
        void SheetBeforeRightClick(object Sh, Range Target, ref bool Cancel);
        void SheetActivate(object Sh);
        void SheetDeactivate(object Sh);
        void SheetCalculate(object Sh);
        void SheetChange(object Sh, Range Target);
        void SheetFollowHyperlink(object Sh, Hyperlink Target);
        void SheetPivotTableUpdate(object Sh, PivotTable Target);
        void PivotTableCloseConnection(PivotTable Target);
        void PivotTableOpenConnection(PivotTable Target);
        void Sync(int SyncEventType);
        void BeforeXmlImport(XmlMap Map, string Url, bool IsRefresh, ref bool Cancel);
        void AfterXmlImport(XmlMap Map, bool IsRefresh, int Result);
        void BeforeXmlExport(XmlMap Map, string Url, ref bool Cancel);
        void AfterXmlExport(XmlMap Map, string Url, int Result);
        void RowsetComplete(string Description, string Sheet, bool Success);
        void SheetPivotTableAfterValueChange(object Sh, PivotTable TargetPivotTable, Range TargetRange);
        void SheetPivotTableBeforeAllocateChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
        void SheetPivotTableBeforeCommitChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
    }

    /// <summary>
    /// The events a caller subscribes to. The runtime reads ComEventInterface to create the
    /// internal WorkbookEvents_EventProvider, which implements these events.
    /// </summary>
    [ComEventInterface(typeof(WorkbookEvents), typeof(WorkbookEvents_EventProvider))]
    public interface WorkbookEvents_Event
    {
        /// <summary>
        /// Each event's delegate type matches the WorkbookEvents_SinkHelper field of the same name,
        /// so a handler subscribed here can be held and invoked by a sink.
        /// </summary>
        event WorkbookEvents_SheetPivotTableBeforeDiscardChangesEventHandler SheetPivotTableBeforeDiscardChanges;
        event WorkbookEvents_SheetPivotTableChangeSyncEventHandler SheetPivotTableChangeSync;
        event WorkbookEvents_AfterSaveEventHandler AfterSave;
        event WorkbookEvents_NewChartEventHandler NewChart;
        event WorkbookEvents_SheetLensGalleryRenderCompleteEventHandler SheetLensGalleryRenderComplete;
        event WorkbookEvents_SheetTableUpdateEventHandler SheetTableUpdate;
        event WorkbookEvents_ModelChangeEventHandler ModelChange;
        event WorkbookEvents_SheetBeforeDeleteEventHandler SheetBeforeDelete;
        event WorkbookEvents_BeforeRemoteChangeEventHandler BeforeRemoteChange;
        event WorkbookEvents_AfterRemoteChangeEventHandler AfterRemoteChange;
        event WorkbookEvents_RemoteSheetChangeEventHandler RemoteSheetChange;
        event WorkbookEvents_RemoteNewSheetEventHandler RemoteNewSheet;
        event WorkbookEvents_RemoteNewChartEventHandler RemoteNewChart;
        event WorkbookEvents_RemoteSheetBeforeDeleteEventHandler RemoteSheetBeforeDelete;
        event WorkbookEvents_RemoteSheetPivotTableUpdateEventHandler RemoteSheetPivotTableUpdate;
        event WorkbookEvents_RemoteSheetPivotTableChangeSyncEventHandler RemoteSheetPivotTableChangeSync;
        event WorkbookEvents_OpenEventHandler Open;
        event WorkbookEvents_ActivateEventHandler Activate;
        event WorkbookEvents_DeactivateEventHandler Deactivate;
        event WorkbookEvents_BeforeCloseEventHandler BeforeClose;
        event WorkbookEvents_BeforeSaveEventHandler BeforeSave;
        event WorkbookEvents_BeforePrintEventHandler BeforePrint;
        event WorkbookEvents_NewSheetEventHandler NewSheet;
        event WorkbookEvents_AddinInstallEventHandler AddinInstall;
        event WorkbookEvents_AddinUninstallEventHandler AddinUninstall;
        event WorkbookEvents_WindowResizeEventHandler WindowResize;
        event WorkbookEvents_WindowActivateEventHandler WindowActivate;
        event WorkbookEvents_WindowDeactivateEventHandler WindowDeactivate;
        event WorkbookEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        event WorkbookEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick;
        event WorkbookEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick;
        event WorkbookEvents_SheetActivateEventHandler SheetActivate;
        event WorkbookEvents_SheetDeactivateEventHandler SheetDeactivate;
        event WorkbookEvents_SheetCalculateEventHandler SheetCalculate;
        event WorkbookEvents_SheetChangeEventHandler SheetChange;
        event WorkbookEvents_SheetFollowHyperlinkEventHandler SheetFollowHyperlink;
        event WorkbookEvents_SheetPivotTableUpdateEventHandler SheetPivotTableUpdate;
        event WorkbookEvents_PivotTableCloseConnectionEventHandler PivotTableCloseConnection;
        event WorkbookEvents_PivotTableOpenConnectionEventHandler PivotTableOpenConnection;
        event WorkbookEvents_SyncEventHandler Sync;
        event WorkbookEvents_BeforeXmlImportEventHandler BeforeXmlImport;
        event WorkbookEvents_AfterXmlImportEventHandler AfterXmlImport;
        event WorkbookEvents_BeforeXmlExportEventHandler BeforeXmlExport;
        event WorkbookEvents_AfterXmlExportEventHandler AfterXmlExport;
        event WorkbookEvents_RowsetCompleteEventHandler RowsetComplete;
        event WorkbookEvents_SheetPivotTableAfterValueChangeEventHandler SheetPivotTableAfterValueChange;
        event WorkbookEvents_SheetPivotTableBeforeAllocateChangesEventHandler SheetPivotTableBeforeAllocateChanges;
        event WorkbookEvents_SheetPivotTableBeforeCommitChangesEventHandler SheetPivotTableBeforeCommitChanges;
    }

    /// <summary>
    /// COM sink for the WorkbookEvents interface. Each handler added through the event provider
    /// gets its own instance, so usually only one delegate field here is non-null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class WorkbookEvents_SinkHelper : WorkbookEvents
    {
        /// <summary>
        /// The delegate fields are public and all null at the start. Assigning one makes its
        /// callback forward, and leaving it null makes that callback return without effect.
        /// </summary>
        public WorkbookEvents_SheetPivotTableBeforeDiscardChangesEventHandler m_SheetPivotTableBeforeDiscardChangesDelegate = null;
        public WorkbookEvents_SheetPivotTableChangeSyncEventHandler m_SheetPivotTableChangeSyncDelegate = null;
        public WorkbookEvents_AfterSaveEventHandler m_AfterSaveDelegate = null;
        public WorkbookEvents_NewChartEventHandler m_NewChartDelegate = null;
        public WorkbookEvents_SheetLensGalleryRenderCompleteEventHandler m_SheetLensGalleryRenderCompleteDelegate = null;
        public WorkbookEvents_SheetTableUpdateEventHandler m_SheetTableUpdateDelegate = null;
        public WorkbookEvents_ModelChangeEventHandler m_ModelChangeDelegate = null;
        public WorkbookEvents_SheetBeforeDeleteEventHandler m_SheetBeforeDeleteDelegate = null;
        public WorkbookEvents_BeforeRemoteChangeEventHandler m_BeforeRemoteChangeDelegate = null;
        public WorkbookEvents_AfterRemoteChangeEventHandler m_AfterRemoteChangeDelegate = null;
        public WorkbookEvents_RemoteSheetChangeEventHandler m_RemoteSheetChangeDelegate = null;
        public WorkbookEvents_RemoteNewSheetEventHandler m_RemoteNewSheetDelegate = null;
        public WorkbookEvents_RemoteNewChartEventHandler m_RemoteNewChartDelegate = null;
        public WorkbookEvents_RemoteSheetBeforeDeleteEventHandler m_RemoteSheetBeforeDeleteDelegate = null;
        public WorkbookEvents_RemoteSheetPivotTableUpdateEventHandler m_RemoteSheetPivotTableUpdateDelegate = null;
        public WorkbookEvents_RemoteSheetPivotTableChangeSyncEventHandler m_RemoteSheetPivotTableChangeSyncDelegate = null;
        public WorkbookEvents_OpenEventHandler m_OpenDelegate = null;
        public WorkbookEvents_ActivateEventHandler m_ActivateDelegate = null;
        public WorkbookEvents_DeactivateEventHandler m_DeactivateDelegate = null;
        /// <summary>
        /// The fields whose delegates take ref Cancel (BeforeClose, BeforeSave, BeforePrint and the
        /// Before pivot, XML and sheet click ones) are the only ones whose handlers can send a
        /// value back to the caller.
        /// </summary>
        public WorkbookEvents_BeforeCloseEventHandler m_BeforeCloseDelegate = null;
        public WorkbookEvents_BeforeSaveEventHandler m_BeforeSaveDelegate = null;
        public WorkbookEvents_BeforePrintEventHandler m_BeforePrintDelegate = null;
        public WorkbookEvents_NewSheetEventHandler m_NewSheetDelegate = null;
        public WorkbookEvents_AddinInstallEventHandler m_AddinInstallDelegate = null;
        public WorkbookEvents_AddinUninstallEventHandler m_AddinUninstallDelegate = null;
        public WorkbookEvents_WindowResizeEventHandler m_WindowResizeDelegate = null;
        public WorkbookEvents_WindowActivateEventHandler m_WindowActivateDelegate = null;
        public WorkbookEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate = null;
        public WorkbookEvents_SheetSelectionChangeEventHandler m_SheetSelectionChangeDelegate = null;
        public WorkbookEvents_SheetBeforeDoubleClickEventHandler m_SheetBeforeDoubleClickDelegate = null;
        public WorkbookEvents_SheetBeforeRightClickEventHandler m_SheetBeforeRightClickDelegate = null;
        public WorkbookEvents_SheetActivateEventHandler m_SheetActivateDelegate = null;
        public WorkbookEvents_SheetDeactivateEventHandler m_SheetDeactivateDelegate = null;
        public WorkbookEvents_SheetCalculateEventHandler m_SheetCalculateDelegate = null;
        public WorkbookEvents_SheetChangeEventHandler m_SheetChangeDelegate = null;
        public WorkbookEvents_SheetFollowHyperlinkEventHandler m_SheetFollowHyperlinkDelegate = null;
        public WorkbookEvents_SheetPivotTableUpdateEventHandler m_SheetPivotTableUpdateDelegate = null;
        public WorkbookEvents_PivotTableCloseConnectionEventHandler m_PivotTableCloseConnectionDelegate = null;
        public WorkbookEvents_PivotTableOpenConnectionEventHandler m_PivotTableOpenConnectionDelegate = null;
        public WorkbookEvents_SyncEventHandler m_SyncDelegate = null;
        public WorkbookEvents_BeforeXmlImportEventHandler m_BeforeXmlImportDelegate = null;
        public WorkbookEvents_AfterXmlImportEventHandler m_AfterXmlImportDelegate = null;
        public WorkbookEvents_BeforeXmlExportEventHandler m_BeforeXmlExportDelegate = null;
        public WorkbookEvents_AfterXmlExportEventHandler m_AfterXmlExportDelegate = null;
        public WorkbookEvents_RowsetCompleteEventHandler m_RowsetCompleteDelegate = null;
        public WorkbookEvents_SheetPivotTableAfterValueChangeEventHandler m_SheetPivotTableAfterValueChangeDelegate = null;
        public WorkbookEvents_SheetPivotTableBeforeAllocateChangesEventHandler m_SheetPivotTableBeforeAllocateChangesDelegate = null;
        public WorkbookEvents_SheetPivotTableBeforeCommitChangesEventHandler m_SheetPivotTableBeforeCommitChangesDelegate = null;
        /// <summary>
        /// Cookie storage for this sink. Nothing in this class reads or changes it after the
        /// initializer sets 0, so it only carries the value for the code that connects and
        /// disconnects the sink.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal and empty: only this assembly can create sinks, and the field initializers
        /// already give the starting state.
        /// </summary>
        internal WorkbookEvents_SinkHelper()
        {
        }

        public void SheetPivotTableBeforeDiscardChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd)
        {
            if (m_SheetPivotTableBeforeDiscardChangesDelegate != null)
            {
                // The arguments pass straight through. Only the delegate is checked for null; Sh
                // and TargetPivotTable are not.
                m_SheetPivotTableBeforeDiscardChangesDelegate(Sh, TargetPivotTable, ValueChangeStart, ValueChangeEnd);
            }
        }

        public void SheetPivotTableChangeSync(object Sh, PivotTable Target)
        {
            if (m_SheetPivotTableChangeSyncDelegate != null)
            {
                m_SheetPivotTableChangeSyncDelegate(Sh, Target);
            }
        }

        public void AfterSave(bool Success)
        {
            if (m_AfterSaveDelegate != null)
            {
                // The handler receives its own copy of Success, so any change it makes to that
                // copy stays inside the handler.
                m_AfterSaveDelegate(Success);
            }
        }

        public void NewChart(Chart Ch)
        {
            if (m_NewChartDelegate != null)
            {
                // Ch is forwarded as received.
                m_NewChartDelegate(Ch);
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
                // Sh and Target go to the handler in the same order they arrived.
                m_SheetTableUpdateDelegate(Sh, Target);
            }
        }

        public void ModelChange(ModelChanges Changes)
        {
            if (m_ModelChangeDelegate != null)
            {
                // The ModelChanges reference reaches the handler as given, with no null check.
                m_ModelChangeDelegate(Changes);
            }
        }

        public void SheetBeforeDelete(object Sh)
        {
            if (m_SheetBeforeDeleteDelegate != null)
            {
                // SheetBeforeDelete has no Cancel, so the handler is only notified.
                m_SheetBeforeDeleteDelegate(Sh);
            }
        }

        public void BeforeRemoteChange()
        {
            if (m_BeforeRemoteChangeDelegate != null)
            {
                // No arguments, so the handler receives a bare notification.
                m_BeforeRemoteChangeDelegate();
            }
        }

        public void AfterRemoteChange()
        {
            if (m_AfterRemoteChangeDelegate != null)
            {
                m_AfterRemoteChangeDelegate();
            }
        }

        public void RemoteSheetChange(object Sh, Range Target)
        {
            if (m_RemoteSheetChangeDelegate != null)
            {
                // Uses m_RemoteSheetChangeDelegate, not m_SheetChangeDelegate, so a SheetChange
                // handler does not run for this callback.
                m_RemoteSheetChangeDelegate(Sh, Target);
            }
        }

        public void RemoteNewSheet(object Sh)
        {
            if (m_RemoteNewSheetDelegate != null)
            {
                // Like NewSheet, Sh is forwarded untyped.
                m_RemoteNewSheetDelegate(Sh);
            }
        }

        public void RemoteNewChart(Chart Ch)
        {
            if (m_RemoteNewChartDelegate != null)
            {
                m_RemoteNewChartDelegate(Ch);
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
                // Same arguments as SheetPivotTableUpdate but through a separate field.
                m_RemoteSheetPivotTableUpdateDelegate(Sh, Target);
            }
        }

        public void RemoteSheetPivotTableChangeSync(object Sh, PivotTable Target)
        {
            if (m_RemoteSheetPivotTableChangeSyncDelegate != null)
            {
                m_RemoteSheetPivotTableChangeSyncDelegate(Sh, Target);
            }
        }

        public void Open()
        {
            if (m_OpenDelegate != null)
            {
                // Open, Activate and Deactivate take no arguments and return nothing to the
                // caller.
                m_OpenDelegate();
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

        public void BeforeClose(ref bool Cancel)
        {
            if (m_BeforeCloseDelegate != null)
            {
                // Without a handler, Cancel is not touched and the caller's own value stands. With
                // a handler, its final write is what the caller sees.
                m_BeforeCloseDelegate(ref Cancel);
            }
        }

        public void BeforeSave(bool SaveAsUI, ref bool Cancel)
        {
            if (m_BeforeSaveDelegate != null)
            {
                // SaveAsUI goes in by value and Cancel by reference. A multicast delegate here
                // runs its handlers in order on the same Cancel, so the last write wins.
                m_BeforeSaveDelegate(SaveAsUI, ref Cancel);
            }
        }

        public void BeforePrint(ref bool Cancel)
        {
            if (m_BeforePrintDelegate != null)
            {
                // Same ref Cancel pattern as BeforeClose.
                m_BeforePrintDelegate(ref Cancel);
            }
        }

        public void NewSheet(object Sh)
        {
            if (m_NewSheetDelegate != null)
            {
                // Sh is passed as object, without a cast.
                m_NewSheetDelegate(Sh);
            }
        }

        public void AddinInstall()
        {
            if (m_AddinInstallDelegate != null)
            {
                // AddinInstall and AddinUninstall carry no arguments.
                m_AddinInstallDelegate();
            }
        }

        public void AddinUninstall()
        {
            if (m_AddinUninstallDelegate != null)
            {
                m_AddinUninstallDelegate();
            }
        }

        public void WindowResize(Window Wn)
        {
            if (m_WindowResizeDelegate != null)
            {
                // WindowResize, WindowActivate and WindowDeactivate each forward the Window
                // through their own field.
                m_WindowResizeDelegate(Wn);
            }
        }

        public void WindowActivate(Window Wn)
        {
            if (m_WindowActivateDelegate != null)
            {
                m_WindowActivateDelegate(Wn);
            }
        }

        public void WindowDeactivate(Window Wn)
        {
            if (m_WindowDeactivateDelegate != null)
            {
                m_WindowDeactivateDelegate(Wn);
            }
        }

        public void SheetSelectionChange(object Sh, Range Target)
        {
            if (m_SheetSelectionChangeDelegate != null)
            {
                // Sh and Target are forwarded unchanged. Nothing catches an exception from the
                // handler, so it propagates out of this method to the caller.
                m_SheetSelectionChangeDelegate(Sh, Target);
            }
        }

        public void SheetBeforeDoubleClick(object Sh, Range Target, ref bool Cancel)
        {
            if (m_SheetBeforeDoubleClickDelegate != null)
            {
                // Sh and Target are inputs; only Cancel returns a value to the source.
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
                // The sheet activation callbacks forward only Sh.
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

        public void SheetCalculate(object Sh)
        {
            if (m_SheetCalculateDelegate != null)
            {
                // Forwards only Sh, with no information about what was calculated.
                m_SheetCalculateDelegate(Sh);
            }
        }

        public void SheetChange(object Sh, Range Target)
        {
            if (m_SheetChangeDelegate != null)
            {
                // This is the local change callback; remote changes arrive through
                // RemoteSheetChange instead.
                m_SheetChangeDelegate(Sh, Target);
            }
        }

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
                // Forwards only Sh and the table; the changed range comes through
                // SheetPivotTableAfterValueChange.
                m_SheetPivotTableUpdateDelegate(Sh, Target);
            }
        }

        public void PivotTableCloseConnection(PivotTable Target)
        {
            if (m_PivotTableCloseConnectionDelegate != null)
            {
                // The connection callbacks take only the PivotTable, with no sheet argument.
                m_PivotTableCloseConnectionDelegate(Target);
            }
        }

        public void PivotTableOpenConnection(PivotTable Target)
        {
            if (m_PivotTableOpenConnectionDelegate != null)
            {
                m_PivotTableOpenConnectionDelegate(Target);
            }
        }

        public void Sync(int SyncEventType)
        {
            if (m_SyncDelegate != null)
            {
                // The handler receives the same int the source sent.
                m_SyncDelegate(SyncEventType);
            }
        }

        public void BeforeXmlImport(XmlMap Map, string Url, bool IsRefresh, ref bool Cancel)
        {
            if (m_BeforeXmlImportDelegate != null)
            {
                // Map, Url and IsRefresh are forwarded as given. If no handler is set, Cancel
                // keeps the caller's value.
                m_BeforeXmlImportDelegate(Map, Url, IsRefresh, ref Cancel);
            }
        }

        public void AfterXmlImport(XmlMap Map, bool IsRefresh, int Result)
        {
            if (m_AfterXmlImportDelegate != null)
            {
                // Result is reported as a raw int, and this code attaches no meaning to its
                // values.
                m_AfterXmlImportDelegate(Map, IsRefresh, Result);
            }
        }

        public void BeforeXmlExport(XmlMap Map, string Url, ref bool Cancel)
        {
            if (m_BeforeXmlExportDelegate != null)
            {
                // Same shape as BeforeXmlImport, minus IsRefresh.
                m_BeforeXmlExportDelegate(Map, Url, ref Cancel);
            }
        }

        public void AfterXmlExport(XmlMap Map, string Url, int Result)
        {
            if (m_AfterXmlExportDelegate != null)
            {
                // No Cancel: this callback passes Map, Url and Result to the handler and returns
                // nothing to the caller.
                m_AfterXmlExportDelegate(Map, Url, Result);
            }
        }

        public void RowsetComplete(string Description, string Sheet, bool Success)
        {
            if (m_RowsetCompleteDelegate != null)
            {
                // The two strings and the flag are forwarded without checks.
                m_RowsetCompleteDelegate(Description, Sheet, Success);
            }
        }

        public void SheetPivotTableAfterValueChange(object Sh, PivotTable TargetPivotTable, Range TargetRange)
        {
            if (m_SheetPivotTableAfterValueChangeDelegate != null)
            {
                // Only a notification; unlike the allocate and commit callbacks below, it has no
                // Cancel.
                m_SheetPivotTableAfterValueChangeDelegate(Sh, TargetPivotTable, TargetRange);
            }
        }

        public void SheetPivotTableBeforeAllocateChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_SheetPivotTableBeforeAllocateChangesDelegate != null)
            {
                // ValueChangeStart and ValueChangeEnd are passed by value. Cancel, passed by
                // reference, is how the handler answers.
                m_SheetPivotTableBeforeAllocateChangesDelegate(Sh, TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }

        public void SheetPivotTableBeforeCommitChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_SheetPivotTableBeforeCommitChangesDelegate != null)
            {
                // Last callback. It follows the allocate pattern through its own field, so a
                // handler for one of the two never runs for the other.
                m_SheetPivotTableBeforeCommitChangesDelegate(Sh, TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }
    }
}
