/*
 * Builds an RdbQuery with no clauses, so it selects every JobType row.
 */
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class JobTypeQueries
    {
        public static RdbQuery GetAllJobTypes()
        {
            return new RdbQuery(typeof (JobType));
        }
    }
}
