/*
 * Builds a query with no clause, which returns every SpecialMentionCode row.
 */
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsSpecialMentionCodeQueries
    {
        public static RdbQuery NctsSpecialMentionCodeLookupQuery()
        {
            var query = new RdbQuery(typeof(SpecialMentionCode));
            return query;
        }
    }
}
