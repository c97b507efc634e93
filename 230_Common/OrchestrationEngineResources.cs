using System;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.Common.Resources
{
    [SuppressMessage("CYRETIX.All.CodeAnalysis", "CYRETIX28025", Justification = "This class will be deprecated at some point, hence suppressing the Serializable rule")]
    [Serializable]
    public static class OrchestrationEngineResources
    {
        ///<summary>
        /// "The application could not start:{0} The registry key 'System\CurrentControlSet\Services\Eventlog\Application\{1}' has been deleted or corrupted."
        ///</summary>
        public static readonly string ConnectionStringNotFound = OrchestrationEngineStringResources.ConnectionStringNotFound;

        ///<summary>
        /// Finding workflow for message
        ///</summary>
        public static readonly string FindingWorkflowForMessage = OrchestrationEngineStringResources.FindingWorkflowForMessage;

        ///<summary>
        /// Finding workflow for process
        ///</summary>
        public static readonly string FindingWorkflowForProcess = OrchestrationEngineStringResources.FindingWorkflowForProcess;

        /// <summary>
        /// Failed to find a workflow for message {0}
        /// </summary>
        public static readonly string FailedFindingWorkflowForMessage = OrchestrationEngineStringResources.FailedFindingWorkflowForMessage;

        /// <summary>
        /// Failed to find a workflow for process {0}
        /// </summary>
        public static readonly string FailedFindingWorkflowForProcess = OrchestrationEngineStringResources.FailedFindingWorkflowForProcess;

        /// <summary>
        /// A message of name {0} that has its subtype spacified in {1} has been received from CCSUK.
        /// </summary>
        public static readonly string MessageReceivedFromCcsuk = OrchestrationEngineStringResources.MessageReceivedFromCcsuk;

        ///<summary>
        /// No matching message log was found for response with id {0}
        ///</summary>
        public static readonly string NoMatchingMessageLogFound = OrchestrationEngineStringResources.NoMatchingMessageLogFound;

        ///<summary>
        /// Started a workflow for message
        ///</summary>
        public static readonly string StartedWorkflowForMessage = OrchestrationEngineStringResources.StartedWorkflowForMessage;

        ///<summary>
        /// Started a workflow for process
        ///</summary>
        public static readonly string StartedWorkflowForProcess = OrchestrationEngineStringResources.StartedWorkflowForProcess;

        ///<summary>
        /// Starting a workflow for message
        ///</summary>
        public static readonly string StartingWorkflowForMessage = OrchestrationEngineStringResources.StartingWorkflowForMessage;

        ///<summary>
        /// Starting a workflow for process
        ///</summary>
        public static readonly string StartingWorkflowForProcess = OrchestrationEngineStringResources.StartingWorkflowForProcess;

        /// <summary>
        /// Error creating message {0} from incoming data received from Hub"
        /// </summary>
        public static readonly string UnableToCreateMessage = OrchestrationEngineStringResources.UnableToCreateMessage;

        /// <summary>
        /// Unable to determine message from Hub. Unknown namespace : {0}
        /// </summary>
        public static readonly string UnableToDetermineMessage = OrchestrationEngineStringResources.UnableToDetermineMessage;

        /// <summary>
        /// Unable to determine message subtype from Hub. Unknown subtype : {0}
        /// </summary>
        public static readonly string UnableToDetermineMessageSubtype =OrchestrationEngineStringResources.UnableToDetermineMessageSubtype;

        /// <summary>
        /// Unable to load the Orchestration engine persistence service for Sql.
        /// </summary>
        public static readonly string UnableToLoadSqlPersistenceService = OrchestrationEngineStringResources.UnableToLoadSqlPersistenceService;

        /// <summary>
        /// Aborted workflow that was started for {0} with start date/time : {1}
        /// </summary>
        public static readonly string WorkflowAborted = OrchestrationEngineStringResources.WorkflowAborted;

        /// <summary>
        /// Completed workflow that was started for {0} with start date/time : {1}
        /// </summary>
        public static readonly string WorkflowCompleted = OrchestrationEngineStringResources.WorkflowCompleted;

        /// <summary>
        /// Workflow terminated that was started for {0} with start date/time : {1} because of unexpected error reported by the workflow : {2}
        /// </summary>
        public static readonly string WorkflowTerminatedUnexpectedError = OrchestrationEngineStringResources.WorkflowTerminatedUnexpectedError;
    }
}
