namespace CYRETIX.Sequoia.Server.Installer.Events
{
    /// <summary>
    /// Custom event that represents finish of the install process.
    /// </summary>
    public class SimpleInstallFinishedEvent : CompositeEvent<InstallationState>
    {
    }
}
