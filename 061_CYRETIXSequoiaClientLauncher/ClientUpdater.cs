using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Configuration;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using Ionic.Zip;
using CYRETIX.Sequoia.Client.Launcher.Properties;
using CYRETIX.Sequoia.Server.Client.ClientDownloadService;

namespace CYRETIX.Sequoia.Client.Launcher
{
    public class ClientUpdater
    {
        readonly Action<string, int> m_NotificationCallback;
        readonly String m_ClientFilesDirectory;
        readonly String m_ConfigBackupDirectory;
        readonly String m_ClientExecutablePath;
        readonly String m_WcfProxyServiceClientPath;
        readonly String m_XSocketsServiceClientPath;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public String ClientExecutablePath { get { return m_ClientExecutablePath; } }

        /// <summary>
        /// Gets the absolute directory where client files should go (C:\Program Files\CYRETIX\Launcher)
        /// </summary>
        /// <param name="clientAppFolderPath">The absolute directory where the client resides under</param>
        public ClientUpdater(Action<string, int> notificationCallback, string clientAppFolderPath)
        {
            m_NotificationCallback = notificationCallback;

            m_ClientFilesDirectory = Path.Combine(clientAppFolderPath, @"CYRETIX\Launcher\ClientFiles");
            m_ConfigBackupDirectory = Path.Combine(clientAppFolderPath, @"CYRETIX\Launcher\ConfigBackup");
            m_ClientExecutablePath = Path.Combine(m_ClientFilesDirectory, @"CYRETIX.Sequoia.Client.WinFormsClient.exe");
            m_WcfProxyServiceClientPath = Path.Combine(m_ClientFilesDirectory, @"WcfProxyServiceClients");
            m_XSocketsServiceClientPath = Path.Combine(m_ClientFilesDirectory, @"XSocketsServiceClients");

        }

        /// <summary>
        /// Updates the client.
        /// </summary>
        public void UpdateClient()
        {
            IClientDownloadServiceClient clientUpdateClient = new ClientDownloadServiceClient("endPointClientDownloadServiceNetTcp");
            
            if(!IsClientUpToDate(clientUpdateClient))
            {
                UpdateClient(clientUpdateClient);
            }
        }

        /// <summary>
        /// Updates the client.
        /// </summary>
        /// <param name="clientUpdateClient">The client update service.</param>
        private void UpdateClient(IClientDownloadServiceClient clientUpdateClient)
        {
            
            BackupConfigFiles();

            using (Stream clientZipStream = GetClientZipStream(clientUpdateClient))
            {
                ZipFileSignatureVerifier zipFileSignatureVerifier = new ZipFileSignatureVerifier();

                if (!zipFileSignatureVerifier.Verify(clientZipStream))
                {
                    m_NotificationCallback("Application invalid...", 5000);
                    return;
                }
                ClearClientFolder();

                UnzipClientFiles(clientZipStream);
            }

            MergeConfigFiles();

            RemoveBackupFiles();

            UpdateConfigFilesWithLauncherServerAddress();

        }

        /// <summary>
        /// Updates the client and local configuration files with the Launcher Server's DNS name.
        /// </summary>
        private void UpdateConfigFilesWithLauncherServerAddress()
        {
            Logger.Debug("Updating client config files with server address");

            try
            {
                //Get server DNS
                Logger.Debug("Loading launcher config file");
                string serverHost = ((ChannelEndpointElement)ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenExeConfiguration(GetType().Assembly.Location)).Client.Endpoints[0]).Address.Host;
                Logger.Debug(x => x.Message("Server DNS name is {0}", serverHost));

                String clientConfigFilePath = m_ClientExecutablePath + ".config";                                                               //Get sequoia client config file (is in same directory as exe)
                String wcfConfigFilePath = m_WcfProxyServiceClientPath + ".config";                                                             //Get wcfProxyServiceClients.config file.
                String xSocketsFileName = m_XSocketsServiceClientPath + ".xml";                                                                 //Get xSocketsServiceClients.xml file.

                UpdateConfigHostEntry(serverHost, clientConfigFilePath);                                                                        //Update client config file
                UpdateWcfConfigEndpointHostEntry(serverHost, wcfConfigFilePath);                                                                //update wcfconfig file
                UpdateXSocketsServiceClientUrl(serverHost, xSocketsFileName);                                                                   //update xsockets config file
                string log4NetConfigFilePath = Path.Combine(m_ClientFilesDirectory, @"CYRETIX.Sequoia.Client.WinFormsClient.log4net.cfg");          //update log4net file
                UpdateConfigHostEntry(serverHost, log4NetConfigFilePath);                                                                       //update config file

                if (Settings.Default.AllowSequoiaClientToLoadResourcesFromARemoteSource)
                {
                    UpdateSequoiaClientConfiguration(clientConfigFilePath);                                                                     //update loadFromRemoteSource given setting
                }
            }
            catch (Exception e)
            {
                Logger.Error("Swallowing an exception which occured when updating the client configuration", e);
            }
        }

