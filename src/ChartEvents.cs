/*
 * Routes chart callbacks from a COM connection point to managed handlers. ChartEvents declares the
 * callbacks the event source invokes, and ChartEvents_Event exposes the same set as .NET events.
 * ChartEvents_SinkHelper implements ChartEvents by forwarding each call to the delegate field of
 * the same name. A sink's only state is its delegate fields and its cookie, and a callback whose
 * field is null returns without doing anything. Arguments, including the ref Cancel flags, reach
 * the handler unchanged, so a handler's write to Cancel is what the caller reads back.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each delegate has the same parameter list as the ChartEvents method of the same name. That
    /// lets a sink method pass its arguments through to the handler without any conversion.
    /// </summary>
    public delegate void ChartEvents_ActivateEventHandler();
    public delegate void ChartEvents_DeactivateEventHandler();
    public delegate void ChartEvents_ResizeEventHandler();
    /// <summary>
    /// Button, Shift, x and y arrive as plain ints and reach the handler exactly as the event
    /// source sent them; nothing in this file scales, checks or reinterprets them.
    /// </summary>
    public delegate void ChartEvents_MouseDownEventHandler(int Button, int Shift, int x, int y);
    public delegate void ChartEvents_MouseUpEventHandler(int Button, int Shift, int x, int y);
    public delegate void ChartEvents_MouseMoveEventHandler(int Button, int Shift, int x, int y);
    /// <summary>
    /// Cancel is passed by reference, so a handler that writes it changes the variable the COM
    /// caller passed in, and that is the only value that travels back.
    /// </summary>
    public delegate void ChartEvents_BeforeRightClickEventHandler(ref bool Cancel);
    public delegate void ChartEvents_DragPlotEventHandler();
    public delegate void ChartEvents_DragOverEventHandler();
    /// <summary>
    /// ElementID, Arg1 and Arg2 are forwarded as raw ints. This code gives them no meaning, so any
    /// interpretation belongs to the handler.
    /// </summary>
    public delegate void ChartEvents_BeforeDoubleClickEventHandler(int ElementID, int Arg1, int Arg2, ref bool Cancel);
    public delegate void ChartEvents_SelectEventHandler(int ElementID, int Arg1, int Arg2);
    public delegate void ChartEvents_SeriesChangeEventHandler(int SeriesIndex, int PointIndex);
    public delegate void ChartEvents_CalculateEventHandler();
    public delegate void ChartEvents_RemoteResizeEventHandler();
    public delegate void ChartEvents_RemoteSeriesChangeEventHandler(int SeriesIndex, int PointIndex);

    /// <summary>
    /// Source interface of the ChartEvents connection point: its IID is the one that
    /// ChartEvents_EventProvider.Init looks up, and the event source calls these methods on
    /// every advised sink.
    /// </summary>
    [Guid("0002440F-0000-0000-C000-000000000046")]
    public interface ChartEvents
    {
        /// <summary>
        /// Members are laid out in declaration order, which fixes the slot each callback occupies
        /// when COM calls through the interface. Reordering or inserting a member moves every later
        /// slot.
        /// </summary>
        void Activate();
        void Deactivate();
        void Resize();
        void MouseDown(int Button, int Shift, int x, int y);
        void MouseUp(int Button, int Shift, int x, int y);
        void MouseMove(int Button, int Shift, int x, int y);
        void BeforeRightClick(ref bool Cancel);
        void DragPlot();
        void DragOver();
        void BeforeDoubleClick(int ElementID, int Arg1, int Arg2, ref bool Cancel);
        void Select(int ElementID, int Arg1, int Arg2);
        void SeriesChange(int SeriesIndex, int PointIndex);
        void Calculate();
        void RemoteResize();
        void RemoteSeriesChange(int SeriesIndex, int PointIndex);
    }

    /// <summary>
    /// The events a caller subscribes to. The runtime reads ComEventInterface to create the
    /// internal ChartEvents_EventProvider, which implements these events.
    /// </summary>
    [ComEventInterface(typeof(ChartEvents), typeof(ChartEvents_EventProvider))]
    public interface ChartEvents_Event
    {
        /// <summary>
        /// Each event's delegate type is also the type of the matching m_...Delegate field on
        /// ChartEvents_SinkHelper, so a handler added here can be held and invoked by a sink.
        /// </summary>
        event ChartEvents_ActivateEventHandler Activate;
        event ChartEvents_DeactivateEventHandler Deactivate;
        event ChartEvents_ResizeEventHandler Resize;
        event ChartEvents_MouseDownEventHandler MouseDown;
        event ChartEvents_MouseUpEventHandler MouseUp;
        event ChartEvents_MouseMoveEventHandler MouseMove;
        event ChartEvents_BeforeRightClickEventHandler BeforeRightClick;
        event ChartEvents_DragPlotEventHandler DragPlot;
        event ChartEvents_DragOverEventHandler DragOver;
        event ChartEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
        event ChartEvents_SelectEventHandler Select;
        event ChartEvents_SeriesChangeEventHandler SeriesChange;
        event ChartEvents_CalculateEventHandler Calculate;
        event ChartEvents_RemoteResizeEventHandler RemoteResize;
        event ChartEvents_RemoteSeriesChangeEventHandler RemoteSeriesChange;
    }

    /// <summary>
    /// COM sink for the ChartEvents interface. Each handler added through the event provider
    /// gets its own instance, so usually only one delegate field here is non-null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ChartEvents_SinkHelper : ChartEvents
    {
        /// <summary>
        /// The delegate fields are public and start null. Code holding the sink assigns the one it
        /// wants forwarded, and any field left null turns its callback into a no-op.
        /// </summary>
        public ChartEvents_ActivateEventHandler m_ActivateDelegate = null;
        public ChartEvents_DeactivateEventHandler m_DeactivateDelegate = null;
        public ChartEvents_ResizeEventHandler m_ResizeDelegate = null;
        public ChartEvents_MouseDownEventHandler m_MouseDownDelegate = null;
        public ChartEvents_MouseUpEventHandler m_MouseUpDelegate = null;
        public ChartEvents_MouseMoveEventHandler m_MouseMoveDelegate = null;
        public ChartEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate = null;
        public ChartEvents_DragPlotEventHandler m_DragPlotDelegate = null;
        public ChartEvents_DragOverEventHandler m_DragOverDelegate = null;
        public ChartEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate = null;
        public ChartEvents_SelectEventHandler m_SelectDelegate = null;
        public ChartEvents_SeriesChangeEventHandler m_SeriesChangeDelegate = null;
        public ChartEvents_CalculateEventHandler m_CalculateDelegate = null;
        public ChartEvents_RemoteResizeEventHandler m_RemoteResizeDelegate = null;
        public ChartEvents_RemoteSeriesChangeEventHandler m_RemoteSeriesChangeDelegate = null;
        /// <summary>
        /// Holds the connection cookie for this sink. Nothing in this class reads or changes it
        /// after the initializer, so it only carries the value for the code that connects and
        /// disconnects the sink.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so only code in this assembly can create sinks. The body is empty because the
        /// field initializers already leave every delegate null and the cookie at 0.
        /// </summary>
        internal ChartEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Every callback follows one pattern: test the field, then invoke it. When the field is
        /// null the call returns at once. Nothing catches an exception thrown by the handler, so it
        /// leaves this method toward the caller.
        /// </summary>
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

        public void Resize()
        {
            if (m_ResizeDelegate != null)
            {
                m_ResizeDelegate();
            }
        }

        public void MouseDown(int Button, int Shift, int x, int y)
        {
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate(Button, Shift, x, y);
            }
        }

        public void MouseUp(int Button, int Shift, int x, int y)
        {
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate(Button, Shift, x, y);
            }
        }

        public void MouseMove(int Button, int Shift, int x, int y)
        {
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate(Button, Shift, x, y);
            }
        }

        /// <summary>
        /// With no handler set, Cancel is left exactly as the caller passed it.
        /// </summary>
        public void BeforeRightClick(ref bool Cancel)
        {
            if (m_BeforeRightClickDelegate != null)
            {
                // If the field holds several handlers, each runs in turn on the same ref Cancel,
                // so a later handler sees, and can overwrite, an earlier one's value.
                m_BeforeRightClickDelegate(ref Cancel);
            }
        }

        public void DragPlot()
        {
            if (m_DragPlotDelegate != null)
            {
                m_DragPlotDelegate();
            }
        }

        public void DragOver()
        {
            if (m_DragOverDelegate != null)
            {
                m_DragOverDelegate();
            }
        }

        public void BeforeDoubleClick(int ElementID, int Arg1, int Arg2, ref bool Cancel)
        {
            if (m_BeforeDoubleClickDelegate != null)
            {
                // The three ints are passed by value; only Cancel can carry a result back to the
                // caller.
                m_BeforeDoubleClickDelegate(ElementID, Arg1, Arg2, ref Cancel);
            }
        }

        public void Select(int ElementID, int Arg1, int Arg2)
        {
            if (m_SelectDelegate != null)
            {
                m_SelectDelegate(ElementID, Arg1, Arg2);
            }
        }

        public void SeriesChange(int SeriesIndex, int PointIndex)
        {
            if (m_SeriesChangeDelegate != null)
            {
                // SeriesIndex and PointIndex are passed unchanged, with no range check.
                m_SeriesChangeDelegate(SeriesIndex, PointIndex);
            }
        }

        public void Calculate()
        {
            if (m_CalculateDelegate != null)
            {
                m_CalculateDelegate();
            }
        }

        public void RemoteResize()
        {
            if (m_RemoteResizeDelegate != null)
            {
                m_RemoteResizeDelegate();
            }
        }

        public void RemoteSeriesChange(int SeriesIndex, int PointIndex)
        {
            if (m_RemoteSeriesChangeDelegate != null)
            {
                // Same forwarding as SeriesChange but through its own field, so a handler for one
                // of these two callbacks never receives the other.
                m_RemoteSeriesChangeDelegate(SeriesIndex, PointIndex);
            }
        }
    }
}
