/*
 * Gives managed code read access to a COM object's speech-input values, and Engine is the only one
 * it can also write. Each member is a runtime-generated COM call, so every property read goes to
 * the COM object rather than to a managed cache. Booleans and BSTR strings are converted by the
 * interop marshaler on each access.
 */
namespace AgentObjects {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual and dispatchable, like the other AgentCtl interfaces here. Declaration order fixes the
    /// vtable slots, and each DispId must match the COM side.
    /// </summary>
    [ComImport]
    [Guid("F5BE8BDD-7DE6-11D0-91FE-00C04FD701A5")]
    [TypeLibType((short)4160)]
    public interface IAgentCtlSpeechInput {
        
        /// <summary>
        /// A bool on a COM interface is marshaled as VARIANT_BOOL by default.
        /// </summary>
        [DispId(1)]
        bool Enabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        [DispId(2)]
        string Language {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            get;
        }
        
        [DispId(3)]
        string HotKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            get;
        }
        
        [DispId(4)]
        bool Installed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(4)]
            get;
        }
        
        [DispId(5)]
        string Engine {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(5)]
            get;
            // The setter passes the value in as a BSTR, and a null string goes across as a null
            // BSTR. A failing HRESULT comes back as a managed exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(5)]            
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(6)]
        bool ListeningTip {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(6)]
            get;
        }
    }
}
