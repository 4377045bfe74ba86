namespace AgentObjects {
    using System.Runtime.InteropServices;
    
    
    //[TypeLibType(((short)16))]
    [ComVisible(false)]
    public delegate void _AgentEvents_DragStartEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string CharacterID, [In()] short Button, [In()] short Shift, [In()] short x, [In()] short y);
}
