namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    public delegate void RefreshEvents_AfterRefreshEventHandler(bool Success);
    public delegate void RefreshEvents_BeforeRefreshEventHandler(ref bool Cancel);

    /// <summary>
    /// Source interface of the RefreshEvents connection point: its IID is the one that
    /// RefreshEvents_EventProvider.Init looks up, and the event source calls these methods on
    /// every advised sink.
    /// </summary>
    [Guid("0002441B-0000-0000-C000-000000000046")]
    public interface RefreshEvents
    {
        void AfterRefresh(bool Success);
        void BeforeRefresh(ref bool Cancel);
    }

    /// <summary>
    /// The events a caller subscribes to. The runtime reads ComEventInterface to create the
    /// internal RefreshEvents_EventProvider, which implements these events.
    /// </summary>
    [ComEventInterface(typeof(RefreshEvents), typeof(RefreshEvents_EventProvider))]
    public interface RefreshEvents_Event
    {
        event RefreshEvents_AfterRefreshEventHandler AfterRefresh;
        event RefreshEvents_BeforeRefreshEventHandler BeforeRefresh;
    }

    /// <summary>
    /// COM sink for the RefreshEvents interface. Each handler added through the event provider
    /// gets its own instance, so usually only one delegate field here is non-null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class RefreshEvents_SinkHelper : RefreshEvents
    {
        public RefreshEvents_AfterRefreshEventHandler m_AfterRefreshDelegate = null;
        public RefreshEvents_BeforeRefreshEventHandler m_BeforeRefreshDelegate = null;
        public int m_dwCookie = 0;

        internal RefreshEvents_SinkHelper()
        {
        }

        public void AfterRefresh(bool Success)
        {
            if (m_AfterRefreshDelegate != null)
            {
                m_AfterRefreshDelegate(Success);
            }
        }

        public void BeforeRefresh(ref bool Cancel)
        {
            if (m_BeforeRefreshDelegate != null)
            {
                m_BeforeRefreshDelegate(ref Cancel);
            }
        }
    }
}
