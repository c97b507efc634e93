/*
 * Pairs a query's key with an exception message; the constructor sets both, and they cannot change
 * afterward.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery
{
    [Serializable]
    public class InventoryQueryError
    {
        public InventoryQueryError(Guid queryId, string exceptionMessage)
        {
            QueryId = queryId;
            ExceptionMessage = exceptionMessage;
        }

        public string ExceptionMessage { get; private set; }

        public Guid QueryId { get; private set; }
    }
}
