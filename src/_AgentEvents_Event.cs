namespace AgentObjects
{
	/// <summary>
	/// Handles ActivateInput: the character that now gets the user's input.
	/// </summary>
	public delegate void _AgentEvents_ActivateInputEventHandler(string CharacterID);
	/// <summary>
	/// Handles DeactivateInput: the character that no longer gets the user's input.
	/// </summary>
	public delegate void _AgentEvents_DeactivateInputEventHandler(string CharacterID);
	/// <summary>
	/// Handles Click: the character clicked, with the mouse button, the shift keys held and where.
	/// </summary>
	public delegate void _AgentEvents_ClickEventHandler(string CharacterID, short Button
		, short Shift, short x, short y);
	/// <summary>
	/// Handles DblClick: the character double-clicked, with the mouse button, the shift keys held
	/// and where.
	/// </summary>
	public delegate void _AgentEvents_DblClickEventHandler(string CharacterID, short Button
		, short Shift, short x, short y);
	/// <summary>
	/// Handles DragStart: the character the user starts to drag, with the mouse button, the shift
	/// keys held and where.
	/// </summary>
	public delegate void _AgentEvents_DragStartEventHandler(string CharacterID, short Button
		, short Shift, short x, short y);
	/// <summary>
	/// Handles DragComplete: the character the user stops dragging, with the mouse button, the
	/// shift keys held and where.
	/// </summary>
	public delegate void _AgentEvents_DragCompleteEventHandler(string CharacterID, short Button
		, short Shift, short x, short y);
	/// <summary>
	/// Handles Show: the character shown, and why.
	/// </summary>
	public delegate void _AgentEvents_ShowEventHandler(string CharacterID, short Cause);
	/// <summary>
	/// Handles Hide: the character hidden, and why.
	/// </summary>
	public delegate void _AgentEvents_HideEventHandler(string CharacterID, short Cause);
	/// <summary>
	/// Handles RequestStart: the request that the server starts to carry out.
	/// </summary>
	public delegate void _AgentEvents_RequestStartEventHandler(object Request);
	/// <summary>
	/// Handles RequestComplete: the request that the server has carried out.
	/// </summary>
	public delegate void _AgentEvents_RequestCompleteEventHandler(object Request);
	/// <summary>
	/// Handles Restart: the server has restarted.
	/// </summary>
	public delegate void _AgentEvents_RestartEventHandler();
	/// <summary>
	/// Handles Shutdown: the server shuts down.
	/// </summary>
	public delegate void _AgentEvents_ShutdownEventHandler();
	/// <summary>
	/// Handles Bookmark: the bookmark that a character's speech has reached.
	/// </summary>
	public delegate void _AgentEvents_BookmarkEventHandler(int BookmarkID);
	/// <summary>
	/// Handles Command: what the user asked, by voice or by menu.
	/// </summary>
	public delegate void _AgentEvents_CommandEventHandler(object UserInput);
	/// <summary>
	/// Handles IdleStart: the character that starts to idle.
	/// </summary>
	public delegate void _AgentEvents_IdleStartEventHandler(string CharacterID);
	/// <summary>
	/// Handles IdleComplete: the character that stops idling.
	/// </summary>
	public delegate void _AgentEvents_IdleCompleteEventHandler(string CharacterID);
	/// <summary>
	/// Handles Move: the character moved, where it is now, and why.
	/// </summary>
	public delegate void _AgentEvents_MoveEventHandler(string CharacterID, short x, short y
		, short Cause);
	/// <summary>
	/// Handles Size: the character resized, and its new size.
	/// </summary>
	public delegate void _AgentEvents_SizeEventHandler(string CharacterID, short Width, short Height);
	/// <summary>
	/// Handles BalloonShow: the character whose word balloon is shown.
	/// </summary>
	public delegate void _AgentEvents_BalloonShowEventHandler(string CharacterID);
	/// <summary>
	/// Handles BalloonHide: the character whose word balloon is hidden.
	/// </summary>
	public delegate void _AgentEvents_BalloonHideEventHandler(string CharacterID);
	/// <summary>
	/// Handles HelpComplete: the character and the name of what the user asked help on, and why it
	/// ended.
	/// </summary>
	public delegate void _AgentEvents_HelpCompleteEventHandler(string CharacterID, string Name
		, short Cause);
	/// <summary>
	/// Handles ListenStart: the character that starts to listen.
	/// </summary>
	public delegate void _AgentEvents_ListenStartEventHandler(string CharacterID);
	/// <summary>
	/// Handles ListenComplete: the character that stops listening, and why.
	/// </summary>
	public delegate void _AgentEvents_ListenCompleteEventHandler(string CharacterID, short Cause);
	/// <summary>
	/// Handles DefaultCharacterChange: the GUID of the new default character.
	/// </summary>
	public delegate void _AgentEvents_DefaultCharacterChangeEventHandler(string GUID);
	/// <summary>
	/// Handles AgentPropertyChange: the user has changed the server's properties.
	/// </summary>
	public delegate void _AgentEvents_AgentPropertyChangeEventHandler();
	/// <summary>
	/// Handles ActiveClientChange: the character, and whether this client is now its active client.
	/// </summary>
	public delegate void _AgentEvents_ActiveClientChangeEventHandler(string CharacterID, bool Active);
	/// <summary>
	/// The character server's events as .NET events. The attribute names the provider that a
	/// caller's runtime creates for a server object and disposes when that object is let go.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterface(typeof(AgentObjects._AgentEvents), typeof(
		AgentObjects._AgentEvents_EventProvider))]
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface _AgentEvents_Event
	{
		event AgentObjects._AgentEvents_ActivateInputEventHandler ActivateInput;
		event AgentObjects._AgentEvents_DeactivateInputEventHandler DeactivateInput;
		event AgentObjects._AgentEvents_ClickEventHandler Click;
		event AgentObjects._AgentEvents_DblClickEventHandler DblClick;
		event AgentObjects._AgentEvents_DragStartEventHandler DragStart;
		event AgentObjects._AgentEvents_DragCompleteEventHandler DragComplete;
		event AgentObjects._AgentEvents_ShowEventHandler Show;
		event AgentObjects._AgentEvents_HideEventHandler Hide;
		event AgentObjects._AgentEvents_RequestStartEventHandler RequestStart;
		event AgentObjects._AgentEvents_RequestCompleteEventHandler RequestComplete;
		event AgentObjects._AgentEvents_RestartEventHandler Restart;
		event AgentObjects._AgentEvents_ShutdownEventHandler Shutdown;
		event AgentObjects._AgentEvents_BookmarkEventHandler Bookmark;
		event AgentObjects._AgentEvents_CommandEventHandler Command;
		event AgentObjects._AgentEvents_IdleStartEventHandler IdleStart;
		event AgentObjects._AgentEvents_IdleCompleteEventHandler IdleComplete;
		event AgentObjects._AgentEvents_MoveEventHandler Move;
		event AgentObjects._AgentEvents_SizeEventHandler Size;
		event AgentObjects._AgentEvents_BalloonShowEventHandler BalloonShow;
		event AgentObjects._AgentEvents_BalloonHideEventHandler BalloonHide;
		event AgentObjects._AgentEvents_HelpCompleteEventHandler HelpComplete;
		event AgentObjects._AgentEvents_ListenStartEventHandler ListenStart;
		event AgentObjects._AgentEvents_ListenCompleteEventHandler ListenComplete;
		event AgentObjects._AgentEvents_DefaultCharacterChangeEventHandler DefaultCharacterChange;
		event AgentObjects._AgentEvents_AgentPropertyChangeEventHandler AgentPropertyChange;
		event AgentObjects._AgentEvents_ActiveClientChangeEventHandler ActiveClientChange;
	}
}
