namespace AgentObjects.Tests
{
	/// <summary>
	/// Drives the event provider as a caller's runtime makes it, from the ComEventInterface attribute
	/// of _AgentEvents_Event, over the character server's stand-in in stubs/.
	/// </summary>
	public class EventProviderTests
	{
		private readonly Stubs.CharacterServer m_Server = new Stubs.CharacterServer();
		private readonly AgentObjects.Tests.EventProviderTests.Container m_Container;
		/// <summary>
		/// Lines appear in delivery order, so an assertion on the list checks both which handlers
		/// ran and in what order.
		/// </summary>
		private readonly System.Collections.Generic.List<string> m_Delivered = new System.Collections.Generic.List<
			string>();
		public EventProviderTests()
		{
			m_Container = new AgentObjects.Tests.EventProviderTests.Container(m_Server);
		}
		private static AgentObjects._AgentEvents_Event CreateProvider(object server)
		{
			System.Runtime.InteropServices.ComEventInterfaceAttribute attribute =
				(System.Runtime.InteropServices.ComEventInterfaceAttribute)System.Attribute.GetCustomAttribute(
				typeof(AgentObjects._AgentEvents_Event), typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute
				));
			// Activator passes the server as the provider's constructor argument. An exception
			// from that constructor comes back wrapped in TargetInvocationException.
			return (AgentObjects._AgentEvents_Event)System.Activator.CreateInstance(attribute.EventProvider
				, server);
		}
		private AgentObjects._AgentEvents_ClickEventHandler ClickHandler(string name)
		{
			// Each line reads name, event, then the five arguments; handler "a" on RaiseClick
			// gives "a Click Pip 1 0 10 20".
			return (CharacterID, Button, Shift, x, y) => m_Delivered.Add(string.Format("{0} Click {1} {2} {3} {4} {5}"
				, name, CharacterID, Button, Shift, x, y));
		}
		private void RaiseClick()
		{
			m_Server.Raise(sink => sink.Click("Pip", 1, 0, 10, 20));
		}
		/// <summary>
		/// The provider has released the connection point that it was given last exactly once: only
		/// the reference that Container added is left.
		/// </summary>
		private void AssertReleased()
		{
			// ReleaseComObject returns the count left on the wrapper. Container added one and the
			// provider's release took one, so 0 is expected; a provider that never released would
			// leave 1 here.
			Xunit.Assert.Equal(0, System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Container
				.m_LastConnectionPoint));
		}
		[Xunit.Fact]
		public void ProviderOverAnObjectThatIsNoContainerThrowsInvalidCast()
		{
			System.Reflection.TargetInvocationException e = Xunit.Assert.Throws<
				System.Reflection.TargetInvocationException>(() => CreateProvider(new object()));
			// The inner exception is expected to be an InvalidCastException, because a plain
			// object is not a connection point container.
			Xunit.Assert.IsType<System.InvalidCastException>(e.InnerException);
		}
		[Xunit.Fact]
		public void EachHandlerGetsTheArgumentsOfItsOwnEvent()
		{
			AgentObjects._AgentEvents_Event events = CreateProvider(m_Server);
			events.Click += ClickHandler("a");
			events.Hide += (CharacterID, Cause) => m_Delivered.Add(string.Format("Hide {0} {1}", CharacterID
				, Cause));
			RaiseClick();
			m_Server.Raise(sink => sink.Hide("Pip", 3));
			// Show has no handler, so it adds nothing and the list keeps two lines.
			m_Server.Raise(sink => sink.Show("Pip", 3));
			Xunit.Assert.Equal(new[] { "a Click Pip 1 0 10 20", "Hide Pip 3" }, m_Delivered);
		}
		[Xunit.Fact]
		public void DetachEndsOnlyItsOwnSubscriptionAndTheLastReleasesTheConnection()
		{
			AgentObjects._AgentEvents_Event events = CreateProvider(m_Container);
			AgentObjects._AgentEvents_ClickEventHandler a = ClickHandler("a");
			AgentObjects._AgentEvents_ClickEventHandler b = ClickHandler("b");
			events.Click += a;
			events.Click += b;
			events.Click -= a;
			RaiseClick();
			Xunit.Assert.Equal(new[] { "b Click Pip 1 0 10 20" }, m_Delivered);
			events.Click -= b;
			// Removing the last handler is expected to release the connection point.
			AssertReleased();
			events.Click += a;
			RaiseClick();
			// Two lookups show that the new add found the connection point again instead of
			// reusing the released one.
			Xunit.Assert.Equal(2, m_Container.m_Finds);
			Xunit.Assert.Equal(new[] { "b Click Pip 1 0 10 20", "a Click Pip 1 0 10 20" }, m_Delivered);
		}
		[Xunit.Fact]
		public void DisposeEndsEverySubscriptionAndReleasesTheConnection()
		{
			AgentObjects._AgentEvents_Event events = CreateProvider(m_Container);
			events.Click += ClickHandler("a");
			events.Hide += (CharacterID, Cause) => m_Delivered.Add("Hide");
			((System.IDisposable)events).Dispose();
			AssertReleased();
			RaiseClick();
			m_Server.Raise(sink => sink.Hide("Pip", 3));
			Xunit.Assert.Empty(m_Delivered);
			events.Click += ClickHandler("b");
			RaiseClick();
			Xunit.Assert.Equal(2, m_Container.m_Finds);
			Xunit.Assert.Equal(new[] { "b Click Pip 1 0 10 20" }, m_Delivered);
		}
		[Xunit.Fact]
		public void HandlerAttachedTwiceRunsTwiceAndIsDetachedOnceAtATime()
		{
			AgentObjects._AgentEvents_Event events = CreateProvider(m_Container);
			AgentObjects._AgentEvents_ClickEventHandler a = ClickHandler("a");
			events.Click += a;
			// The same delegate added twice counts as two subscriptions. One click gives two
			// lines, then each removal takes away one, so the count goes 2, then 3, then stays at
			// 3.
			events.Click += a;
			RaiseClick();
			Xunit.Assert.Equal(2, m_Delivered.Count);
			events.Click -= a;
			RaiseClick();
			Xunit.Assert.Equal(3, m_Delivered.Count);
			events.Click -= a;
			RaiseClick();
			Xunit.Assert.Equal(3, m_Delivered.Count);
			AssertReleased();
		}
		[Xunit.Fact]
		public void DetachingAHandlerNeverAttachedChangesNothing()
		{
			AgentObjects._AgentEvents_Event events = CreateProvider(m_Container);
			events.Click -= ClickHandler("a");
			events.Click += ClickHandler("a");
			events.Click -= ClickHandler("b");
			events.Hide -= (CharacterID, Cause) => { };
			RaiseClick();
			Xunit.Assert.Equal(new[] { "a Click Pip 1 0 10 20" }, m_Delivered);
			// One lookup shows that removing handlers never attached is expected not to connect.
			Xunit.Assert.Equal(1, m_Container.m_Finds);
		}
		[Xunit.Fact]
		public void AttachAfterAFailedConnectConnectsAgain()
		{
			AgentObjects._AgentEvents_Event events = CreateProvider(m_Container);
			m_Container.m_FailNext = true;
			// The failed lookup must surface as a COMException from the add and leave no
			// connection behind, so the next add connects afresh.
			Xunit.Assert.Throws<System.Runtime.InteropServices.COMException>(() => events.Click += ClickHandler(
				"a"));
			events.Click += ClickHandler("b");
			RaiseClick();
			Xunit.Assert.Equal(new[] { "b Click Pip 1 0 10 20" }, m_Delivered);
		}
		/// <summary>
		/// A server object that hands on to the stand-in, counts the connection points found, keeps
		/// a reference of its own to the last one, and fails the next lookup when told to.
		/// </summary>
		private sealed class Container : System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
		{
			private readonly Stubs.CharacterServer m_Server;
			internal int m_Finds;
			internal bool m_FailNext;
			internal System.Runtime.InteropServices.ComTypes.IConnectionPoint m_LastConnectionPoint;
			internal Container(Stubs.CharacterServer server)
			{
				m_Server = server;
			}
			public void FindConnectionPoint(ref System.Guid riid, out
				System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP)
			{
				if (m_FailNext)
				{
					m_FailNext = false;
					throw new System.Runtime.InteropServices.COMException("Lookup failed.", unchecked((int)0x80004005
						));
				}
				m_Server.FindConnectionPoint(ref riid, out ppCP);
				// The wrapper counts one more reference, which AssertReleased drops.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(ppCP);
				// GetObjectForIUnknown on that pointer gives back the same wrapper and adds to its
				// count. Release then drops the pointer's own reference taken by
				// GetIUnknownForObject.
				System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(pUnk);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				// Only the last connection point is kept, so AssertReleased checks the one from
				// the latest lookup.
				m_LastConnectionPoint = ppCP;
				m_Finds++;
			}
			public void EnumConnectionPoints(out System.Runtime.InteropServices.ComTypes.IEnumConnectionPoints
				ppEnum)
			{
				throw new System.NotImplementedException();
			}
		}
	}
}
