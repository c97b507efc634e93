/*
 * Composite event type whose payload is an IEntityIdentifier.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Export.Events
{
    public class AirWaybillDeletedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
