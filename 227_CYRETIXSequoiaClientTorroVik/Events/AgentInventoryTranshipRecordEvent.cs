namespace CYRETIX.Sequoia.Client.TorroVik.Events
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    
    /// <summary>
    /// Represents an event, where a <see cref="AgentInventory"/> has been entered in a tranship.
    /// </summary>
    
    public class AgentInventoryTranshipRecordEvent : CompositeEvent<AgentInventory>
    {
    }
}
