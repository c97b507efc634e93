namespace CYRETIX.Common.Transactions
{
    public enum TransactionType
    {
        Ambient,
        RequiresNew,
        OneShot = RequiresNew, // a transaction of its own for one unit of work (126's queue dequeue)
        WithTimeout = RequiresNew, // a transaction of its own, ended by the transaction scope's default timeout (044's account import)
        None, // no transaction: the work runs outside any ambient transaction (149's, 151's configuration reads)
        Disabled = None
    }

    public interface ITransactionFactory
    {
        ITransaction GetTransaction(TransactionType transactionType);
    }
}
