/*
 * Builds a query with no clause, so running it returns every NctsPreviousDocumentType row.
 */
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsPreviousDocumentTypeQueries
    {
        public static RdbQuery NctsPreviousDocumentTypeLookupQuery()
        {
            var query = new RdbQuery(typeof(NctsPreviousDocumentType));
            return query;
        }
    }
}