        /// <summary>
        /// Updates the sequoia client configuration.
        /// </summary>
        /// <param name="clientConfigFilePath">The client configuration file path.</param>
        private void UpdateSequoiaClientConfiguration(string clientConfigFilePath)
        {
            //load the config file
            Logger.Debug(x => x.Message("About to load file [{0}] as an XDocument", clientConfigFilePath));
            XDocument configurationFile = XDocument.Load(clientConfigFilePath);

            Logger.Debug(x => x.Message("Checking for existing descendants with name loadFromRemoteSources"));
            var loadFromRemoteSources = configurationFile.Descendants("loadFromRemoteSources").FirstOrDefault();

            if (loadFromRemoteSources != null)
            {
                Logger.Debug(x => x.Message("Existing descendant located with name loadFromRemoteSources"));
                var enabledAttribute = loadFromRemoteSources.Attributes("enabled").FirstOrDefault();
                if (enabledAttribute == null)
                {
                    Logger.Debug(x => x.Message("loadFromRemoteSources element does not contain an enabled attribute. Adding one with the value of true"));
                    enabledAttribute = new XAttribute("enabled", true);
                    loadFromRemoteSources.Add(enabledAttribute);
                    Logger.Debug(x => x.Message("Updating file [{0}]", clientConfigFilePath));
                    configurationFile.Save(clientConfigFilePath);
                }
                else if ("True".Equals(enabledAttribute.Value,StringComparison.OrdinalIgnoreCase))
                {
                    Logger.Debug(x => x.Message("loadFromRemoteSources already exists with enabled attribute and value of true. Nothing to update"));
                }
                else
                {
                    Logger.Debug(x => x.Message("Setting enabled attribute value to true for loadFromRemoteSources element"));
                    enabledAttribute.SetValue(true);
                    Logger.Debug(x => x.Message("Updating file [{0}]", clientConfigFilePath));
                    configurationFile.Save(clientConfigFilePath);
                    return;
                }
            }
            else
            {
                Logger.Debug(x => x.Message("An existing descendant with name loadFromRemoteSources was not located. A new element will be added."));
                Logger.Debug(x => x.Message("Locating runtime element"));
                var runtime = configurationFile.Descendants("runtime").FirstOrDefault();
                if (runtime == null)
                {
                    throw new InvalidOperationException(String.Format("runtime element does not exist in client configuration file located at [{0}]",
                                                                      clientConfigFilePath));
                }
                var loadFromRemoteSourcesElement = new XElement("loadFromRemoteSources");
                loadFromRemoteSourcesElement.Add(new XAttribute("enabled", true));
                Logger.Debug(x => x.Message("Applying loadFromRemoteSources element to runtime element with enabled attribute value set to true"));
                runtime.Add(loadFromRemoteSourcesElement);
                Logger.Debug(x => x.Message("Updating file [{0}]", clientConfigFilePath));
                configurationFile.Save(clientConfigFilePath);
            }
        }

        /// <summary>
        /// Updates the server setting to the XSpockets client
        /// </summary>
        /// <param name="serverHost">Server DNS name.</param>
        /// <param name="xSocketsFileName">Full path and filename of the file to update.</param>

        private void UpdateXSocketsServiceClientUrl(string serverHost, string xSocketsFileName)
        {
            Logger.Debug(x => x.Message("Loading XSockets Service Client configuration file", xSocketsFileName));
            var clientConfigFile = File.ReadAllText(xSocketsFileName);
            var regexPattern = @"ws:\/\/([^:;]*):";
            var replacement = String.Format("ws://{0}:", serverHost);
            var updatedClientConfigFile = Regex.Replace(clientConfigFile, regexPattern, replacement, RegexOptions.IgnoreCase);
            Logger.Debug(x => x.Message("Saving XSockets client config file"));
            File.WriteAllText(xSocketsFileName, updatedClientConfigFile);
            Logger.Debug(x => x.Message("Saved XSockets client config file"));
        }

