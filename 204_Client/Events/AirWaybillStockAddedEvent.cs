/*
 * Composite event whose payload is a single entity identifier.
 */
namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class AirWaybillStockAddedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
