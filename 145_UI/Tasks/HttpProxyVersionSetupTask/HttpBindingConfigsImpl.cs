/*
 * Probes customs tariff download endpoints with an echo call to find one that answers. It also
 * points named endpoints in the server's Common\Configuration\wcfserviceclients.config at a
 * binding configuration, and copies that file over same-named files in other subdirectories of the
 * install directory. Each public method catches every exception, logs it, and reports failure
 * through its response object's flag and Errors list instead of throwing.
 * GetWcfServiceClientsConfigFileObject resolves the directory and file for both config methods.
 * Endpoint probing shares the m_EndpointErrors field, which GetValidEndpointObject resets and the
 * probe helper appends to, so concurrent calls on one instance would mix their messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    internal class HttpBindingConfigsImpl
    {
        #region Fields
        
        /// <summary>
        /// Created once per type and named after the declaring type, found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        /// <summary>
        /// Messages gathered during one endpoint check. GetValidEndpointObject replaces this list
        /// at its start, and GetValidCustomsTariffServiceClient appends one message per failed
        /// probe.
        /// </summary>
        private List<string> m_EndpointErrors = new List<string>();

        #endregion

        #region Ctors

        /// <summary>
        /// Both dependencies are stored without a null check; they serve the directory and file
        /// lookups and the current-directory path.
        /// </summary>
        public HttpBindingConfigsImpl(IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_EnvironmentWrapper = environmentWrapper;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Tries the preferred tariffEndpoint first; if it is empty or fails the probe, tries the
        /// rest of tariffDownloadServiceEndpoints in order. Example: preferred "A" fails and the
        /// list is {A, B, C}. A is excluded from the fallback, and B is probed next; if B answers,
        /// the result has IsValidEndpoint true, Endpoint "B", and Errors holding A's failure
        /// message. If nothing answers, IsValidEndpoint is false and Errors lists every failure.
        /// </summary>
        public ValidEndpointObject GetValidEndpointObject(string tariffEndpoint, List<string> tariffDownloadServiceEndpoints)
        {
            var validEndpointObject = new ValidEndpointObject();
            // A fresh list per call keeps messages from an earlier check out of this result.
            m_EndpointErrors = new List<string>();

            try
            {
                if (!string.IsNullOrEmpty(tariffEndpoint))
                {
                    validEndpointObject = GetValidCustomsTariffServiceClient(tariffEndpoint);

                    // The early return skips the fallback list entirely when the preferred
                    // endpoint answers.
                    if (validEndpointObject.IsValidEndpoint)
                    {
                        validEndpointObject.Errors = m_EndpointErrors;
                        return validEndpointObject;
                    }
                }
                
                // Reached when the preferred endpoint is empty or failed. Passing it as the
                // exclusion stops it being probed twice. A null list makes the Where call throw,
                // which lands in the catch below.
                validEndpointObject = GetValidEndpointObjectWithExclusions(tariffEndpoint, tariffDownloadServiceEndpoints);
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error occurred whilst trying to check for a valid tariff download service. Exception logged: ", e);
                validEndpointObject.IsValidEndpoint = false;
                m_EndpointErrors.Add("Unexpected error occurred whilst trying to check for a valid tariff download service. Check log for details.");
            }

            // Every path except the early return attaches the shared list here, including the
            // catch path.
            validEndpointObject.Errors = m_EndpointErrors;
            return validEndpointObject;
        }

        /// <summary>
        /// Loads wcfserviceclients.config and sets bindingConfiguration on each endpoint element
        /// named in sequoiaUpdatesServiceEndpoints, then saves the document back to the same path.
        /// A missing file returns IsUpdateOk false with one message and leaves the file untouched.
        /// </summary>
        public UpdateWcfServiceClientConfigObject UpdateWcfServiceClientConfig(string bindingName, string serverInstallationDirectory, 
                        List<string> sequoiaUpdatesServiceEndpoints)
        {
            var updateConfigResponse = new UpdateWcfServiceClientConfigObject();

            try
            {
                var wcfServiceClientsConfigFileObject = GetWcfServiceClientsConfigFileObject(serverInstallationDirectory);

                if (!wcfServiceClientsConfigFileObject.ServerDirectoryExists)
                {
                    updateConfigResponse.IsUpdateOk = false;
                    updateConfigResponse.Errors.Add(string.Format(Resources.InstallationDirectoryXDoesNotExistErrorMessage, 
                        wcfServiceClientsConfigFileObject.DirectoryWrapper.FullName));
                    return updateConfigResponse;
                }

                if (!wcfServiceClientsConfigFileObject.ConfigFileExists)
                {
                    Logger.Debug(x => x.Message("WcfServiceClients config file {0} does not exist", wcfServiceClientsConfigFileObject.FileWrapper.FullName));
                    updateConfigResponse.IsUpdateOk = false;
                    updateConfigResponse.Errors.Add(string.Format("Common WcfServiceClients config file {0} does not exist", wcfServiceClientsConfigFileObject.FileWrapper.FullName));
                    return updateConfigResponse;
                }

                var newConfig = GetXDocument(wcfServiceClientsConfigFileObject.FileWrapper.FullName);

                // If this branch is taken, the response keeps IsUpdateOk at its default false and
                // holds no error message.
                if (newConfig == null)
                {
                    return updateConfigResponse;
                }

                // With an empty bindingName nothing is changed, yet the file is still saved and
                // IsUpdateOk becomes true.
                UpdateBindingConfigurationAttributeForSequoiaUpdateServiceEndPoints(newConfig, bindingName, sequoiaUpdatesServiceEndpoints);
                newConfig.Save(wcfServiceClientsConfigFileObject.FileWrapper.FullName);
                updateConfigResponse.IsUpdateOk = true;
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error occurred whilst trying to update wcfserviceclient config. Exception logged: ", e);
                updateConfigResponse.IsUpdateOk = false;
                updateConfigResponse.Errors.Add("Unexpected error occurred whilst trying to update wcfserviceclient config. Check log for details.");
            }

            return updateConfigResponse;
        }

        /// <summary>
        /// Copies the install directory's common wcfserviceclients.config over same-named files
        /// found in its subdirectories. The same existence checks as UpdateWcfServiceClientConfig
        /// run first.
        /// </summary>
        public CopyConfigFileResponse CopyConfigFile(string serverInstallationDirectory)
        {
            var copyConfigFileResponse = new CopyConfigFileResponse();

            try
            {
                var wcfServiceClientsConfigFileObject = GetWcfServiceClientsConfigFileObject(serverInstallationDirectory);

                if (!wcfServiceClientsConfigFileObject.ServerDirectoryExists)
                {
                    copyConfigFileResponse.IsCopyOk = false;
                    copyConfigFileResponse.Errors.Add(string.Format(Resources.InstallationDirectoryXDoesNotExistErrorMessage,
                        wcfServiceClientsConfigFileObject.DirectoryWrapper.FullName));
                    return copyConfigFileResponse;
                }
 
                if (!wcfServiceClientsConfigFileObject.ConfigFileExists)
                {
                    Logger.Debug(x => x.Message("WcfServiceClients config file {0} does not exist", wcfServiceClientsConfigFileObject.FileWrapper.FullName));
                    copyConfigFileResponse.IsCopyOk = false;
                    copyConfigFileResponse.Errors.Add(string.Format("Common WcfServiceClients config file {0} does not exist", wcfServiceClientsConfigFileObject.FileWrapper.FullName));
                    return copyConfigFileResponse;
                }

                // If one copy throws, the remaining copies are skipped and the catch reports the
                // failure; files already copied stay overwritten.
                CopyLooseConfigFile(wcfServiceClientsConfigFileObject.DirectoryWrapper, wcfServiceClientsConfigFileObject.FileWrapper);
                
                copyConfigFileResponse.IsCopyOk = true;
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error occurred whilst trying to copy wcf service client file. Exception logged: ", e);
                copyConfigFileResponse.IsCopyOk = false;
                copyConfigFileResponse.Errors.Add("Unexpected error occurred whilst trying to copy wcf service client file. Check log for details.");
            }

            return copyConfigFileResponse;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Files under the process's current directory are never overwritten, because basePath is
        /// compared as an upper-cased prefix.
        /// </summary>
        private void CopyLooseConfigFile(IDirectoryWrapper destinationServerDirectory, IFileWrapper destinationServerConfigFile)
        {
            var basePath = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory).FullName;
            // Only top-level subdirectories are taken; those whose names parse as versions are
            // dropped, and each remaining one is searched recursively for the config file name.
            var installDirectories = destinationServerDirectory.GetDirectories("*",
                                                                               SearchOption.TopDirectoryOnly);

            var files = from x in installDirectories
                        where
                            !IsInstallDirectory(x)
                        from file in
                            x.GetFiles(destinationServerConfigFile.FileName,
                                            SearchOption.AllDirectories)
                        select file;

            foreach (var file in files)
            {
                // Skips the source file itself and anything under basePath; upper-casing both
                // sides makes both comparisons ignore case. Example: with install D:\Srv, the
                // Common subdirectory is scanned and finds the source itself, which is skipped.
                // D:\Srv\Web\wcfserviceclients.config is overwritten.
                if (!file.FullName.ToUpper().Equals(destinationServerConfigFile.FullName.ToUpper()) && !file.FullName.ToUpper().StartsWith(basePath.ToUpper()))
                {
                    Logger.Debug(x => x.Message(string.Format("Copying {0} to {1}", destinationServerConfigFile.FullName, file.FullName)));
                    // The overwrite flag is true, so existing target files are replaced.
                    destinationServerConfigFile.Copy(file.FullName, true);
                }
            }
        }

        /// <summary>
        /// A directory counts as an install directory when its name, with underscores turned into
        /// dots, parses as a System.Version. Example: "5_2_1" becomes "5.2.1" and matches; "Common"
        /// does not, and "7" alone fails because Version needs at least two components.
        /// </summary>
        private bool IsInstallDirectory(IDirectoryWrapper directoryWrapper)
        {
            return Version.TryParse(directoryWrapper.Name.Replace("_", "."), out _);
        }

        /// <summary>
        /// An empty or null bindingName leaves the document unchanged. A null endpoint list would
        /// throw in the foreach and reach the caller's catch.
        /// </summary>
        private void UpdateBindingConfigurationAttributeForSequoiaUpdateServiceEndPoints(XDocument config, string bindingName, List<string> sequoiaUpdatesServiceEndpoints)
        {
            if (string.IsNullOrEmpty(bindingName))
            {
                return;
            }
            
            foreach (var sequoiaUpdatesServiceEndpoint in sequoiaUpdatesServiceEndpoints)
            {
                UpdateBindingConfigurationAttribute(config, bindingName, sequoiaUpdatesServiceEndpoint);
            }   
        }

        /// <summary>
        /// Finds the first element, in document order, named endpoint with no namespace whose name
        /// attribute equals endpointNameValue, and sets or adds its bindingConfiguration. Later
        /// endpoints with the same name are left alone, and a name with no match changes nothing.
        /// </summary>
        private void UpdateBindingConfigurationAttribute(XDocument config, string bindingConfigurationAttributeValue, 
            string endpointNameValue)
        {
            config.Descendants().FirstOrDefault(x => 
            {
                if(x.Name == "endpoint")
                {
                    // Elements without a name attribute never match; the second lookup finds the
                    // same attribute that the null check found.
                    if(x.Attributes().FirstOrDefault(y =>
                                                     y.Name == "name") != null)
                    {
                        return x.Attributes().FirstOrDefault(z =>
                                                             z.Name == "name")?.Value == endpointNameValue;
                    }
                }
                return false;

            })?.SetAttributeValue("bindingConfiguration", bindingConfigurationAttributeValue);
        }
        
        /// <summary>
        /// Fills the result in stages. A missing directory sets only ServerDirectoryExists false
        /// and returns, with both wrappers left null. A missing file still sets FileWrapper, so
        /// callers can put its path in their message.
        /// </summary>
        private WcfServiceClientsConfigFileObject GetWcfServiceClientsConfigFileObject(string serverInstallationDirectory)
        {
            var serverInstallationDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(serverInstallationDirectory);
            var wcfServiceClientsConfigFileObject = new WcfServiceClientsConfigFileObject();

            if (!serverInstallationDirectoryWrapper.Exists)
            {
                Logger.Debug(x => x.Message("Directory {0} does not exist", serverInstallationDirectoryWrapper.FullName));
                wcfServiceClientsConfigFileObject.ServerDirectoryExists = false;
                return wcfServiceClientsConfigFileObject;
            }
            
            wcfServiceClientsConfigFileObject.ServerDirectoryExists = true;
            wcfServiceClientsConfigFileObject.DirectoryWrapper = serverInstallationDirectoryWrapper;

            // The file is always looked up at a fixed place: the install directory's
            // Common\Configuration\wcfserviceclients.config.
            var commonConfigWcfServiceClientsConfigFileName = PathWrapper.Combine(
                PathWrapper.Combine(serverInstallationDirectoryWrapper.FullName, "Common\\Configuration"),
                "wcfserviceclients.config");

            var fileWrapper = m_FileSystemFactory.GetFileWrapper(commonConfigWcfServiceClientsConfigFileName);

            if (!fileWrapper.Exists)
            {
                Logger.Debug(x => x.Message("WcfServiceClients config file {0} does not exist", commonConfigWcfServiceClientsConfigFileName));
                wcfServiceClientsConfigFileObject.ConfigFileExists = false;
                wcfServiceClientsConfigFileObject.FileWrapper = fileWrapper;
                return wcfServiceClientsConfigFileObject;
            }

            wcfServiceClientsConfigFileObject.ConfigFileExists = true;
            wcfServiceClientsConfigFileObject.FileWrapper = fileWrapper;

            return wcfServiceClientsConfigFileObject;
        }

        /// <summary>
        /// Any load failure is logged and rethrown with its original stack, so the caller's catch
        /// decides the response.
        /// </summary>
        private XDocument GetXDocument(string documentFileName)
        {
            try
            {
                return XDocument.Load(documentFileName);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("document not loaded - an exception occured").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Probes every endpoint except the excluded one, in list order, and stops at the first
        /// that passes. A duplicate entry is probed again each time it appears. When none pass, a
        /// new invalid object with a null Endpoint is returned, and the failures sit in
        /// m_EndpointErrors.
        /// </summary>
        private ValidEndpointObject GetValidEndpointObjectWithExclusions(string tariffEndpointToExclude, List<string> tariffDownloadServiceEndpoints)
        {
           var endpointsToCheck = tariffDownloadServiceEndpoints.Where(x => x != tariffEndpointToExclude);

           foreach (var endpoint in endpointsToCheck)
           {
               var validEndpointObject = GetValidCustomsTariffServiceClient(endpoint);

               if (validEndpointObject.IsValidEndpoint)
               {
                   return validEndpointObject;
               }
           }

           return new ValidEndpointObject();
        }

        /// <summary>
        /// Builds a client for the endpoint, calls Echo, and reads the returned stream fully as
        /// text. Any exception, including one from building the client, is logged and recorded as a
        /// failure instead of propagating.
        /// </summary>
        private ValidEndpointObject GetValidCustomsTariffServiceClient(string tariffEndpoint)
        {
            var validEndpointObject = new ValidEndpointObject();

            try
            {
                Logger.Debug(string.Format("CustomsTariffDownloadClient invoked for endpoint {0}", tariffEndpoint));
                var customsTariffDownloadClient = new CustomsTariffDownloadClient(tariffEndpoint);

                Logger.Debug(string.Format("CustomsTariffDownloadClient Echo method invoked for endpoint {0}", tariffEndpoint));
                var response = customsTariffDownloadClient.Echo(new EchoRequest());

                if (response == null)
                {
                    validEndpointObject.IsValidEndpoint = false;
                    m_EndpointErrors.Add(string.Format("Invalid response stream received when customs tariff download service with endpoint [{0}] check was performed", tariffEndpoint));
                    return validEndpointObject;
                }

                var responseString = new StreamReader(response).ReadToEnd();

                // Only the exact, case-sensitive text "ECHO RESPONSE" passes; for example, a
                // trailing newline fails.
                if (string.IsNullOrEmpty(responseString) || responseString != "ECHO RESPONSE")
                {
                    validEndpointObject.IsValidEndpoint = false;
                    m_EndpointErrors.Add(string.Format("Expected echo response not received when customs tariff download service with endpoint [{0}] check was performed", tariffEndpoint));
                    return validEndpointObject;
                }

                // Endpoint is set only here, so a failed probe leaves it null.
                validEndpointObject.IsValidEndpoint = true;
                validEndpointObject.Endpoint = tariffEndpoint;
            }
            catch(Exception e)
            {
                Logger.Error("Unexpected error occurred whilst trying to check for a valid tariff download service. Exception logged: ", e);
                validEndpointObject.IsValidEndpoint = false;
                m_EndpointErrors.Add(string.Format("Exception occurred when customs tariff download service with endpoint [{0}] check was performed. Check log for more details.", tariffEndpoint));
            }
           
            return validEndpointObject;
        }

        #endregion
    }
}
