/*
 * Gives managed code read-only access to a COM object's ID, Status, Description and Number. Each
 * getter is a runtime-generated COM call, and Description arrives as a BSTR.
 */
namespace AgentObjects {
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// DefaultMember names ID, and ID's DispId 0 is the dispatch default value. Late-bound callers
    /// that use the object itself as a value therefore read ID.
    /// </summary>
    [ComImport]
    [DefaultMember("ID")]
    [Guid("1DAB85C3-803A-11D0-AC63-00C04FD97575")]
    [TypeLibType((short)4160)]
    public interface IAgentCtlRequest {
        [DispId(0)]
        int ID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(0)]
            [TypeLibFunc(((short)64))]
            get;
        }
        
        [DispId(1)]
        int Status {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        
        [DispId(2)]
        string Description {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            get;
        }
        
        [DispId(3)]
        int Number {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(3)]
            get;
        }
    }
}
