namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    public interface IInstallUtilWrapper
    {
        bool Register(string path, ClrVersion version);
        bool Unregister(string path, ClrVersion version);
    }

    // NB: the following enumeration is to describe which version of the standard Microsoft.Net
    // environment we should run certain external applications/tasks under. Pre-MONO and .Net Core,
    // these could be replaced if the frameworks for those implementations don't provide a direct 
    // mapping and we still need to run them.
    public enum ClrVersion
    {
        Version2,
        Version4,
    }
}
