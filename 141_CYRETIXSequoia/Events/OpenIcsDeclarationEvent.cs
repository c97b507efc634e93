/*
 * Declares a composite event whose payload is a single string.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class OpenIcsDeclarationEvent : CompositeEvent<string>
    {
    }
}
