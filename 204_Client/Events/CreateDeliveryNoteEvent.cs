namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// CreateDeliveryNoteEvent class
    /// </summary>
    public class CreateDeliveryNoteEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
