// Stand-in for the spreadsheet application's event source, and for the COM runtime's part in
// reaching it: no such application, and no COM, runs here. It serves the connection points of the
// six source interfaces as COM-shaped objects (see ConnectionPoint.cs), creates the event
// providers as the runtime does for a wrapper, and calls the advised sinks when asked to.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using Microsoft.Office.Interop.Excel;

    public sealed class EventSource : IConnectionPointContainer
    {
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly HashSet<Guid> served;
        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();
        private readonly Dictionary<Type, object> providers = new Dictionary<Type, object>();

        /// <summary>
        /// Serves the connection points of the given source interfaces, or of all six when none
        /// are given.
        /// </summary>
        public EventSource(params Type[] sourceInterfaces)
        {
            if (sourceInterfaces.Length == 0)
            {
                sourceInterfaces = new[] { typeof(AppEvents), typeof(WorkbookEvents), typeof(DocEvents), typeof(ChartEvents), typeof(OLEObjectEvents), typeof(RefreshEvents) };
            }
            served = new HashSet<Guid>(sourceInterfaces.Select(type => type.GUID));
        }

        /// <summary>How many times FindConnectionPoint was called, for any IID.</summary>
        public int Lookups { get; private set; }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            Lookups++;
            if (!served.Contains(riid))
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            if (!points.TryGetValue(riid, out ConnectionPoint point))
            {
                point = new ConnectionPoint();
                points.Add(riid, point);
            }
            ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(point.Pointer);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Calls every sink advised on the point of source interface T, in advise order.
        /// </summary>
        public void Raise<T>(Action<T> call)
        {
            foreach (object sink in Sinks<T>())
            {
                call((T)sink);
            }
        }

        /// <summary>
        /// What the runtime does for a wrapper: finds T's provider through [ComEventInterface],
        /// creates it once with this source as its container, and hands it out as T.
        /// </summary>
        public T Events<T>()
        {
            if (!providers.TryGetValue(typeof(T), out object provider))
            {
                var attribute = (ComEventInterfaceAttribute)typeof(T).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
                provider = Activator.CreateInstance(attribute.EventProvider, this);
                providers.Add(typeof(T), provider);
            }
            return (T)provider;
        }

        /// <summary>The sinks advised on the point of source interface T, in advise order (a copy).</summary>
        public List<object> Sinks<T>()
        {
            return points.TryGetValue(typeof(T).GUID, out ConnectionPoint point) ? point.Sinks.Values.ToList() : new List<object>();
        }

        /// <summary>The reference count of the point of source interface T (0 before it is made).</summary>
        public int References<T>()
        {
            return points.TryGetValue(typeof(T).GUID, out ConnectionPoint point) ? point.References : 0;
        }
    }
}
