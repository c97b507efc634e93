/*
 * Builds a query for NctsControlIndicatorCode entities whose control indicator column equals the
 * given code exactly. The query is returned unexecuted, and nothing limits it to one match.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsControlIndicatorCodeQueries
    {
        public static RdbQuery NctsResultsofControlindicatorCodeFromCode(string code)
        {
            var query = new RdbQuery(typeof(NctsControlIndicatorCode),
                                     NctsControlIndicatorCodeDataRow.ControlIndicatorEntityColumn,
                                     EntityQueryOp.EQ, code);
            return query;
        }
    }
}
