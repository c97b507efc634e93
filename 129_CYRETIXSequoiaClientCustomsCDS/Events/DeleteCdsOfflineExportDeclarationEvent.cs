/*
 * Declares an event type with no members of its own whose payload is one IEntityIdentifier.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class DeleteCdsOfflineExportDeclarationEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
