namespace CYRETIX.Common.Transactions
{
    public enum TransactionType
    {
        Ambient
    }

    public interface ITransactionFactory
    {
        ITransaction GetTransaction(TransactionType transactionType);
    }
}
