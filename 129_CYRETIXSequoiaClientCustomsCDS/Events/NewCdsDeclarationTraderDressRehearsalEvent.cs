/*
 * Declares an event whose payload gives the internal declaration type to create and a template
 * identifier; the payload class checks nothing, so either may be null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class NewCdsDeclarationTraderDressRehearsalEvent : CompositeEvent<NewCdsDeclarationTraderDressRehearsalEventPayload>
    {
    }

    public class NewCdsDeclarationTraderDressRehearsalEventPayload
    {
        public ICdsInternalDeclarationTypeLookup TypeOfCdsDeclarationToCreate { get; set; }
        public IEntityIdentifier TemplateIdentifier { get; set; }
    }
}
