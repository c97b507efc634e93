/*
 * Fills the gateway flags, the API intermediary flag and the service account name on the
 * installation metadata object held in the state bag. GatherData reads the install type first. It
 * then either copies these fields from earlier installation metadata found in the bag, or inspects
 * the machine directly. In that case every gateway service listed by the embedded information
 * provider, plus the API intermediary service, counts as enabled when it is installed and its
 * startup mode is neither Disabled nor Unknown. Failures are returned as a list of problems, not
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms.WindowsServiceControl;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public class ServicesDataGatherer : IDataGatherer
    {
        /// <summary>
        /// Links a service name to the IInstallationMetaData boolean property that receives its
        /// enabled state, which is set through reflection.
        /// </summary>
        private class ServiceInfo
        {
            public PropertyInfo PropertyToUpdate { get; set; }
            public string ServiceName { get; set; }
        }

        private readonly IWindowsServiceController m_WindowsServiceController;
        private readonly IEmbeddedInformationProvider m_EmbeddedInformationProvider;

        /// <summary>
        /// Snapshot of installed services, filled by PopulateGatewayData and reused by
        /// PopulateApiIntermediaryData, so the gateway step must run first; it is null until then.
        /// </summary>
        private List<IWindowsServiceInformation> m_InstalledServiceInformation;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public int Priority => 60;

        public ServicesDataGatherer(IWindowsServiceController windowsServiceController,
            IEmbeddedInformationProvider embeddedInformationProvider)
        {
            m_WindowsServiceController = windowsServiceController;
            m_EmbeddedInformationProvider = embeddedInformationProvider;
        }

        /// <summary>
        /// An empty returned list means nothing went wrong; each populate step adds at most one
        /// entry.
        /// </summary>
        public IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag)
        {
            IList<DataGathererProblems> problems = new List<DataGathererProblems>();
            InstallType installType;
            try
            {
                // A missing or non-InstallType value throws while unboxing; this ends gathering
                // with a single ServiceConfiguration problem and leaves the metadata untouched.
                installType = (InstallType)stateBag.SafeGetValue("InstallType");
            }
            catch (Exception)
            {
                Logger.Debug(x => x.Message("Unable to determine installation type"));
                problems.Add(DataGathererProblems.ServiceConfiguration);
                return problems;
            }
            // Indexed directly and outside the try, so a missing key propagates to the caller,
            // even when the install type is None.
            var installationMetaData = (IInstallationMetaData)stateBag["InstallationMetaDataKey"];
            // With InstallType.None no service data is gathered and no problems are reported.
            if (installType == InstallType.None)
                return problems;
            // Earlier installation metadata takes precedence, so the machine is never inspected
            // when it is present.
            if (HasMappedServiceDetailsFromExistingInstallationMetaData(stateBag, installationMetaData))
                return problems;
            // The gateway step runs first because it loads m_InstalledServiceInformation, which
            // the API intermediary step reads.
            var check = PopulateGatewayData(installationMetaData);
            if (check != DataGathererProblems.None) problems.Add(check);
            check = PopulateApiIntermediaryData(installationMetaData);
            if (check != DataGathererProblems.None) problems.Add(check);
            check = PopulateExistingServiceAccountUsername(installationMetaData);
            if (check != DataGathererProblems.None) problems.Add(check);
            return problems;
        }

        /// <summary>
        /// Copies the seven enabled flags and the service account name onto the current metadata.
        /// It returns false only when the bag has no earlier metadata, and in that case nothing is
        /// changed.
        /// </summary>
        private bool HasMappedServiceDetailsFromExistingInstallationMetaData(IDictionary<string, object> stateBag,
            IInstallationMetaData installationMetaData)
        {
            var existingConfigData = stateBag.SafeGetValue<string, object, IInstallationMetaData>(Constants.ExistingInstallationMetaData);
            if (existingConfigData == null)
                return false;
            installationMetaData.ApiIntermediaryServiceEnabled = existingConfigData.ApiIntermediaryServiceEnabled;
            installationMetaData.CcsukGatewayEnabled = existingConfigData.CcsukGatewayEnabled;
            installationMetaData.CnsGatewayEnabled = existingConfigData.CnsGatewayEnabled;
            installationMetaData.HeliosGatewayEnabled = existingConfigData.HeliosGatewayEnabled;
            installationMetaData.McpGatewayEnabled = existingConfigData.McpGatewayEnabled;
            installationMetaData.NctsGatewayEnabled = existingConfigData.NctsGatewayEnabled;
            installationMetaData.DrabenixGatewayEnabled = existingConfigData.DrabenixGatewayEnabled;
            installationMetaData.ServiceAccountUserName = existingConfigData.ServiceAccountUserName;
            return true;
        }

        /// <summary>
        /// Always returns None. If the lookup throws, the failure is only logged as a warning and
        /// ServiceAccountUserName keeps its previous value.
        /// </summary>
        private DataGathererProblems PopulateExistingServiceAccountUsername(IInstallationMetaData installationMetaData)
        {
            var sa = new ServiceAccountController();
            try
            {
                installationMetaData.ServiceAccountUserName = sa.GetServiceAccount("asmsmsvc");
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("Unable to determine the current service account username").Exception(e));
            }

            return DataGathererProblems.None;
        }

        /// <summary>
        /// Returns None when the embedded information has no API intermediary entry. Any exception,
        /// including a failed lookup or a failed reflection write, becomes a ServiceConfiguration
        /// problem.
        /// </summary>
        private DataGathererProblems PopulateApiIntermediaryData(IInstallationMetaData installationMetaData)
        {
            try
            {
                var serviceInfo = GetApiIntermediaryServiceInfo();

                if (serviceInfo == null)
                {
                    return DataGathererProblems.None;
                }

                Logger.Debug(x => x.Message("Getting information for service {0}", serviceInfo.ServiceName));
                var isEnabled = DetermineServiceEnabled(serviceInfo.ServiceName,
                    m_InstalledServiceInformation);
                Logger.Debug(x => x.Message("Service {0} is enabled [{1}]", serviceInfo.ServiceName, isEnabled));
                serviceInfo.PropertyToUpdate.SetValue(installationMetaData, isEnabled, null);
                Logger.Debug(x => x.Message("Updated metadata object"));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occured checking for api intermediary service information")
                    .Exception(ex));
                return DataGathererProblems.ServiceConfiguration;
            }
            return DataGathererProblems.None;
        }

        private DataGathererProblems PopulateGatewayData(IInstallationMetaData installationMetaData)
        {
            try
            {
                // Reloaded on every call, so the enabled checks reflect the services installed at
                // this moment.
                m_InstalledServiceInformation = m_WindowsServiceController.GetInstalledServiceInformation();
                var gatewaysFromEmbedded = GetGatewayServiceInfo();

                // An exception on one gateway stops the loop; flags already written for earlier
                // gateways stay set.
                foreach (var serviceInfo in gatewaysFromEmbedded)
                {
                    Logger.Debug(x => x.Message("Getting information for service {0}", serviceInfo.ServiceName));
                    var isEnabled = DetermineServiceEnabled(serviceInfo.ServiceName,
                        m_InstalledServiceInformation);
                    Logger.Debug(x => x.Message("Service {0} is enabled [{1}]", serviceInfo.ServiceName, isEnabled));
                    serviceInfo.PropertyToUpdate.SetValue(installationMetaData, isEnabled, null);
                    Logger.Debug(x => x.Message("Updated metadata object"));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occured checking for gateway information").Exception(ex));
                return DataGathererProblems.ServiceConfiguration;
            }
            return DataGathererProblems.None;
        }

        private IList<ServiceInfo> GetGatewayServiceInfo()
        {
            var services = m_EmbeddedInformationProvider.GetServiceInformation();
            var result = new List<ServiceInfo>();
            foreach (var information in services)
            {
                if (information.IsGateway)
                {
                    var info =  new ServiceInfo();
                    info.ServiceName = information.ServiceName;
                    // Drops the first three and last two characters of the service name and
                    // appends "GatewayEnabled". For example, "abcNctsxy" (length 9) gives
                    // Substring(3, 4) = "Ncts", which becomes "NctsGatewayEnabled". Names shorter
                    // than five characters make Substring throw, and the caller catches that
                    // exception.
                    var propertyName = information.ServiceName.Substring(3, information.ServiceName.Length - 5) + "GatewayEnabled";
                    // Matched without regard to case; First throws when no property has the
                    // derived name, which the caller reports as ServiceConfiguration.
                    info.PropertyToUpdate = typeof(IInstallationMetaData).GetProperties().First(x => x.Name.Equals(propertyName, StringComparison.InvariantCultureIgnoreCase));
                    result.Add(info);
                }
            }

            return result;
        }

        private ServiceInfo GetApiIntermediaryServiceInfo()
        {
            // Uses exact, case-sensitive equality here, while IsServiceInstalled compares without
            // regard to case.
            var apiIntermediaryService = m_EmbeddedInformationProvider.GetServiceInformation().FirstOrDefault(x => x.ServiceName == "asmapiimsvc");

            if (apiIntermediaryService == null)
            {
                return null;
            }

            var result = new ServiceInfo()
            {
                ServiceName = apiIntermediaryService.ServiceName,
                PropertyToUpdate = typeof(IInstallationMetaData).GetProperties()
                    .First(x => x.Name.Equals("ApiIntermediaryServiceEnabled", StringComparison.InvariantCultureIgnoreCase))
            };

            return result;
        }

        /// <summary>
        /// An uninstalled service is reported as disabled without querying its startup mode.
        /// Otherwise Disabled and Unknown count as not enabled and every other mode counts as
        /// enabled.
        /// </summary>
        private bool DetermineServiceEnabled(string serviceName, IList<IWindowsServiceInformation> installedServiceInformation)
        {
            if (!IsServiceInstalled(serviceName, installedServiceInformation))
                return false;
            var startupMode = m_WindowsServiceController.GetServiceStartupMode(serviceName);
            Logger.Debug(x=>x.Message("Service {0} startup mode is {1}", serviceName, startupMode));
            return startupMode != ServiceStartupMode.Disabled && startupMode != ServiceStartupMode.Unknown;
        }

        private bool IsServiceInstalled(string serviceName,
            IList<IWindowsServiceInformation> installedServiceInformation)
        {
            Logger.Debug(x => x.Message("Determining if service {0} is installed", serviceName));
            // Matches names case-insensitively against the snapshot passed in, not against a fresh
            // query of the service controller.
            return
                installedServiceInformation.Any(x => x.ServiceName.Equals(serviceName, StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
