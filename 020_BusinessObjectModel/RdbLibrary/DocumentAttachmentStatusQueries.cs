/*
 * Builds a query for DocumentStatus rows whose code column equals the given code string.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class DocumentStatusQueries
    {
        public static RdbQuery GetDocumentStatus(string code)
        {
            return new RdbQuery(typeof(DocumentStatus), DocumentStatusDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
        }
    }
}
