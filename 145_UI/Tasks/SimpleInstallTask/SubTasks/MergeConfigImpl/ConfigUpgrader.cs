using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.MergeConfigImpl
{
  /// <summary>
  /// Class to manage the upgrading of configuration
  /// </summary>
  internal class ConfigUpgrader
  {
    #region Constants

    /// <summary>
    /// Name of the file holding the configuration merge instructions
    /// </summary>
    internal const string ConfigurationFile = "ConfigurationMerge.xml";

    #endregion

    #region Static Fields

    /// <summary>
    /// Logger for this class
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    #endregion

    #region Fields

    /// <summary>
    /// The file system factory
    /// </summary>
    private readonly IFileSystemFactory m_FileSystemFactory;

    /// <summary>
    /// Utility class to resolve installed configuration directories
    /// </summary>
    private readonly IDeployedDirectoriesResolver m_DeployedDirectoriesResolver;

    /// <summary>
    /// The errors collected during the merge
    /// </summary>
    private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ConfigUpgrader"/> class.
    /// </summary>
    /// <param name="fileSystemFactory">A file system factory.</param>
    /// <param name="deployedDirectoriesResolver">Utility class to resolve installed configuration directories</param>
    public ConfigUpgrader(IFileSystemFactory fileSystemFactory, IDeployedDirectoriesResolver deployedDirectoriesResolver)
    {
      m_FileSystemFactory = fileSystemFactory;
      m_DeployedDirectoriesResolver = deployedDirectoriesResolver;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// A method to update the configurations from previous install.
    /// </summary>
    /// <param name="backupServerDirectory">The directory where the previous install's details were copied.</param>
    /// <param name="destinationServerDirectory">The directory of the current install.</param>
    /// <param name="installerDirectory">The directory of the installer.</param>
    public List<IErrorDetail> MergeServerConfigFiles(IDirectoryWrapper backupServerDirectory, IDirectoryWrapper destinationServerDirectory,
                                                     IDirectoryWrapper installerDirectory)
    {
      try
      {
        m_ErrorDetails.Clear();

        //Copy Diagnostic configurations
        var mergeDiagnosticErrors = new DiagnosticConfigurationFileMerger().MergeAllFiles(m_DeployedDirectoriesResolver, backupServerDirectory, destinationServerDirectory, installerDirectory.FullName);
        if (mergeDiagnosticErrors.Any())
        {
          m_ErrorDetails.AddRange(mergeDiagnosticErrors);
        }
        //Update using the configuration

        //FIRST - Run the instructions in Configuration Merge file
        Logger.Debug(x => x.Message("About to get ConfigurationMerge.xml"));
        IFileWrapper configurationMergeFile = GetConfigurationMergeFile(installerDirectory);
        if (configurationMergeFile == null)
        {
          return m_ErrorDetails;
        }

        Logger.Debug(x => x.Message(string.Format("Using Configuration merge file {0}", configurationMergeFile.FullName)));

        //SECOND - perform the generic update
        MergeConfigFiles(configurationMergeFile, backupServerDirectory, destinationServerDirectory, installerDirectory.FullName);

        //Perform an update of loose configuration files which exist directly in the install direcory as well as folders 
        //which didn't follow naming conventions
        MergeCommonLooseConfigFiles(configurationMergeFile, backupServerDirectory, destinationServerDirectory, installerDirectory.FullName);

        //THIRD - Merge the GatewayHelios Config Json file to copy over production url if set
        MergeHeliosConfigJsonFile(backupServerDirectory, destinationServerDirectory);
      }
      catch (Exception ex)
      {
        Logger.Debug(x => x.Message("Unexpected error occurred while merging config files: ").Exception(ex));
        m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unexpected error occurred while merging config files. Check the log file for details."));
      }

      return m_ErrorDetails;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Method to merge the Helios Json Config file to copy over production url if set.
    /// Only on production enviromments does this file exist and the file can be overwritten by the merge process
    /// each upgrade so this method caters for this.
    /// </summary>
    /// <param name="backupServerDirectory">The directory holding the old install</param>
    /// <param name="destinationServerDirectory">The directory of the current install</param>
    private void MergeHeliosConfigJsonFile(IDirectoryWrapper backupServerDirectory, IDirectoryWrapper destinationServerDirectory)
    {
      //Only required for Sequoia 4 Sprint 31 and above
      if (BackupReleaseVersionIsEarlierThanRelease4Sprint31(backupServerDirectory))
      {
		Logger.Debug(x => x.Message("Not merging HeliosConfig.json as release of Sequoia is earlier than 4.31. This is to ensure that the Helios Production endpoint is successfully configured on live environments"));
        return;
      }

      var backupServerConfigFileName = PathWrapper.Combine(PathWrapper.Combine(backupServerDirectory.FullName, "GatewayHelios"), "HeliosConfig.json");
      var destinationServerConfigFileName = PathWrapper.Combine(PathWrapper.Combine(destinationServerDirectory.FullName, "GatewayHelios"), "HeliosConfig.json");
      Logger.Debug(x => x.Message(string.Format("Retrieving file [{0}] to merge with file: [{1}]", backupServerConfigFileName, destinationServerConfigFileName)));

      IFileWrapper backupServerConfigFile = m_FileSystemFactory.GetFileWrapper(backupServerConfigFileName);
      IFileWrapper destinationServerConfigFile = m_FileSystemFactory.GetFileWrapper(destinationServerConfigFileName);
      if ((!backupServerConfigFile.Exists) || (!destinationServerConfigFile.Exists))
      {
        //This function isn't designed to copy the file for the initial install - only to be an upgrade
        return;
      }
      new HeliosJsonConfigMerger().MergeConfig(backupServerConfigFile, destinationServerConfigFile);
    }

    private bool BackupReleaseVersionIsEarlierThanRelease4Sprint31(IDirectoryWrapper backupServerDirectory)
    {
      var commonAssemblyFileName = PathWrapper.Combine(backupServerDirectory.FullName, "Common\\cyretix.common.dll");
      IFileWrapper commonAssemblyFile = m_FileSystemFactory.GetFileWrapper(commonAssemblyFileName);
      if (!commonAssemblyFile.Exists)
      {
        //Undertermined outcome default to false
        return false;
      }

      var commonAssemblyFileVersion = commonAssemblyFile.GetFileVersion();
      if (commonAssemblyFileVersion.Major < 4)
      {
        return true;
      }

      if (commonAssemblyFileVersion.Major == 4 && commonAssemblyFileVersion.Minor < 31)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Method to locate the configuration merge documentation file.
    /// </summary>
    /// <param name="installerDirectory">The directory containing the installer files.</param>
    /// <returns></returns>
    private IFileWrapper GetConfigurationMergeFile(IDirectoryWrapper installerDirectory)
    {
      IList<IFileWrapper> configurationMergeFiles = installerDirectory.GetFiles(ConfigurationFile, SearchOption.TopDirectoryOnly);

      if (!configurationMergeFiles.Any())
      {
        Logger.Debug(x => x.Message("Configuration document not loaded - file '{0}\\{1}' not found", installerDirectory.FullName, ConfigurationFile));
        return null;
      }
      return configurationMergeFiles.First();
    }

    /// <summary>
    /// Method to handle Merging config files.
    /// </summary>
    /// <param name="configurationMergeFile">The configuration merge file which defines instructions on the merge</param>
    /// <param name="backupServerDirectory">The directory where the config is backed up to.</param>
    /// <param name="destinationServerDirectory">The directory of the destination server.</param>
    /// <param name="installerPath"></param>
    private void MergeConfigFiles(IFileWrapper configurationMergeFile, IDirectoryWrapper backupServerDirectory, IDirectoryWrapper destinationServerDirectory, String installerPath)
    {
      Logger.Debug(x => x.Message("Merging backed up config files"));

      //Get all config files holding configuration in the two directories.
      string[] fileExtensions = new[]
        {
          "*.config", "*.ibconfig", "*.cfg", "*addressbook.xml", "*.EP.Processor.Config.xml", "*XSocketsServiceClients.xml", "*SupportedDocuments.xml",
          "PetaPocoDataManagerSettings.xml"
        };

      foreach (string fileExtension in fileExtensions)
      {
        //not interested in versioned install directories
        var newDirectories = destinationServerDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly).Where(x => IsInstallDirectory(x) == false);
        

        var newFilesList = newDirectories.SelectMany(y => y.GetFiles(fileExtension, SearchOption.AllDirectories)).ToList();

        foreach (IFileWrapper configFile in newFilesList)
        {
          if (configFile.FileName.ToLower() == "configurationmerge.config" ||
              configFile.FileName.ToLower() == "connectionstrings.config" ||
              configFile.FileName.ToLower() == "fensafen.config" ||
              configFile.FileName.ToLower() == "fensafen.ibconfig" ||
              configFile.FileName.ToLower() == "wcfbehaviors.config" ||
              configFile.FileName.ToLower() == "wcfbindings.config" ||
              configFile.FileName.ToLower() == "wcfextensions.config" ||
              configFile.FileName.ToLower() == "wcfserviceclients.config" ||
              configFile.FileName.ToLower() == "wcfproxyserviceclients.config" ||
              configFile.FullName.ToLower().StartsWith(installerPath.ToLower()))
          {
            continue;
          }

          Logger.Debug(x => x.Message("Processing file: {0}", configFile.FullName));

          //Get the matching config file from the backup directory
          string relativeConfigPath = configFile.FullName.Substring(destinationServerDirectory.FullName.Length).TrimStart('\\', '/');
          IList<IFileWrapper> documentationFiles = backupServerDirectory.GetFiles(configFile.FileName, SearchOption.AllDirectories)
            .Where(f => f.FullName.Substring(backupServerDirectory.FullName.Length).TrimStart('\\', '/')
              .Equals(relativeConfigPath, StringComparison.OrdinalIgnoreCase)).ToList();

          if (!documentationFiles.Any())
          {
            Logger.Debug(x => x.Message("Backup document file '{0}' not found", backupServerDirectory.FullName));
            continue;
          }

          //Call the merger
          var configurationFileMerger = new ConfigurationFileMerger();
          Logger.Debug(x => x.Message(string.Format("Invoking configurationFileMerger to merge configuration for [{0}]", configFile.FullName)));
          var configurationFileMergerErrors = configurationFileMerger.MergeConfigFileValues(configurationMergeFile, configFile, documentationFiles.First());
          Logger.Debug(x => x.Message(string.Format("ConfigurationFileMerger finished with {0}errors for file [{1}]", configurationFileMergerErrors.Count, configFile.FullName)));

          if (configurationFileMergerErrors.Any())
          {
            //Pass them on to the status services collection
            m_ErrorDetails.AddRange(configurationFileMergerErrors);
          }
        }
      }

      //Add subtask to perform an update on the Configuration file in the location of EventProcessingEngine.unity.cfg
      PerformMergeOnEventProcessingUnityConfiguration(configurationMergeFile, backupServerDirectory, destinationServerDirectory);
    }

    /// <summary>
    /// Method to perform a task to update config file without falling-down to a folder (e.g. EP unity config is stored in the EventProcessingService folder
    /// </summary>
    /// <param name="configurationMergeFile">The configuration merge file which defines instructions on the merge</param>
    /// <param name="backupServerDirectory">The directory where the config is backed up to.</param>
    /// <param name="destinationServerDirectory">The directory of the destination server.</param>
    private void PerformMergeOnEventProcessingUnityConfiguration(IFileWrapper configurationMergeFile, IDirectoryWrapper backupServerDirectory, IDirectoryWrapper destinationServerDirectory)
    {
      Logger.Debug(x => x.Message("About to attempt to run configuration merge instructions for EventProcessingEngine.unity.cfg"));
      var epServiceDirectory = destinationServerDirectory.GetDirectories("EventProcessingService", SearchOption.TopDirectoryOnly).FirstOrDefault();

      if (epServiceDirectory == null || (epServiceDirectory.Exists == false))
      {
        Logger.Debug(x => x.Message("EP Service directory does not exist in location [{0}]", destinationServerDirectory.FullName));
        return;
      }

      var backupEpServiceDirectory = backupServerDirectory.GetDirectories("EventProcessingService", SearchOption.TopDirectoryOnly).FirstOrDefault();

      if (backupEpServiceDirectory == null || (backupEpServiceDirectory.Exists == false))
      {
        Logger.Debug(x => x.Message("Backup EP Service directory does not exist in location [{0}]", backupServerDirectory.FullName));
        return;
      }

      var serverEpUnityConfig = epServiceDirectory.GetFiles("EventProcessingEngine.unity.cfg", SearchOption.TopDirectoryOnly).FirstOrDefault();

      if (serverEpUnityConfig == null || (serverEpUnityConfig.Exists == false))
      {
        Logger.Debug(x => x.Message("EventProcessingEngine.unity.cfg does not exist in location [{0}]", epServiceDirectory.FullName));
        return;
      }

      var backupServerEpUnityConfig = backupEpServiceDirectory.GetFiles("EventProcessingEngine.unity.cfg", SearchOption.TopDirectoryOnly).FirstOrDefault();

      if (backupServerEpUnityConfig == null || (backupServerEpUnityConfig.Exists == false))
      {
        Logger.Debug(x => x.Message("EventProcessingEngine.unity.cfg does not exist in location [{0}]", backupEpServiceDirectory.FullName));
        return;
      }

      Logger.Debug(x => x.Message("About to invoke configuration file merger to perform an update on EventProcessingEngine.unity.cfg"));
      //Call the merger
      var configurationFileMerger = new ConfigurationFileMerger();
      var configurationFileMergerErrors = configurationFileMerger.MergeConfigFileValues(configurationMergeFile, serverEpUnityConfig, backupServerEpUnityConfig);
      Logger.Debug(x => x.Message("ConfigurationFileMerger finished with {0} errors for file [{1}]", configurationFileMergerErrors.Count, serverEpUnityConfig.FullName));
      if (configurationFileMergerErrors.Any())
      {
        m_ErrorDetails.AddRange(configurationFileMergerErrors);
      }
    }

    /// <summary>
    /// Determines whether the directory is a versioned installation directory
    /// </summary>
    /// <param name="directoryWrapper"></param>
    /// <returns></returns>
    private bool IsInstallDirectory(IDirectoryWrapper directoryWrapper)
    {
      Version version;
      return Version.TryParse(directoryWrapper.Name.Replace("_", "."), out version);
    }

    /// <summary>
    /// Method to handle loose config files that don't follow the configuration naming pattern.
    /// </summary>
    /// <param name="configurationMergeFile">The configuration merge file which defines instructions on the merge</param>
    /// <param name="backupServerDirectory">The directory where the config is backed up to.</param>
    /// <param name="destinationServerDirectory">The directory of the destination server.</param>
    /// <param name="installerPath">The path to the installer.</param>
    private void MergeCommonLooseConfigFiles(IFileWrapper configurationMergeFile, IDirectoryWrapper backupServerDirectory, IDirectoryWrapper destinationServerDirectory, String installerPath)
    {
      MergeCommonLooseConfigFile(configurationMergeFile, "connectionstrings.config", backupServerDirectory, destinationServerDirectory, installerPath);
      MergeCommonLooseConfigFile(configurationMergeFile, "fensafen.config", backupServerDirectory, destinationServerDirectory, installerPath);
      MergeCommonLooseConfigFile(configurationMergeFile, "fensafen.ibconfig", backupServerDirectory, destinationServerDirectory, installerPath);
      MergeCommonLooseConfigFile(configurationMergeFile, "wcfserviceclients.config", backupServerDirectory, destinationServerDirectory, installerPath);
      MergeCommonLooseConfigFile(configurationMergeFile, "wcfproxyserviceclients.config", backupServerDirectory, destinationServerDirectory, installerPath);
      MergeCommonLooseConfigFile(configurationMergeFile, "wcfbindings.config", backupServerDirectory, destinationServerDirectory, installerPath);
    }

    /// <summary>
    /// Method to merge individual loose common configuration files.
    /// </summary>
    /// <param name="configurationMergeFile">The file containing the config merge instructions</param>
    /// <param name="configFileName">Name of the individual config file</param>
    /// <param name="backupServerDirectory">Directory of the previous install</param>
    /// <param name="destinationServerDirectory">Directory of the current install</param>
    /// <param name="installerPath">The path to the installer.</param>
    private void MergeCommonLooseConfigFile(IFileWrapper configurationMergeFile, string configFileName, IDirectoryWrapper backupServerDirectory, IDirectoryWrapper destinationServerDirectory,
                                            String installerPath)
    {
      string backupServerConfigFileName = PathWrapper.Combine(PathWrapper.Combine(backupServerDirectory.FullName, "Common\\Configuration"), configFileName);
      string destinationServerConfigFileName = PathWrapper.Combine(PathWrapper.Combine(destinationServerDirectory.FullName, "Common\\Configuration"), configFileName);
      Logger.Debug(x => x.Message(string.Format("Retrieving file [{0}] to merge with file: [{1}]", backupServerConfigFileName, destinationServerConfigFileName)));

      IFileWrapper backupServerConfigFile = m_FileSystemFactory.GetFileWrapper(backupServerConfigFileName);
      IFileWrapper destinationServerConfigFile = m_FileSystemFactory.GetFileWrapper(destinationServerConfigFileName);
      if ((!backupServerConfigFile.Exists) || (!destinationServerConfigFile.Exists))
      {
        //This function isn't designed to copy the file for the initial install - only to be an upgrade
        return;
      }
      Logger.Debug(x => x.Message("Both files exist. Passing them to ConfigurationFileMerger"));

      //Call the merger to perform the merge based on the instructions.
      var configurationFileMerger = new ConfigurationFileMerger();
      IList<IErrorDetail> configurationFileMergerErrors = configurationFileMerger.MergeConfigFileValues(configurationMergeFile, destinationServerConfigFile, backupServerConfigFile);

      if (configurationFileMergerErrors.Any())
      {
        m_ErrorDetails.AddRange(configurationFileMergerErrors);
      }

      //Copy the merged loose config to every other location holding it in the current install
      CopyLooseConfigFile(destinationServerDirectory, destinationServerConfigFile, installerPath);
    }

    /// <summary>
    /// Method to copy over the loose config files that don't follow a new pattern.
    /// </summary>
    /// <param name="destinationServerDirectory">The directory where the current install is held.</param>
    /// <param name="destinationServerConfigFile">The modified configuration file.</param>
    /// <param name="installerPath">The path to the installer</param>
    private void CopyLooseConfigFile(IDirectoryWrapper destinationServerDirectory, IFileWrapper destinationServerConfigFile, String installerPath)
    {
      foreach (IFileWrapper file in from x in destinationServerDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly).Where(x => !IsInstallDirectory(x))
                                    from file in x.GetFiles(destinationServerConfigFile.FileName, SearchOption.AllDirectories)
                                    where file.FullName.ToUpper().Equals(destinationServerConfigFile.FullName.ToUpper()) == false 
                                    && !file.FullName.ToUpper().StartsWith(installerPath.ToUpper())
                                    select file)
      {
        Logger.Debug(x => x.Message(string.Format("Copying {0} to {1}", destinationServerConfigFile.FullName, file.FullName)));
        destinationServerConfigFile.Copy(file.FullName, true);
      }
    }

    #endregion
  }
}
