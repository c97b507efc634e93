namespace CYRETIX.Sequoia.Client.TorroVik.Events
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Represents an event, where a <see cref="AgentInventory"/> is beeing moved out of the inventory signifying an interair port transfer.
    /// </summary>
    public class AgentInventoryInterAirportRemovalEvent : CompositeEvent<AgentInventory>
    {
    }
}
