namespace AxAgentObjects
{
  using System;
  
  /// <summary>
  /// Sink for the COM _AgentEvents interface. Every callback wraps its raw arguments in an
  /// event-args object and passes it to the owning AxAgent, which raises the matching .NET event.
  /// The methods are virtual so a subclass can reroute single events. Nothing here catches
  /// exceptions, so one thrown by a handler returns to whoever called the interface method.
  /// </summary>
  public class AxAgentEventMulticaster : AgentObjects._AgentEvents
  {
    // Parent object is the Agent ActiveX control that owns this event multicaster object
    private AxAgent parent;
    
    public AxAgentEventMulticaster(AxAgent parent) 
    {
      // The parent is stored without a null check. A null parent is accepted here and fails with
      // NullReferenceException only when the first event arrives.
      this.parent = parent;
    }
    
    #region Implementation of the COM _AgentEvents interface (delegate to the parent)
    
    #region YOUR CODE: Change event (OnXXXEvent) routing behavior here
    
    /// <summary>
    /// The sender passed on is parent, not this multicaster, so handlers see the control as the
    /// event source. Every method below follows the same rule.
    /// </summary>
    public virtual void ActiveClientChange(string characterID, bool active)
    {
      // Create the delegate argument
      _AgentEvents_ActiveClientChangeEvent e = new _AgentEvents_ActiveClientChangeEvent(characterID, active);

      // Raise the event on the proxy object
      parent.RaiseOnActiveClientChange(parent, e);
    }
    
    /// <summary>
    /// AgentPropertyChange, Shutdown and Restart carry no data, so they use a plain
    /// System.EventArgs.
    /// </summary>
    public virtual void AgentPropertyChange()
    {
      // Create the delegate argument
      System.EventArgs e = new System.EventArgs();

      // Raise the event on the proxy object
      parent.RaiseOnAgentPropertyChange(parent, e);
    }
    
    public virtual void DefaultCharacterChange(string gUID)
    {
      // Create the delegate argument
      _AgentEvents_DefaultCharacterChangeEvent e = 
                        new _AgentEvents_DefaultCharacterChangeEvent(gUID);

      // Raise the event on the proxy object
      parent.RaiseOnDefaultCharacterChange(parent, e);
    }
    
    /// <summary>
    /// cause is copied into the args unchanged. No range check is made here.
    /// </summary>
    public virtual void ListenComplete(string characterID, short cause)
    {
      // Create the delegate argument
      _AgentEvents_ListenCompleteEvent e = new _AgentEvents_ListenCompleteEvent(characterID, cause);

      // Raise the event on the proxy object
      parent.RaiseOnListenComplete(parent, e);
    }
    
    public virtual void ListenStart(string characterID)
    {
      // Create the delegate argument
      _AgentEvents_ListenStartEvent e = new _AgentEvents_ListenStartEvent(characterID);

      // Raise the event on the proxy object
      parent.RaiseOnListenStart(parent, e);
    }
    
    public virtual void HelpComplete(string characterID, string name, short cause)
    {
      // Create the delegate argument
      _AgentEvents_HelpCompleteEvent e = 
                new _AgentEvents_HelpCompleteEvent(characterID, name, cause);

      // Raise the event on the proxy object
      parent.RaiseOnHelpComplete(parent, e);
    }
    
    public virtual void BalloonHide(string characterID)
    {
      // Create the delegate argument
      _AgentEvents_BalloonHideEvent e = new _AgentEvents_BalloonHideEvent(characterID);

      // Raise the event on the proxy object
      parent.RaiseOnBalloonHide(parent, e);
    }
    
    public virtual void BalloonShow(string characterID)
    {
      // Create the delegate argument
      _AgentEvents_BalloonShowEvent e = new _AgentEvents_BalloonShowEvent(characterID);

      // Raise the event on the proxy object
      parent.RaiseOnBalloonShow(parent, e);
    }
    
    /// <summary>
    /// Size, Move, Hide, Show and Click call RaiseOn…Event methods rather than RaiseOnSize and so
    /// on. Keep these calls in step with the names on AxAgent when renaming.
    /// </summary>
    public virtual void Size(string characterID, short width, short height)
    {
      // Create the delegate argument
      _AgentEvents_SizeEvent e = new _AgentEvents_SizeEvent(characterID, width, height);

      // Raise the event on the proxy object
      parent.RaiseOnSizeEvent(parent, e);
    }
    
    public virtual void Move(string characterID, short x, short y, short cause)
    {
      // Create the delegate argument
      _AgentEvents_MoveEvent e = new _AgentEvents_MoveEvent(characterID, x, y, cause);

      // Raise the event on the proxy object
      parent.RaiseOnMoveEvent(parent, e);
    }
    
    public virtual void IdleComplete(string characterID)
    {
      // Create the delegate argument
      _AgentEvents_IdleCompleteEvent e = new _AgentEvents_IdleCompleteEvent(characterID);

      // Raise the event on the proxy object
      parent.RaiseOnIdleComplete(parent, e);
    }
    
