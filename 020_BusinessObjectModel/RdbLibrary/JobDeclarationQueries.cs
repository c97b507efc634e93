/*
 * Builds a query for JobDeclaration rows that are not marked deleted, point to the given
 * declaration, and belong to a job header other than the excluded one.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using CYRETIX.Common;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class JobDeclarationQueries
    {
        #region Public Methods

        public static RdbQuery GetJobDeclarationByDeclarationExcludingJobHeader(Declaration declaration, JobHeader jobHeaderToExclude)
        {
            // Column names come from lambdas over JobDeclaration properties. Both arguments are
            // dereferenced here, so neither may be null.
            var queryToExecute = new RdbQuery(typeof(JobDeclaration), Utilities.GetMemberName<JobDeclaration>(x => x.IsDeleted), EntityQueryOp.EQ, false);
            queryToExecute.AddClause(Utilities.GetMemberName<JobDeclaration>(x => x.DeclarationID), EntityQueryOp.EQ, declaration.DeclarationID);
            queryToExecute.AddClause(Utilities.GetMemberName<JobDeclaration>(x => x.JobHeaderID), EntityQueryOp.NE, jobHeaderToExclude.JobHeaderID);
            return queryToExecute;
        }
        #endregion
    }
}
