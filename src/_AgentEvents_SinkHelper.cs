/*
 * Turns calls on the events interface into calls on .NET delegates. When the server raises an
 * event, it calls that method on every advised instance. An instance made for one handler
 * therefore also receives the 25 events it was not made for, and it must ignore them. Cleanup
 * walks these instances and hands each one's m_dwCookie back to Unadvise, so the cookie from
 * Advise has to be kept for the life of the subscription.
 */
namespace AgentObjects
{
	/// <summary>
	/// The sink that each add of the event provider creates and advises. Add sets m_dwCookie and
	/// one delegate field, and the others stay null; each method runs its own delegate when that
	/// field is set and does nothing otherwise.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType
		.None)]
	internal sealed class _AgentEvents_SinkHelper : AgentObjects._AgentEvents
	{
		public int m_dwCookie;
		/// <summary>
		/// Public, so code outside the class such as the provider reads and sets these fields
		/// directly. A null field means this sink does not handle that event.
		/// </summary>
		public AgentObjects._AgentEvents_ActivateInputEventHandler m_ActivateInputDelegate;
		public AgentObjects._AgentEvents_DeactivateInputEventHandler m_DeactivateInputDelegate;
		public AgentObjects._AgentEvents_ClickEventHandler m_ClickDelegate;
		public AgentObjects._AgentEvents_DblClickEventHandler m_DblClickDelegate;
		public AgentObjects._AgentEvents_DragStartEventHandler m_DragStartDelegate;
		public AgentObjects._AgentEvents_DragCompleteEventHandler m_DragCompleteDelegate;
		public AgentObjects._AgentEvents_ShowEventHandler m_ShowDelegate;
		public AgentObjects._AgentEvents_HideEventHandler m_HideDelegate;
		public AgentObjects._AgentEvents_RequestStartEventHandler m_RequestStartDelegate;
		public AgentObjects._AgentEvents_RequestCompleteEventHandler m_RequestCompleteDelegate;
		public AgentObjects._AgentEvents_RestartEventHandler m_RestartDelegate;
		public AgentObjects._AgentEvents_ShutdownEventHandler m_ShutdownDelegate;
		public AgentObjects._AgentEvents_BookmarkEventHandler m_BookmarkDelegate;
		public AgentObjects._AgentEvents_CommandEventHandler m_CommandDelegate;
		public AgentObjects._AgentEvents_IdleStartEventHandler m_IdleStartDelegate;
		public AgentObjects._AgentEvents_IdleCompleteEventHandler m_IdleCompleteDelegate;
		public AgentObjects._AgentEvents_MoveEventHandler m_MoveDelegate;
		public AgentObjects._AgentEvents_SizeEventHandler m_SizeDelegate;
		public AgentObjects._AgentEvents_BalloonShowEventHandler m_BalloonShowDelegate;
		public AgentObjects._AgentEvents_BalloonHideEventHandler m_BalloonHideDelegate;
		public AgentObjects._AgentEvents_HelpCompleteEventHandler m_HelpCompleteDelegate;
		public AgentObjects._AgentEvents_ListenStartEventHandler m_ListenStartDelegate;
		public AgentObjects._AgentEvents_ListenCompleteEventHandler m_ListenCompleteDelegate;
		public AgentObjects._AgentEvents_DefaultCharacterChangeEventHandler m_DefaultCharacterChangeDelegate;
		public AgentObjects._AgentEvents_AgentPropertyChangeEventHandler m_AgentPropertyChangeDelegate;
		public AgentObjects._AgentEvents_ActiveClientChangeEventHandler m_ActiveClientChangeDelegate;
		public void ActivateInput(string CharacterID)
		{
			// The null test lets one sink sit on a connection point that raises every event.
			// Without it, an event this sink was not made for would throw NullReferenceException
			// back into the server's call.
			if (null != m_ActivateInputDelegate)
			{
				m_ActivateInputDelegate(CharacterID);
			}
		}
		public void DeactivateInput(string CharacterID)
		{
			if (null != m_DeactivateInputDelegate)
			{
				m_DeactivateInputDelegate(CharacterID);
			}
		}
		public void Click(string CharacterID, short Button, short Shift, short x, short y)
		{
			// Example: with a Click handler attached, Raise(sink => sink.Click("Pip", 1, 0, 10,
			// 20)) reaches here and calls m_ClickDelegate with the same five values in the same
			// order. A sink made for Hide skips this call.
			if (null != m_ClickDelegate)
			{
				m_ClickDelegate(CharacterID, Button, Shift, x, y);
			}
		}
		public void DblClick(string CharacterID, short Button, short Shift, short x, short y)
		{
			if (null != m_DblClickDelegate)
			{
				m_DblClickDelegate(CharacterID, Button, Shift, x, y);
			}
		}
		public void DragStart(string CharacterID, short Button, short Shift, short x, short y)
		{
			if (null != m_DragStartDelegate)
			{
				m_DragStartDelegate(CharacterID, Button, Shift, x, y);
			}
		}
		public void DragComplete(string CharacterID, short Button, short Shift, short x, short y)
		{
			if (null != m_DragCompleteDelegate)
			{
				m_DragCompleteDelegate(CharacterID, Button, Shift, x, y);
			}
		}
		public void Show(string CharacterID, short Cause)
		{
			if (null != m_ShowDelegate)
			{
				m_ShowDelegate(CharacterID, Cause);
			}
		}
		public void Hide(string CharacterID, short Cause)
		{
			// Two Click handlers mean two sinks, so a raised Hide reaches both here and does
			// nothing on either.
			if (null != m_HideDelegate)
			{
				m_HideDelegate(CharacterID, Cause);
			}
		}
		public void RequestStart(object Request)
		{
			if (null != m_RequestStartDelegate)
			{
				m_RequestStartDelegate(Request);
			}
		}
		public void RequestComplete(object Request)
		{
			if (null != m_RequestCompleteDelegate)
			{
				m_RequestCompleteDelegate(Request);
			}
		}
		public void Restart()
		{
			if (null != m_RestartDelegate)
			{
				m_RestartDelegate();
			}
		}
		public void Shutdown()
		{
			if (null != m_ShutdownDelegate)
			{
				m_ShutdownDelegate();
			}
		}
		public void Bookmark(int BookmarkID)
		{
			if (null != m_BookmarkDelegate)
			{
				m_BookmarkDelegate(BookmarkID);
			}
		}
		public void Command(object UserInput)
		{
			if (null != m_CommandDelegate)
			{
				// UserInput arrives as object and is handed on without a cast, so the handler
				// decides what type it is.
				m_CommandDelegate(UserInput);
			}
		}
		public void IdleStart(string CharacterID)
		{
			if (null != m_IdleStartDelegate)
			{
				m_IdleStartDelegate(CharacterID);
			}
		}
		public void IdleComplete(string CharacterID)
		{
			if (null != m_IdleCompleteDelegate)
			{
				m_IdleCompleteDelegate(CharacterID);
			}
		}
		public void Move(string CharacterID, short x, short y, short Cause)
		{
			if (null != m_MoveDelegate)
			{
				// Argument order stays x, y, Cause, matching the delegate. Because x and y are
				// both short, swapping them would still compile and would go unnoticed.
				m_MoveDelegate(CharacterID, x, y, Cause);
			}
		}
		public void Size(string CharacterID, short Width, short Height)
		{
			if (null != m_SizeDelegate)
			{
				m_SizeDelegate(CharacterID, Width, Height);
			}
		}
		public void BalloonShow(string CharacterID)
		{
			if (null != m_BalloonShowDelegate)
			{
				m_BalloonShowDelegate(CharacterID);
			}
		}
		public void BalloonHide(string CharacterID)
		{
			if (null != m_BalloonHideDelegate)
			{
				m_BalloonHideDelegate(CharacterID);
			}
		}
		public void HelpComplete(string CharacterID, string Name, short Cause)
		{
			if (null != m_HelpCompleteDelegate)
			{
				// Both strings come first, so CharacterID and Name could be swapped without a
				// compile error; they are passed in declared order.
				m_HelpCompleteDelegate(CharacterID, Name, Cause);
			}
		}
		public void ListenStart(string CharacterID)
		{
			if (null != m_ListenStartDelegate)
			{
				m_ListenStartDelegate(CharacterID);
			}
		}
		public void ListenComplete(string CharacterID, short Cause)
		{
			if (null != m_ListenCompleteDelegate)
			{
				m_ListenCompleteDelegate(CharacterID, Cause);
			}
		}
		public void DefaultCharacterChange(string GUID)
		{
			if (null != m_DefaultCharacterChangeDelegate)
			{
				m_DefaultCharacterChangeDelegate(GUID);
			}
		}
		public void AgentPropertyChange()
		{
			if (null != m_AgentPropertyChangeDelegate)
			{
				m_AgentPropertyChangeDelegate();
			}
		}
		public void ActiveClientChange(string CharacterID, bool Active)
		{
			if (null != m_ActiveClientChangeDelegate)
			{
				m_ActiveClientChangeDelegate(CharacterID, Active);
			}
		}
	}
}
