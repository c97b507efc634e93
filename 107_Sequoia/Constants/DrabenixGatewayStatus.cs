// Written for the build: the states the Drabenix gateway (121) reports, which no file of the first commit holds; the names its
// callers use, laid out as the other gateways' status enums (CnsGatewayStatus of 216, NctsGatewayStatus of 069).
namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.Constants
{
    public enum DrabenixGatewayStatus
    {
        None = 0,
        ConfigurationError,
        DeleteFileError,
        DownloadingEmptyFile,
        DownloadingFile,
        ErrorOccured,
        ErrorSendingMessage,
        ListeningQueueInFaultedState,
        MessageSent,
        PreparingMessageForGatewayChiefRoleInfo,
        PreparingMessageForGatewayCredentials,
        PreparingMessageForOrchestrationBroker,
        PreparingMessageToCheckMailbox,
        QueueToReturnMessageInFaultedStateError,
        RequestingDirectoryListing,
        RequestingDirectoryListingSucceded,
        ReturningMessageOnQueueSucceded,
        SendingMessage
    }
}
