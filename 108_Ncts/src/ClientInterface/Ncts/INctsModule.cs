using CYRETIX.Sequoia.Client.Infrastructure.Services;

namespace CYRETIX.Sequoia.Client.Ncts
{
    /// <summary>
    /// Defines a Ncts Module.
    /// </summary>
    public interface INctsModule : IModule
    {
    }
}
