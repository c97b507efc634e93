/*
 * Composite event that delivers an IIcsDeclaration to subscribers as its payload.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class CopyIcsDeclarationEvent : CompositeEvent<IIcsDeclaration>
    {
    }
}
