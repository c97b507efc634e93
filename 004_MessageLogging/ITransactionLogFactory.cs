/*
 * Creates a TransactionLog from a request, or from a response together with an existing log.
 */
namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public interface ITransactionLogFactory
    {
        TransactionLog CreateTransactionLog(RequestMessage requestMessage);

        TransactionLog CreateTransactionLog(ResponseMessage responseMessage, TransactionLog transactionLog);
    }
}
