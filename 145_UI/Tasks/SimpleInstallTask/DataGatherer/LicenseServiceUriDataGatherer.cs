/*
 * Looks up the licence service endpoint of an existing install and stores it in the state bag. For
 * an install that is not fresh, it finds the LicenceService folder under ServerDirectory, loads
 * that folder's exe.config as XML and reads one setting. It appends "Users" to the setting's value
 * and adds the result under "LicenseServiceUri". Every path returns an empty problem list, so a
 * missing folder, file or setting only leaves the key unset.
 */
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.XPath;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public class LicenseServiceUriDataGatherer : IDataGatherer
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private const string LicenceSettingElementName = "CYRETIX.Sequoia.LicenceService.Properties.Settings";
        private const string SettingName = "UserActivityMoniterServiceHttpEndPoint";
        private readonly IFileSystemFactory m_FilerSystemFactory;

        public int Priority => 25;

        public LicenseServiceUriDataGatherer(IFileSystemFactory filerSystemFactory)
        {
            m_FilerSystemFactory = filerSystemFactory;
        }

        public IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag)
        {
            IList<DataGathererProblems> problems = new List<DataGathererProblems>();

            var installType = stateBag.SafeGetValue("InstallType");

            // A fresh install has no existing configuration to read, so the bag gets no
            // LicenseServiceUri.
            if (InstallType.Fresh == (InstallType)installType)
            {
                Logger.Debug(x => x.Message("This is a fresh install so nothing to do"));
                return problems;
            }

            var serverDirectory = (string)stateBag["ServerDirectory"];
            Logger.Debug(x => x.Message("Retrieved the server location from the state bag: {0}", serverDirectory));



            // Only the first top-level directory named LicenceService is used; if there is none,
            // the method stops with only a debug log.
            var licenceServiceDir = m_FilerSystemFactory.GetDirectoryWrapper(serverDirectory)
                        .GetDirectories("LicenceService", System.IO.SearchOption.TopDirectoryOnly)
                        .FirstOrDefault();

            if (licenceServiceDir == null || !licenceServiceDir.Exists)
            {
                Logger.Debug(x => x.Message("Unable to determine License Service directory"));
                return problems;
            }

            var licenceExeConfig = licenceServiceDir.GetFiles("CYRETIX.Sequoia.LicenceService.exe.config", System.IO.SearchOption.TopDirectoryOnly)
                                                    .FirstOrDefault();

            if (licenceExeConfig == null || !licenceExeConfig.Exists)
            {

                Logger.Debug(x => x.Message("Unable to determine LicenceService.exe.config"));
                return problems;
            }

            Logger.Debug(x => x.Message("Parsing {0} to XDocument", licenceExeConfig.FullName));
            try
            {
                var xDoc = XDocument.Load(licenceExeConfig.FullName);

                var uri = $"{GetUriFromXml(xDoc)}Users";
                Logger.Debug(x => x.Message("Adding URI: [{0}] to State Bag", uri));
                // Add throws if the key already exists; the catch below turns that into a warning.
                stateBag.Add("LicenseServiceUri", uri);

            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("Unable to parse {0} into an XDocument. Unexpected error occurred", licenceExeConfig.FullName).Exception(e));
                return problems;
            }

            return problems;
        }

        private string GetUriFromXml(XDocument config)
        {
            // Takes the first setting under the licence settings section whose name attribute
            // matches; First throws when none matches, and the caller's catch absorbs that.
            return config.Descendants(LicenceSettingElementName)
                         .Descendants("setting")
                         .First(x => x.Attribute("name")?.Value == SettingName)
                         .Value;
        }
    }
}
