/*
 * Declares a set of callbacks that a COM object invokes: input activation, clicks and drags, show
 * and hide, request start and completion, bookmarks, commands, idle, move and size, balloon, help,
 * listening, and property or client changes. As a pure dispinterface, every method is reached
 * through IDispatch by its DispId. The _AgentEvents_*EventHandler delegates in this namespace
 * repeat the parameter lists of their matching methods, so each handler must keep exactly those
 * types and that order.
 */
namespace AgentObjects {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibType 4096 is FDispatchable without FDual, and InterfaceType 2 is
    /// InterfaceIsIDispatch, so there is no vtable binding. Declaration order is therefore free,
    /// but each DispId must match what the COM caller passes to Invoke.
    /// </summary>
    [ComImport]
    [Guid("F5BE8BD4-7DE6-11D0-91FE-00C04FD701A5")]
    [TypeLibType((short)4096)]
    [InterfaceType(((short)2))]
    public interface _AgentEvents {
        
        /// <summary>
        /// PreserveSig keeps each signature exactly as written instead of rewriting it around an
        /// HRESULT. With void returns, a handler hands no result value back to the COM caller.
        /// </summary>
        [DispId(1)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActivateInput([MarshalAs(UnmanagedType.BStr)] string CharacterID);
        
        /// <summary>
        /// DeactivateInput has DispId 3 while Click below has 2, so the ids do not follow
        /// declaration order. A new method needs an unused id, not the next position.
        /// </summary>
        [DispId(3)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeactivateInput([MarshalAs(UnmanagedType.BStr)] string CharacterID);
        
        /// <summary>
        /// Click, DblClick, DragStart and DragComplete share one shape: the character id as a BSTR,
        /// then four 16-bit values for Button, Shift, x and y, each within -32768 to 32767.
        /// </summary>
        [DispId(2)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Click([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Button, [In()] short Shift, [In()] short x, [In()] short y);
        
        [DispId(4)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DblClick([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Button, [In()] short Shift, [In()] short x, [In()] short y);
        
        [DispId(5)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DragStart([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Button, [In()] short Shift, [In()] short x, [In()] short y);
        
        [DispId(6)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DragComplete([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Button, [In()] short Shift, [In()] short x, [In()] short y);
        
        /// <summary>
        /// Show and Hide pass a 16-bit Cause after the character id, and their handler delegates
        /// must keep that order.
        /// </summary>
        [DispId(15)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Show([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Cause);
        
        [DispId(7)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Hide([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Cause);
        
        /// <summary>
        /// Request arrives as an IDispatch-backed object. Casting it to a ComImport interface such
        /// as IAgentCtlRequest queries for that interface's Guid and throws InvalidCastException if
        /// the object does not support it.
        /// </summary>
        [DispId(9)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequestStart([In()] [MarshalAs(UnmanagedType.IDispatch)] object Request);
        
        [DispId(11)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequestComplete([In()] [MarshalAs(UnmanagedType.IDispatch)] object Request);
        
        /// <summary>
        /// Restart and Shutdown take no arguments, so a handler gets no character id with either.
        /// </summary>
        [DispId(21)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Restart();
        
        [DispId(12)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Shutdown();
        
        [DispId(16)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Bookmark([In()] int BookmarkID);
        
        /// <summary>
        /// UserInput is also an IDispatch-backed object. Reading it through IAgentCtlUserInput
        /// needs the same cast and can fail the same way.
        /// </summary>
        [DispId(17)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Command([In()] [MarshalAs(UnmanagedType.IDispatch)] object UserInput);
        
        [DispId(19)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IdleStart([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID);
        
        [DispId(20)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IdleComplete([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID);
        
        /// <summary>
        /// Move passes x and y followed by a Cause, while Size passes only Width and Height. All of
        /// these are 16-bit.
        /// </summary>
        [DispId(22)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Move([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short x, [In()] short y, [In()] short Cause);
        
        [DispId(23)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Size([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Width, [In()] short Height);
        
        [DispId(24)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BalloonShow([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID);
        
        [DispId(25)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BalloonHide([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID);
        
        /// <summary>
        /// HelpComplete passes two BSTRs, CharacterID then Name, before the Cause, and the argument
        /// order must match the dispatch call exactly.
        /// </summary>
        [DispId(26)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HelpComplete([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] short Cause);
        
        [DispId(27)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ListenStart([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID);
        
        [DispId(28)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ListenComplete([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Cause);
        
        /// <summary>
        /// Like ActivateInput and DeactivateInput, this string parameter has no [In] attribute. A
        /// by-value BSTR is still marshaled as input only.
        /// </summary>
        [DispId(30)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DefaultCharacterChange([MarshalAs(UnmanagedType.BStr)] string GUID);
        
        [DispId(31)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AgentPropertyChange();
        
        /// <summary>
        /// Active is a bool, which COM interop marshals as VARIANT_BOOL by default.
        /// </summary>
        [DispId(32)]        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActiveClientChange([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] bool Active);
    }
}
