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

        // Written for the build: the unnamed form, which 177's grid presenter calls.
        public static bool CanResolve<T>(this IUnityContainer container)
        {
            return container.IsRegistered(typeof(T), null);
        }

        // Written for the build: 186's MessagePopulatorFactory calls it on a child container: the registrations of the unity
        // container of that name in the program's configuration are loaded into this container, as UnityContainerFactory reads them.
        public static IUnityContainer LoadConfigurationFiles(this IUnityContainer container, string containerName)
        {
            var section = System.Configuration.ConfigurationManager.GetSection(Microsoft.Practices.Unity.Configuration.UnityConfigurationSection.SectionName)
                as Microsoft.Practices.Unity.Configuration.UnityConfigurationSection;
            if (section == null || section.Containers[containerName] == null)
            {
                throw new System.Configuration.ConfigurationErrorsException(string.Format("The configuration has no unity container named [{0}]", containerName));
            }
            return Microsoft.Practices.Unity.Configuration.UnityContainerExtensions.LoadConfiguration(container, section, containerName);
        }
    }
}
