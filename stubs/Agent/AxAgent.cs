// Stand-in for AxAgentObjects.AxAgent, the Windows Forms host (aximp) of the Microsoft Agent 2.0
// ActiveX control (CLSID D45FD31B-5C6E-11D1-9EC1-00C04FD7081F, gone since Windows 7), and for the
// event argument classes that 006's AxAgentEventMulticaster builds. Mono's AxHost cannot create
// its window (NotSupportedException), so the host is a plain Control. Its Agent server is plain:
// it keeps the loaded characters by id; a character shows nothing and says nothing, and no event
// is raised (nothing in the program handles one).
namespace AxAgentObjects
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Unlike the real aximp host, which derives from AxHost, this is a plain Control with no
	/// ActiveX state behind it: OcxState is only stored and never applied, and BeginInit and
	/// EndInit do nothing.
	/// </summary>
	public class AxAgent : Control, ISupportInitialize
	{
		private AgentCharacters characters = new AgentCharacters();

		public AxHost.State OcxState { get; set; }
		public AgentObjects.IAgentCtlCharacters Characters { get { return characters; } }
		public void BeginInit() { }
		public void EndInit() { }
		internal void RaiseOnActivateInput(object sender, _AgentEvents_ActivateInputEvent e) { }
		internal void RaiseOnActiveClientChange(object sender, _AgentEvents_ActiveClientChangeEvent e) { }
		internal void RaiseOnAgentPropertyChange(object sender, EventArgs e) { }
		internal void RaiseOnBalloonHide(object sender, _AgentEvents_BalloonHideEvent e) { }
		internal void RaiseOnBalloonShow(object sender, _AgentEvents_BalloonShowEvent e) { }
		internal void RaiseOnBookmark(object sender, _AgentEvents_BookmarkEvent e) { }
		internal void RaiseOnClickEvent(object sender, _AgentEvents_ClickEvent e) { }
		internal void RaiseOnCommand(object sender, _AgentEvents_CommandEvent e) { }
		internal void RaiseOnDblClick(object sender, _AgentEvents_DblClickEvent e) { }
		internal void RaiseOnDeactivateInput(object sender, _AgentEvents_DeactivateInputEvent e) { }
		internal void RaiseOnDefaultCharacterChange(object sender, _AgentEvents_DefaultCharacterChangeEvent e) { }
		internal void RaiseOnDragComplete(object sender, _AgentEvents_DragCompleteEvent e) { }
		internal void RaiseOnDragStart(object sender, _AgentEvents_DragStartEvent e) { }
		internal void RaiseOnHelpComplete(object sender, _AgentEvents_HelpCompleteEvent e) { }
		internal void RaiseOnHideEvent(object sender, _AgentEvents_HideEvent e) { }
		internal void RaiseOnIdleComplete(object sender, _AgentEvents_IdleCompleteEvent e) { }
		internal void RaiseOnIdleStart(object sender, _AgentEvents_IdleStartEvent e) { }
		internal void RaiseOnListenComplete(object sender, _AgentEvents_ListenCompleteEvent e) { }
		internal void RaiseOnListenStart(object sender, _AgentEvents_ListenStartEvent e) { }
		internal void RaiseOnMoveEvent(object sender, _AgentEvents_MoveEvent e) { }
		internal void RaiseOnRequestComplete(object sender, _AgentEvents_RequestCompleteEvent e) { }
		internal void RaiseOnRequestStart(object sender, _AgentEvents_RequestStartEvent e) { }
		internal void RaiseOnRestart(object sender, EventArgs e) { }
		internal void RaiseOnShowEvent(object sender, _AgentEvents_ShowEvent e) { }
		internal void RaiseOnShutdown(object sender, EventArgs e) { }
		internal void RaiseOnSizeEvent(object sender, _AgentEvents_SizeEvent e) { }
	}

	class AgentCharacters : AgentObjects.IAgentCtlCharacters
	{
		private Hashtable loaded = new Hashtable();

		public AgentObjects.IAgentCtlCharacterEx this[string CharacterID] { get { return (AgentObjects.IAgentCtlCharacterEx)loaded[CharacterID]; } }
		/// <summary>
		/// LoadKey is ignored and no character file is read. The real control loads the character
		/// data that LoadKey names and returns a request object. This stub stores an empty
		/// character under the id, replacing any earlier one with that id, and returns null.
		/// </summary>
		public AgentObjects.IAgentCtlRequest Load(string CharacterID, object LoadKey) { loaded[CharacterID] = new AgentCharacter(); return null; }
		public void Unload(string CharacterID) { loaded.Remove(CharacterID); }
	}

	class AgentCharacter : AgentObjects.IAgentCtlCharacterEx
	{
		/// <summary>
		/// Left and Top only store values here; on a real character, setting them moves its window.
		/// </summary>
		public short Left { get; set; }
		public short Top { get; set; }
		public int LanguageID { get; set; }
		public AgentObjects.IAgentCtlRequest Show(object Fast) { return null; }
		public AgentObjects.IAgentCtlRequest Speak(object Text, object Url) { return null; }
	}

	public class _AgentEvents_ActivateInputEvent { public _AgentEvents_ActivateInputEvent(string characterID) { } }
	public class _AgentEvents_ActiveClientChangeEvent { public _AgentEvents_ActiveClientChangeEvent(string characterID, bool active) { } }
	public class _AgentEvents_BalloonHideEvent { public _AgentEvents_BalloonHideEvent(string characterID) { } }
	public class _AgentEvents_BalloonShowEvent { public _AgentEvents_BalloonShowEvent(string characterID) { } }
	public class _AgentEvents_BookmarkEvent { public _AgentEvents_BookmarkEvent(int bookmarkID) { } }
	public class _AgentEvents_ClickEvent { public _AgentEvents_ClickEvent(string characterID, short button, short shift, short x, short y) { } }
	public class _AgentEvents_CommandEvent { public _AgentEvents_CommandEvent(object userInput) { } }
	public class _AgentEvents_DblClickEvent { public _AgentEvents_DblClickEvent(string characterID, short button, short shift, short x, short y) { } }
	public class _AgentEvents_DeactivateInputEvent { public _AgentEvents_DeactivateInputEvent(string characterID) { } }
	public class _AgentEvents_DefaultCharacterChangeEvent { public _AgentEvents_DefaultCharacterChangeEvent(string gUID) { } }
	public class _AgentEvents_DragCompleteEvent { public _AgentEvents_DragCompleteEvent(string characterID, short button, short shift, short x, short y) { } }
	public class _AgentEvents_DragStartEvent { public _AgentEvents_DragStartEvent(string characterID, short button, short shift, short x, short y) { } }
	public class _AgentEvents_HelpCompleteEvent { public _AgentEvents_HelpCompleteEvent(string characterID, string name, short cause) { } }
	public class _AgentEvents_HideEvent { public _AgentEvents_HideEvent(string characterID, short cause) { } }
	public class _AgentEvents_IdleCompleteEvent { public _AgentEvents_IdleCompleteEvent(string characterID) { } }
	public class _AgentEvents_IdleStartEvent { public _AgentEvents_IdleStartEvent(string characterID) { } }
	public class _AgentEvents_ListenCompleteEvent { public _AgentEvents_ListenCompleteEvent(string characterID, short cause) { } }
	public class _AgentEvents_ListenStartEvent { public _AgentEvents_ListenStartEvent(string characterID) { } }
	public class _AgentEvents_MoveEvent { public _AgentEvents_MoveEvent(string characterID, short x, short y, short cause) { } }
	public class _AgentEvents_RequestCompleteEvent { public _AgentEvents_RequestCompleteEvent(object request) { } }
	public class _AgentEvents_RequestStartEvent { public _AgentEvents_RequestStartEvent(object request) { } }
	public class _AgentEvents_ShowEvent { public _AgentEvents_ShowEvent(string characterID, short cause) { } }
	public class _AgentEvents_SizeEvent { public _AgentEvents_SizeEvent(string characterID, short width, short height) { } }
}
