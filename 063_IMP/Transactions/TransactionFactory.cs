using System.Transactions;

namespace CYRETIX.Common.Transactions
{
    /// <summary>
    /// Gives transactions over System.Transactions: Ambient joins the ambient transaction (or starts one), RequiresNew always starts its own, None suppresses any.
    /// </summary>
    public class TransactionFactory : ITransactionFactory
    {
        public ITransaction GetTransaction(TransactionType transactionType)
        {
            return new ScopedTransaction(transactionType == TransactionType.RequiresNew ? TransactionScopeOption.RequiresNew : transactionType == TransactionType.None ? TransactionScopeOption.Suppress : TransactionScopeOption.Required);
        }

        private sealed class ScopedTransaction : ITransaction
        {
            private readonly TransactionScope m_Scope;

            public ScopedTransaction(TransactionScopeOption option)
            {
                m_Scope = new TransactionScope(option);
            }

            public void Complete()
            {
                m_Scope.Complete();
            }

            public void RollBack()
            {
                Transaction.Current?.Rollback(); // none under None
            }

            public void Dispose()
            {
                m_Scope.Dispose();
            }
        }
    }
}
