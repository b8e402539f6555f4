namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    public delegate void OLEObjectEvents_GotFocusEventHandler();
    public delegate void OLEObjectEvents_LostFocusEventHandler();

    /// <summary>
    /// Source interface of the OLEObjectEvents connection point: its IID is the one that
    /// OLEObjectEvents_EventProvider.Init looks up, and the event source calls these methods on
    /// every advised sink.
    /// </summary>
    [Guid("00024410-0000-0000-C000-000000000046")]
    public interface OLEObjectEvents
    {
        void GotFocus();
        void LostFocus();
    }

    /// <summary>
    /// The events a caller subscribes to. The runtime reads ComEventInterface to create the
    /// internal OLEObjectEvents_EventProvider, which implements these events.
    /// </summary>
    [ComEventInterface(typeof(OLEObjectEvents), typeof(OLEObjectEvents_EventProvider))]
    public interface OLEObjectEvents_Event
    {
        event OLEObjectEvents_GotFocusEventHandler GotFocus;
        event OLEObjectEvents_LostFocusEventHandler LostFocus;
    }

    /// <summary>
    /// COM sink for the OLEObjectEvents interface. Each handler added through the event provider
    /// gets its own instance, so usually only one delegate field here is non-null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class OLEObjectEvents_SinkHelper : OLEObjectEvents
    {
        public OLEObjectEvents_GotFocusEventHandler m_GotFocusDelegate = null;
        public OLEObjectEvents_LostFocusEventHandler m_LostFocusDelegate = null;
        public int m_dwCookie = 0;

        internal OLEObjectEvents_SinkHelper()
        {
        }

        public void GotFocus()
        {
            if (m_GotFocusDelegate != null)
            {
                m_GotFocusDelegate();
            }
        }

        public void LostFocus()
        {
            if (m_LostFocusDelegate != null)
            {
                m_LostFocusDelegate();
            }
        }
    }
}
