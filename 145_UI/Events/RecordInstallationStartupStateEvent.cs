/*
 * Empty subclass of CompositeEvent, with string as its type argument.
 */
namespace CYRETIX.Sequoia.Server.Installer.Events
{
    public class RecordInstallationStartupStateEvent : CompositeEvent<string>
    {
    }
}
