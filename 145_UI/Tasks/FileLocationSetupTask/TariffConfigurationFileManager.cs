/*
 * Writes a tariff repository path into the TariffZipFilePath setting of the customs tariff
 * service's exe.config under the server directory. The constructor fixes the file path.
 * SetTariffRepositoryPath loads that file, updates the setting in two settings sections through
 * SetSetting, and saves the document back over the same file.
 */
using CYRETIX.Common.FileSystem;
using System.Linq;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FileLocationSetupTask
{
    internal class TariffConfigurationFileManager
    {
        private readonly string m_ConfigFilePath;
        private const string TariffFileSettingName = "TariffZipFilePath";
        private const string TariffUpdaterAssemblyName = "CYRETIX.Sequoia.Tariff.Common.Properties.Settings";
        private const string TariffServiceAssemblyName = "CYRETIX.Sequoia.DataProviders.CustomsTariff.Properties.Settings";

        public TariffConfigurationFileManager(string serverDirectory)
        {
            var tariffServiceDirectory = PathWrapper.Combine(serverDirectory, "TariffService");
            m_ConfigFilePath = PathWrapper.Combine(tariffServiceDirectory, "CYRETIX.Sequoia.CustomsTariffService.exe.config");
        }

        public void SetTariffRepositoryPath(string tariffRepositoryPath)
        {
            var doc = XDocument.Load(m_ConfigFilePath);
            
            //set the value for the tariff zip file in settings CYRETIX.Sequoia.Tariff.Common.Properties.Settings
            SetSetting(doc, TariffUpdaterAssemblyName, TariffFileSettingName, tariffRepositoryPath);

            //set the value for the tariff zip file in settings CYRETIX.Sequoia.DataProviders.CustomsTariff.Properties.Settings
            SetSetting(doc, TariffServiceAssemblyName, TariffFileSettingName, tariffRepositoryPath);

            doc.Save(m_ConfigFilePath);
        }

        /// <summary>
        /// Takes the first setting element named settingName found anywhere under elements named
        /// settingSection. If there is none, First throws and SetTariffRepositoryPath stops before
        /// saving. SetElementValue replaces the content of the value child, or adds that child if
        /// it is missing.
        /// </summary>
        private void SetSetting(XDocument doc, string settingSection, string settingName, string value)
        {
            var userSettings = doc.Descendants(settingSection);
            var setting = userSettings.Descendants("setting").First(x => x.Attribute("name").Value == settingName);
            setting.SetElementValue("value", value);
        }
    }
}
