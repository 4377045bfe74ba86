/*
 * Routes incoming calls on the _AgentEvents interface to optional .NET delegates. Each interface
 * method checks its own public delegate field and, when one is set, calls it with the same
 * arguments in the same order; when none is set, the call returns without effect. Handlers are
 * wired up by assigning these public fields directly, since the class offers no other way to
 * register them. The internal constructor starts every field empty, so a new instance ignores
 * every call until some handler is assigned.
 */
namespace AgentObjects {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated for COM, so COM callers reach
    /// this object only through the interfaces it implements, here _AgentEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _AgentEvents_SinkHelper : _AgentEvents {
        
        /// <summary>
        /// Each field below pairs with exactly one interface method of the same base name; a null
        /// field means that event is ignored, and a combined delegate runs each of its handlers in
        /// order.
        /// </summary>
        public _AgentEvents_ActiveClientChangeEventHandler m_ActiveClientChangeDelegate;
        
        public _AgentEvents_AgentPropertyChangeEventHandler m_AgentPropertyChangeDelegate;
        
        public _AgentEvents_DefaultCharacterChangeEventHandler m_DefaultCharacterChangeDelegate;
        
        public _AgentEvents_ListenCompleteEventHandler m_ListenCompleteDelegate;
        
        public _AgentEvents_ListenStartEventHandler m_ListenStartDelegate;
        
        public _AgentEvents_HelpCompleteEventHandler m_HelpCompleteDelegate;
        
        public _AgentEvents_BalloonHideEventHandler m_BalloonHideDelegate;
        
        public _AgentEvents_BalloonShowEventHandler m_BalloonShowDelegate;
        
        public _AgentEvents_SizeEventHandler m_SizeDelegate;
        
        public _AgentEvents_MoveEventHandler m_MoveDelegate;
        
        public _AgentEvents_IdleCompleteEventHandler m_IdleCompleteDelegate;
        
        public _AgentEvents_IdleStartEventHandler m_IdleStartDelegate;
        
        public _AgentEvents_CommandEventHandler m_CommandDelegate;
        
        public _AgentEvents_BookmarkEventHandler m_BookmarkDelegate;
        
        public _AgentEvents_ShutdownEventHandler m_ShutdownDelegate;
        
        public _AgentEvents_RestartEventHandler m_RestartDelegate;
        
        public _AgentEvents_RequestCompleteEventHandler m_RequestCompleteDelegate;
        
        public _AgentEvents_RequestStartEventHandler m_RequestStartDelegate;
        
        public _AgentEvents_HideEventHandler m_HideDelegate;
        
        public _AgentEvents_ShowEventHandler m_ShowDelegate;
        
        public _AgentEvents_DragCompleteEventHandler m_DragCompleteDelegate;
        
        public _AgentEvents_DragStartEventHandler m_DragStartDelegate;
        
        public _AgentEvents_DblClickEventHandler m_DblClickDelegate;
        
        public _AgentEvents_ClickEventHandler m_ClickDelegate;
        
        public _AgentEvents_DeactivateInputEventHandler m_DeactivateInputDelegate;
        
        public _AgentEvents_ActivateInputEventHandler m_ActivateInputDelegate;
        
        /// <summary>
        /// Public plain int with no logic attached in this class; the constructor sets it to zero
        /// and nothing here reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The null check lets the sink receive this call safely when no handler is wired; any
        /// exception thrown by the handler goes back to whoever called this method.
        /// </summary>
        public void ActiveClientChange(string a, bool b) {
            if ((this.m_ActiveClientChangeDelegate != null)) {
                this.m_ActiveClientChangeDelegate(a, b);
            }
        }
        
        /// <summary>
        /// Takes no arguments, so the handler is only told that the call happened.
        /// </summary>
        public void AgentPropertyChange() {
            if ((this.m_AgentPropertyChangeDelegate != null)) {
                this.m_AgentPropertyChangeDelegate();
            }
        }
        
        /// <summary>
        /// Like the other single-string methods below, it hands the string through unchanged,
        /// including a null string.
        /// </summary>
        public void DefaultCharacterChange(string a) {
            if ((this.m_DefaultCharacterChangeDelegate != null)) {
                this.m_DefaultCharacterChangeDelegate(a);
            }
        }
        
        public void ListenComplete(string a, short b) {
            if ((this.m_ListenCompleteDelegate != null)) {
                this.m_ListenCompleteDelegate(a, b);
            }
        }
        
        public void ListenStart(string a) {
            if ((this.m_ListenStartDelegate != null)) {
                this.m_ListenStartDelegate(a);
            }
        }
        
        public void HelpComplete(string a, string b, short c) {
            if ((this.m_HelpCompleteDelegate != null)) {
                this.m_HelpCompleteDelegate(a, b, c);
            }
        }
        
        public void BalloonHide(string a) {
            if ((this.m_BalloonHideDelegate != null)) {
                this.m_BalloonHideDelegate(a);
            }
        }
        
        public void BalloonShow(string a) {
            if ((this.m_BalloonShowDelegate != null)) {
                this.m_BalloonShowDelegate(a);
            }
        }
        
        /// <summary>
        /// Forwards the string and two shorts in their original order, so Size("x", 100, 50)
        /// reaches the handler as ("x", 100, 50).
        /// </summary>
        public void Size(string a, short b, short c) {
            if ((this.m_SizeDelegate != null)) {
                this.m_SizeDelegate(a, b, c);
            }
        }
        
