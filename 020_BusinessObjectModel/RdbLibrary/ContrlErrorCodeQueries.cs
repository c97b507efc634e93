/*
 * Builds a query for ContrlErrorCode entities whose ErrorCode equals the given string exactly.
 * Nothing here limits the result to one row.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class ContrlErrorCodeQueries
    {
        public static RdbQuery GetContrlErrorFromCode(string errorCode)
        {
            return new RdbQuery(typeof(ContrlErrorCode),
                                EntityPropertyDescriptors.ContrlErrorCode.ErrorCode.Name,
                                EntityQueryOp.EQ, errorCode);
        }
    }
}
