/*
 * Bridges COM connection-point events to .NET events. Each handler added to one of the
 * _AgentEvents events is wrapped in a new _AgentEvents_SinkHelper, which is advised on the
 * container's connection point for the _AgentEvents interface. The constructor takes the container
 * object. Init creates the connection point and the helper list lazily on the first add, and both
 * are torn down when the last helper is removed. Every accessor shares these three fields and
 * locks this object before touching them, so adds and removes of different events run one at a
 * time. Dispose calls Cleanup and then suppresses finalization.
 */
namespace AgentObjects
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal sealed partial class _AgentEvents_EventProvider : AgentObjects._AgentEvents_Event
		, System.IDisposable
	{
		/// <summary>
		/// Set once by the constructor from the object passed in. Init asks it for a connection
		/// point each time the provider goes from no helpers to one.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
			m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per add, in the order of the adds. Each helper carries the cookie
		/// from its Advise call, and the add accessor sets only one delegate field on it. This is
		/// null before the first add and again after the last helper is removed, and the remove
		/// accessors test for that.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null whenever no helper is advised. The add accessors treat null here as the signal to
		/// call Init, and the remove accessors set it back to null after releasing it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint
			m_ConnectionPoint;
		/// <summary>
		/// This connects to the event interface _AgentEvents, by its GUID. It runs only from an add
		/// accessor, under the lock, and only while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			// FindConnectionPoint returns the point through an out parameter. The field is
			// assigned only after the call returns, so if the call throws, m_ConnectionPoint stays
			// null and the next add tries Init again.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pIConnectionPoint = null;
			// Type.GUID reads the identifier declared on the _AgentEvents interface type. It goes
			// into a local because the COM signature takes it by reference.
			System.Guid eventsInterfaceId = typeof(AgentObjects._AgentEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out pIConnectionPoint);
			m_ConnectionPoint = pIConnectionPoint;
			// A fresh empty list goes with each new connection, so nothing from an earlier
			// connection is carried over. It is created after the connection point is stored, so a
			// failed lookup leaves the list null as well.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// ActivateInput shows the pattern every event below repeats: add wraps the handler in its
		/// own advised helper, and remove finds the first helper holding an equal handler. The
		/// events differ only in which delegate field of the helper they use.
		/// </summary>
		public event AgentObjects._AgentEvents_ActivateInputEventHandler ActivateInput
		{
			add
			{
				// All accessors of all events lock the same object because they share the three
				// fields. Without this, an add on one event could run while a remove on another
				// releases the connection point.
				lock (this)
				{
					// This is the first helper on the provider for any event, so connect before
					// advising.
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// A new helper is made on every add, even for a handler that is already
					// attached. Adding the same handler twice therefore gives two helpers, two
					// cookies and two list entries, and it takes two removes to drop both.
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					// Advise registers the helper as a sink and returns a cookie that names this
					// registration, which remove later passes to Unadvise. The delegate and list
					// entry come after Advise, so if Advise throws, nothing is listed.
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_ActivateInputDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					// Null means nothing was added yet or the last helper was already removed, and
					// then remove does nothing. A remove whose handler matches no helper also
					// leaves everything unchanged.
					if (m_aEventSinkHelpers != null)
					{
						// cnt is read once, before any RemoveAt, and is never refreshed. It stays
						// a correct loop bound because every path that removes an entry also
						// breaks.
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								// Only helpers whose ActivateInput field is set can match, so
								// helpers for other events are passed over. Delegate.Equals
								// compares target and method, so a separately created delegate for
								// the same method on the same object also matches.
								if ((null != sinkHelper.m_ActivateInputDelegate) && sinkHelper.
									m_ActivateInputDelegate.Equals(value))
								{
									// The first matching helper leaves the list before its
									// registration is ended with the cookie saved at add time. Any
									// later duplicate of the same handler stays advised.
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// cnt is the count before this removal, so 1 < cnt means other
									// helpers, for this or any event, are still listed and the
									// connection must stay. For example, with one Click helper and
									// one Hide helper, cnt is 2, so removing Click breaks here and
									// Hide stays advised.
									if (1 < cnt)
									{
										break;
									}
									// This is reached only when the removed helper was the sole
									// entry (cnt was 1). The wrapper's reference on the connection
									// point is released and both fields are cleared, so the next
									// add of any event runs Init and gets a new list.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// DeactivateInput stores its handler in m_DeactivateInputDelegate, and its remove looks
		/// only at helpers whose DeactivateInput field is set.
		/// </summary>
		public event AgentObjects._AgentEvents_DeactivateInputEventHandler DeactivateInput
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					// The cookie is written to the helper before the helper is listed, so every
					// listed helper holds the cookie a later Unadvise needs.
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_DeactivateInputDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_DeactivateInputDelegate) && sinkHelper.
									m_DeactivateInputDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// Click handlers go into m_ClickDelegate. The teardown test counts helpers of all events
		/// together, so removing a Click handler ends the connection only if no other event has a
		/// helper.
		/// </summary>
		public event AgentObjects._AgentEvents_ClickEventHandler Click
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_ClickDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_ClickDelegate) && sinkHelper.m_ClickDelegate.Equals(value
									))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									// Unadvise uses this helper's own cookie, so only the
									// registration made when this handler was added ends. Other
									// registrations of the same handler are untouched.
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// DblClick keeps its handler in m_DblClickDelegate. Helpers of all events share one list,
		/// so index i here also steps over helpers belonging to other events.
		/// </summary>
		public event AgentObjects._AgentEvents_DblClickEventHandler DblClick
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_DblClickDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_DblClickDelegate) && sinkHelper.m_DblClickDelegate.Equals
									(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// DragStart uses m_DragStartDelegate. For example, after handler h is added twice the list
		/// holds two DragStart helpers. One remove takes out the first of them, sees cnt as 2,
		/// breaks, and the second stays advised.
		/// </summary>
		public event AgentObjects._AgentEvents_DragStartEventHandler DragStart
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_DragStartDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_DragStartDelegate) && sinkHelper.
									m_DragStartDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// DragComplete uses m_DragCompleteDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_DragCompleteEventHandler DragComplete
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					// If value is null, the helper is still advised and listed. No remove can ever
					// match it, because every remove requires a non-null stored delegate.
					sinkHelper.m_DragCompleteDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								// A null value matches nothing here: a stored delegate is never
								// equal to null.
								if ((null != sinkHelper.m_DragCompleteDelegate) && sinkHelper.
									m_DragCompleteDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// Show stores into m_ShowDelegate. The null check below triggers Init on the first add of
		/// any event, not only Show.
		/// </summary>
		public event AgentObjects._AgentEvents_ShowEventHandler Show
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_ShowDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_ShowDelegate) && sinkHelper.m_ShowDelegate
									.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// Hide handlers live in m_HideDelegate. A Hide remove releases the connection only when
		/// its helper was the last entry, so no other event can lose a live registration that way.
		/// </summary>
		public event AgentObjects._AgentEvents_HideEventHandler Hide
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_HideDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_HideDelegate) && sinkHelper.m_HideDelegate
									.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// RequestStart uses m_RequestStartDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_RequestStartEventHandler RequestStart
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_RequestStartDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							// The do-while starts at index 0 and stops at the first match or after
							// checking cnt entries, whichever comes first. The 0 < cnt test above
							// keeps it from reading an empty list.
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_RequestStartDelegate) && sinkHelper.
									m_RequestStartDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// RequestComplete uses m_RequestCompleteDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_RequestCompleteEventHandler RequestComplete
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_RequestCompleteDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_RequestCompleteDelegate) && sinkHelper.
									m_RequestCompleteDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									// ReleaseComObject drops the runtime wrapper's reference on
									// the connection point. Clearing the field right after means
									// later accessors see null instead of calling through the
									// released wrapper.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// Restart stores its handler in m_RestartDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_RestartEventHandler Restart
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					// Advise runs while the lock is held, so a remove on another thread cannot
					// release the connection point between the null check above and this call.
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_RestartDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_RestartDelegate) && sinkHelper.m_RestartDelegate
									.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// Shutdown uses m_ShutdownDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_ShutdownEventHandler Shutdown
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_ShutdownDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_ShutdownDelegate) && sinkHelper.
									m_ShutdownDelegate.Equals(value))
								{
									// RemoveAt shifts later entries down by one index. The loop
									// stops right after, so no entry is skipped and no index past
									// the shrunken end is read.
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// Bookmark stores into m_BookmarkDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_BookmarkEventHandler Bookmark
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_BookmarkDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					// Testing the list instead of the connection point is enough, because Init
					// sets both and the last remove clears both.
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_BookmarkDelegate) && sinkHelper.
									m_BookmarkDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// Command handlers are kept in m_CommandDelegate. Each add, including one repeated with
		/// the same handler, adds one list entry.
		/// </summary>
		public event AgentObjects._AgentEvents_CommandEventHandler Command
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_CommandDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_CommandDelegate) && sinkHelper.
									m_CommandDelegate.Equals(value))
								{
									// The list entry goes before Unadvise, so the list no longer
									// holds this helper once its registration ends.
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// IdleStart uses m_IdleStartDelegate. Its remove ignores helpers added through any other
		/// event, even if they hold an equal delegate object.
		/// </summary>
		public event AgentObjects._AgentEvents_IdleStartEventHandler IdleStart
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_IdleStartDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_IdleStartDelegate) && sinkHelper.
									m_IdleStartDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// IdleComplete stores into m_IdleCompleteDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_IdleCompleteEventHandler IdleComplete
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_IdleCompleteDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_IdleCompleteDelegate) && sinkHelper
									.m_IdleCompleteDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// For example, with three helpers of any events, cnt is 3, so
									// after this removal two remain and the connection is kept.
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// Move uses m_MoveDelegate. Like every event here, Move's add and remove both hold the
		/// lock for the whole operation, including the COM calls.
		/// </summary>
		public event AgentObjects._AgentEvents_MoveEventHandler Move
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_MoveDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_MoveDelegate) && sinkHelper.m_MoveDelegate
									.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// Size stores its handler in m_SizeDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_SizeEventHandler Size
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_SizeDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_SizeDelegate) && sinkHelper.m_SizeDelegate
									.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									// This branch runs only for a Size helper that was alone in
									// the list; the fields are cleared so that a later add of any
									// event reconnects.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// BalloonShow uses m_BalloonShowDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_BalloonShowEventHandler BalloonShow
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_BalloonShowDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_BalloonShowDelegate) && sinkHelper.
									m_BalloonShowDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// BalloonHide uses m_BalloonHideDelegate. The first add on a provider with no helpers
		/// creates both the connection point and the list through Init.
		/// </summary>
		public event AgentObjects._AgentEvents_BalloonHideEventHandler BalloonHide
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_BalloonHideDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_BalloonHideDelegate) && sinkHelper.
									m_BalloonHideDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// HelpComplete stores into m_HelpCompleteDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_HelpCompleteEventHandler HelpComplete
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_HelpCompleteDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_HelpCompleteDelegate) && sinkHelper
									.m_HelpCompleteDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									// With cnt equal to 1, the list is now empty, so the
									// connection point is released instead of being kept for a
									// list with no helpers.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// ListenStart uses m_ListenStartDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_ListenStartEventHandler ListenStart
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_ListenStartDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_ListenStartDelegate) && sinkHelper.
									m_ListenStartDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// ListenComplete stores its handler in m_ListenCompleteDelegate. Its remove picks the
		/// lowest-index helper holding an equal ListenComplete handler.
		/// </summary>
		public event AgentObjects._AgentEvents_ListenCompleteEventHandler ListenComplete
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_ListenCompleteDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_ListenCompleteDelegate) && sinkHelper
									.m_ListenCompleteDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// DefaultCharacterChange uses m_DefaultCharacterChangeDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_DefaultCharacterChangeEventHandler DefaultCharacterChange
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_DefaultCharacterChangeDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								// The stored delegate is checked for null before Equals is called
								// on it, because helpers of other events leave this field unset.
								if ((null != sinkHelper.m_DefaultCharacterChangeDelegate)
									 && sinkHelper.m_DefaultCharacterChangeDelegate.Equals(value
									))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// AgentPropertyChange keeps its handler in m_AgentPropertyChangeDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_AgentPropertyChangeEventHandler AgentPropertyChange
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_AgentPropertyChangeDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_AgentPropertyChangeDelegate)
									 && sinkHelper.m_AgentPropertyChangeDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// ActiveClientChange uses m_ActiveClientChangeDelegate.
		/// </summary>
		public event AgentObjects._AgentEvents_ActiveClientChangeEventHandler ActiveClientChange
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					AgentObjects._AgentEvents_SinkHelper sinkHelper = new AgentObjects._AgentEvents_SinkHelper
						();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_ActiveClientChangeDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						int i = 0;
						if (0 < cnt)
						{
							do
							{
								AgentObjects._AgentEvents_SinkHelper sinkHelper = (AgentObjects._AgentEvents_SinkHelper
									)m_aEventSinkHelpers[i];
								if ((null != sinkHelper.m_ActiveClientChangeDelegate) && 
									sinkHelper.m_ActiveClientChangeDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (1 < cnt)
									{
										break;
									}
									// After this release, the list field is null too, so a remove
									// of any event returns without looking until an add
									// reconnects.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
							}
							while (++i < cnt);
						}
					}
				}
			}
		}
		/// <summary>
		/// The cast throws InvalidCastException if the object does not expose
		/// IConnectionPointContainer. No connection is made here; that waits for the first add.
		/// </summary>
		public _AgentEvents_EventProvider(object ContainerObject)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
				)ContainerObject;
		}
		public void Dispose()
		{
			// Cleanup runs first, then GC.SuppressFinalize tells the runtime not to call a
			// finalizer on this object.
			Cleanup();
			System.GC.SuppressFinalize(this);
		}
	}
}
