/*
 * Declares a composite event whose payload is an IIcsDeclaration instance.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class CopyIcsDeclarationToTemplateEvent : CompositeEvent<IIcsDeclaration>
    {
    }
}
