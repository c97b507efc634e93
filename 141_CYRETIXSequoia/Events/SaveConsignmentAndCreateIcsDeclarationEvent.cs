/*
 * Declares a composite event whose payload is an IEntityIdentifier instance.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class SaveConsignmentAndCreateIcsDeclarationEvent: CompositeEvent<IEntityIdentifier>
    {
    }
}
