/*
 * Database infos read from an older server's service config files; IsOldVersion tests for such a
 * server, and LoadConfigurationFiles must run before the infos are read.
 */
using CYRETIX.Sequoia.Common.ConnectionStringManager;

namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    internal interface IOldVersionCompatibleConnectionStringManager
    {
        IDatabaseInfo SequoiaDatabaseInfo { get; }
        IDatabaseInfo CachingDatabaseInfo { get; }
        IDatabaseInfo OlapDatabaseInfo { get; }
        IDatabaseInfo PetaPocoSequoiaDatabaseInfo { get; }

        bool IsOldVersion(string serverPath);
        void LoadConfigurationFiles(string serverPath);
    }
}
