/*
 * Declares a managed view of a COM object for reading its position and size, and for reading or
 * changing its visibility and its current page. No member has a managed body. Because of ComImport
 * and the runtime-supplied accessors, each access becomes a call into the COM object whose
 * interface Guid is given below, and strings cross as BSTRs.
 */
namespace AgentObjects {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibType 4160 is FDual plus FDispatchable, so callers can reach the object through vtable
    /// slots or through IDispatch. Vtable slots follow declaration order, so members must not be
    /// reordered or removed.
    /// </summary>
    [ComImport]
    [Guid("F5BE8BDF-7DE6-11D0-91FE-00C04FD701A5")]
    [TypeLibType((short)4160)]
    public interface IAgentCtlPropertySheet {
        
        /// <summary>
        /// The four coordinate properties are 16-bit and get-only. Values stay within -32768 to
        /// 32767, and managed code cannot move or resize through this interface.
        /// </summary>
        [DispId(1)]
        short Left {
            // InternalCall with MethodCodeType.Runtime makes the CLR generate the accessor as a
            // COM call stub, so there is no managed code to edit here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        [DispId(2)]
        short Top {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(2)]
            get;
        }
        
        [DispId(3)]
        short Height {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(3)]
            get;
        }
        
        [DispId(4)]
        short Width {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(4)]
            get;
        }
        
        /// <summary>
        /// Visible has DispId 6 yet is declared before Page with DispId 5. Sorting these by id
        /// would shift the vtable slots and break early-bound calls.
        /// </summary>
        [DispId(6)]
        bool Visible {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(6)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(6)]            
            [param: In()]
            set;
        }
        
        [DispId(5)]
        string Page {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(5)]
            get;
            // Without PreserveSig, a failing HRESULT from this setter is raised as a managed
            // exception rather than silently ignored.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(5)]            
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
