/*
 * Builds a query with no clause or ordering, which returns all NctsUnassignedShipmentRecord rows
 * when run.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsUnassignedShipmentQueries
    {
        public static RdbQuery GetNctsUnassignedShipmentRecords()
        {
            var query = new RdbQuery(typeof(NctsUnassignedShipmentRecord));
            return query;
        }
    }
}
