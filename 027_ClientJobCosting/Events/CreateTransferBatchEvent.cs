namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Designates an event for creating a new Transfer Batch
    /// </summary>
    public class CreateTransferBatchEvent : CompositeEvent<object>
    {
    }
}
