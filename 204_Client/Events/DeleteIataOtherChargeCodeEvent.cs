namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// DeleteIataOtherChargeCodeEvent class
    /// </summary>
    public class DeleteIataOtherChargeCodeEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
