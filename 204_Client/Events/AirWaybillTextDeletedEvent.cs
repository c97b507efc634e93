namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// AirWaybillTextDeletedEvent class
    /// </summary>
    public class AirWaybillTextDeletedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
