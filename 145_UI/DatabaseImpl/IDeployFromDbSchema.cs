using System;
using CYRETIX.Common.DataConfiguration;

namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    public interface IDeployFromDbSchema
    {
        /// <summary>
        /// Deploys the database using a source DACPAC file. It also logs the data in a specified data folder.
        /// </summary>
        /// <param name="databaseName">Name of the database to be deployed.</param>
        /// <param name="dacPacFileName">Source DACPAC file name.</param>
        /// <param name="connectionStringProvider">Connection string.</param>
        /// <param name="callback">An action for synchronous failure notifications.</param>
        /// <param name="dataFolderPath">Data folder path.</param>
        /// <param name="doNotTrustServerCertificate">Do not validate server certificate.</param>
        void Execute(string databaseName, string dacPacFileName, IConnectionStringProvider connectionStringProvider, Action<DatabaseSetupTaskCompleteArgs> callback, string dataFolderPath, bool doNotTrustServerCertificate);
    }
}
