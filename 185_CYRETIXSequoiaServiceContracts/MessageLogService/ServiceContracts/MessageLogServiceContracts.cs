/*
 * Declares a WCF service contract for creating, updating and reading message log entries, each
 * operation taking one request object and returning one response object. Every operation allows,
 * but does not require, a caller's transaction to flow in. When the binding supports transaction
 * flow, a log write can therefore commit or roll back together with the caller's own work.
 */
namespace CYRETIX.Sequoia.Service.Contracts.MessageLogService.ServiceContracts
{
    using System.ServiceModel;
    using DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;

    /// <summary>
    /// The message log service.
    /// </summary>
    [ServiceContract]
    public interface IMessageLogService
    {
        #region Methods

        /// <summary>
        /// The flow option is only Allowed, so a caller with no ambient transaction can still make
        /// this call and any other call here.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]

        CreateMessageLogResponse CreateMessageLog(CreateMessageLogRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateMessageLogResponse UpdateMessageLog(UpdateMessageLogRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetMessageResponse GetMessage(GetMessageRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetMessageByMessageIdResponse GetMessageByMessageId(GetMessageByMessageIdRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetMessagesForEntityResponse GetMessagesForEntity(GetMessagesForEntityRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetMessageByOriginalMessageIdResponse GetMessageByOriginalMessageId(GetMessageByOriginalMessageIdRequest request);

        #endregion
    }
}
