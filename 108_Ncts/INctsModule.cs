using CYRETIX.Sequoia.Client.Infrastructure.Services;
using Microsoft.Practices.Composite.Modularity;

namespace CYRETIX.Sequoia.Client.Ncts
{
    /// <summary>
    /// Defines a Ncts Module.
    /// </summary>
    public interface INctsModule : IModule
    {
    }
}
