/*
 * Loads a tariff data source from the newest verified zip package in a configured directory. It
 * extracts the package's tariff assembly into a fresh temp folder and creates a provider instance
 * from it. The constructor runs the first load and then starts a watcher on the same directory;
 * its change events run the load again. FindTariffZipFile remembers the last chosen zip and
 * returns null when that zip would be chosen again, so the current instance is kept. The data
 * source reference is swapped and read under m_SyncRoot.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts;
using CYRETIX.Common.Reflection;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Common.IO.Zip;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;
using System.Diagnostics;

namespace CYRETIX.Sequoia.DataProviders.CustomsTariff
{
	public class TariffDynamicAssemblyProvider : ITariffDynamicAssemblyProvider
	{
		private static readonly ILoggingService Logger;
		/// <summary>
		/// Stays null until a verified zip has loaded, and is replaced on each later successful
		/// load.
		/// </summary>
		private ICustomsTariffDataSourceV4 m_TariffDataSource;
		private IFileSystemWatcherWrapper m_FileSystemWatcher;
		private object m_SyncRoot;
		private const string ZipFileFilter = "CYRETIX.Tariff_*.zip";

		protected string FileDirectory { get; private set; }

		/// <summary>
		/// Path of the zip last chosen by FindTariffZipFile, used to skip reloading it; it is reset
		/// to null when a load fails so the same zip is tried again.
		/// </summary>
		private string m_CurrentZipVersion;
		/// <summary>
		/// Each load gets a new random folder; earlier folders stay on disk until the static
		/// constructor next purges them.
		/// </summary>
		private string m_TempFolder;
		public string AssemblyVersion { get; private set; }

		/// <summary>
		/// Runs once, before the type is first used, and deletes temp folders left by earlier
		/// loads; a folder that cannot be deleted is logged and skipped.
		/// </summary>
		static TariffDynamicAssemblyProvider()
		{
			Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

			Logger.Info("Purging old tariff details...");
			var tempDirectories = Directory.GetDirectories(Path.GetTempPath(), "CYRETIX.CustomsTariff_*");

			foreach (var directory in tempDirectories)
			{
				try
				{
					Logger.Debug(x => x.Message("Attempting to remove directory {0}", directory));
					Directory.Delete(directory, true);
				}
				catch (Exception delEx)
				{
					Logger.Debug(x => x.Message("Unable to delete folder {0}", directory).Exception(delEx));
				}
			}
			Logger.Info("Done purging old tariff details...");
		}

		public TariffDynamicAssemblyProvider()
		{
			m_SyncRoot = new object();
			// An empty setting falls back to the directory of the executing assembly.
			FileDirectory =
				(string.IsNullOrEmpty(Properties.Settings.Default.TariffZipFilePath)
					? PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
					: Properties.Settings.Default.TariffZipFilePath);
			Logger.Info(x => x.Message("Tariff files will be retrieved from [{0}]", FileDirectory));
			// Every failure is caught and logged inside LoadTariffAssembly, so construction
			// succeeds even when no tariff package is found.
			LoadTariffAssembly();
			SetupConfigurationFileWatcher();
		}

		public ICustomsTariffDataSourceV4 GetCustomsTariffDataSource()
		{
			// Tries a load again when nothing has loaded yet, so a provider built before a valid
			// zip existed can still pick one up later.
			if (m_TariffDataSource == null)
			{
				LoadTariffAssembly();
			}

			lock (m_SyncRoot)
			{
				return m_TariffDataSource;
			}
		}


		private void LoadTariffAssembly()
		{
			try
			{
				// Null means the chosen zip is already loaded and empty means no zip passed
				// verification; both keep the existing data source.
				var zipFile = FindTariffZipFile();
				if (string.IsNullOrEmpty(zipFile))
				{
					return;
				}

				// The random folder name keeps each load separate, so extracting with Throw does
				// not meet a file from an earlier load.
				m_TempFolder = Path.Combine(Path.GetTempPath(), string.Format("CYRETIX.CustomsTariff_{0}", Path.GetRandomFileName()));
				if (!Directory.Exists(m_TempFolder))
				{
					Directory.CreateDirectory(m_TempFolder);
				}

				using (var zip = new ZipFile(zipFile))
				{
					foreach (var entry in zip)
					{
						if (entry.FileName.Equals("CYRETIX.CustomsTariff.dll", StringComparison.InvariantCultureIgnoreCase))
						{
							// Only the tariff assembly is extracted, and every other entry in the
							// package is ignored.
							entry.Extract(m_TempFolder, ExtractExistingFileAction.Throw);
						}
					}
				}
				var dllFilePath = Path.Combine(m_TempFolder, "CYRETIX.CustomsTariff.dll");
				var cyretixWrapper = new AssemblyWrapper(dllFilePath);

				// AssemblyVersion comes from the file version resource of the extracted dll, not
				// from the zip name.
				var fileVersionInfo = FileVersionInfo.GetVersionInfo(dllFilePath);
				AssemblyVersion = fileVersionInfo.FileVersion;

				// The instance is created and assigned inside the lock, so
				// GetCustomsTariffDataSource returns either the old source or the new one.
				lock (m_SyncRoot)
				{
					m_TariffDataSource = (ICustomsTariffDataSourceV4)cyretixWrapper.CreateInstance("CYRETIX.Data.Tariff.TariffProviderV4");
					Logger.Info(x => x.Message("Loaded tariff version {0}", m_TariffDataSource.GetTariffInformation().VersionNumber));
				}
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message("Failed to load tariff assembly data provider {0}", ex));
				// Clearing the remembered zip lets the next change event or data source request
				// retry the same file.
				m_CurrentZipVersion = null;
			}
		}

		private string FindTariffZipFile()
		{
			string zipFile = string.Empty;
			var parsedVersions = from fileName in Directory.GetFiles(FileDirectory, ZipFileFilter)
								 select new
								 {
									 fileName,
									 version = Path.GetFileName(fileName).Substring(11).ToLower().Replace(".zip", string.Empty).Split(new[] { '.' })
								 }
									 into e
									 select new
									 {
										 FileName = e.fileName,
										 Major = (e.version.Length == 4 ? Int32.Parse(e.version[0]) : 0),
										 Minor = (e.version.Length == 4 ? Int32.Parse(e.version[1]) : 0),
										 Revision = (e.version.Length == 4 ? Int32.Parse(e.version[2]) : 0),
										 Build = (e.version.Length == 4 ? Int32.Parse(e.version[3]) : 0)
									 };

			// Sorting newest first means the first package that passes verification wins.
			var orderedVersions = from e in parsedVersions orderby e.Major descending, e.Minor descending, e.Revision descending, e.Build descending select e;

			var packageSigner = new ZipPackageSigner();

			foreach (var tariffFileInfo in orderedVersions)
			{
				// Each file gets up to three attempts; only exceptions cause a 10 second wait
				// before the next attempt, and a passing check breaks out at once.
				for (int i = 1; i < 4; i++)
				{
					try
					{
						if (packageSigner.VerifyPackageSignaturesAndCertificate(tariffFileInfo.FileName, StoreLocation.LocalMachine, StoreName.TrustedPublisher, Constants.PackageSigningCertificateSerialNumber))
						{
							zipFile = tariffFileInfo.FileName;
							break;
						}
						else
						{
							Logger.Error(x => x.Message("Unsigned Tariff zip file found: {0}", tariffFileInfo.FileName));
						}
					}
					catch (Exception ex)
					{
						Logger.Warn(x => x.Message("An unexpected error occurred trying to verify Package Signatures And Certificate. Retrying to verify Package Signatures And Certificate, attempt {0} of 3", i));
						if (i == 3)
						{
							Logger.Error(x => x.Message("Unable to verify Package Signatures And Certificate after 3 attempts, giving up, The following exception was thrown").Exception(ex));
							break;
						}

						System.Threading.Thread.Sleep(10000);
					}
				}

				// Older files are not scanned once one has been accepted.
				if (!string.IsNullOrEmpty(zipFile))
				{
					break;
				}
			}
			//Don't reload...just stop
			if (m_CurrentZipVersion == zipFile)
			{
				// The zip matches the one already loaded, including empty when verification failed
				// both times, so the caller skips the reload.
				zipFile = null;
			}
			else
			{
				m_CurrentZipVersion = zipFile;
			}

			return zipFile;
		}

		private void SetupConfigurationFileWatcher()
		{
			if (m_FileSystemWatcher != null)
			{
				return;
			}

			try
			{
				m_FileSystemWatcher = new FileSystemWatcherWrapper(FileDirectory, ZipFileFilter);
				// Removing the handler first keeps it subscribed only once.
				m_FileSystemWatcher.Changed -= OnTariffAssemblyFileChanged;
				m_FileSystemWatcher.Changed += OnTariffAssemblyFileChanged;
				Logger.InfoFormat("Starting to watch tariff assembly datasource file {0} for changes", ZipFileFilter);
				m_FileSystemWatcher.EnableRaisingEvents = true;
			}
			catch (Exception e)
			{
				// A watcher failure is only logged; the provider keeps its loaded source but will
				// not pick up new packages.
				Logger.Error("An unexpected error occured when trying to watch the configuration file for changes", e);
			}
		}

		private void OnTariffAssemblyFileChanged(object sender, FileSystemEventArgs e)
		{
			// Created, deleted and renamed events are ignored; only changes to an existing file
			// trigger a reload.
			if (e.ChangeType != WatcherChangeTypes.Changed)
			{
				return;
			}

			Logger.Debug(x => x.Message("Reloading tariff assembly data provider due to file change"));

			LoadTariffAssembly();
		}
	}
}
