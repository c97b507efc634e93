/*
 * Problem areas a data gatherer can report; None is the first member and so the default value.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public enum DataGathererProblems
    {
        None,
        Organisation,
        Database, 
        ServiceConfiguration,
        Misc
    }
}
