// Stand-in for the parts of the Microsoft Agent 2.0 type library interop (AgentObjects, from
// AgentCtl.dll) that AgentObjects/ lacks: the ten event delegates _AgentEvents_SinkHelper names,
// and the character interfaces fmAgent uses (IAgentCtlCharacterEx, IAgentCtlCharacters).
// There is no Agent server here: AxAgentObjects.AxAgent keeps the loaded characters in memory.
namespace AgentObjects
{
	public delegate void _AgentEvents_ListenCompleteEventHandler(string CharacterID, short Cause);
	public delegate void _AgentEvents_ListenStartEventHandler(string CharacterID);
	public delegate void _AgentEvents_SizeEventHandler(string CharacterID, short Width, short Height);
	public delegate void _AgentEvents_MoveEventHandler(string CharacterID, short x, short y, short Cause);
	public delegate void _AgentEvents_IdleStartEventHandler(string CharacterID);
	public delegate void _AgentEvents_ShutdownEventHandler();
	public delegate void _AgentEvents_RestartEventHandler();
	public delegate void _AgentEvents_RequestCompleteEventHandler(object Request);
	public delegate void _AgentEvents_RequestStartEventHandler(object Request);
	public delegate void _AgentEvents_ShowEventHandler(string CharacterID, short Cause);

	/// <summary>A loaded character: where it stands, its language, and what it shows and says.</summary>
	public interface IAgentCtlCharacterEx
	{
		/// <summary>
		/// The Agent control's own character also has Hide, Play, MoveTo and more; only these are
		/// declared here.
		/// </summary>
		short Left { get; set; }
		short Top { get; set; }
		int LanguageID { get; set; }
		IAgentCtlRequest Show(object Fast);
		IAgentCtlRequest Speak(object Text, object Url);
	}

	/// <summary>The characters of one Agent control, by character id.</summary>
	public interface IAgentCtlCharacters
	{
		IAgentCtlCharacterEx this[string CharacterID] { get; }
		IAgentCtlRequest Load(string CharacterID, object LoadKey);
		void Unload(string CharacterID);
	}
}
