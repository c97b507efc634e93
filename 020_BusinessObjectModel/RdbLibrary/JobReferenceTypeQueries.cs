/*
 * Builds a query for JobReferenceType rows whose code column equals the given code string.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class JobReferenceTypeQueries
    {
        public static RdbQuery GetJobReferenceTypeByCode(string code)
        {
            return new RdbQuery(typeof(JobReferenceType), JobReferenceTypeDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
        }
    }
}
