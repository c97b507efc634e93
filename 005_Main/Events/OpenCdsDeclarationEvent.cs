/*
 * Event and payload for opening a CDS declaration. The payload wraps the declaration identifier in
 * a class, whereas OpenCdsOfflineImportDeclarationEvent passes its identifier bare.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class OpenCdsDeclarationEvent : CompositeEvent<OpenCdsDeclarationEventPayload>
    {
    }

    public class OpenCdsDeclarationEventPayload
    {
        public IEntityIdentifier DeclarationIdentifier
        {
            get;
            set;
        }
    }
}