        /// <summary>
        /// Updates the server setting in the WCF Proxy Service client
        /// </summary>
        /// <param name="serverHost">Server DNS name.</param>
        /// <param name="wcfConfigFileName">Full path and filename of the wcf config file to update.</param>
        private void UpdateWcfConfigEndpointHostEntry(string serverHost, string wcfConfigFileName)
        {
            Logger.Debug(x => x.Message("Loading Wcf Proxy Service configuration file", wcfConfigFileName));
            var clientConfigFile = File.ReadAllText(wcfConfigFileName);
            var regexPattern = @"tcp:\/\/([^:]*):";
            var replacement = String.Format("tcp://{0}:", serverHost);
            var updatedClientConfigFile = Regex.Replace(clientConfigFile, regexPattern, replacement, RegexOptions.IgnoreCase);
            Logger.Debug(x => x.Message("Saving WCF client config file"));
            File.WriteAllText(wcfConfigFileName, updatedClientConfigFile);
            Logger.Debug(x => x.Message("Saved WCF client config file"));
        }

        /// <summary>
        /// Updates the client configuration with the server host
        /// </summary>
        /// <param name="serverHost">Server DNS name</param>
        /// <param name="clientConfigFileName">Full path and filename of the config file to update.</param>
        private static void UpdateConfigHostEntry(string serverHost, string clientConfigFileName)
        {
            Logger.Debug(x => x.Message("Loading client configuration file", clientConfigFileName));
            var clientConfigFile = File.ReadAllText(clientConfigFileName);
           
            Logger.Debug(x =>x.Message("Before... :{0}[{1}] ",Environment.NewLine, clientConfigFile));
            var regexPattern = @"remoteBaseURL=([""'])(?:(?=(\\?))\2.)*?\1";
            var replacement = String.Format("remoteBaseURL=\"net.tcp://{0}\"", serverHost);
            Logger.Debug(x => x.Message("Replacement DNS is :[{0}] ", replacement));
            var updatedClientConfigFile = Regex.Replace(clientConfigFile, regexPattern, replacement, RegexOptions.IgnoreCase);
            Logger.Debug(x => x.Message("AFTER... :{0}[{1}] ",Environment.NewLine, updatedClientConfigFile));
            Logger.Debug(x => x.Message("Saving client config file"));
            File.WriteAllText(clientConfigFileName, updatedClientConfigFile);
            Logger.Debug(x => x.Message("Saved client config file"));
        }

        /// <summary>
        /// Used to remove the configuration files from the last backup
        /// </summary>
        private void RemoveBackupFiles()
        {
            if (Directory.Exists(m_ConfigBackupDirectory))
            {
                Logger.Debug(x => x.Message("Removing existing backup directory"));
                Directory.Delete(m_ConfigBackupDirectory, true);
            }
        }

        /// <summary>
        /// Merges the configuration files.
        /// NOTE: Existing config files are backed up, then overwritten with new ones, and then the old user settings are merged into the new files. This makes the code more resilient because even
        /// if something causes the initial config files retrieved from the client to actually override the current ones a user has (like the server host),
        /// they are merged afterwards
        /// </summary>
        private void MergeConfigFiles()
        {
            m_NotificationCallback("Merging configuration...", 0);
            foreach(string backedUpConfigFile in m_BackedUpConfigFiles)
            {
                string output = Path.Combine(m_ClientFilesDirectory, Path.GetFileName(backedUpConfigFile));
                Logger.Debug(x => x.Message("Copying [{0}] to [{1}]", backedUpConfigFile, output));
                File.Copy(backedUpConfigFile, output);
            }
            var diagnosticConfigurationFileMerger = new DiagnosticConfigurationFileMerger();
            diagnosticConfigurationFileMerger.MergeAllFiles(m_ClientFilesDirectory);
            var configurationFileValueMerger = new ConfigurationFileValueMerger();
            configurationFileValueMerger.MergeConfigurationFiles(m_ClientFilesDirectory);
            Logger.Debug(x => x.Message("Finished Merging configuration"));
        }

        /// <summary>
        /// Unzips the client zip file.
        /// </summary>
        /// <param name="clientZipStream">The stream containing the client executables</param>
        private void UnzipClientFiles(Stream clientZipStream)
        {
            m_NotificationCallback("Unpacking client...", 0);
            clientZipStream.Position = 0;
            using (ZipFile clientZip = ZipFile.Read(clientZipStream))
            {
                foreach (var zipEntry in clientZip)
                {
                    Logger.Debug(x => x.Message("Unpacking file {0}", zipEntry.FileName));
                    zipEntry.Extract(m_ClientFilesDirectory, ExtractExistingFileAction.OverwriteSilently);
                    Logger.Debug(x => x.Message("Unpacked file {0}", Path.Combine(m_ClientFilesDirectory,zipEntry.FileName)));
                }
            }
            m_NotificationCallback("Client unpacked...", 0);
        }

