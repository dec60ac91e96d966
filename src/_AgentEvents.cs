/*
 * Declares the dispatch-only events interface that the character server calls on each advised
 * sink. The sink helper implements it, and the event provider finds the server's connection point
 * by this interface's GUID. Because the interface is ComImport, its GUID and DispId values must
 * match the server's own definition rather than anything chosen here. Calls through IDispatch
 * reach a method by its DispId, not by its name or its place in the list.
 */
namespace AgentObjects
{
	/// <summary>
	/// The source interface of the character server's connection point, the one that the event
	/// provider's Init asks for by its GUID. The server calls one method per event on every sink
	/// advised there.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("F5BE8BD4-7DE6-11D0-91FE-00C04FD701A5")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType
		.InterfaceIsIDispatch)]
	public interface _AgentEvents
	{
		/// <summary>
		/// DispIds run from 1 to 26 without gaps, one per event. They are the numbers a dispatch
		/// caller passes to Invoke, so renumbering them would send events to the wrong method.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		void ActivateInput(string CharacterID);
		[System.Runtime.InteropServices.DispId(2)]
		void DeactivateInput(string CharacterID);
		/// <summary>
		/// The four mouse values are 16-bit, so a coordinate outside -32768 to 32767 cannot be
		/// carried.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		void Click(string CharacterID, short Button, short Shift, short x, short y);
		[System.Runtime.InteropServices.DispId(4)]
		void DblClick(string CharacterID, short Button, short Shift, short x, short y);
		[System.Runtime.InteropServices.DispId(5)]
		void DragStart(string CharacterID, short Button, short Shift, short x, short y);
		[System.Runtime.InteropServices.DispId(6)]
		void DragComplete(string CharacterID, short Button, short Shift, short x, short y);
		[System.Runtime.InteropServices.DispId(7)]
		void Show(string CharacterID, short Cause);
		[System.Runtime.InteropServices.DispId(8)]
		void Hide(string CharacterID, short Cause);
		[System.Runtime.InteropServices.DispId(9)]
		void RequestStart(object Request);
		[System.Runtime.InteropServices.DispId(10)]
		void RequestComplete(object Request);
		[System.Runtime.InteropServices.DispId(11)]
		void Restart();
		[System.Runtime.InteropServices.DispId(12)]
		void Shutdown();
		[System.Runtime.InteropServices.DispId(13)]
		void Bookmark(int BookmarkID);
		/// <summary>
		/// UserInput is typed object, so whatever the server sends passes through unchanged; the
		/// example passes a string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(14)]
		void Command(object UserInput);
		[System.Runtime.InteropServices.DispId(15)]
		void IdleStart(string CharacterID);
		[System.Runtime.InteropServices.DispId(16)]
		void IdleComplete(string CharacterID);
		[System.Runtime.InteropServices.DispId(17)]
		void Move(string CharacterID, short x, short y, short Cause);
		[System.Runtime.InteropServices.DispId(18)]
		void Size(string CharacterID, short Width, short Height);
		[System.Runtime.InteropServices.DispId(19)]
		void BalloonShow(string CharacterID);
		[System.Runtime.InteropServices.DispId(20)]
		void BalloonHide(string CharacterID);
		[System.Runtime.InteropServices.DispId(21)]
		void HelpComplete(string CharacterID, string Name, short Cause);
		[System.Runtime.InteropServices.DispId(22)]
		void ListenStart(string CharacterID);
		[System.Runtime.InteropServices.DispId(23)]
		void ListenComplete(string CharacterID, short Cause);
		[System.Runtime.InteropServices.DispId(24)]
		void DefaultCharacterChange(string GUID);
		[System.Runtime.InteropServices.DispId(25)]
		void AgentPropertyChange();
		[System.Runtime.InteropServices.DispId(26)]
		void ActiveClientChange(string CharacterID, bool Active);
	}
}
