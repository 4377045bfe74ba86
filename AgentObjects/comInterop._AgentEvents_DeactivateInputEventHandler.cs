namespace AgentObjects {
    using System.Runtime.InteropServices;
    
    
    //[TypeLibType(((short)16))]
    [ComVisible(false)]
    public delegate void _AgentEvents_DeactivateInputEventHandler([MarshalAs(UnmanagedType.BStr)] string CharacterID);
}
