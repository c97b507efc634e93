using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Export
{
    /// <summary>
    /// Factory that creates instances of DataTableExporter.
    /// </summary>
    public class DataTableExporterFactory : ITableExporterFactory
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates an instance of the TableExporter
        /// </summary>
        /// <returns>An implementation of the ITableExporter interface</returns>
        public ITableExporter GetTableExporter()
        {
            m_Logger.Debug("DataTableExporterFactory will create a new instance of DataTableExporter");
            return new DataTableExporter();
        }
    }
}
