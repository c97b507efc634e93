/*
 * Reports the local identifier of the ambient System.Transactions transaction. It reads
 * Transaction.Current on every access, so it needs an active transaction scope.
 */
using System;
using System.Transactions;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class TransactionWrapper
    {
        public String LocalIdentifier
        {
            get
            {
                return Transaction.Current.TransactionInformation.LocalIdentifier;
            }
        }
    }
}
