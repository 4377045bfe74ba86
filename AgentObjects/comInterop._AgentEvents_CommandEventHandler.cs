namespace AgentObjects {
    using System.Runtime.InteropServices;
    
    
    //[TypeLibType(((short)16))]
    [ComVisible(false)]
    public delegate void _AgentEvents_CommandEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object UserInput);
}
