/*
 * Writes a documents folder path into the RootFolderLocation setting of the document store
 * service's config file. The constructor fixes the file's location, and each call to
 * SetDocumentsLocationPath loads the whole file, edits it and saves it back.
 */
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FileLocationSetupTask
{
    internal class DocumentsLocationConfigurationFileManager
    {
        private readonly string m_ConfigFilePath;
        private const string RootFolderLocationSettingName = "RootFolderLocation";
        private const string DocumentsLocationAssemblyName = "CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco.Properties.Settings";

        public DocumentsLocationConfigurationFileManager(string serverDirectory)
        { 
            // For a server directory C:\Srv this gives
            // C:\Srv\DocumentStoreService\CYRETIX.Sequoia.DocumentStoreService.exe.config.
            var docServerDirectory = PathWrapper.Combine(serverDirectory, "DocumentStoreService");
            m_ConfigFilePath =
                PathWrapper.Combine(docServerDirectory, @"CYRETIX.Sequoia.DocumentStoreService.exe.config");
        }

        public void SetDocumentsLocationPath(string documentsLocationPath)
        {
            var fileContents = XDocument.Load(m_ConfigFilePath);
            SetSetting(fileContents, DocumentsLocationAssemblyName, RootFolderLocationSettingName,
                documentsLocationPath);

            fileContents.Save(m_ConfigFilePath);
        }

        private void SetSetting(XDocument doc, string settingSection, string settingName, string value)
        {
            // Takes the first setting element with a matching name attribute, at any depth under
            // the named section, and sets its value child. First throws if nothing matches, so the
            // save step is never reached.
            doc.Descendants(settingSection)
                .Descendants("setting")
                .First(x => x.Attribute("name").Value == settingName)
                .SetElementValue("value", value);
        }
    }
}
