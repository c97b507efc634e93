/*
 * Holds three string identifiers, each value being the class name plus its constant's name.
 */
namespace CYRETIX.Common.Ipc;

public static class CyretixPipe
{
    public const string Installation = "CyretixInstallationIpc";
    public const string Shutdown = "CyretixShutdownIpc";
    public const string Arguments = "CyretixArgumentsIpc";
}
