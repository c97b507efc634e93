namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// DeleteAirWaybillTextEvent class
    /// </summary>
    public class DeleteAirWaybillTextEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
