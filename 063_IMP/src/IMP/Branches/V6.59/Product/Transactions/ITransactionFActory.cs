namespace CYRETIX.Common.Transactions
{
    public enum TransactionType
    {
        Ambient,
        RequiresNew
    }

    public interface ITransactionFactory
    {
        ITransaction GetTransaction(TransactionType transactionType);
    }
}