        /// <summary>
        /// Forwards four values in order; for example, Move("x", 10, 20, 0) with no handler does
        /// nothing, and with one set the handler receives ("x", 10, 20, 0).
        /// </summary>
        public void Move(string a, short b, short c, short d) {
            if ((this.m_MoveDelegate != null)) {
                this.m_MoveDelegate(a, b, c, d);
            }
        }
        
        public void IdleComplete(string a) {
            if ((this.m_IdleCompleteDelegate != null)) {
                this.m_IdleCompleteDelegate(a);
            }
        }
        
        public void IdleStart(string a) {
            if ((this.m_IdleStartDelegate != null)) {
                this.m_IdleStartDelegate(a);
            }
        }
        
        /// <summary>
        /// The argument is typed object, so the handler must cast it to whatever type it expects.
        /// </summary>
        public void Command(object a) {
            if ((this.m_CommandDelegate != null)) {
                this.m_CommandDelegate(a);
            }
        }
        
        /// <summary>
        /// The only method taking a bare int, which is forwarded unchanged.
        /// </summary>
        public void Bookmark(int a) {
            if ((this.m_BookmarkDelegate != null)) {
                this.m_BookmarkDelegate(a);
            }
        }
        
        /// <summary>
        /// Like AgentPropertyChange, this and Restart carry no data, only the fact of the call.
        /// </summary>
        public void Shutdown() {
            if ((this.m_ShutdownDelegate != null)) {
                this.m_ShutdownDelegate();
            }
        }
        
        public void Restart() {
            if ((this.m_RestartDelegate != null)) {
                this.m_RestartDelegate();
            }
        }
        
        /// <summary>
        /// RequestComplete and RequestStart both pass an untyped object through, so a handler must
        /// cast it before use.
        /// </summary>
        public void RequestComplete(object a) {
            if ((this.m_RequestCompleteDelegate != null)) {
                this.m_RequestCompleteDelegate(a);
            }
        }
        
        public void RequestStart(object a) {
            if ((this.m_RequestStartDelegate != null)) {
                this.m_RequestStartDelegate(a);
            }
        }
        
        public void Hide(string a, short b) {
            if ((this.m_HideDelegate != null)) {
                this.m_HideDelegate(a, b);
            }
        }
        
        public void Show(string a, short b) {
            if ((this.m_ShowDelegate != null)) {
                this.m_ShowDelegate(a, b);
            }
        }
        
        /// <summary>
        /// The five-argument methods from here to Click share one shape: a string followed by four
        /// shorts, all passed through positionally.
        /// </summary>
        public void DragComplete(string a, short b, short c, short d, short e) {
            if ((this.m_DragCompleteDelegate != null)) {
                this.m_DragCompleteDelegate(a, b, c, d, e);
            }
        }
        
        public void DragStart(string a, short b, short c, short d, short e) {
            if ((this.m_DragStartDelegate != null)) {
                this.m_DragStartDelegate(a, b, c, d, e);
            }
        }
        
        public void DblClick(string a, short b, short c, short d, short e) {
            if ((this.m_DblClickDelegate != null)) {
                this.m_DblClickDelegate(a, b, c, d, e);
            }
        }
        
        public void Click(string a, short b, short c, short d, short e) {
            if ((this.m_ClickDelegate != null)) {
                this.m_ClickDelegate(a, b, c, d, e);
            }
        }
        
        public void DeactivateInput(string a) {
            if ((this.m_DeactivateInputDelegate != null)) {
                this.m_DeactivateInputDelegate(a);
            }
        }
        
        /// <summary>
        /// Same pattern as DeactivateInput; both forward only the string.
        /// </summary>
        public void ActivateInput(string a) {
            if ((this.m_ActivateInputDelegate != null)) {
                this.m_ActivateInputDelegate(a);
            }
        }
        
        /// <summary>
        /// Being internal, only code in the same assembly can create a sink. Every field is set to
        /// null and the int to zero, the same values the runtime would give new fields, so a fresh
        /// instance forwards nothing until handlers are assigned.
        /// </summary>
        internal _AgentEvents_SinkHelper() {
            m_dwCookie = 0;
            this.m_ActiveClientChangeDelegate = null;
            this.m_AgentPropertyChangeDelegate = null;
            this.m_DefaultCharacterChangeDelegate = null;
            this.m_ListenCompleteDelegate = null;
            this.m_ListenStartDelegate = null;
            this.m_HelpCompleteDelegate = null;
            this.m_BalloonHideDelegate = null;
            this.m_BalloonShowDelegate = null;
            this.m_SizeDelegate = null;
            this.m_MoveDelegate = null;
            this.m_IdleCompleteDelegate = null;
            this.m_IdleStartDelegate = null;
            this.m_CommandDelegate = null;
            this.m_BookmarkDelegate = null;
            this.m_ShutdownDelegate = null;
            this.m_RestartDelegate = null;
            this.m_RequestCompleteDelegate = null;
            this.m_RequestStartDelegate = null;
            this.m_HideDelegate = null;
            this.m_ShowDelegate = null;
            this.m_DragCompleteDelegate = null;
            this.m_DragStartDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ClickDelegate = null;
            this.m_DeactivateInputDelegate = null;
            this.m_ActivateInputDelegate = null;
        }
    }
}
