/*
 * Serves reference data for a database table out of an open zip archive. An entry matches when the
 * first two dot-separated parts of its file name equal the table's schema and table name, ignoring
 * case. GetStreamForTable checks SourceExistsForTable first, then extracts the matching entry into
 * memory.
 */
using Ionic.Zip;

using System;
using System.IO;
using System.Linq;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ReferenceDataDeploy.Import;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataDeploymentTask
{
    public class ZipSourceDataProvider : ISourceDataProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ZipFile m_ZipFile;

        public ZipSourceDataProvider(ZipFile zipFile)
        {
            Logger.Debug(x => x.Message("Create SourceProvider for Zip file:[{0}]", zipFile.Name));

            m_ZipFile = zipFile;
        }

        /// <summary>
        /// Returns null when no entry matches. An entry named dbo.Country.csv serves schema dbo,
        /// table Country, and where several entries match, the first in the archive is used.
        /// </summary>
        public Stream GetStreamForTable(Table table)
        {
            if (!SourceExistsForTable(table))
            {
                Logger.Warn(x => x.Message("Source does not exist for table:[{0}]", table.TableName));
                return null;
            }

            var outputStream = new MemoryStream();
            m_ZipFile.Entries.First(entry =>
                {
                    string[] fileNameParts = entry.FileName.Split('.');
                    return fileNameParts[1].Equals(table.TableName, StringComparison.OrdinalIgnoreCase) && fileNameParts[0].Equals(table.SchemaName, StringComparison.OrdinalIgnoreCase);
                }).Extract(outputStream);

            // Extraction leaves the stream positioned at its end, so it is rewound here; otherwise
            // a reader would see no data.
            outputStream.Position = 0;
            return outputStream;
        }

        public bool SourceExistsForTable(Table table)
        {
            return m_ZipFile.Entries.Count(entry =>
                                           {
                                               string[] fileNameParts = entry.FileName.Split('.');
                                               return fileNameParts[1].Equals(table.TableName, StringComparison.OrdinalIgnoreCase) && fileNameParts[0].Equals(table.SchemaName, StringComparison.OrdinalIgnoreCase);
                                           }) > 0;
        }
    }
}
