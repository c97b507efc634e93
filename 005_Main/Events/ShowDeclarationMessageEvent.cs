/*
 * Event asking to show a declaration's messages, identified by its local reference number.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class ShowDeclarationMessagesEvent : CompositeEvent<ShowDeclarationMessagesEventPayload>
    {
    }

    public class ShowDeclarationMessagesEventPayload
    {
        public string LocalReferenceNumber
        {
            get; set;
        }
    }
}
