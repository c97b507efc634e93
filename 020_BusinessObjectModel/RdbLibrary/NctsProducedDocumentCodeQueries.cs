/*
 * Builds NctsProducedDocumentCode queries: one without clauses that returns all rows, and one
 * restricted to an exact code.
 */
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsProducedDocumentCodeQueries
    {
        public static RdbQuery NctsProducedDocumentCodeLookupQuery()
        {
            var query = new RdbQuery(typeof(NctsProducedDocumentCode));
            return query;
        }

        public static RdbQuery GetNctsProducedDocumentCodeByCode(string code)
        {
            var query = new RdbQuery(typeof(NctsProducedDocumentCode),
                                     NctsProducedDocumentCodeDataRow.CodeEntityColumn,
                                     FensaFen.Persistence.EntityQueryOp.EQ, code);
            return query;
        }
    }
}
