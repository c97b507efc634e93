/*
 * Stores a hash of a new password in ArchiveDataConfiguration.xml, inside an ArchivedData
 * directory built from the environment wrapper's common application data directory. SavePassword
 * gets the hash from HashGeneration before any file is touched. LoadConfigurationFile then
 * resolves the directory, creating it if absent, and either loads the existing file or starts a
 * document holding a bare configuration root. SaveHashedPassword writes the hash into that
 * document and saves it. It reads the two wrapper fields that LoadConfigurationFile sets, so it
 * must run after that call.
 */
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Archiving.Common.Security;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Archiving.Reset
{
    public class PasswordSaver
    {
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private IFileWrapper m_ArchiveDataConfigurationFile;
        private IDirectoryWrapper m_ArchiveDataDirectoryWrapper;

        public PasswordSaver()
        {
            m_EnvironmentWrapper = new EnvironmentWrapper();
            m_FileSystemFactory = new FileSystemFactory();
        }

        public void SavePassword(string passwordToSave)
        {
            var hashGeneration = new HashGeneration();
            string hashedPassword = hashGeneration.GenerateHash(passwordToSave);

            // Sets m_ArchiveDataDirectoryWrapper and m_ArchiveDataConfigurationFile, which the
            // save step below needs.
            XDocument configXml = LoadConfigurationFile();

            SaveHashedPassword(configXml, hashedPassword);
        }

        private void SaveHashedPassword(XDocument configXml, string hashedPassword)
        {
            // Matching on LocalName ignores any XML namespace. First throws
            // InvalidOperationException if no top-level element is named configuration, and that
            // exception reaches the caller.
            XElement configurationElement = configXml.Elements().First(x => x.Name.LocalName.Equals("configuration"));
            XElement hashElement = configurationElement.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("hash"));

            // Only the first hash element is updated. When there is none, a new one without a
            // namespace is appended to configuration.
            if (hashElement == null)
            {
                hashElement = new XElement("hash");
                configurationElement.Add(hashElement);
            }

            hashElement.Value = hashedPassword;
            // Both branches name the same file in the same directory, and the existing file's own
            // path is used when it is present.
            configXml.Save(m_ArchiveDataConfigurationFile.Exists ? m_ArchiveDataConfigurationFile.FullName : PathWrapper.Combine(m_ArchiveDataDirectoryWrapper.FullName, "ArchiveDataConfiguration.xml"));
        }

        private XDocument LoadConfigurationFile()
        {
            string archivedDataDir = PathWrapper.Combine(PathWrapper.Combine(m_EnvironmentWrapper.GetCommonApplicationDataDirectoryName(), PathWrapper.Combine("CYRETIX", "Sequoia")), "ArchivedData");
            m_ArchiveDataDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(archivedDataDir);
            if (!m_ArchiveDataDirectoryWrapper.Exists)
            {
                m_ArchiveDataDirectoryWrapper.Create();
            }

            m_ArchiveDataConfigurationFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(m_ArchiveDataDirectoryWrapper.FullName, "ArchiveDataConfiguration.xml"));
            if (m_ArchiveDataConfigurationFile.Exists)
            {
                return XDocument.Load(m_ArchiveDataConfigurationFile.FullName);
            }

            // With no file yet, the document holds only an empty configuration root, which
            // SaveHashedPassword then fills.
            return new XDocument(new XElement("configuration"));
        }

    }
}
