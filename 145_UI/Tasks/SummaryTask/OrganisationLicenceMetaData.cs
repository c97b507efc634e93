/*
 * Builds a plain-text licence request from a caller-supplied company name and details read from
 * the machine: an installation identifier, the computer name, a file version and the install
 * folder. The install folder is the parent of the process's current directory. It is looked up on
 * first use and then cached, and both the version lookup and the folder line read it. The version
 * comes from a library file under that folder, and a fixed notice replaces it when that file is
 * absent.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.SummaryTask
{
    using System.Text;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Licensing;

    public class OrganisationLicenceMetaData
    {
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private IDirectoryWrapper m_InstallationDirectory;
        /// <summary>
        /// Resolved lazily: the first read takes the current directory and stores its parent, and
        /// later reads reuse it. For example, a current directory of C:\App\Installer gives C:\App.
        /// </summary>
        private IDirectoryWrapper InstallationDirectory
        {
            get
            {
                if (m_InstallationDirectory == null)
                {
                    var dirWrapper = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);
                    m_InstallationDirectory = dirWrapper.Parent;
                }

                return m_InstallationDirectory;
            }
        }

        public OrganisationLicenceMetaData(IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_EnvironmentWrapper = environmentWrapper;
        }

        /// <summary>
        /// The lines come out in a fixed order, and the text ends with a line break because every
        /// line is added with AppendLine. A null company name prints as an empty field.
        /// </summary>
        public string GetOrganisationLicenseMetaData(string companyName)
        {
            var sb = new StringBuilder();

            sb.AppendLine("*** Please raise a Service Request via the CYRETIX Service Desk Portal (https://support.example/hc/en-gb) with a title of 'New installation of Sequoia' ***");
            sb.AppendLine();
            sb.AppendLine(string.Format("Installation Identifier: {0}", GetOrganisationIdentifier()));
            sb.AppendLine(string.Format("Company Name: {0}", companyName));
            sb.AppendLine(string.Format("Server Name: {0}", GetServerName()));
            sb.AppendLine(string.Format("Software Version: {0}", GetSoftwareVersion()));
            sb.AppendLine(string.Format("Install Folder: {0}", GetInstallationDirectory()));
            sb.AppendLine();
            sb.AppendLine("Please generate a licence key to activate my software installation.");

            return sb.ToString();
        }

        private string GetInstallationDirectory()
        {
            return InstallationDirectory.FullName;
        }

        private string GetServerName()
        {
            // COMPUTERNAME is the Windows variable holding the machine name; if it is unset, the
            // Server Name field prints empty.
            return m_EnvironmentWrapper.GetEnvironmentVariable("COMPUTERNAME");
        }

        private string GetSoftwareVersion()
        {
            // The version reported is the file version of this one library under the install
            // folder.
            var commonFilePath = PathWrapper.Combine(InstallationDirectory.FullName, @"Common\CYRETIX.Common.dll");
            var fileWrapper = m_FileSystemFactory.GetFileWrapper(commonFilePath);

            // A missing file yields fixed text instead of an error, so the message can still be
            // built.
            return fileWrapper.Exists
                ? fileWrapper.GetFileVersion().ToString()
                : "Sequoia not installed";
        }

        private string GetOrganisationIdentifier()
        {
            var reader = new OrganisationIdentifierReader();

            var organisationIdentifier = reader.OrganisationIdentifier;

            // Lower-cased so the identifier's text always appears in one case.
            return organisationIdentifier.ToString().ToLower();
        }
    }
}
