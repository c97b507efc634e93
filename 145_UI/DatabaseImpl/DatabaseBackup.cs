/*
 * Backs up a SQL Server database to a file through SQL Server Management Objects. Backup first
 * gets a Server from GetSmoServer, which builds it with SmoServerCreator and removes the statement
 * timeout. It then runs a full database backup and reports the outcome as a bool. If the server
 * cannot be created, Backup does not return false; the failure escapes it as
 * UnableToCreateSmoException.
 */
namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    using System;
    using System.Reflection;

    using CYRETIX.Common.DataConfiguration;
    using CYRETIX.Common.Logging;
    using Microsoft.SqlServer.Management.Common;
    using Microsoft.SqlServer.Management.Smo;

    public class DatabaseBackup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns true once SqlBackup completes. If the backup itself throws, it logs the error
        /// and returns false. The database name comes from the provider.
        /// </summary>
        public bool Backup(IConnectionStringProvider connectionStringProvider, string backupFileName)
        {
            Server server = GetSmoServer(connectionStringProvider);

            try
            {
                Backup backup = new Backup { Action = BackupActionType.Database, Database = connectionStringProvider.DatabaseName };

                backup.Devices.AddDevice(backupFileName, DeviceType.File);
                // With Initialize false, the backup set is added to the file's existing media
                // instead of overwriting it.
                backup.Initialize = false;
                backup.SqlBackup(server);

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when trying to backup database [{0}]", connectionStringProvider.DatabaseName).Exception(ex));
                return false;
            }
        }

        private static Server GetSmoServer(IConnectionStringProvider connectionStringProvider)
        {
            Server server;

            try
            {
                Logger.Debug("Attempting to create SMO object");
                SmoServerCreator smoServerCreator = new SmoServerCreator();

                Logger.Debug("Attempting to create Server object using SMO to connect to the database using connection string provider");
                server = smoServerCreator.Create(connectionStringProvider);
                // Zero removes the statement timeout, so a long backup is not cut off.
                server.ConnectionContext.StatementTimeout = 0;
                Logger.Debug("Created SMO server object,");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to create an SMO connection to the database.").Exception(ex));
                throw new UnableToCreateSmoException(ex.Message, ex.InnerException);
            }

            return server;
        }
    }
}
