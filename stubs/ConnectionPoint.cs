// Stand-in for a connection point of the application's event source, shaped as a COM object:
// a block of unmanaged memory whose first word points at a table of function pointers, so that
// Marshal.GetObjectForIUnknown makes a runtime wrapper of it, calls through the wrapper land here,
// and Marshal.ReleaseComObject, which the providers call, accepts it.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    internal sealed class ConnectionPoint
    {
        private const int S_OK = 0;
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Guid IID_IConnectionPoint = new Guid("B196B286-BAB4-101A-B69C-00AA00341D07");

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int QueryInterfaceCall(IntPtr self, ref Guid riid, out IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int SelfCall(IntPtr self);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int PointerCall(IntPtr self, IntPtr argument);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int AdviseCall(IntPtr self, IntPtr pUnkSink, out int pdwCookie);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int UnadviseCall(IntPtr self, int dwCookie);

        // The points by their unmanaged address, which every entry of the table receives as its
        // first argument. The delegates and the table live as long as the process: a collected
        // delegate's function pointer would abort it.
        private static readonly Dictionary<IntPtr, ConnectionPoint> byPointer = new Dictionary<IntPtr, ConnectionPoint>();
        private static readonly Delegate[] entries =
        {
            new QueryInterfaceCall(QueryInterface),
            new SelfCall(AddRef),
            new SelfCall(Release),
            new PointerCall(NotImplemented), // GetConnectionInterface
            new PointerCall(NotImplemented), // GetConnectionPointContainer
            new AdviseCall(Advise),
            new UnadviseCall(Unadvise),
            new PointerCall(NotImplemented), // EnumConnections
        };
        private static readonly IntPtr table = MakeTable();

        private int nextCookie = 1;

        public ConnectionPoint()
        {
            Pointer = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(Pointer, table);
            lock (byPointer)
            {
                byPointer.Add(Pointer, this);
            }
        }

        public IntPtr Pointer { get; }

        public int References { get; private set; }

        /// <summary>The advised sinks by cookie; cookies only grow, so this is advise order.</summary>
        public SortedDictionary<int, object> Sinks { get; } = new SortedDictionary<int, object>();

        private static IntPtr MakeTable()
        {
            IntPtr block = Marshal.AllocHGlobal(IntPtr.Size * entries.Length);
            for (int i = 0; i < entries.Length; i++)
            {
                Marshal.WriteIntPtr(block, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(entries[i]));
            }
            return block;
        }

        private static ConnectionPoint Of(IntPtr self)
        {
            lock (byPointer)
            {
                return byPointer[self];
            }
        }

        private static int QueryInterface(IntPtr self, ref Guid riid, out IntPtr ppv)
        {
            if (riid == IID_IUnknown || riid == IID_IConnectionPoint)
            {
                Of(self).References++;
                ppv = self;
                return S_OK;
            }
            ppv = IntPtr.Zero;
            return E_NOINTERFACE;
        }

        private static int AddRef(IntPtr self)
        {
            return ++Of(self).References;
        }

        private static int Release(IntPtr self)
        {
            return --Of(self).References;
        }

        private static int Advise(IntPtr self, IntPtr pUnkSink, out int pdwCookie)
        {
            ConnectionPoint point = Of(self);
            pdwCookie = point.nextCookie++;
            point.Sinks.Add(pdwCookie, Marshal.GetObjectForIUnknown(pUnkSink));
            return S_OK;
        }

        private static int Unadvise(IntPtr self, int dwCookie)
        {
            return Of(self).Sinks.Remove(dwCookie) ? S_OK : EventSource.CONNECT_E_NOCONNECTION;
        }

        private static int NotImplemented(IntPtr self, IntPtr argument)
        {
            return E_NOTIMPL;
        }
    }
}
