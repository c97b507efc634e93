/*
 * Declares a composite event type whose generic argument is string; it adds no members of its own.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events
{
    public class MessageQueueChanged : CompositeEvent<string>
    {
    }
}
