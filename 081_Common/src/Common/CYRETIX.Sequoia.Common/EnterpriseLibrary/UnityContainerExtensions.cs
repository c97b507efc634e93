// Written for the build: CanResolve, which the Helios gateway (084) and the client parts (094, 141, 142, 177) call on a container
// with `using CYRETIX.Sequoia.Common.EnterpriseLibrary;` and no file of the first commit holds: whether the container holds a
// registration of T under that name, so that a Resolve of it would not fail.
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.EnterpriseLibrary
{
    public static class UnityContainerExtensions
    {
        public static bool CanResolve<T>(this IUnityContainer container, string name)
        {
            return container.IsRegistered(typeof(T), name);
        }
    }
}
