/*
 * Builds a query for JobReference rows whose job header id column equals the given Guid.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class JobReferenceQueries
    {
        public static RdbQuery GetJobReferenceByJobHeader(Guid jobHeaderId)
        {
            return new RdbQuery(
                typeof(JobReference), JobReferenceDataRow.JobHeaderIDEntityColumn, EntityQueryOp.EQ, jobHeaderId);
        }
    }
}
