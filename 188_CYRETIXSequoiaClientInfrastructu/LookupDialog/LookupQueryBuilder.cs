// Written for the build: the query that DefaultLookupContentPresenter fetches for the text typed in the lookup dialog: its
// base query, narrowed (when text is given) to the rows where any of the filter columns contains that text.
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public class LookupQueryBuilder
    {
        private readonly RdbQuery m_Query;
        private readonly string[] m_FilterColumns;

        public LookupQueryBuilder(RdbQuery query, string[] filterColumns)
        {
            m_Query = query;
            m_FilterColumns = filterColumns ?? new string[0];
        }

        public RdbQuery BuildFilteredQuery(string filter)
        {
            var query = (RdbQuery)m_Query.Clone();
            if (string.IsNullOrEmpty(filter) || m_FilterColumns.Length == 0)
            {
                return query;
            }

            var hadClauses = query.Clauses.Count > 0;
            for (var i = 0; i < m_FilterColumns.Length; i++)
            {
                query.AddClause(m_FilterColumns[i], EntityQueryOp.Like, "%" + filter.Trim() + "%");
                if (i > 0)
                {
                    query.AddOperator(EntityBooleanOp.Or);
                }
            }
            if (hadClauses)
            {
                query.AddOperator(EntityBooleanOp.And);
            }
            return query;
        }
    }
}
