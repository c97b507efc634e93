/*
 * Adds a constructor injection to one Unity registration in the EDCS gateway's
 * EventProcessingEngine.unity.cfg, so that its smtpMailClient parameter is resolved from the
 * dependency named basicSmtpWriter. The public method finds the EventProcessingService\EdcsGateway
 * folder and the config file under the given server directory. ProceedWithRegistrationUpdate then
 * loads the XML, finds the register element by name, adds the constructor and saves. A missing
 * folder, file or registration, a load failure, or an existing constructor each ends the run with
 * a log entry and no write, so running it again changes nothing.
 */
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class EdcsGatewayPluginUnityModifier
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;

        public EdcsGatewayPluginUnityModifier(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        /// sequoiaServerDirectory must not be null, because its FullName is read first. The
        /// relative path uses Windows backslash separators.
        /// </summary>
        public void UpdatePluginRegistrationToSupportMultipleSmtpClients(IDirectoryWrapper sequoiaServerDirectory)
        {
            var edcsGatewayPath = PathWrapper.Combine(sequoiaServerDirectory.FullName, @"EventProcessingService\EdcsGateway");
            Logger.Debug(x => x.Message("Checking to see if directory [{0}] exists", edcsGatewayPath));
            var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(edcsGatewayPath);
            // Guards against both a null wrapper from the factory and a folder that is not
            // present; a missing folder is logged at Debug level as "plugin not installed".
            if (directoryWrapper == null || !directoryWrapper.Exists)
            {
                Logger.Debug(x => x.Message("EDCS gateway plugin does not appear to be installed. No need to update unity configuration"));
                return;
            }

            Logger.Debug(x => x.Message("Checking to see if file EventProcessingEngine.unity.cfg exists in directory", edcsGatewayPath));
            // Only the top level of the folder is searched, and only the first match is used.
            var unityConfigurationFile = directoryWrapper.GetFiles("EventProcessingEngine.unity.cfg", System.IO.SearchOption.TopDirectoryOnly).FirstOrDefault();

            if (unityConfigurationFile == null || !unityConfigurationFile.Exists)
            {
                Logger.Warn(x => x.Message("EDCS gateway plugin directory does not contain file EventProcessingEngine.unity.cfg. Unable to proceed with update of configuration"));
                return;
            }

            Logger.Debug(x => x.Message("Proceeding to update file [{0}]", unityConfigurationFile.FullName));
            ProceedWithRegistrationUpdate(unityConfigurationFile);
        }

        private static void ProceedWithRegistrationUpdate(IFileWrapper unityConfigurationFile)
        {
            var unityConfigurationFileAsXml = GetUnityConfigurationFileAsXDocument(unityConfigurationFile);
            if (unityConfigurationFileAsXml == null)
            {
                return;
            }

            // The verbatim string compares the name literally, double backslash included. The ?.
            // skips register elements that have no name attribute. The unqualified name "register"
            // matches only elements with no XML namespace.
            var edcsGatewaySmtpRegistrationElement = unityConfigurationFileAsXml.Descendants("register").FirstOrDefault(x => x.Attribute("name")?.Value == @"writer:\\fileSystem\edcsGatewaySmtpOutputToFileSystemBehaviour");

            if(edcsGatewaySmtpRegistrationElement == null)
            {
                Logger.Warn(x => x.Message(@"EDCS Gateway unity configuration does not contain a registration for writer:\\fileSystem\edcsGatewaySmtpOutputToFileSystemBehaviour. Unable to update registration."));
                return;
            }

            // Any constructor element anywhere under the registration counts, whatever its
            // content. This is what stops a second run from adding a duplicate.
            if(edcsGatewaySmtpRegistrationElement.Descendants("constructor").FirstOrDefault() != null)
            {
                Logger.Debug(x => x.Message(@"The EDCS Gateway unity configuration already contains a constructor wihtin the registration for writer:\\fileSystem\edcsGatewaySmtpOutputToFileSystemBehaviour. Nothing more to do."));
                return;
            }

            AddConstructorElementToSatisfyTheInjectionOfBasicSmtpConfiguration(edcsGatewaySmtpRegistrationElement);
            Logger.Debug(x => x.Message("About to save unity configuration for file [{0}]", unityConfigurationFile.FullName));
            // This overwrites the file at the same path that was loaded. It is reached only after
            // the constructor has been added.
            unityConfigurationFileAsXml.Save(unityConfigurationFile.FullName);
        }

        private static XDocument GetUnityConfigurationFileAsXDocument(IFileWrapper unityConfigurationFile)
        {
            try
            {
                Logger.Debug(x => x.Message("About to load unity config file as an XDocument in loacation: [{0}]", unityConfigurationFile.FullName));
                return XDocument.Load(unityConfigurationFile.FullName);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to load file [{0}] for updating unity section to support multiple SMTP clients", unityConfigurationFile.FullName).Exception(e));
                return null;
            }
        }

        /// <summary>
        /// Appends &lt;constructor&gt;&lt;param name="smtpMailClient"&gt;&lt;dependency
        /// name="basicSmtpWriter"/&gt;&lt;/param&gt;&lt;/constructor&gt; as the last child of the
        /// register element.
        /// </summary>
        private static void AddConstructorElementToSatisfyTheInjectionOfBasicSmtpConfiguration(XElement registerElement)
        {
            Logger.Debug(x => x.Message(@"About to construct the required elements to add to the unity registration element for writer:\\fileSystem\edcsGatewaySmtpOutputToFileSystemBehaviour"));

            var dependencyElement = new XElement("dependency");
            dependencyElement.Add(new XAttribute("name", "basicSmtpWriter"));

            var paramElement = new XElement("param");
            paramElement.Add(new XAttribute("name", "smtpMailClient"));
            paramElement.Add(dependencyElement);

            var constructorElement = new XElement("constructor");
            constructorElement.Add(paramElement);

            registerElement.Add(constructorElement);
        }
    }
}
