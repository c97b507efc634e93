/*
 * Builds a query with no clause, which returns every ProcedureType row when run.
 */
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class ProcedureTypeQueries
    {
        public static RdbQuery GetProcedureTypes()
        {
            var query = new RdbQuery(typeof(ProcedureType));
            return query;
        }
    }
}
