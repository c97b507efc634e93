/*
 * Builds a query for NctsRuleCondition entities whose code equals the given string exactly.
 * Nothing limits the result to a single row.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsRuleConditionQueries
    {
        public static RdbQuery GetNctsRuleConditionByCode(string code)
        {
            var query = new RdbQuery(typeof(NctsRuleCondition),
                                     NctsRuleConditionDataRow.CodeEntityColumn,
                                     EntityQueryOp.EQ, code);
            return query;
        }
    }
}
