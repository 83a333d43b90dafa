namespace OBTAFEN.CynoDor.UtilityServices
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The utility server as IDmoDbWorkflowBroker.GetUtilityServer hands it out. No caller uses a
    ///member of it, so none is declared.
    ///</summary>
    public interface DmoDbUtilityServer
    {
    }
    
    /// <summary>
    ///Remotable window handle (wireHWND): the context flag says which member of the union holds
    ///the handle.
    ///</summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _RemotableHandle
    {
        public int fContext;
        
        public __MIDL_IWinTypes_0009 u;
    }
    
    [StructLayout(LayoutKind.Explicit, Pack=4)]
    public struct __MIDL_IWinTypes_0009
    {
        [FieldOffset(0)]
        public int hInproc;
        
        [FieldOffset(0)]
        public int hRemote;
    }
}
