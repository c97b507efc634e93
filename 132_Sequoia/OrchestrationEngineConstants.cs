/*
 * Holds shared string constants for the orchestration engine: workflow lifecycle event names, the
 * engine's executable and configuration file names, and six outbound gateway queue names whose
 * values equal their own identifiers.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Common
{
  public static class OrchestrationEngineConstants
  {
    public const string WfReceiveMessageFromMsmq = "WfReceiveMessageFromMsmq";
    /// <summary>
    /// These values drop the GenericName prefix. For example, GenericNameWorkflowStarted holds
    /// "WorkflowStarted", so comparisons must use the value rather than the constant's identifier.
    /// </summary>
    public const string GenericNameWorkflowAborted = "WorkflowAborted";
    public const string GenericNameWorkflowCompleted = "WorkflowCompleted";
    public const string GenericNameWorkflowCreated = "WorkflowCreated";
    public const string GenericNameWorkflowLoaded = "WorkflowLoaded";
    public const string GenericNameWorkflowPersisted = "WorkflowPersisted";
    public const string GenericNameWorkflowStarted = "WorkflowStarted";
    public const string GenericNameWorkflowTerminated = "WorkflowTerminated";

    public const string OrchestrationEngineExecutableName = "CYRETIX.Sequoia.OrchestrationEngine.exe";
    /// <summary>
    /// This is the executable name plus ".config", which is the standard .NET application
    /// configuration file name.
    /// </summary>
    public const string OrchestrationEngineExecutableConfigurationName = "CYRETIX.Sequoia.OrchestrationEngine.exe.config";

    // Outbound gateway queues
    public const string CnsGatewayOutboundMessageQueueName = "CnsGatewayOutboundMessageQueueName";
    public const string McpGatewayOutboundMessageQueueName = "McpGatewayOutboundMessageQueueName";
    public const string NctsGatewayOutboundMessageQueueName = "NctsGatewayOutboundMessageQueueName";
    public const string DrabenixGatewayOutboundMessageQueueName = "DrabenixGatewayOutboundMessageQueueName";
    public const string EmailGatewayOutboundMessageQueueName = "EmailGatewayOutboundMessageQueueName";
    /// <summary>
    /// Callers must use this exact spelling, because it lacks the "Message" segment that the other
    /// five queue names carry.
    /// </summary>
    public const string CcsukIntermediaryGatewayOutboundQueueName = "CcsukIntermediaryGatewayOutboundQueueName";
  }
}
