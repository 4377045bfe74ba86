namespace AgentObjects {
    using System.Runtime.InteropServices;
    
    
    //[TypeLibType(((short)16))]
    [ComVisible(false)]
    public delegate void _AgentEvents_BalloonHideEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID);
}
