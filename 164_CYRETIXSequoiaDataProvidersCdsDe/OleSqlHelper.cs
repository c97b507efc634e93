using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Properties;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco {
    public class OleSqlHelper {

        /// <summary>
        /// Retrieve the Cds Offline Declarations (Ole) from the view using the provided query
        /// </summary>
        /// <param name="sequoiaQuery">The query to be used to filter results from the view</param>
        /// <param name="findToken">FindToken</param>
        /// <param name="databaseProvider">The database provider</param>
        /// <param name="sqlWhereClause">The query expression containing the where clause to be applied to the query sent to the database</param>
        /// <returns>A list of Ole declarations</returns>
        public IList<GetFindCdsOleDeclarationViewPoco> GetFindCdsOleDeclarationsByQueryLines(ISequoiaQuery sequoiaQuery, Guid? findToken, IDatabaseProvider databaseProvider, SqlWhereClause sqlWhereClause) {
            var whereParams = GetSqlParameters(sqlWhereClause.Parameters, findToken);
            var sanitisedWhereClause = GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause, findToken, whereParams.Length, "CdsOfflineExportDeclarationID");
            var columnList = GetFindCdsOleDeclarationViewPoco.GetPropertyNames();

            var columnListStringBuilder = new StringBuilder(string.Format("DISTINCT TOP {0} ", Settings.Default.DefaultFindOleDeclarationsPageSize));
            foreach (var column in columnList) {
                columnListStringBuilder.AppendFormat("{0}, ", column);
            }

            var sql = global::PetaPoco.Sql.Builder
                .Select(columnListStringBuilder.ToString().Substring(0, columnListStringBuilder.Length - 2))
                .From("[Cds].[OfflineExportDeclarationView]");
            if (!string.IsNullOrEmpty(sanitisedWhereClause))
                sql.Where(sanitisedWhereClause, whereParams);

            sql.OrderBy("[CdsOfflineExportDeclarationID] ASC");

            using (var database = databaseProvider.GetDatabase()) {
                using (database.Enlist()) {
                    database.CommandTimeout = 300;

                    var result = database.Fetch<GetFindCdsOleDeclarationViewPoco>(sql);
                    return result;
                }
            }
        }

        /// <summary>
        /// Used to retrieve records from the OLE view based on a sequoia lucene query string value
        /// </summary>
        /// <param name="sequoiaQueryQueryValue">sequioa query query value</param>
        /// <param name="databaseProvider">The database provider</param>
        /// <returns>a list of declarations matching the provided query</returns>
        public IList<GetFindCdsOleDeclarationViewPoco> GetFindCdsOleDeclarationByQueryValue(string sequoiaQueryQueryValue, IDatabaseProvider databaseProvider) {
            var sb = new StringBuilder(string.Format("SELECT * FROM [Cds].[OfflineExportDeclarationView] WHERE {0}", sequoiaQueryQueryValue));
            var sql = sb.ToString();
            
            using (var database = databaseProvider.GetDatabase()) {
                using (database.Enlist()) {
                    database.CommandTimeout = 300;

                    var result = database.Fetch<GetFindCdsOleDeclarationViewPoco>(sql);
                    return result.OrderBy(x => x.CdsOfflineExportDeclarationId).ToList();
                }
            }
        }


        /// <summary>
        /// Returns an array of objects to use for the petapoco query parameters, creates an array from the currentParameters and adds the findToken onto the end of the collection
        /// This is required because when using paging you need to pass the last records id present in the past  query, the current query should then only return
        /// results after this, when sorted by id
        /// </summary>
        /// <param name="currentParameters">Provided parameters to use in a petapoco query</param>
        /// <param name="findToken">id part of the previous request</param>
        public object[] GetSqlParameters(IEnumerable<object> currentParameters, Guid? findToken) {
            return findToken == null
                       ? currentParameters.ToArray()
                       : new List<object>(currentParameters) {findToken}.ToArray();
        }

        /// <summary>
        /// Returns a properly formatted where statement used in petapoco to return the results of the query after the id used in the previous search
        /// </summary>
        /// <param name="currentWhereClause">The provided where clause</param>
        /// <param name="recordIdToOrderBy">The recordId retrieved from the previous search</param>
        /// <param name="sqlParametersCount">Number of parameters present currently used by the query (the recordId will be added as a parameter to the query)</param>
        /// <param name="columnToOrderBy">The column to sort on (generally the name of the ID column in the database)</param>
        /// <returns>A properly formatted Where clause taking into consideration the needed recordId</returns>
        public string GetSanitisedSqlWhereClause(string currentWhereClause, Guid? recordIdToOrderBy, int sqlParametersCount, string columnToOrderBy) {
            if (string.IsNullOrEmpty(currentWhereClause) && recordIdToOrderBy == null) return string.Empty;

            if (string.IsNullOrEmpty(currentWhereClause)) return string.Format("[{0}] > @{1}", columnToOrderBy, sqlParametersCount - 1);

            var searchWhereClause = recordIdToOrderBy != null ? currentWhereClause + string.Format(@" AND [{0}] > @{1}", columnToOrderBy, sqlParametersCount - 1) : currentWhereClause;

            return searchWhereClause.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase)
                       ? searchWhereClause.Substring(5).TrimStart()
                       : searchWhereClause;
        }
    }
}
