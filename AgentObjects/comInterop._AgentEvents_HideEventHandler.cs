namespace AgentObjects {
    using System.Runtime.InteropServices;
    
    
    //[TypeLibType(((short)16))]
    [ComVisible(false)]
    public delegate void _AgentEvents_HideEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Cause);
}
