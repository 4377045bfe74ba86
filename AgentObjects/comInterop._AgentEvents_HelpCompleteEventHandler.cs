namespace AgentObjects {
    using System.Runtime.InteropServices;
    
    
    //[TypeLibType(((short)16))]
    [ComVisible(false)]
    public delegate void _AgentEvents_HelpCompleteEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] short Cause);
}
