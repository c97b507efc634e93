/*
 * Fetches one page of CDS declaration summaries from the [Cds].[CdsDeclaration] table, paging by
 * DeclarationID. The injected generator turns the caller's query into a WHERE clause, and its
 * leading WHERE keyword is removed. Optional filters for trader dress-rehearsal rows and a find
 * token are then joined with AND. The SELECT lists the poco's property names under DISTINCT TOP
 * with the configured page size, rows are ordered ascending by DeclarationID, and the database
 * from the provider is disposed after the fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using PetaPoco;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Properties;


namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public class QueryDeclarationsSqlHelper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The find token is compared as DeclarationID &gt; token and rows come back in ascending
        /// ID order, so passing the last ID of one page returns the rows after it; a null token
        /// starts from the lowest IDs.
        /// </summary>
        public IList<CdsDeclarationSummaryPoco> QueryDeclarationsPagedByCdsDeclarationId(ISequoiaQuery sequoiaQuery, Guid? findToken, bool omitTraderDressRehersalDeclarations,
            IDatabaseProvider databaseProvider, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            var whereClause = ConstructSqlWhereClause(sequoiaQuery, findToken, omitTraderDressRehersalDeclarations, sequoiaQueryToSqlGenerator);

            var sql = Sql.Builder
                         .Select(ConstructSelectStatement())
                         .From("[Cds].[CdsDeclaration]");

            // An empty or blank clause adds no WHERE, so any row can be returned up to the page
            // size.
            if (!string.IsNullOrWhiteSpace(whereClause.Sql))
                sql = sql.Where(whereClause.Sql, whereClause.Parameters);

            sql = sql.OrderBy("[DeclarationID] ASC");

            Logger.Debug(x => x.Message("The following SQL query was generated: [{0}] with the following query parameters: [{1}]", sql.SQL, string.Join(", ", whereClause.Parameters.Select(y => y.ToString()))));

            Logger.Debug(x => x.Message("Invoking data warehouse DB to fetch results"));

            using (var db = databaseProvider.GetDatabase())
            {
                return db.Fetch<CdsDeclarationSummaryPoco>(sql);
            }
        }

    	private class WhereClause
    	{
			public string Sql { get; private set; }
    		public object[] Parameters { get; private set; }

    		public WhereClause(string sql, object[] parameters)
    		{
    			Sql = sql;
    			Parameters = parameters;
    		}
    	}

    	private static string ConstructSelectStatement()
        {
            // With a page size of 50 this starts as "DISTINCT TOP 50 " and the comma-joined column
            // names follow.
            var sb = new StringBuilder($"DISTINCT TOP {Settings.Default.DefaultQueryDeclarationsPageSize} ");

            IList<string> propertyNames = CdsDeclarationSummaryPoco.GetPropertyNames();

            sb.Append(string.Join(", ", propertyNames));

            return sb.ToString();
        }

        private WhereClause ConstructSqlWhereClause(ISequoiaQuery sequoiaQuery, Guid? findToken, bool omitTraderDressRehersalDeclarations, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            Logger.Debug(x => x.Message("Constructing WHERE clause"));

            SqlWhereClause sqlWhereClause = GetSanitisedWhereClause(sequoiaQuery, sequoiaQueryToSqlGenerator);

            var whereClauseStringBuilder = new StringBuilder(sqlWhereClause.WhereClause);
            var dbParameters = sqlWhereClause.Parameters.ToList();

            if (omitTraderDressRehersalDeclarations)
            {
                // AND is added only when text already exists, so the clause never starts with AND.
                if (whereClauseStringBuilder.Length > 0)
                    whereClauseStringBuilder.Append(" AND ");

                whereClauseStringBuilder.Append("[IsTraderDressRehearsal] = 0");
            }

            if (findToken != null)
            {
                if (whereClauseStringBuilder.Length > 0)
                    whereClauseStringBuilder.Append(" AND ");

                Logger.Debug(x => x.Message("Find token provided with value: [{0}]", findToken.Value));

                // The token is added last, so its index is Count - 1, following the numbering of
                // the parameters already in the list; with two generator parameters it becomes @2.
                dbParameters.Add(findToken);

                whereClauseStringBuilder.Append($"DeclarationID > @{dbParameters.Count - 1}");
            }

            return new WhereClause(whereClauseStringBuilder.ToString(), dbParameters.ToArray());
        }

        private static SqlWhereClause GetSanitisedWhereClause(ISequoiaQuery sequoiaQuery, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            var sqlWhereClause = sequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

            // Ensure that the where clause doesn't start with the WHERE clause declaration. This is
            //  because we make up our own WHERE clause further down. The generator gives us a full
            //  WHERE clause including the word "WHERE" :)


            sqlWhereClause.WhereClause = !string.IsNullOrEmpty(sqlWhereClause.WhereClause) &&  sqlWhereClause.WhereClause.StartsWith("WHERE", StringComparison.OrdinalIgnoreCase)
                ? sqlWhereClause.WhereClause.Substring(6)
                : sqlWhereClause.WhereClause;

            // Substring(6) drops the five letters of WHERE and the character after them, so "WHERE
            // [X] = @0" becomes "[X] = @0"; the generator's own object is changed and returned.
            return sqlWhereClause;
        }
    }
}
