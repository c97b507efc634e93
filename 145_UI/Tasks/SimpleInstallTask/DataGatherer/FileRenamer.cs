/*
 * Restores backup files under the server directory named in the state bag. Each *.bak file in that
 * directory or any subdirectory is moved back to its name without the extension, unless a file
 * with that name already exists. The gatherer always returns an empty problem list.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
	public class FileRenamer : IDataGatherer
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IFileSystemFactory m_FilerSystemFactory;

		public int Priority
		{
			// The factory sorts gatherers ascending, so this one runs after any gatherer with a
			// priority below 15.
			get { return 15; }
		}

		public FileRenamer(IFileSystemFactory filerSystemFactory)
		{
			m_FilerSystemFactory = filerSystemFactory;
		}

		public IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag)
		{
			// The indexer and cast throw if the bag has no ServerDirectory entry or holds a
			// non-string there.
			RenameBackupFiles((string)stateBag["ServerDirectory"]);

			return new List<DataGathererProblems>();
		}

		private void RenameBackupFiles(string directory)
		{
			Logger.Debug(x => x.Message("Restoring back up files in [{0}]", directory));

			var serverDirectory = m_FilerSystemFactory.GetDirectoryWrapper(directory);
			if (!serverDirectory.Exists)
			{
				Logger.Debug(x => x.Message("Directory [{0}] does not exist!", directory));

				return;
			}

			foreach (var backupFile in serverDirectory.GetFiles("*.bak", System.IO.SearchOption.AllDirectories))
			{
				Logger.Debug(x => x.Message("Processing file [{0}]", backupFile.FullName));

				// Cuts the last four characters, which are ".bak", so web.config.bak maps to
				// web.config.
				var originalFileName = m_FilerSystemFactory.GetFileWrapper(backupFile.FullName.Substring(0, backupFile.FullName.Length - 4));
				Logger.Debug(x => x.Message("Looking for [{0}]", originalFileName.FullName));
				// An existing file takes precedence, and the backup is left where it is.
				if (!originalFileName.Exists)
				{
					Logger.Debug(x => x.Message("File doesn't exist, renaming the backup file..."));
					backupFile.MoveTo(originalFileName.FullName);
					Logger.Debug(x => x.Message("File re-named."));
				}
				else
				{
					Logger.Debug(x => x.Message("File without .bak extention already exists, ignoring this backup file."));
				}
			}
		}
	}
}
