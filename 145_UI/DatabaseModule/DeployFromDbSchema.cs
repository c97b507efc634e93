/*
 * Deploys a database from a package file and reports the result through a callback. Execute stores
 * its arguments in fields, and RunSqlPackager then runs on the calling thread. It strips provider
 * entries from the connection string, builds a SqlServerPackageDeployPayload and calls the
 * injected deploy service. It hands success or failure to InvokeCallback, which passes it to the
 * safe invoker. A failed deploy shows up either as the service's DeployFailed flag or as an
 * exception, and both become an unsuccessful callback.
 */
namespace CYRETIX.Sequoia.Server.Installer.DatabaseModule
{
    using System;
    using System.Reflection;
    using System.Text;

    using CYRETIX.Common.DataConfiguration;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Server.Installer.DatabaseImpl;

    public class DeployFromDbSchema : IDeployFromDbSchema
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISqlServerPackageDeploy m_SqlServerPackageDeploy;
        private readonly ISafeInvoker m_SafeInvoker;
        /// <summary>
        /// These fields carry Execute's arguments to RunSqlPackager, and each call to Execute
        /// overwrites them.
        /// </summary>
        private string m_DatabaseName;
        private string m_DacPacFileName;
        private string m_DataFolderPath;
        private bool m_DoNotTrustServerCertificate;

        public DeployFromDbSchema(
            ISqlServerPackageDeploy sqlServerPackageDeploy,
            ISafeInvoker safeInvoker)
        {
            m_SqlServerPackageDeploy = sqlServerPackageDeploy;
            m_SafeInvoker = safeInvoker;
        }

        /// <summary>
        /// databaseName is only logged and stored; the payload's TargetDatabase comes from the
        /// provider's DatabaseName.
        /// </summary>
        public void Execute(
            string databaseName, string dacPacFileName, IConnectionStringProvider connectionStringProvider, 
            Action<DatabaseSetupTaskCompleteArgs> callback, string dataFolderPath, bool doNotTrustServerCertificate)
        {
            Logger.Info(x => x.Message("Starting Deploy {0} Database task", databaseName));
            m_DatabaseName = databaseName;
            m_DacPacFileName = dacPacFileName;
            m_DataFolderPath = dataFolderPath;
            m_DoNotTrustServerCertificate = doNotTrustServerCertificate;
            DeployDatabase(callback, connectionStringProvider);
        }

        private void DeployDatabase(Action<DatabaseSetupTaskCompleteArgs> callback, IConnectionStringProvider connectionStringProvider)
        {
            RunSqlPackager(new AsyncArgs { Callback = callback, ConnectionStringProvider = connectionStringProvider });
        }

        private void RunSqlPackager(object state)
        {
            AsyncArgs asyncArgs = (AsyncArgs)state;

            // Entries whose lowercased text starts with "provider" are dropped. For example,
            // "Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db" becomes "Data
            // Source=srv;Initial Catalog=db". Index 0 is skipped, index 1 gets a trailing
            // separator because more entries follow, and index 2 is last and gets none. A provider
            // entry in last place leaves a trailing semicolon, and one with leading spaces is
            // kept. This runs outside the try, so a null connection string throws out of Execute
            // instead of reaching the callback.
            string[] properties = asyncArgs.ConnectionStringProvider.ConnectionString.Split(';');
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < properties.Length; i++)
            {
                if (properties[i].ToLower().StartsWith("provider") == false)
                {
                    sb.Append(properties[i]);

                    if (i + 1 < properties.Length)
                    {
                        sb.Append(";");
                    }
                }
            }

            try
            {
                SqlServerPackageDeployPayload payload = new SqlServerPackageDeployPayload
                {
                    ConnectionString = sb.ToString(),
                    DatabaseInstance = asyncArgs.ConnectionStringProvider.Server,
                    DacPacFileName = m_DacPacFileName,
                    TargetDatabase = asyncArgs.ConnectionStringProvider.DatabaseName,
                    DataPath = m_DataFolderPath,
                    DoNotTrustServerCertificate = m_DoNotTrustServerCertificate
                };

                m_SqlServerPackageDeploy.Deploy(payload);

                // The deploy service reports an ordinary failure through DeployFailed and
                // ErrorText rather than by throwing, so the error text is wrapped in a new
                // Exception for the callback.
                if (m_SqlServerPackageDeploy.DeployFailed)
                {
                    InvokeCallback(asyncArgs, false, new Exception(m_SqlServerPackageDeploy.ErrorText));
                }
                else
                {
                    InvokeCallback(asyncArgs, true, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("An unexpected exception occured.", ex);
                InvokeCallback(asyncArgs, false, ex);
            }
        }

        private void InvokeCallback(AsyncArgs args, bool successful, Exception exception)
        {
            m_SafeInvoker.SafeInvokeAsync(args.Callback, new DatabaseSetupTaskCompleteArgs { Successful = successful, Error = exception });
        }

        private class AsyncArgs
        {
            public IConnectionStringProvider ConnectionStringProvider;
            public Action<DatabaseSetupTaskCompleteArgs> Callback;
        }
    }
}
