/*
 * CompositeEvent carrying an IEntityIdentifier payload rather than a full entity.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.Events
{
    public class OpenRemovalEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
