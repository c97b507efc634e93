/*
 * Builds RdbQuery objects over DanPrefix rows: one that matches any of three fixed prefix values,
 * and one that matches a single value given by the caller.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class DanPrefixQueries
    {
        public static RdbQuery GetDanPrefixesForDeclarationDefaultList()
        {
            var query = new RdbQuery(typeof(DanPrefix));

            query.AddClause(
                DanPrefixDataRow.ValueEntityColumn,
                    EntityQueryOp.EQ,
                    "A");

            query.AddClause(
                DanPrefixDataRow.ValueEntityColumn,
                    EntityQueryOp.EQ,
                    "B");

            // This Or joins the first two Value clauses.
            query.AddOperator(EntityBooleanOp.Or);

            query.AddClause(
              DanPrefixDataRow.ValueEntityColumn,
                  EntityQueryOp.EQ,
                  "C");

            // This Or joins the earlier result with the third clause, so a row matches if its
            // Value is any of the three.
            query.AddOperator(EntityBooleanOp.Or);

            return query;
        }

        public static RdbQuery GetDanPrefixByPrefixValue(string value)
        {
            // The constructor takes the only clause directly, so the query has a single EQ test on
            // the Value column.
            var query = new RdbQuery(
                    typeof(DanPrefix),
                    DanPrefixDataRow.ValueEntityColumn,
                        EntityQueryOp.EQ,
                        value);

            return query;
        }
    }
}
