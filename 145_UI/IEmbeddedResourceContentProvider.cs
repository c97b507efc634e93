/*
 * Contract that returns the string content of a named embedded resource.
 */
namespace CYRETIX.Sequoia.Server.Installer
{
    public interface IEmbeddedResourceContentProvider
    {
        string GetStringContent(string embeddedResourceName);
    }
}
