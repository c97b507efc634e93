/*
 * Installs a new server build from Binaries.zip in the current working directory. Execute checks
 * the archive's package signature, unpacks it into a fresh temp folder, and copies each service
 * folder under Server that has a commonFiles.xml into the server directory named in the setup
 * state bag. It then copies the shared files each manifest lists, and the client and launcher zips
 * into ClientUpdate. m_ManifestFiles carries manifests from PrepareServiceDirectories to
 * PopulateDirectories, so that order is required. Most failures are recorded in ErrorDetails and
 * set State to Error rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.IO;
using CYRETIX.Common.IO.Zip;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Utils;
namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
	public class ExtractSequoiaFilesTask : IInstallSubTask, INotifyPropertyChanged
	{
		private readonly IFileSystemFactory m_FileSystemFactory;
		private readonly IPackageSigner m_ZipPackageSigner;
		/// <summary>
		/// Maps each destination service directory to its parsed commonFiles.xml. Filled during
		/// preparation, read during population and cleared once extraction finishes.
		/// </summary>
		private readonly IDictionary<IDirectoryWrapper, XDocument> m_ManifestFiles = new Dictionary<IDirectoryWrapper, XDocument>();
		private InstallStateEnum m_State;
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		public int ParentDisplayOrder => 1;
		public int DisplayOrder => 20;
		public InstallStateEnum State
		{
			get
			{
				return m_State;
			}
			set
			{
				m_State = value;
				// Raising the event on every set lets a bound UI follow progress, including
				// repeated Error assignments.
				OnPropertyChanged("State");
			}
		}
		public string Description => "Extracts a new version of Sequoia and updates Sequoia system files.";
		public string DisplayName => "Extract new version of Sequoia";
		public string UniqueIdentifier => "ExtractSequoiaFilesTask";
		public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

		public event PropertyChangedEventHandler PropertyChanged;
		public ExtractSequoiaFilesTask(IFileSystemFactory fileSystemFactory, IPackageSigner zipPackageSigner)
		{
			m_FileSystemFactory = fileSystemFactory;
			m_ZipPackageSigner = zipPackageSigner;
		}

		/// <summary>
		/// Helpers report failure by setting State to Error, so State is checked after each step
		/// and a later step is never run on a failed earlier one.
		/// </summary>
		public void Execute(IDictionary<string, object> setupStateBag)
		{
			State = InstallStateEnum.Executing;
			var currentDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(Environment.CurrentDirectory);
			// The archive is looked up relative to Environment.CurrentDirectory, not the
			// executable's location.
			var zipFileWrapper = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(currentDirectoryWrapper.FullName, "Binaries.zip"));
			if (!zipFileWrapper.Exists)
			{
				Logger.Debug((IFluentLoggingMessage x) => x.Message("Binaries.zip not found"));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to locate Binaries.zip"));
				State = InstallStateEnum.Error;
				return;
			}

			// Validation does not throw on failure; it only records an error and sets State.
			ValidateZipFile(zipFileWrapper);

			if (State == InstallStateEnum.Error)
				return;

			ExtractAndDeployFiles(zipFileWrapper, setupStateBag);

			if (State == InstallStateEnum.Error)
				return;

			State = InstallStateEnum.OK;
		}

		/// <summary>
		/// Any exception from the signer is logged and treated the same as a failed check, so a
		/// signer fault blocks the install rather than escaping Execute.
		/// </summary>
		private void ValidateZipFile(IFileWrapper zipFile)
		{
			bool signatureVerificationResult;
			try
			{
				signatureVerificationResult = m_ZipPackageSigner.VerifyPackageSignaturesAndCertificate(zipFile.FullName, StoreLocation.LocalMachine, StoreName.TrustedPublisher, "9bec484e3a477fbc40aba2efc577e245");
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Error occured when verifying signature").Exception(ex));
				signatureVerificationResult = false;
			}
			if (!signatureVerificationResult)
			{
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Binaries.zip failed verification."));
				State = InstallStateEnum.Error;
			}
		}

		/// <summary>
		/// Unpacks into a random folder under the system temp path, so repeated runs do not
		/// collide.
		/// </summary>
		private void ExtractAndDeployFiles(IFileWrapper zipFileWrapper, IDictionary<string, object> setupStateBag)
		{
			var tempDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(PathWrapper.GetTempPath(), PathWrapper.GetRandomFileName()));
			if (!tempDirectory.Exists)
			{
				tempDirectory.Create();
			}

			try
			{
				Logger.Debug((IFluentLoggingMessage x) => x.Message("Unpacking files to {0}", tempDirectory.FullName));

				var controller = new ZipPackageController();
				controller.UnpackFile(tempDirectory.FullName, zipFileWrapper.FullName);

				// Throws if the bag has no ServerDirectory entry, since the indexer is used rather
				// than a lookup.
				var serverDirectory = m_FileSystemFactory.GetDirectoryWrapper((string)setupStateBag["ServerDirectory"]);
				PrepareServiceDirectories(serverDirectory, tempDirectory);

				// Only the top level of the unpacked tree is searched, and the first match is used
				// as the source for common files.
				var binariesDirectory = tempDirectory.GetDirectories("binaries", SearchOption.TopDirectoryOnly);

				PopulateDirectories(binariesDirectory[0], serverDirectory);
			}
			finally
			{
				// Runs even when unpacking or copying throws, so later subtasks can find the temp
				// folder. Clearing the manifests keeps a second Execute from reusing stale
				// entries.
				setupStateBag.Add("TempBinariesDirectory", tempDirectory.FullName);
				m_ManifestFiles.Clear();
			}
		}

		/// <summary>
		/// filesCopied remembers the first source found for each identifier, so a file shared by
		/// several services is resolved once and copied to each. A missing file is logged as an
		/// error but the loop continues, so every missing file is reported in one run.
		/// </summary>
		private void PopulateDirectories(IDirectoryWrapper binariesDirectory, IDirectoryWrapper serverDirectory)
		{
			IDictionary<string, IFileWrapper> filesCopied = new Dictionary<string, IFileWrapper>();
			foreach (var serviceMetaData in m_ManifestFiles)
			{
				Logger.Debug((IFluentLoggingMessage x) => x.Message($"Copying files to [{serviceMetaData.Key.Name}]"));
				foreach (var element in serviceMetaData.Value.Descendants("commonFile"))
				{
					var fileIdentifier = element.Value;
					Logger.Debug((IFluentLoggingMessage x) => x.Message($" - Copying [{fileIdentifier}]"));
					if (filesCopied.ContainsKey(fileIdentifier))
					{
						var fileToCopy = filesCopied[fileIdentifier];
						fileToCopy.Copy(PathWrapper.Combine(serviceMetaData.Key.FullName, fileToCopy.FileName), true);
						continue;
					}

					var platformFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(binariesDirectory.FullName, fileIdentifier));

					if (!platformFile.Exists)
					{
						ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, $"File [{platformFile.FullName}] doesn't exist"));
						State = InstallStateEnum.Error;
						continue;
					}

					filesCopied.Add(fileIdentifier, platformFile);
					platformFile.Copy(PathWrapper.Combine(serviceMetaData.Key.FullName, platformFile.FileName), true);

				}
			}
			// Runs even if some common files were missing; errors from both steps accumulate.
			CopyClientUpdateFiles(binariesDirectory, serverDirectory);
		}

		/// <summary>
		/// The zips are searched in the parent of binaries, which is the unpacked archive root. For
		/// each pattern the first match is copied. A missing pattern adds an error, and the
		/// remaining patterns are still tried.
		/// </summary>
		private void CopyClientUpdateFiles(IDirectoryWrapper binariesDirectory, IDirectoryWrapper serverDirectory)
		{
			var clientUpdateDestinationDir = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(serverDirectory.FullName, "ClientUpdate"));
			if (clientUpdateDestinationDir == null || !clientUpdateDestinationDir.Exists)
			{
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, $"{PathWrapper.Combine(serverDirectory.FullName, "ClientUpdate")} directory does not exist"));
				State = InstallStateEnum.Error;
				return;
			}

			var zipFiles = new[] { "*CYRETIX.Sequoia.Client_*.zip", "*Launcherx64_*.zip", "*Launcherx86_*.zip" };
			foreach (var zipExpression in zipFiles)
			{
				var zipFile = binariesDirectory.Parent.GetFiles(zipExpression, SearchOption.TopDirectoryOnly).FirstOrDefault();

				if (zipFile == null || !zipFile.Exists)
				{
					ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, $"{zipExpression} not found"));
					State = InstallStateEnum.Error;
					continue;
				}

				string zipTargetPath = PathWrapper.Combine(clientUpdateDestinationDir.FullName, zipFile.FileName);
				Logger.Debug($"Copying file {zipFile.FileName} to Directory {zipTargetPath}");
				zipFile.Copy(zipTargetPath, true);
			}
		}

		private void PrepareServiceDirectories(IDirectoryWrapper serverDirectory, IDirectoryWrapper tempDirectory)
		{
			var tempServerDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(tempDirectory.FullName, "Server"));
			// AllDirectories means nested folders with their own commonFiles.xml become separate
			// services as well.
			var directories = tempServerDirectory.GetDirectories("*", SearchOption.AllDirectories);

			foreach (var directory in directories)
			{
				if (!directory.Exists) continue;

				var commonFilesManifest = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(directory.FullName, "commonFiles.xml"));

				if (!commonFilesManifest.Exists) continue;

				// "Server\" is seven characters, so this keeps the path after its last occurrence.
				// For example, C:\Temp\x\Server\Api\Jobs gives Api\Jobs under serverDirectory.
				var targetDirectory = directory.FullName.Substring(directory.FullName.LastIndexOf(@"Server\", StringComparison.InvariantCultureIgnoreCase) + 7);
				var serviceDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(serverDirectory.FullName, targetDirectory));
				if (!serviceDirectory.Exists)
				{
					serviceDirectory.Create();
				}

				m_ManifestFiles.Add(serviceDirectory, LoadManifest(commonFilesManifest.FullName));
				// The manifest is deleted after loading so the file copy below does not place it
				// in the service directory.
				commonFilesManifest.Delete();

				// Must run before copying so production settings have already overwritten the
				// defaults in the temp folder.
				MoveProductionConfiguration(directory);

				CopyAllFiles(directory, serviceDirectory);
				RecursivelyCopySubDirectoryContents(directory, serviceDirectory);

			}
		}

		/// <summary>
		/// Walks the tree depth first, recreating each subfolder at the destination.
		/// ProductionConfiguration folders are skipped because their contents are merged into the
		/// parent instead.
		/// </summary>
		private void RecursivelyCopySubDirectoryContents(IDirectoryWrapper originParentDirectory, IDirectoryWrapper destinationParentDirectory)
		{
			foreach (var directory in originParentDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly))
			{
				if (directory.Name.Equals("ProductionConfiguration", StringComparison.InvariantCultureIgnoreCase))
					continue;

				var serviceDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(destinationParentDirectory.FullName, directory.Name));
				if (!serviceDirectory.Exists)
				{
					serviceDirectory.Create();
				}

				CopyAllFiles(directory, serviceDirectory);

				RecursivelyCopySubDirectoryContents(directory, serviceDirectory);
			}
		}

		private void CopyAllFiles(IDirectoryWrapper originDirectory, IDirectoryWrapper destinationDirectory)
		{
			var files = originDirectory.GetFiles("*", SearchOption.TopDirectoryOnly);

			foreach (var file in files)
			{
				// Existing files at the destination are overwritten.
				file.Copy(PathWrapper.Combine(destinationDirectory.FullName, file.FileName), true);
			}
		}
		/// <summary>
		/// Copies a single ProductionConfiguration subfolder's files over the same-named files in
		/// its parent, then deletes that subfolder. Zero or several such folders leave the
		/// directory unchanged.
		/// </summary>
		private static void MoveProductionConfiguration(IDirectoryWrapper directory)
		{
			var productionConfigDirectories = directory.GetDirectories("ProductionConfiguration", SearchOption.TopDirectoryOnly);
			if (productionConfigDirectories.Count != 1) return;
			var prodConfigFiles = productionConfigDirectories[0].GetFiles("*");
			foreach (var file in prodConfigFiles)
			{
				file.Copy(PathWrapper.Combine(directory.FullName, file.FileName), true);
			}
			productionConfigDirectories[0].Delete(true);

		}

		/// <summary>
		/// On a load or parse failure this records an error, sets State and returns null instead of
		/// throwing.
		/// </summary>
		private XDocument LoadManifest(string fileName)
		{
			try
			{
				return XDocument.Load(fileName);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Failed to load file from path: [{0}]", fileName).Exception(ex));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, $"Unable to load required file from path [{fileName}]"));
				State = InstallStateEnum.Error;
				return null;
			}
		}

		/// <summary>
		/// Same error handling as LoadManifest, but parses XML text passed in rather than a file
		/// path.
		/// </summary>
		private XDocument ParseManifest(string manifest)
		{
			try
			{
				return XDocument.Parse(manifest);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Failed to parse file").Exception(ex));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to load required file"));
				State = InstallStateEnum.Error;
				return null;
			}
		}

		private void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
