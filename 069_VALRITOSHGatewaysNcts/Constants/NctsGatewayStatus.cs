/*
 * Defines the statuses an NCTS gateway can report, with None as the zero default and every other
 * member numbered implicitly in declaration order.
 */
namespace CYRETIX.Sequoia.Gateways.Ncts.Common.Constants
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;

    #endregion

    [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Justification = "You don't call it Statuses!")]
    public enum NctsGatewayStatus
    {
        None = 0,
        /// <summary>
        /// Implicit values count up from None, so this is 1 and PreparingToLogOn is 2; inserting or
        /// reordering members shifts every later value.
        /// </summary>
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
        BatchAcknowledgementSent,
        // the states the NCTS gateway's TransmitProcess (036) reports
        PreparedToSendMessageToNCTS,
        SetupCredentialsForNCTS,
        SendingMessageToNcts,
        MessageSentToNcts,
        SoapException,
        Error,
        ConfigurationInvalid,
        MSMQError,
        PreparedToSentErrorMessageResponseViaMSMQ,
        ErrorResponseMessageSentViaMSMQ,
    }
}
