/*
 * Declares an event whose args class carries a template's entity identifier together with an
 * internal declaration type lookup, as two independently settable properties with no validation.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class OpenCdsDeclarationTemplateEvent : CompositeEvent<OpenCdsDeclarationTemplateEventArgs>
    {
    }

    public class OpenCdsDeclarationTemplateEventArgs
    {
        public IEntityIdentifier CdsDeclarationTemplateEntityIdentifier { get; set; }
        public ICdsInternalDeclarationTypeLookup CdsInternalDeclarationTypeLookup { get; set; }
    }
}
