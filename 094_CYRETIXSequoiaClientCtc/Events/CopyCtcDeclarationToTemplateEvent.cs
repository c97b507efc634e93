/*
 * Declares an event whose argument is the ICtcDeclaration itself, to be copied to a template.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class CopyCtcDeclarationToTemplateEvent : CompositeEvent<ICtcDeclaration>
    {
    }
}
