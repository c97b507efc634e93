namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Composite Event for Deactivating VAT Codes.
    /// </summary>
    internal class DeactivateVatCodeEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
