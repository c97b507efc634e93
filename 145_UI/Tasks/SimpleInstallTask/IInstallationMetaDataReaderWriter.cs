/*
 * Reads and saves the installation metadata as a single object.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask
{
	public interface IInstallationMetaDataReaderWriter
	{
		IInstallationMetaData GetInstallationMetaData();
	    void SaveInstallationMetaData(IInstallationMetaData metaData);
	}
}
