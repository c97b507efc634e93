/*
 * Builds a query with no clause or ordering, which returns all NctsUnassignedConsolidationRecord
 * rows when run.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsUnassignedConsolidationQueries
    {
        public static RdbQuery GetNctsUnassignedConsolidationRecords()
        {
            var query = new RdbQuery(typeof(NctsUnassignedConsolidationRecord));
            return query;
        }
    }
}