        /// <summary>
        /// Gets the client zip stream.
        /// </summary>
        /// <param name="clientUpdateClient">The client update service.</param>
        /// <returns>stream</returns>
        private Stream GetClientZipStream(IClientDownloadServiceClient clientUpdateClient)
        {
            m_NotificationCallback("Getting latest client...", 0);
            var clientZipFile = new MemoryStream();
            //Get the latest zip client stream from WCF call and copy it into our memory stream.
            Logger.Debug(x => x.Message("Getting stream containing client zip"));
            using (var clientStream = clientUpdateClient.GetLatest())
            {
                clientStream.Position = 0;
                clientStream.CopyTo(clientZipFile);
            }
            Logger.Debug(x => x.Message("Got stream containing client zip"));
            return clientZipFile;
        }

        /// <summary>
        /// Removes the contents of the client folder (to ensure a clean install).
        /// </summary>
        private void ClearClientFolder()
        {
            Logger.Debug(x => x.Message("Clearing client folder..."));
            if (Directory.Exists(m_ClientFilesDirectory))
            {
                Logger.Debug(x => x.Message("Removing existing client directory"));
                Directory.Delete(m_ClientFilesDirectory, true);
            }

            Logger.Debug(x => x.Message("(Re)creating client directory"));
            Directory.CreateDirectory(m_ClientFilesDirectory);
        }

        readonly List<String> m_BackedUpConfigFiles = new List<String>();

        /// <summary>
        /// Backs up any config files so they can be merged with the new versions after (in next step)
        /// </summary>
        private void BackupConfigFiles()
        {
            m_NotificationCallback("Backing up configuration...", 0);
            if(!Directory.Exists(m_ClientFilesDirectory))
            {
                Logger.Debug(x => x.Message("Client file directory doesn't exist; creating empty directory and aborting backup"));
                Directory.CreateDirectory(m_ClientFilesDirectory);
                return;
            }

            RemoveBackupFiles();

            Logger.Debug(x => x.Message("(Re)creating backup directory"));
            Directory.CreateDirectory(m_ConfigBackupDirectory);
            foreach (string searchPattern in new[] {"*.config", "*.cfg", "*.xml"})
            {
                string[] filesToCopy = Directory.GetFiles(m_ClientFilesDirectory, searchPattern, SearchOption.TopDirectoryOnly);
                foreach (string fileToCopy in filesToCopy)
                {
                    string newFileName = Path.Combine(m_ConfigBackupDirectory, Path.GetFileName(fileToCopy) + ".bak");
                    Logger.Debug(x => x.Message("Backing up file [{0}] to [{1}]", fileToCopy, newFileName));
                    File.Copy(fileToCopy, newFileName, true);
                    File.SetAttributes(newFileName, FileAttributes.Normal);
                    Logger.Debug(x => x.Message("Backed up file [{0}] to [{1}]", fileToCopy, newFileName));
                    m_BackedUpConfigFiles.Add(newFileName);
                }
            }
        }

        /// <summary>
        /// Determines whether [is client up to date] [the specified client update service].
        /// </summary>
        /// <param name="clientUpdateClient">The client update service.</param>
        /// <returns>
        ///   <c>true</c> if [is client up to date] [the specified client update service]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsClientUpToDate(IClientDownloadServiceClient clientUpdateClient)
        {

            m_NotificationCallback("Checking Client...", 0);
            Logger.Debug(x => x.Message("Checking that client is up-to-date."));
            if(!Directory.Exists(m_ClientFilesDirectory))
            {
                Directory.CreateDirectory(m_ClientFilesDirectory);
                Logger.Debug(x => x.Message("Folder doesn't exist, creating a new working folder."));
            }

            if(!File.Exists(m_ClientExecutablePath))
            {
                Logger.Debug(x => x.Message("Configuration information doesn't exist, therefore the launcher can't be up to date."));
                return false;
            }

            var clientVersion = FileVersionInfo.GetVersionInfo(ClientExecutablePath).ProductVersion;
            var serverVersion = clientUpdateClient.GetLatestVersion();
            var match = clientVersion.Equals(serverVersion, StringComparison.CurrentCultureIgnoreCase);

            Logger.Debug(x => x.Message("Local version [{0}] {2} match server version [{1}]", clientVersion, serverVersion, match ? "does" : "does not"));
            return match;
        }

    }
}
