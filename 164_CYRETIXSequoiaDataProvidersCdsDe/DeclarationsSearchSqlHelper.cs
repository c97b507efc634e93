/*
 * Builds and runs one keyset-paged search over [Declaration].[DeclarationSearch] in the data
 * warehouse database. FindDeclarationsPagedByCdsDeclarationId first asks ConstructSqlWhereClause
 * for the filter. That method gets the caller's query as SQL from the generator through
 * GetSanitisedWhereClause, then appends fixed conditions, an optional start-after ID and badge
 * conditions, numbering each new parameter after the existing ones. The filter is joined to a
 * DISTINCT TOP select of page size, sorted by CdsDeclarationID, and the rows are fetched through
 * the supplied database provider. For the next page the caller passes the last returned
 * CdsDeclarationID as the find token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public class DeclarationsSearchSqlHelper
    {
        /// <summary>
        /// Static logger shared by all instances, named after this class, which is found through
        /// reflection on the current method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Leverages PetaPoco for a quick, paged, natural-order query on the non-clustered data warehouse's Declaration information.
        /// </summary>
        /// <param name="sequoiaQuery">The query to transform into a SQL WHERE clause.</param>
        /// <param name="findToken">The nullable CDS declaration ID to use as the result start point</param>
        /// <param name="userBadges">A list of badges associated with the user that performed the query</param>
        /// <param name="omitTraderDressRehersalDeclarations">If true, omits declarations marked as trader dress rehearsals of real declarations from the results</param>
        public IList<DeclarationSearchPoco> FindDeclarationsPagedByCdsDeclarationId(ISequoiaQuery sequoiaQuery, Guid? findToken, IList<BadgeDetail> userBadges, bool omitTraderDressRehersalDeclarations,
            IDatabaseProvider databaseProvider, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            // The WHERE clause is built first because its parameter array must line up with the @n
            // placeholders in its text; Where passes them on by position, so @0 is the first array
            // element.
            var whereClause = ConstructSqlWhereClause(sequoiaQuery, findToken, userBadges, omitTraderDressRehersalDeclarations, sequoiaQueryToSqlGenerator);
            // Ascending order on CdsDeclarationID, together with the "> find token" condition,
            // makes paging work: rows after the token are taken in ID order and TOP stops at the
            // page size.
            var sql = global::PetaPoco.Sql.Builder.Select(ConstructSelectStatement()).From("[Declaration].[DeclarationSearch]").Where(whereClause.Sql, whereClause.Parameters).OrderBy("[CdsDeclarationID] ASC");

            Logger.Debug(m => m.Message("The following SQL query was generated: [{0}] with the following query parameters: [{1}]", sql.SQL, string.Join(", ", whereClause.Parameters.Select(y => y.ToString()))));

            Logger.Debug(m => m.Message("Invoking data warehouse DB to fetch results"));
            // Fetch reads the whole page into a list before the using block disposes the database,
            // so the returned list is still usable.
            using (var db = databaseProvider.GetDatabase("PetaPocoSequoiaDataWarehouseDatabase"))
            {
                return db.Fetch<DeclarationSearchPoco>(sql);
            }
        }

        /// <summary>
        /// Produces the text after SELECT; with a page size of 100 it is "DISTINCT TOP 100 "
        /// followed by the Poco's column names joined by ", ".
        /// </summary>
        private static string ConstructSelectStatement()
        {
            var sb = new StringBuilder(string.Format("DISTINCT TOP {0} ", Properties.Settings.Default.DefaultFindDeclarationsPageSize));
            var columnList = DeclarationSearchPoco.GetPropertyNames();
            sb.Append(string.Join(", ", columnList));
            return sb.ToString();
        }

        private WhereClause ConstructSqlWhereClause(ISequoiaQuery sequoiaQuery, Guid? findToken, IList<BadgeDetail> userBadges, bool omitTraderDressRehersalDeclarations, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            Logger.Debug(m => m.Message("Constructing WHERE clause"));
            var sqlWhereClause = GetSanitisedWhereClause(sequoiaQuery, sequoiaQueryToSqlGenerator);
            // A null or empty generator clause gives an empty builder, which the length check
            // below relies on.
            var sb = new StringBuilder(sqlWhereClause.WhereClause);
            // Parameters are copied into a list so that the ones added below come after the
            // generator's; each new placeholder uses Count minus one right after its Add. With two
            // generator parameters (@0, @1), a find token becomes @2, and the first badge's code
            // and location become @3 and @4.
            var sqlWhereClauseParameters = sqlWhereClause.Parameters.ToList();

            // AND is added only when the generator produced a condition, so the text never starts
            // with AND.
            if (sb.Length > 0)
            {
                sb.Append(" AND ");
            }
            // This condition is always present, so the clause is never empty even when no other
            // filter applies.
            sb.Append("[CdsDeclarationID] IS NOT NULL");

            if (omitTraderDressRehersalDeclarations)
            {
                sb.Append(" AND [IsTraderDressRehearsal] = 0");
            }

            // A null token means the first page, with no lower bound on the ID.
            if (findToken != null)
            {
                Logger.Debug(m => m.Message("Find token provided with value: [{0}]", findToken.Value));
                sqlWhereClauseParameters.Add(findToken);
                sb.Append(string.Format(" AND CdsDeclarationID > @{0}", sqlWhereClauseParameters.Count - 1));
            }

            // With an empty badge list no badge condition is added, and results are not narrowed
            // by badge.
            if (userBadges.Any())
            {
                Logger.Debug(m => m.Message("Badges provided for where clause"));

                // Badge pairs are OR'd inside one pair of parentheses so the OR cannot loosen the
                // AND conditions before it. Two badges give AND ((Badge = @a AND BadgeAirportCode
                // = @b) OR (Badge = @c AND BadgeAirportCode = @d)).
                sb.Append(" AND (");
                for (var i = 0; i < userBadges.Count(); i++)
                {
                    var badge = userBadges[i];

                    if (i > 0)
                    {
                        sb.Append(" OR ");
                    }

                    sqlWhereClauseParameters.Add(badge.Code);
                    sqlWhereClauseParameters.Add(badge.Location);
                    sb.Append(string.Format("(Badge = @{0} AND BadgeAirportCode = @{1})", sqlWhereClauseParameters.Count - 2, sqlWhereClauseParameters.Count - 1));
                }
                sb.Append(")");
            }

            return new WhereClause(sb.ToString(), sqlWhereClauseParameters.ToArray());
        }

        private static SqlWhereClause GetSanitisedWhereClause(ISequoiaQuery sequoiaQuery,
            ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            var sqlWhereClause = sequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
            sqlWhereClause.WhereClause = !string.IsNullOrEmpty(sqlWhereClause.WhereClause) &&
                                         sqlWhereClause.WhereClause.StartsWith("WHERE",
                                             StringComparison.OrdinalIgnoreCase)
                ? sqlWhereClause.WhereClause.Substring(6)
                : sqlWhereClause.WhereClause;
            return sqlWhereClause;
        }

        private class WhereClause
        {
            public WhereClause(string sql, object[] parameters)
            {
                Sql = sql;
                Parameters = parameters;
            }

            public string Sql { get; }
            public object[] Parameters { get; }
        }
    }
}
