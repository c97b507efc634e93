/*
 * Shared internal values for the orchestration engine: a default retry interval in seconds, a
 * pattern that validates process URIs, and the property names used to pass data to a workflow.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine
{
    internal static class Constants
    {
        internal const int WorkflowMessageQueuerDefaultRetryIntervalSeconds = 5;

        internal const string ProcessUriValidationRegex = @"process:\/\/((\w+\.){2}\w+)$";


        /// <summary>
        /// Each name is a key for one value passed to or read from a workflow instance.
        /// </summary>
        internal const string WorkflowEntityPropertyName = "Entity";
        internal const string WorkflowDestinationProcessUriPropertyName = "DestinationProcessUri";
        internal const string WorkflowMessagePropertyName = "MessageToProcess";
        internal const string WorkflowMessageLogIdPropertyName = "MessageLogId";
        internal const string WorkflowSourceGatewayPropertyName = "SourceGateway";
        internal const string WorkflowMessageGroupIdentifierPropertyName = "MessageGroupIdentifier";
        internal const string WorkflowRequestingClientPropertyName = "RequestingClient";
        internal const string WorkflowUserIdPropertyName = "UserId";
    }
}
