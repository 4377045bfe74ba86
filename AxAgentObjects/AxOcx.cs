namespace AxAgentObjects {
  /// <summary><para>Represents the method that handles an ActivateInput event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_ActivateInputEventHandler(object sender, _AgentEvents_ActivateInputEvent e);
  
  /// <summary><para>Represents the method that handles an ActiveClientChange event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_ActiveClientChangeEventHandler(object sender, _AgentEvents_ActiveClientChangeEvent e);
  
  /// <summary><para>Represents the method that handles a BalloonHide event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_BalloonHideEventHandler(object sender, _AgentEvents_BalloonHideEvent e);
  
  /// <summary><para>Represents the method that handles a BalloonShow event of an Agent ActiveX control.</para></summary>
  public delegate void _AgentEvents_BalloonShowEventHandler(object sender, _AgentEvents_BalloonShowEvent e);
  
  /// <summary><para>Represents the method that handles a Bookmark event of an Agent ActiveX control.</para></summary>
  public delegate void _AgentEvents_BookmarkEventHandler(object sender, _AgentEvents_BookmarkEvent e);
  
  /// <summary><para>Represents the method that handles a Click event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_ClickEventHandler(object sender, _AgentEvents_ClickEvent e);
  
  /// <summary><para>Represents the method that handles a Command event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_CommandEventHandler(object sender, _AgentEvents_CommandEvent e);
  
  /// <summary><para>Represents the method that handles a DblClick event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_DblClickEventHandler(object sender, _AgentEvents_DblClickEvent e);
  
  /// <summary><para>Represents the method that handles a DeactivateInput event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_DeactivateInputEventHandler(object sender, _AgentEvents_DeactivateInputEvent e);
  
  /// <summary><para>Represents the method that handles a DefaultCharacterChange event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_DefaultCharacterChangeEventHandler(object sender, _AgentEvents_DefaultCharacterChangeEvent e);
  
  /// <summary><para>Represents the method that handles a DragComplete event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_DragCompleteEventHandler(object sender, _AgentEvents_DragCompleteEvent e);
  
  /// <summary><para>Represents the method that handles a DragStart event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_DragStartEventHandler(object sender, _AgentEvents_DragStartEvent e);
  
  /// <summary><para>Represents the method that handles a HelpComplete event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_HelpCompleteEventHandler(object sender, _AgentEvents_HelpCompleteEvent e);
  
  /// <summary><para>Represents the method that handles a Hide event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_HideEventHandler(object sender, _AgentEvents_HideEvent e);
  
  /// <summary><para>Represents the method that handles an IdleComplete event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_IdleCompleteEventHandler(object sender, _AgentEvents_IdleCompleteEvent e);
  
  /// <summary><para>Represents the method that handles an IdleStart event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_IdleStartEventHandler(object sender, _AgentEvents_IdleStartEvent e);
  
  /// <summary><para>Represents the method that handles a ListenComplete event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_ListenCompleteEventHandler(object sender, _AgentEvents_ListenCompleteEvent e);
  
  /// <summary><para>Represents the method that handles a ListenStart event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_ListenStartEventHandler(object sender, _AgentEvents_ListenStartEvent e);
  
  /// <summary><para>Represents the method that handles a Move event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_MoveEventHandler(object sender, _AgentEvents_MoveEvent e);
  
  /// <summary><para>Represents the method that handles a RequestComplete event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_RequestCompleteEventHandler(object sender, _AgentEvents_RequestCompleteEvent e);
  
  /// <summary><para>Represents the method that handles a RequestStart event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_RequestStartEventHandler(object sender, _AgentEvents_RequestStartEvent e);
  
  /// <summary><para>Represents the method that handles a Show event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_ShowEventHandler(object sender, _AgentEvents_ShowEvent e);
  
  /// <summary><para>Represents the method that handles a Size event of an Agent Active X control.</para></summary>
  public delegate void _AgentEvents_SizeEventHandler(object sender, _AgentEvents_SizeEvent e);

}
