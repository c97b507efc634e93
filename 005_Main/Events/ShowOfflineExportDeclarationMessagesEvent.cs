/*
 * Event asking to show messages for an offline export declaration, identified by its unique
 * consignment reference.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class ShowOfflineExportDeclarationMessagesEvent : CompositeEvent<ShowOfflineExportDeclarationMessagesEventPayload>
    {
    }

    public class ShowOfflineExportDeclarationMessagesEventPayload
    {
        public string UniqueConsignmentReference
        {
            get; set;
        }
    }
}