    public virtual void IdleStart(string characterID)
    {
      // Create the delegate argument
      _AgentEvents_IdleStartEvent e = new _AgentEvents_IdleStartEvent(characterID);

      // Raise the event on the proxy object
      parent.RaiseOnIdleStart(parent, e);
    }
    
    /// <summary>
    /// userInput is passed through as a bare object with no cast or check. Its run-time type is
    /// whatever the caller supplied.
    /// </summary>
    public virtual void Command(object userInput)
    {
      // Create the delegate argument
      _AgentEvents_CommandEvent e = new _AgentEvents_CommandEvent(userInput);

      // Raise the event on the proxy object
      parent.RaiseOnCommand(parent, e);
    }
    
    /// <summary>
    /// bookmarkID is forwarded as an int without validation.
    /// </summary>
    public virtual void Bookmark(int bookmarkID)
    {
      // Create the delegate argument
      _AgentEvents_BookmarkEvent e = new _AgentEvents_BookmarkEvent(bookmarkID);

      // Raise the event on the proxy object
      parent.RaiseOnBookmark(parent, e);
    }
    
    public virtual void Shutdown()
    {
      // Create the delegate argument
      System.EventArgs e = new System.EventArgs();

      // Raise the event on the proxy object
      parent.RaiseOnShutdown(parent, e);
    }
    
    public virtual void Restart()
    {
      // Create the delegate argument
      System.EventArgs e = new System.EventArgs();

      // Raise the event on the proxy object
      parent.RaiseOnRestart(parent, e);
    }
    
    /// <summary>
    /// request is forwarded as received, as an untyped object. The same object reaches both
    /// RequestStart and RequestComplete handlers only if the caller passes the same one.
    /// </summary>
    public virtual void RequestComplete(object request)
    {
      // Create the delegate argument
      _AgentEvents_RequestCompleteEvent e = new _AgentEvents_RequestCompleteEvent(request);

      // Raise the event on the proxy object
      parent.RaiseOnRequestComplete(parent, e);
    }

    public virtual void RequestStart(object request)
    {
      // Create the delegate argument
      _AgentEvents_RequestStartEvent e = new _AgentEvents_RequestStartEvent(request);

      // Raise the event on the proxy object
      parent.RaiseOnRequestStart(parent, e);
    }

    public virtual void Hide(string characterID, short cause)
    {
      // Create the delegate argument
      _AgentEvents_HideEvent e = new _AgentEvents_HideEvent(characterID, cause);

      // Raise the event on the proxy object
      parent.RaiseOnHideEvent(parent, e);
    }

    public virtual void Show(string characterID, short cause)
    {
      // Create the delegate argument
      _AgentEvents_ShowEvent e = new _AgentEvents_ShowEvent(characterID, cause);

      // Raise the event on the proxy object
      parent.RaiseOnShowEvent(parent, e);
    }

    /// <summary>
    /// button, shift, x and y are copied unchanged. No coordinate or key-state conversion happens
    /// here, and the same holds for DragStart, DblClick and Click.
    /// </summary>
    public virtual void DragComplete(string characterID, short button, short shift, 
      short x, short y)
    {
      // Create the delegate argument
      _AgentEvents_DragCompleteEvent e = 
        new _AgentEvents_DragCompleteEvent(characterID, button, shift, x, y);

      // Raise the event on the proxy object
      parent.RaiseOnDragComplete(parent, e);
    }

    public virtual void DragStart(string characterID, short button, short shift, 
      short x, short y)
    {
      // Create the delegate argument
      _AgentEvents_DragStartEvent e = 
        new _AgentEvents_DragStartEvent(characterID, button, shift, x, y);

      // Raise the event on the proxy object
      parent.RaiseOnDragStart(parent, e);
    }

    public virtual void DblClick(string characterID, short button, short shift, 
      short x, short y)
    {
      // Create the delegate argument
      _AgentEvents_DblClickEvent e = 
        new _AgentEvents_DblClickEvent(characterID, button, shift, x, y);

      // Raise the event on the proxy object
      parent.RaiseOnDblClick(parent, e);
    }

    public virtual void Click(string characterID, short button, short shift, short x, short y)
    {
      // Create the delegate argument
      _AgentEvents_ClickEvent e = 
        new _AgentEvents_ClickEvent(characterID, button, shift, x, y);

      // Raise the event on the proxy object
      parent.RaiseOnClickEvent(parent, e);
    }

    public virtual void DeactivateInput(string characterID)
    {
      // Create the delegate argument
      _AgentEvents_DeactivateInputEvent e = 
                                new _AgentEvents_DeactivateInputEvent(characterID);


      // Raise the event on the proxy object
      parent.RaiseOnDeactivateInput(parent, e);
    }

    public virtual void ActivateInput(string characterID)
    {
      // Create the delegate argument
      _AgentEvents_ActivateInputEvent e = 
                                  new _AgentEvents_ActivateInputEvent(characterID);

      // Raise the event on the proxy object
      parent.RaiseOnActivateInput(parent, e);
    }
    #endregion    // End of the event routing implementations
    #endregion    // End of the COM interface implementation
  }
}
