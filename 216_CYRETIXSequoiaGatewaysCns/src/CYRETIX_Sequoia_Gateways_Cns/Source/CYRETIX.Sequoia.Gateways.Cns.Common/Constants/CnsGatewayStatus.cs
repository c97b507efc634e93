namespace CYRETIX.Sequoia.Gateways.Cns.Common.Constants
{
    public enum CnsGatewayStatus
    {
        None = 0,
        GettingChiefRoleConfiguration,
        PreparingToLogOn,
        AboutToSend,
        MessageSent,
        ConfigurationError,
        Waiting,
        ResponseQueueFaulted,
        ReceiveQueueFaulted,
        MessageNotSent,
        Errored,
        PreparingToCheckMailbox,
        CheckingMailbox,
        FinishedCheckingMailbox,
        PreparingToSendResponse,
        ResponseMessageSent,
        AboutToSendBatchAcknowledgement,
        BatchAcknowledgementSent
    }
}
