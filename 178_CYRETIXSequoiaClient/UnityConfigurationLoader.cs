/*
 * Fills a caller-supplied Unity container with registrations from the
 * unityEventProcessingEngineProviders section of the application configuration file. It logs a
 * debug message before and after loading.
 */
using System.Configuration;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.EP.Processor
{
    public class UnityConfigurationLoader
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public void LoadUnityContainerFromLooseConfiguration(IUnityContainer containerToLoad)
        {
            Logger.Debug("Configuring the child container from the loose configuration file");
            var unityConfiguration = (UnityConfigurationSection) ConfigurationManager.GetSection("unityEventProcessingEngineProviders");
            // Loads only the container element named EventProcessingEngineConfig in that section.
            containerToLoad.LoadConfiguration(unityConfiguration,
                "EventProcessingEngineConfig");
            Logger.Debug("Unity container loaded");
        }
    }
}
