/*
 * Loads and saves installation metadata as indented JSON in a fixed file name inside the process's
 * current directory. Both methods rebuild the path from the environment wrapper on every call, so
 * if the current directory changes between a save and a load, they use different files. A missing
 * file or any read or parse exception makes the read return null. Save failures are logged and
 * swallowed, so a caller cannot tell success from failure except by reading the file back.
 */
using System;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask
{
  public class InstallationMetaDataReaderWriter : IInstallationMetaDataReaderWriter
  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IFileSystemFactory m_FileSystemFactory;
    private readonly IEnvironmentWrapper m_EnvironmentWrapper;

    private const string InstallationMetaDataFileName = "InstallationMetaData.json";

    public InstallationMetaDataReaderWriter(IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper)
    {
      m_FileSystemFactory = fileSystemFactory;
      m_EnvironmentWrapper = environmentWrapper;
    }

    public IInstallationMetaData GetInstallationMetaData()
    {
      var installationMetaDataFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(m_EnvironmentWrapper.CurrentDirectory, InstallationMetaDataFileName));
      if (!installationMetaDataFile.Exists)
      {
        // A missing file is not treated as an error; callers get null, the same result as for
        // unreadable or malformed content.
        return null;
      }

      try
      {
        // This deserializes into the concrete InstallationMetaData type because Json.NET cannot
        // instantiate the interface directly.
        return JsonConvert.DeserializeObject<InstallationMetaData>(installationMetaDataFile.ReadAllText());
      }
      catch (Exception e)
      {
        Logger.Error(x => x.Message($"An unexpected exception occured when attempting to read installation metaData from the directory of this insaller").Exception(e));
        return null;
      }
    }

    public void SaveInstallationMetaData(IInstallationMetaData metaData)
    {
      var installationMetaDataFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(m_EnvironmentWrapper.CurrentDirectory, InstallationMetaDataFileName));
      try
      {
        Logger.Debug(x => x.Message($"About to save {InstallationMetaDataFileName}"));
        // This serializes through the interface reference, so the JSON holds the properties of
        // whatever runtime object was passed in.
        installationMetaDataFile.WriteAllText(JsonConvert.SerializeObject(metaData, Formatting.Indented));
        Logger.Debug(x => x.Message(string.Format(@"File saved as [{0}]", installationMetaDataFile.FullName)));
      }
      catch (Exception e)
      {
        Logger.Error(x => x.Message(@"Unable to Save installation meta data. The following exception occured").Exception(e));
      }
    }
  }
}
