namespace OBTAFEN.CynoDor.WorkflowBroker
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass interface: the broker's default interface with its events, so that
    /// "new DmoDbWorkflowBroker()" creates a DmoDbWorkflowBrokerClass. It carries the GUID of the
    /// default interface, IDmoDbWorkflowBroker.
    /// </summary>
    [ComImport()]
    [Guid("B765DF8F-DAF0-42FD-AC50-CA1378CD60A0")]
    [CoClass(typeof(DmoDbWorkflowBrokerClass))]
    public interface DmoDbWorkflowBroker : IDmoDbWorkflowBroker, _DmoDbWorkflowBrokerEvents_Event
    {
    }
}
