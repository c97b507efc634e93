namespace CYRETIX.Sequoia.Server.Installer.Events
{
    /// <summary>
    /// Custom event that represents start of the install process.
    /// </summary>
    public class SimpleInstallStartedEvent : CompositeEvent<object>
    {
    }
}
