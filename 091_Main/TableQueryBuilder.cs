/*
 * Builds the SELECT that exports one table, using the schema model, table mappings and natural
 * keys in an ExportInfo. Plain columns are selected by name. A column named in the table's mapping
 * is replaced by one subquery per natural key column. A ModifiedOn filter is added when a cutoff
 * is given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ReferenceDataDeploy.Export;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    internal class TableQueryBuilder
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public TableQuery BuildQuery(ExportInfo exportInfo)
        {
            m_Logger.DebugFormat("Building Query for Table: {0}", exportInfo.QualifiedTableName);

            // First throws InvalidOperationException when no schema table matches the name,
            // ignoring case.
            var table = exportInfo.DatabaseSchema.Tables.Where(tbl => tbl.QualifiedTableName.Equals(exportInfo.QualifiedTableName, StringComparison.InvariantCultureIgnoreCase)).First();
            
            // Tables without a mapping keep the shared Empty instance, which GetColumnSelect
            // detects by reference.
            var tableMapping = TableMapping.Empty;
            if (exportInfo.TableMappings.Count(tblMapping => tblMapping.Key.Equals(exportInfo.QualifiedTableName, StringComparison.InvariantCultureIgnoreCase)) > 0)
            {
                tableMapping = exportInfo.TableMappings.Where(tblMapping => tblMapping.Key.Equals(exportInfo.QualifiedTableName, StringComparison.InvariantCultureIgnoreCase)).Select(tblMapping => tblMapping.Value).First();
            }
            
            var selectSection = GetSelectSection(table, tableMapping, exportInfo.NaturalKeys);
            // The FROM clause uses the schema model's names, each wrapped in brackets, for example
            // [dbo].[Country].
            var fromSection = string.Format(" from {0}", string.Format("[{0}].[{1}]", table.SchemaName, table.TableName));
            var whereClause = GetWhereClause(exportInfo.ModifiedSince, table);

            var query = new TableQuery { Query = string.Format("{0} {1} {2}", selectSection, fromSection, whereClause) };
            
            m_Logger.DebugFormat("Query for Table [{0}]: {1}", exportInfo.QualifiedTableName, query.Query);
            return query;
        }

        private string GetWhereClause(DateTime? modifiedSince, Table table)
        {
            if (!modifiedSince.HasValue)
            {
                return string.Empty;
            }

            // Tables that lack a ModifiedOn column (exact case) ignore the cutoff and export every
            // row.
            if (table.Columns.Where(col => col.Name == "ModifiedOn").FirstOrDefault() == null)
            {
                return string.Empty;
            }

            var whereClause = new StringBuilder();
            // The invariant culture and the fixed yyyy-MM-ddTHH:mm:ss.fff pattern give the same
            // literal on any machine locale.
            whereClause.AppendFormat(CultureInfo.InvariantCulture, " where [{0}] > '{1:yyyy-MM-ddTHH:mm:ss.fff}'", "ModifiedOn", modifiedSince.Value);
            return whereClause.ToString();
        }

        private string GetSelectSection(Table table, TableMapping tableMapping, IDictionary<string, NaturalKey> naturalKeys)
        {
            var select = new StringBuilder();
            select.Append("select ");

            foreach (var column in table.Columns)
            {
                select.Append(GetColumnSelect(column, tableMapping, naturalKeys));
            }

            var selectText = select.ToString();
            // Drops the trailing separator: columns Id and Name build "select [Id], [Name], ",
            // which trims to "select [Id], [Name]," and then loses the final comma.
            return selectText.TrimEnd().Substring(0, selectText.TrimEnd().Length - 1);
        }

        private string GetColumnSelect(Column column, TableMapping tableMapping, IDictionary<string, NaturalKey> naturalKeys)
        {
            // This reference check must come before any use of Columns, which is null on the Empty
            // instance.
            if (tableMapping == TableMapping.Empty)
            {
                return string.Format("[{0}], ", column.Name);
            }

            var result = tableMapping.Columns.Where(col => col.Name.Equals(column.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (result == null)
            {
                return string.Format("[{0}], ", column.Name);
            }

            m_Logger.DebugFormat("Natural key found for {0}", column.Name);
            // A mapsTo name absent from the natural keys throws KeyNotFoundException.
            var naturalKey = naturalKeys[result.MapsTo];

            var returnedNaturalKeyPairs = naturalKey.NaturalKeyColumns.Select(keyColumnName => new
                                                                                         {
                                                                                             KeyColumn = string.Format("[{0}_{1}_{2}]", column.Name, naturalKey.TableName.Replace('.', '_'), keyColumnName),
                                                                                             KeyColumnName = keyColumnName
                                                                                         });
            var builder = new StringBuilder();
            foreach (var returnedNaturalKeyPair in returnedNaturalKeyPairs)
            {
                // For example, column CountryId in mapping table dbo.Address, mapped to a key on
                // dbo.Country with key column Id and natural key column Code, yields
                // [CountryId_dbo_Country_Code] = (SELECT [Code] from dbo.Country where
                // dbo.Address.CountryId = dbo.Country.Id),
                builder.AppendFormat("{0} = (SELECT [{1}] from {2} where {3}.{4} = {5}.{6}),", returnedNaturalKeyPair.KeyColumn, returnedNaturalKeyPair.KeyColumnName, naturalKey.TableName, tableMapping.TableName, result.Name, naturalKey.TableName, naturalKey.KeyColumnName);
            }

            return builder.ToString();
        }
    }
}
