/*
 * Reads values from a COM object: a Count and a CharacterID, plus three groups of name, confidence
 * and voice. These are a primary group and the Alt1 and Alt2 groups. Every member is a get-only,
 * runtime-generated COM call. Strings come back as BSTRs, Count is 16-bit and the confidence
 * values are 32-bit.
 */
namespace AgentObjects {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The DispIds run consecutively from 1610743808 (0x60020000) in declaration order, so dispatch
    /// ids and vtable positions line up. A new member belongs at the end with the next id.
    /// </summary>
    [ComImport]
    [Guid("C4ABF875-8100-11D0-AC63-00C04FD97575")]
    [TypeLibType((short)4160)]
    public interface IAgentCtlUserInput {
        
        /// <summary>
        /// Count is 16-bit, so whatever the COM side reports arrives within -32768 to 32767.
        /// </summary>
        [DispId(1610743808)]
        short Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(1610743808)]
            get;
        }
        
        [DispId(1610743809)]
        string Name {
            // The return is marshaled from a BSTR, so a null BSTR from the COM side arrives as
            // null rather than as an empty string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743809)]
            get;
        }
        
        [DispId(1610743810)]
        string CharacterID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
        }
        
        /// <summary>
        /// Confidence is a 32-bit integer passed through unchanged. Alt1Confidence and
        /// Alt2Confidence use the same type, so the three can be compared directly.
        /// </summary>
        [DispId(1610743811)]
        int Confidence {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(1610743811)]
            get;
        }
        
        [DispId(1610743812)]
        string Voice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743812)]
            get;
        }
        
        /// <summary>
        /// The Alt1 and Alt2 groups repeat the primary Name, Confidence and Voice triple with their
        /// own consecutive ids. Alt1Name is the base id plus 5 and Alt2Name the base id plus 8.
        /// </summary>
        [DispId(1610743813)]
        string Alt1Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743813)]
            get;
        }
        
        [DispId(1610743814)]
        int Alt1Confidence {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(1610743814)]
            get;
        }
        
        [DispId(1610743815)]
        string Alt1Voice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743815)]
            get;
        }
        
        [DispId(1610743816)]
        string Alt2Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743816)]
            get;
        }
        
        [DispId(1610743817)]
        int Alt2Confidence {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(1610743817)]
            get;
        }
        
        [DispId(1610743818)]
        string Alt2Voice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743818)]
            get;
        }
    }
}
