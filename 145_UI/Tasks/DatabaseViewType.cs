/*
 * Chooses which of the three databases a deployment view binds to in SetupBindings.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    public enum DatabaseViewType
    {
        SequoiaDb,
        SequoiaCaching,
        SequoiaDataWarehouse
    }
}
