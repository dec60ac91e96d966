// A stand-in for the character server, a COM server that cannot run here. It is the server object
// handed to the event provider: a connection point container whose one connection point keeps the
// advised sinks, and which raises events by calling every sink advised at that moment.
namespace Stubs
{
	/// <summary>
	/// The server object. The container itself is a plain managed object; the connection point
	/// that it hands out is a COM object, because the provider releases it with
	/// Marshal.ReleaseComObject.
	/// </summary>
	public sealed class CharacterServer : System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
	{
		private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		private const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);
		private readonly Stubs.CharacterServer.ConnectionPoint m_ConnectionPoint = new
			Stubs.CharacterServer.ConnectionPoint();
		/// <summary>
		/// Calls one _AgentEvents method on every sink advised at this moment, as the server raises
		/// an event.
		/// </summary>
		public void Raise(System.Action<AgentObjects._AgentEvents> call)
		{
			AgentObjects._AgentEvents[] sinks;
			lock (m_ConnectionPoint.m_Sinks)
			{
				sinks = new AgentObjects._AgentEvents[m_ConnectionPoint.m_Sinks.Count];
				m_ConnectionPoint.m_Sinks.Values.CopyTo(sinks, 0);
			}
			foreach (AgentObjects._AgentEvents sink in sinks)
			{
				call(sink);
			}
		}
		/// <summary>
		/// Gives the connection point of the events interface, each time as a new COM object; any
		/// other IID fails with CONNECT_E_NOCONNECTION.
		/// </summary>
		public void FindConnectionPoint(ref System.Guid riid, out
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP)
		{
			if (riid != typeof(AgentObjects._AgentEvents).GUID)
			{
				throw new System.Runtime.InteropServices.COMException("No such connection point."
					, CONNECT_E_NOCONNECTION);
			}
			ppCP = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)Stubs.CharacterServer.ComObject.Wrap(
				m_ConnectionPoint);
		}
		public void EnumConnectionPoints(out System.Runtime.InteropServices.ComTypes.IEnumConnectionPoints
			ppEnum)
		{
			throw new System.NotImplementedException();
		}
		/// <summary>
		/// The managed connection point: it keeps each advised sink under its own cookie.
		/// </summary>
		private sealed class ConnectionPoint : System.Runtime.InteropServices.ComTypes.IConnectionPoint
		{
			internal readonly System.Collections.Generic.SortedDictionary<int, AgentObjects._AgentEvents>
				m_Sinks = new System.Collections.Generic.SortedDictionary<int, AgentObjects._AgentEvents>();
			private int m_LastCookie;
			public void Advise(object pUnkSink, out int pdwCookie)
			{
				AgentObjects._AgentEvents sink = pUnkSink as AgentObjects._AgentEvents;
				if (sink == null)
				{
					throw new System.Runtime.InteropServices.COMException(
						"The sink does not implement the events interface.", CONNECT_E_CANNOTCONNECT);
				}
				lock (m_Sinks)
				{
					pdwCookie = ++m_LastCookie;
					m_Sinks.Add(pdwCookie, sink);
				}
			}
			public void Unadvise(int dwCookie)
			{
				lock (m_Sinks)
				{
					if (!m_Sinks.Remove(dwCookie))
					{
						throw new System.Runtime.InteropServices.COMException("No such cookie.", CONNECT_E_NOCONNECTION
							);
					}
				}
			}
			public void GetConnectionInterface(out System.Guid pIID)
			{
				throw new System.NotImplementedException();
			}
			public void GetConnectionPointContainer(out
				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ppCPC)
			{
				throw new System.NotImplementedException();
			}
			public void EnumConnections(out System.Runtime.InteropServices.ComTypes.IEnumConnections ppEnum)
			{
				throw new System.NotImplementedException();
			}
		}
		/// <summary>
		/// Makes a runtime-callable wrapper over a managed object: a small IUnknown of its own whose
		/// QueryInterface answers for IUnknown itself and forwards every other IID to the managed
		/// object. Its block holds the vtable pointer, the managed object's IUnknown and the count.
		/// </summary>
		private static class ComObject
		{
			[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention
				.StdCall)]
			private delegate int QueryInterfaceFunction(System.IntPtr pThis, ref System.Guid riid, out System.IntPtr
				ppvObject);
			[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention
				.StdCall)]
			private delegate int CountFunction(System.IntPtr pThis);
			private static readonly System.Guid IID_IUnknown = new System.Guid("00000000-0000-0000-C000-000000000046"
				);
			// The runtime may make the last Release from a finalizer, even at exit, so the
			// delegates behind the vtable live as long as the program.
			private static readonly Stubs.CharacterServer.ComObject.QueryInterfaceFunction s_QueryInterface =
				QueryInterface;
			private static readonly Stubs.CharacterServer.ComObject.CountFunction s_AddRef = AddRef;
			private static readonly Stubs.CharacterServer.ComObject.CountFunction s_Release = Release;
			private static readonly System.IntPtr s_pVtable = CreateVtable();
			private static System.IntPtr CreateVtable()
			{
				System.IntPtr pVtable = System.Runtime.InteropServices.Marshal.AllocHGlobal(3 * System.IntPtr.Size);
				System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr[] { System.Runtime.InteropServices.Marshal
					.GetFunctionPointerForDelegate(s_QueryInterface), System.Runtime.InteropServices.Marshal
					.GetFunctionPointerForDelegate(s_AddRef), System.Runtime.InteropServices.Marshal
					.GetFunctionPointerForDelegate(s_Release) }, 0, pVtable, 3);
				return pVtable;
			}
			internal static object Wrap(object managed)
			{
				System.IntPtr pThis = System.Runtime.InteropServices.Marshal.AllocHGlobal(3 * System.IntPtr.Size);
				System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr[] { s_pVtable, System.Runtime.InteropServices.Marshal
					.GetIUnknownForObject(managed), (System.IntPtr)1 }, 0, pThis, 3);
				// The wrapper takes its own reference, and this one is dropped.
				object wrapper = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(pThis);
				Release(pThis);
				return wrapper;
			}
			private static int QueryInterface(System.IntPtr pThis, ref System.Guid riid, out System.IntPtr ppvObject)
			{
				if (riid == IID_IUnknown)
				{
					AddRef(pThis);
					ppvObject = pThis;
					return 0;
				}
				return System.Runtime.InteropServices.Marshal.QueryInterface(System.Runtime.InteropServices.Marshal
					.ReadIntPtr(pThis, System.IntPtr.Size), ref riid, out ppvObject);
			}
			private static int AddRef(System.IntPtr pThis)
			{
				return AddToCount(pThis, 1);
			}
			private static int Release(System.IntPtr pThis)
			{
				int count = AddToCount(pThis, -1);
				if (count == 0)
				{
					System.Runtime.InteropServices.Marshal.Release(System.Runtime.InteropServices.Marshal.ReadIntPtr(
						pThis, System.IntPtr.Size));
					System.Runtime.InteropServices.Marshal.FreeHGlobal(pThis);
				}
				return count;
			}
			private static int AddToCount(System.IntPtr pThis, int delta)
			{
				int count = (int)System.Runtime.InteropServices.Marshal.ReadIntPtr(pThis, 2 * System.IntPtr.Size) + delta;
				System.Runtime.InteropServices.Marshal.WriteIntPtr(pThis, 2 * System.IntPtr.Size, (System.IntPtr)count);
				return count;
			}
		}
	}
}
