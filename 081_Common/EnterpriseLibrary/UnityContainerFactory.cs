namespace CYRETIX.Sequoia.Common.EnterpriseLibrary {
    using System.Collections.Generic;
    using System.Configuration;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.Configuration;

    /// <summary>
    /// Builds the named container from the unity section of the program's configuration file, once per name:
    /// every caller in the program that asks for the same name shares that container.
    /// </summary>
    public class UnityContainerFactory : IUnityContainerFactory {
        private static readonly Dictionary<string, IUnityContainer> Containers = new Dictionary<string, IUnityContainer>();

        /// <summary>The container of the unity section that has no name.</summary>
        public IUnityContainer GetContainer() {
            return GetContainer(string.Empty);
        }

        public IUnityContainer GetContainer(string containerName) {
            lock (Containers) {
                IUnityContainer container;
                if (!Containers.TryGetValue(containerName, out container)) {
                    var section = ConfigurationManager.GetSection(UnityConfigurationSection.SectionName) as UnityConfigurationSection;
                    if (section == null || section.Containers[containerName] == null) {
                        throw new ConfigurationErrorsException(string.Format("The configuration has no unity container named [{0}]", containerName));
                    }
                    container = new UnityContainer().LoadConfiguration(section, containerName);
                    Containers.Add(containerName, container);
                }
                return container;
            }
        }
    }
}
