using System.Collections;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    /// <summary>
    /// The processing of the clauses and subqueries of an <see cref="EntityQuery"/>.
    /// </summary>
    internal static partial class EntityQueryProcessor
    {
        /// <summary>
        /// A clause processes when it names a column; a Between clause also needs its two bounds.
        /// </summary>
        /// <exception cref="FensaFenException">if the clause names no column.</exception>
        private static bool ProcessQueryClause(EntityQueryClause queryClause)
        {
            if (string.IsNullOrEmpty(queryClause.ColumnName))
            {
                throw new FensaFenException("Invalid query clause");
            }

            var bounds = queryClause.ColumnValue as IList;
            return queryClause.Operator != EntityQueryOp.Between || (bounds != null && bounds.Count == 2);
        }

        /// <summary>
        /// A subquery processes as a query of its own.
        /// </summary>
        private static bool ProcessSubquery(EntitySubquery subquery)
        {
            return ProcessQuery(subquery);
        }
    }
}
