namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// DeleteVehicleRegistrationEvent class
    /// </summary>
    public class DeleteVehicleRegistrationEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
