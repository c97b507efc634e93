/*
 * Builds a query for NctsErrorCode entities whose code column equals the given string. Callers run
 * it themselves and may get zero rows or several.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsErrorCodeQueries
    {
        public static RdbQuery GetNctsErrorCodeByCode(string code)
        {
            var query = new RdbQuery(typeof(NctsErrorCode),
                                     NctsErrorCodeDataRow.CodeEntityColumn,
                                     EntityQueryOp.EQ, code);
            return query;
        }
    }
}
