/*
 * Locates the connection string for the main database. It starts from the process working
 * directory, goes to its parent, then into Common/Configuration, and reads
 * ConnectionStrings.config as XML. It returns the connectionString attribute of the add entry
 * named PetaPocoSequoiaDatabase. Each missing step logs an error and returns null, so callers must
 * check for null or empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Contracts;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Impl
{
    public class ConnectionStringProvider : IConnectionStringProvider
    {
        #region Logging

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        public string GetConnectionString()
        {
            Logger.Debug(x => x.Message("About to locate directory with the ConnectionStrings file"));
            // This is the process working directory, not the executable's location, so the result
            // depends on where the process was started.
            var currentDirectory = new DirectoryInfo(Environment.CurrentDirectory);
            var parentDirectory = currentDirectory.Parent;

            // Parent is null at a drive root; the null-conditional then leaves this null and the
            // check below treats it as not found. Only the first match is used.
            var connectionStringFileDirectory = parentDirectory?.GetDirectories(Path.Combine("Common", "Configuration"),
                SearchOption.TopDirectoryOnly).FirstOrDefault();
            if (connectionStringFileDirectory == null || !connectionStringFileDirectory.Exists)
            {
                Logger.Error(x => x.Message("Unable to locate directory with the ConnectionStrings file"));
                return null;
            }

            Logger.Debug(x => x.Message(
                $"About to locate file with the ConnectionStrings to main Sequoia database [{connectionStringFileDirectory.FullName}]"));
            var connectionStringFile = connectionStringFileDirectory.GetFiles("ConnectionStrings.config",
                SearchOption.TopDirectoryOnly).FirstOrDefault();
            if (connectionStringFile == null || !connectionStringFile.Exists)
            {
                Logger.Error(x => x.Message(
                    $"Unable to locate ConnectionStrings file at [{connectionStringFileDirectory.FullName}]"));
                return null;
            }

            Logger.Debug(x => x.Message("About to locate connection string to main Sequoia database"));
            // Only add elements under a connectionStrings element count, and the first whose name
            // attribute matches exactly, case included, wins. An add without a name attribute is
            // skipped rather than causing a failure.
            var connectionStringElement =
                XDocument.Load(connectionStringFile.FullName).Descendants("connectionStrings")
                    .Descendants("add")
                    .FirstOrDefault(x =>
                        x.Attribute("name")?.Value == "PetaPocoSequoiaDatabase");
            if (connectionStringElement == null)
            {
                Logger.Error(x => x.Message(
                    "Unable to locate connection string for main Sequoia database in file ConnectionStrings"));
                return null;
            }

            Logger.Debug(x => x.Message("About to extract connection string to main Sequoia database"));
            var connectionString = connectionStringElement.Attribute("connectionString")?.Value;
            // An attribute that is present but empty is treated the same as a missing one.
            if (string.IsNullOrEmpty(connectionString))
            {
                Logger.Error(x => x.Message("Unable to extract connection string for main Sequoia database"));
                return null;
            }

            Logger.Debug("Connection to main Sequoia Database extarcted successfully");
            return connectionString;
        }
    }
}
