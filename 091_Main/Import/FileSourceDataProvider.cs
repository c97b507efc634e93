/*
 * Maps source files to tables by file name. Each path is checked for existence and stored under
 * its lowercased name without extension, which is then compared with a table's lowercased
 * qualified name. For example, a path ending in dbo.Country.xml is stored as dbo.country and
 * serves the table whose QualifiedTableName is dbo.Country.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class FileSourceDataProvider : ISourceDataProvider
    {

        private readonly static ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType); // For Production Code
        public Dictionary<string, FileWrapper> SourceFilePaths { get; set; }

        public FileSourceDataProvider(IEnumerable<string> sourceFilePaths)
        {
            SourceFilePaths = new Dictionary<string, FileWrapper>();

            sourceFilePaths.ToList().ForEach(AddFile);
        }

        /// <summary>
        /// A missing file throws FileNotFoundException, so the constructor fails on the first bad
        /// path. Two paths whose names differ only in case or extension make Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        void AddFile(string filePath)
        {
            if (!new FileWrapper(filePath).Exists)
            {
                m_Logger.ErrorFormat("Source file does not exist: [{0}]", filePath);
                throw new FileNotFoundException(string.Format("Source file does not exist: [{0}]", filePath), filePath);
            }

            SourceFilePaths.Add(PathWrapper.GetFileNameWithoutExtension(filePath).ToLower(), new FileWrapper(filePath));
        }

        /// <summary>
        /// Returns null when no file is registered for the table or the file has since disappeared;
        /// otherwise returns an open read stream that the caller must dispose.
        /// </summary>
        public Stream GetStreamForTable(Table table)
        {
            var tableName = table.QualifiedTableName.ToLower();

            if(! SourceFilePaths.ContainsKey(tableName))
            {
                return null;
            }

            var fileWrapper = SourceFilePaths[tableName];

            return fileWrapper.Exists ? fileWrapper.OpenRead() : null;
        }

        /// <summary>
        /// Checks registration only, not whether the file still exists.
        /// </summary>
        public bool SourceExistsForTable(Table table)
        {
            return SourceFilePaths.ContainsKey(table.QualifiedTableName.ToLower());
        }
    }
}
