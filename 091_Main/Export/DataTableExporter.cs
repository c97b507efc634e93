/*
 * Exports one table to an XML file. It builds a SELECT through TableQueryBuilder, reads the rows
 * into a DataTable through the inherited GetDatabaseDataTable, and writes them with an inline
 * schema. The ExportInfo must be fully populated, because the query builder also reads its schema,
 * mappings and natural keys.
 */
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using System.Data;
using System.Reflection;
using CYRETIX.Sequoia.ReferenceDataDeploy.Import;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Export
{
    internal class DataTableExporter : DatabaseTableReader, ITableExporter
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Exports the target table to the specified file.
        /// </summary>
        public void Export(ExportInfo exportInfo)
        {
            Check.ArgumentNotNull(exportInfo, "exportInfo");
            Check.PropertyNotNullString(exportInfo.ConnectionString, "ConnectionString");
            Check.PropertyNotNullString(exportInfo.FileName, "FileName");
            Check.PropertyNotNullString(exportInfo.QualifiedTableName, "TableName");
            Check.PropertyNotNull(exportInfo.DbProviderFactory, "DbProviderFactory");

            using (var fileStream = new FileStreamFactory().CreateWriteableFileStream(exportInfo.FileName))
            {
                var query = new TableQueryBuilder().BuildQuery(exportInfo);

                var dataTable = this.GetDatabaseDataTable(exportInfo.ConnectionString, exportInfo.QualifiedTableName, exportInfo.DbProviderFactory, query);
                // WriteSchema places the table's XSD ahead of the rows, so a reader can rebuild
                // the column types from the file alone.
                dataTable.WriteXml(fileStream, XmlWriteMode.WriteSchema);

                fileStream.Flush();
                fileStream.Close();
                m_Logger.DebugFormat("The filestream for file [{0}] has been explicitly flushed and closed", exportInfo.FileName);
            }
        }
    }
}
