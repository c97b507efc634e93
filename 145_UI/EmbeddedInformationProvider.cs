/*
 * Reads the serviceMetaDataConfiguration section of the running executable's configuration file
 * and copies it into plain lists: service metadata records and names of processes to close. Each
 * method opens the configuration afresh on every call, so edits to the file between calls are
 * seen. When the section is missing or of another type, a debug message is logged and an empty
 * list is returned rather than null.
 */
using System.Collections.Generic;
using System.Configuration;
using CYRETIX.Sequoia.Server.Installer.ServiceMetaDataConfiguration;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer
{
    public class EmbeddedInformationProvider : IEmbeddedInformationProvider
    {
        /// <summary>
        /// GetCurrentMethod in a static initializer returns the static constructor, so
        /// DeclaringType is this class and the logger is named after it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Private mutable carrier for the copied values; callers see it only through
        /// IEmbeddedServiceInformation.
        /// </summary>
        private class EmbeddedServiceInformation : IEmbeddedServiceInformation
        {
            public string ServiceName { get; set; }
            public string DisplayName { get; set; }
            public bool IsGateway { get; set; }
            public string FileLocation { get; set; }
            public string FileName { get; set; }
            public string ClrVersion { get; set; }
            public int ShutDownOrder { get; set; }
        }

        #region Public
        public List<IEmbeddedServiceInformation> GetServiceInformation()
        {
            var embeddedServiceInformation = new List<IEmbeddedServiceInformation>();
            // ConfigurationUserLevel.None opens the executable's own configuration file, not
            // per-user settings.
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			Logger.Debug("Reading the config file for serviceMetaDataConfiguration section");
			// The as cast turns both an absent section and a section of another type into null.
			var section = configuration.GetSection("serviceMetaDataConfiguration") as ServiceMetaDataConfigurationSection;
			if (section == null)
			{
				Logger.Debug("Unable to find serviceMetaDataConfiguration section");
				return embeddedServiceInformation;
			}

			// Elements are copied field by field in the order the section yields them; nothing
			// here sorts by ShutDownOrder.
			foreach (InstalledServiceNameConfigurationElement installedService in section.InstalledServiceNames)
            {
                embeddedServiceInformation.Add(new EmbeddedServiceInformation
                {
                    ServiceName = installedService.InstalledServiceName,
                    DisplayName = installedService.InstalledServiceDisplayName,
                    IsGateway = installedService.IsGateWayService,
                    FileLocation = installedService.FolderLocation,
                    FileName = installedService.FileName,
                    ClrVersion = installedService.MsiClrVersion,
                    ShutDownOrder = installedService.ShutDownOrder
                });
            }

            return embeddedServiceInformation;
        }

        public List<string> GetNonServiceProcessesToClose()
        {
            var list = new List<string>();
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Logger.Debug("Reading the config file for serviceMetaDataConfiguration section");
            var section = configuration.GetSection("serviceMetaDataConfiguration") as ServiceMetaDataConfigurationSection;
            if (section == null)
            {
                Logger.Debug("Unable to find serviceMetaDataConfiguration section");
                return list;
            }

            // Only the process name from each entry is kept.
            foreach (ProcessToCloseConfigurationElement installedService in section.RunningProcessesToClose)
            {
                list.Add(installedService.ProcessToCloseName);
            }

            return list;
        }
        #endregion
    }
}
