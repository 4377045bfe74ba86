// Stand-in for AxAgentObjects.AxAgent, the Windows Forms host (aximp) of the Microsoft Agent 2.0
// ActiveX control (CLSID D45FD31B-5C6E-11D1-9EC1-00C04FD7081F, gone since Windows 7), and for the
// event argument classes that 006's AxAgentEventMulticaster builds. Mono's AxHost cannot create
// its window (NotSupportedException), so the host is a plain Control. Its Agent server is plain:
// it keeps the loaded characters by id; a character shows nothing and says nothing.
namespace AxAgentObjects
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class AxAgent : Control, ISupportInitialize
	{
		private AgentCharacters characters = new AgentCharacters();

		public AxHost.State OcxState { get; set; }
		public AgentObjects.IAgentCtlCharacters Characters { get { return characters; } }
		public void BeginInit() { }
		public void EndInit() { }
		public event _AgentEvents_ActivateInputEventHandler ActivateInput;
		internal void RaiseOnActivateInput(object sender, _AgentEvents_ActivateInputEvent e) { if (ActivateInput != null) ActivateInput(sender, e); }
		public event _AgentEvents_ActiveClientChangeEventHandler ActiveClientChange;
		internal void RaiseOnActiveClientChange(object sender, _AgentEvents_ActiveClientChangeEvent e) { if (ActiveClientChange != null) ActiveClientChange(sender, e); }
		public event EventHandler AgentPropertyChange;
		internal void RaiseOnAgentPropertyChange(object sender, EventArgs e) { if (AgentPropertyChange != null) AgentPropertyChange(sender, e); }
		public event _AgentEvents_BalloonHideEventHandler BalloonHide;
		internal void RaiseOnBalloonHide(object sender, _AgentEvents_BalloonHideEvent e) { if (BalloonHide != null) BalloonHide(sender, e); }
		public event _AgentEvents_BalloonShowEventHandler BalloonShow;
		internal void RaiseOnBalloonShow(object sender, _AgentEvents_BalloonShowEvent e) { if (BalloonShow != null) BalloonShow(sender, e); }
		public event _AgentEvents_BookmarkEventHandler Bookmark;
		internal void RaiseOnBookmark(object sender, _AgentEvents_BookmarkEvent e) { if (Bookmark != null) Bookmark(sender, e); }
		public event _AgentEvents_ClickEventHandler ClickEvent;
		internal void RaiseOnClickEvent(object sender, _AgentEvents_ClickEvent e) { if (ClickEvent != null) ClickEvent(sender, e); }
		public event _AgentEvents_CommandEventHandler Command;
		internal void RaiseOnCommand(object sender, _AgentEvents_CommandEvent e) { if (Command != null) Command(sender, e); }
		public event _AgentEvents_DblClickEventHandler DblClick;
		internal void RaiseOnDblClick(object sender, _AgentEvents_DblClickEvent e) { if (DblClick != null) DblClick(sender, e); }
		public event _AgentEvents_DeactivateInputEventHandler DeactivateInput;
		internal void RaiseOnDeactivateInput(object sender, _AgentEvents_DeactivateInputEvent e) { if (DeactivateInput != null) DeactivateInput(sender, e); }
		public event _AgentEvents_DefaultCharacterChangeEventHandler DefaultCharacterChange;
		internal void RaiseOnDefaultCharacterChange(object sender, _AgentEvents_DefaultCharacterChangeEvent e) { if (DefaultCharacterChange != null) DefaultCharacterChange(sender, e); }
		public event _AgentEvents_DragCompleteEventHandler DragComplete;
		internal void RaiseOnDragComplete(object sender, _AgentEvents_DragCompleteEvent e) { if (DragComplete != null) DragComplete(sender, e); }
		public event _AgentEvents_DragStartEventHandler DragStart;
		internal void RaiseOnDragStart(object sender, _AgentEvents_DragStartEvent e) { if (DragStart != null) DragStart(sender, e); }
		public event _AgentEvents_HelpCompleteEventHandler HelpComplete;
		internal void RaiseOnHelpComplete(object sender, _AgentEvents_HelpCompleteEvent e) { if (HelpComplete != null) HelpComplete(sender, e); }
		public event _AgentEvents_HideEventHandler HideEvent;
		internal void RaiseOnHideEvent(object sender, _AgentEvents_HideEvent e) { if (HideEvent != null) HideEvent(sender, e); }
		public event _AgentEvents_IdleCompleteEventHandler IdleComplete;
		internal void RaiseOnIdleComplete(object sender, _AgentEvents_IdleCompleteEvent e) { if (IdleComplete != null) IdleComplete(sender, e); }
		public event _AgentEvents_IdleStartEventHandler IdleStart;
		internal void RaiseOnIdleStart(object sender, _AgentEvents_IdleStartEvent e) { if (IdleStart != null) IdleStart(sender, e); }
		public event _AgentEvents_ListenCompleteEventHandler ListenComplete;
		internal void RaiseOnListenComplete(object sender, _AgentEvents_ListenCompleteEvent e) { if (ListenComplete != null) ListenComplete(sender, e); }
		public event _AgentEvents_ListenStartEventHandler ListenStart;
		internal void RaiseOnListenStart(object sender, _AgentEvents_ListenStartEvent e) { if (ListenStart != null) ListenStart(sender, e); }
		public event _AgentEvents_MoveEventHandler MoveEvent;
		internal void RaiseOnMoveEvent(object sender, _AgentEvents_MoveEvent e) { if (MoveEvent != null) MoveEvent(sender, e); }
		public event _AgentEvents_RequestCompleteEventHandler RequestComplete;
		internal void RaiseOnRequestComplete(object sender, _AgentEvents_RequestCompleteEvent e) { if (RequestComplete != null) RequestComplete(sender, e); }
		public event _AgentEvents_RequestStartEventHandler RequestStart;
		internal void RaiseOnRequestStart(object sender, _AgentEvents_RequestStartEvent e) { if (RequestStart != null) RequestStart(sender, e); }
		public event EventHandler Restart;
		internal void RaiseOnRestart(object sender, EventArgs e) { if (Restart != null) Restart(sender, e); }
		public event _AgentEvents_ShowEventHandler ShowEvent;
		internal void RaiseOnShowEvent(object sender, _AgentEvents_ShowEvent e) { if (ShowEvent != null) ShowEvent(sender, e); }
		public event EventHandler Shutdown;
		internal void RaiseOnShutdown(object sender, EventArgs e) { if (Shutdown != null) Shutdown(sender, e); }
		public event _AgentEvents_SizeEventHandler SizeEvent;
		internal void RaiseOnSizeEvent(object sender, _AgentEvents_SizeEvent e) { if (SizeEvent != null) SizeEvent(sender, e); }
	}

	class AgentCharacters : AgentObjects.IAgentCtlCharacters
	{
		private Hashtable loaded = new Hashtable();

		public AgentObjects.IAgentCtlCharacterEx this[string CharacterID] { get { return (AgentObjects.IAgentCtlCharacterEx)loaded[CharacterID]; } }
		public AgentObjects.IAgentCtlRequest Load(string CharacterID, object LoadKey) { loaded[CharacterID] = new AgentCharacter(); return null; }
		public void Unload(string CharacterID) { loaded.Remove(CharacterID); }
	}

	class AgentCharacter : AgentObjects.IAgentCtlCharacterEx
	{
		public short Left { get; set; }
		public short Top { get; set; }
		public int LanguageID { get; set; }
		public AgentObjects.IAgentCtlRequest Show(object Fast) { return null; }
		public AgentObjects.IAgentCtlRequest Speak(object Text, object Url) { return null; }
	}

	public class _AgentEvents_ActivateInputEvent
	{
		public string characterID;
		public _AgentEvents_ActivateInputEvent(string characterID) { this.characterID = characterID; }
	}

	public class _AgentEvents_ActiveClientChangeEvent
	{
		public string characterID; public bool active;
		public _AgentEvents_ActiveClientChangeEvent(string characterID, bool active) { this.characterID = characterID; this.active = active; }
	}

	public class _AgentEvents_BalloonHideEvent
	{
		public string characterID;
		public _AgentEvents_BalloonHideEvent(string characterID) { this.characterID = characterID; }
	}

	public class _AgentEvents_BalloonShowEvent
	{
		public string characterID;
		public _AgentEvents_BalloonShowEvent(string characterID) { this.characterID = characterID; }
	}

	public class _AgentEvents_BookmarkEvent
	{
		public int bookmarkID;
		public _AgentEvents_BookmarkEvent(int bookmarkID) { this.bookmarkID = bookmarkID; }
	}

	public class _AgentEvents_ClickEvent
	{
		public string characterID; public short button; public short shift; public short x; public short y;
		public _AgentEvents_ClickEvent(string characterID, short button, short shift, short x, short y) { this.characterID = characterID; this.button = button; this.shift = shift; this.x = x; this.y = y; }
	}

	public class _AgentEvents_CommandEvent
	{
		public object userInput;
		public _AgentEvents_CommandEvent(object userInput) { this.userInput = userInput; }
	}

	public class _AgentEvents_DblClickEvent
	{
		public string characterID; public short button; public short shift; public short x; public short y;
		public _AgentEvents_DblClickEvent(string characterID, short button, short shift, short x, short y) { this.characterID = characterID; this.button = button; this.shift = shift; this.x = x; this.y = y; }
	}

	public class _AgentEvents_DeactivateInputEvent
	{
		public string characterID;
		public _AgentEvents_DeactivateInputEvent(string characterID) { this.characterID = characterID; }
	}

	public class _AgentEvents_DefaultCharacterChangeEvent
	{
		public string gUID;
		public _AgentEvents_DefaultCharacterChangeEvent(string gUID) { this.gUID = gUID; }
	}

	public class _AgentEvents_DragCompleteEvent
	{
		public string characterID; public short button; public short shift; public short x; public short y;
		public _AgentEvents_DragCompleteEvent(string characterID, short button, short shift, short x, short y) { this.characterID = characterID; this.button = button; this.shift = shift; this.x = x; this.y = y; }
	}

	public class _AgentEvents_DragStartEvent
	{
		public string characterID; public short button; public short shift; public short x; public short y;
		public _AgentEvents_DragStartEvent(string characterID, short button, short shift, short x, short y) { this.characterID = characterID; this.button = button; this.shift = shift; this.x = x; this.y = y; }
	}

	public class _AgentEvents_HelpCompleteEvent
	{
		public string characterID; public string name; public short cause;
		public _AgentEvents_HelpCompleteEvent(string characterID, string name, short cause) { this.characterID = characterID; this.name = name; this.cause = cause; }
	}

	public class _AgentEvents_HideEvent
	{
		public string characterID; public short cause;
		public _AgentEvents_HideEvent(string characterID, short cause) { this.characterID = characterID; this.cause = cause; }
	}

	public class _AgentEvents_IdleCompleteEvent
	{
		public string characterID;
		public _AgentEvents_IdleCompleteEvent(string characterID) { this.characterID = characterID; }
	}

	public class _AgentEvents_IdleStartEvent
	{
		public string characterID;
		public _AgentEvents_IdleStartEvent(string characterID) { this.characterID = characterID; }
	}

	public class _AgentEvents_ListenCompleteEvent
	{
		public string characterID; public short cause;
		public _AgentEvents_ListenCompleteEvent(string characterID, short cause) { this.characterID = characterID; this.cause = cause; }
	}

	public class _AgentEvents_ListenStartEvent
	{
		public string characterID;
		public _AgentEvents_ListenStartEvent(string characterID) { this.characterID = characterID; }
	}

	public class _AgentEvents_MoveEvent
	{
		public string characterID; public short x; public short y; public short cause;
		public _AgentEvents_MoveEvent(string characterID, short x, short y, short cause) { this.characterID = characterID; this.x = x; this.y = y; this.cause = cause; }
	}

	public class _AgentEvents_RequestCompleteEvent
	{
		public object request;
		public _AgentEvents_RequestCompleteEvent(object request) { this.request = request; }
	}

	public class _AgentEvents_RequestStartEvent
	{
		public object request;
		public _AgentEvents_RequestStartEvent(object request) { this.request = request; }
	}

	public class _AgentEvents_ShowEvent
	{
		public string characterID; public short cause;
		public _AgentEvents_ShowEvent(string characterID, short cause) { this.characterID = characterID; this.cause = cause; }
	}

	public class _AgentEvents_SizeEvent
	{
		public string characterID; public short width; public short height;
		public _AgentEvents_SizeEvent(string characterID, short width, short height) { this.characterID = characterID; this.width = width; this.height = height; }
	}
}
