/*
 * Supplies the sender name attached to workflow publish notifications.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.WorkflowPublicationService
{
    internal static class Constants
    {
        internal const string WfPublishNotificationActivitySender = "Orchestration Engine";
    }
}
