/*
 * Builds an SMO Server for the provider's server name and picks the login style from the
 * provider's credentials.
 */
namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    using System.Reflection;
    using CYRETIX.Common.DataConfiguration;
    using CYRETIX.Common.Logging;
    using Microsoft.SqlServer.Management.Common;
    using Microsoft.SqlServer.Management.Smo;

    internal class SmoServerCreator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public Server Create(IConnectionStringProvider connectionStringProvider)
        {
            // A non-empty UserId selects SQL Server authentication with that user and password. A
            // null or empty UserId falls back to Windows integrated security, and Password is then
            // ignored.
            if (!string.IsNullOrEmpty(connectionStringProvider.UserId))
            {
                Logger.Info("Using SQL server connection without integrated security");
                ServerConnection connection = new ServerConnection(connectionStringProvider.Server, connectionStringProvider.UserId, connectionStringProvider.Password);
                return new Server(connection);
            }

            Logger.Info("Using SQL server connection with integrated security");
            // Only the server name is passed, so the connection uses the current Windows identity.
            return new Server(connectionStringProvider.Server);
        }
    }
}
