/*
 * Declares the event requesting deletion of a CTC declaration template, whose argument is a
 * string.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class DeleteCtcDeclarationTemplateEvent : CompositeEvent<string>
    {
    }
}
