/*
 * Declares an event type with no members of its own whose payload is an ICdsDeclaration.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class OpenPrePopulatedCdsDeclarationEvent : CompositeEvent<ICdsDeclaration> { }
}
