using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Core.FileSystem;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.FileSystem;
using CYRETIX.Sequoia.EP.Common.EventArgs;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.FileSystem;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CYRETIX.Sequoia.EP.StandardEventReaders.FileSystem
{

	/// <summary>
	/// Uses a file system watcher to generate a <see cref="IInputReader.InputReceived" /> event based on a configurable folder path
	/// </summary>
	public class FileSystemReader : IInputReader
	{
		#region Fields

		private FileSystemReaderCfg m_Configuration;
		private readonly IDictionary<string, DateTime> m_ContentionDictionary = new Dictionary<string, DateTime>();
		private IFileSystemWatcherWrapper m_FileSystemWatcher;
		private readonly object m_SyncObject = new object();
		private readonly object m_FolderConnectionMonitorLockObject = new object();
		private IFileSystemInputReaderBehaviour m_InputProcessorGeneratorBehaviour;
		private readonly static ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IFileSystemFactory m_FileSystemFactory;
		private CYRETIX.Common.WrappedTimer m_ContentionTimer;
		private CYRETIX.Common.WrappedTimer m_FolderConnectionMonitorTimer;
		private int m_FolderConnectionMonitorRetryCount = 0;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the supported behaviours
		/// </summary>
		/// <value>
		/// The supported behaviours.
		/// </value>
		public IList<IInputReaderBehaviour> Behaviours { get; private set; }

		/// <inheritdoc />
		public string Identifier
		{
			get { return "reader:\\\\fileSystemEvent"; }
		}

		#endregion

		#region Constructor
		/// <inheritdoc />
		public FileSystemReader(IFileSystemFactory fileSystemFactory)
		{
			m_FileSystemFactory = fileSystemFactory;
			Behaviours = new List<IInputReaderBehaviour>();
		}
		#endregion

		#region IInputReader implementation

		/// <inheritdoc />
		public event Action<object> InputReceived;

		/// <summary>
		/// Configure the instance
		/// </summary>
		/// <param name="readerConfiguration">The file system reader configuration</param>
		public void Configure(string readerConfiguration)
		{
			m_Configuration = CYRETIX.Common.Utilities.DeserializeFromXml<FileSystemReaderCfg>(readerConfiguration);
		}


		/// <summary>
		/// Start the instance
		/// </summary>
		public void Start()
		{
			Logger.Debug("About to start the File System Reader");
			StartFileWatcher();
			Logger.Debug("Started the File System Reader");

			Logger.Debug("About to start the folder connection monitor");
			MonitorFolderConnection();
			Logger.Debug("Started the folder connection monitor");
		}

		/// <summary>
		/// Stop the instance
		/// </summary>
		public void Stop()
		{
			Logger.Debug("About to stop the File System Reader");
			StopFileWatcher();
			Logger.Debug("Stoppedthe File System Reader");
		}

		#endregion

		#region Within instance

		#region File/folder watch handling

		/// <summary>
		/// Starts the file watcher
		/// </summary>
		private void StartFileWatcher()
		{
			var behaviours = Behaviours.OfType<IFileSystemInputReaderBehaviour>().ToList();
			m_InputProcessorGeneratorBehaviour = behaviours.FirstOrDefault(e => e.CanGenerateProcessorInput == true);

			if (!CheckPrerequisites())
			{
				return;
			}

			m_FileSystemWatcher = m_FileSystemFactory.GetFileSystemWatcherWrapper(m_Configuration.FolderToMonitor, m_Configuration.FileTypeFilter);

			BindEvents(true);

			// Now, we should scan the folder for any files to initialize the raise of events
			ScanFolder();
		}

		/// <summary>
		/// Monitors the folder.
		/// </summary>
		private void MonitorFolderConnection()
		{
			lock (m_FolderConnectionMonitorLockObject)
			{
				StartFolderConnectionMonitorTimer();
			}
		}

		/// <summary>
		/// Scans the folder.
		/// </summary>
		private void ScanFolder()
		{
			var folderPath = m_Configuration.FolderToMonitor;
			var existingFiles = m_FileSystemFactory.GetDirectoryWrapper(folderPath).GetFiles(m_Configuration.FileTypeFilter);
			if (!existingFiles.Any())
			{
				return;
			}

			foreach (var existingFile in existingFiles)
			{
				Logger.Info(x => x.Message("Raising Input Received Event for pre-existing : [{0}]", existingFile.FileName));
				HandleFileChange( existingFile.FullName);
			}
		}


		#region Internals

		/// <summary>
		/// Checks the prerequisites.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if everything checks out, otherwise <see langword="false"/>
		/// </returns>
		private bool CheckPrerequisites()
		{
			var result = true;

			if (m_InputProcessorGeneratorBehaviour == null)
			{
				Logger.Warn(@"File system input reader is mis-configured; there is no attached behaviour that can generate processor input.");
				result = false;
			}

			if (string.IsNullOrEmpty(m_Configuration.FolderToMonitor))
			{
				Logger.Warn(@"No folder has been configured for the file system reader to watch");
				result = false;
			}

			if (!m_FileSystemFactory.GetDirectoryWrapper(m_Configuration.FolderToMonitor).Exists)
			{
				Logger.Warn(x => x.Message("The folder path {0} does not exist", m_Configuration.FolderToMonitor));
				result = false;
			}

			if (m_Configuration.FileLockTimeout < 50)
			{
				Logger.Warn(x => x.Message("An invalid file lock timeout of {0} has been specified - this should be greater than 50(ms)", m_Configuration.FileLockTimeout));
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Binds the file watcher events
		/// </summary>
		/// <param name="bind">
		/// true to bind, false to unbind
		/// </param>
		private void BindEvents(bool bind)
		{
			if (m_FileSystemWatcher == null)
			{
				return;
			}

			m_FileSystemWatcher.Created -= FileChangeDetected;
			m_FileSystemWatcher.Renamed -= FileChangeDetected;
			m_FileSystemWatcher.Changed -= FileChangeDetected;
			if (bind)
			{
				m_FileSystemWatcher.Created += FileChangeDetected;
				m_FileSystemWatcher.Renamed += FileChangeDetected;
				m_FileSystemWatcher.Changed += FileChangeDetected;
			}

			m_FileSystemWatcher.EnableRaisingEvents = bind;
		}

		/// <summary>
		/// Stops the file watcher
		/// </summary>
		private void StopFileWatcher()
		{
			BindEvents(false);
		}

		/// <summary>
		/// File/Folder change event handler
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="args">The file system event arguments</param>
		private void FileChangeDetected(object sender, FileSystemEventArgs args)
		{
			lock (m_SyncObject)
			{
				if (m_ContentionDictionary.ContainsKey(args.FullPath))
				{
					return;
				}
				m_ContentionDictionary.Add(args.FullPath, DateTime.Now.AddSeconds(3));

				StartContentionTimer();
			}
		}

		/// <summary>
		/// Starts the contention timer.
		/// </summary>
		private void StartContentionTimer()
		{
			if (m_ContentionTimer != null)
			{
				// The timer has already been started
				return;
			}

			m_ContentionTimer = new WrappedTimer();
			m_ContentionTimer.Start(TimerElapsed, null, 1000, -1);
		}

		/// <summary>
		/// Check the file contention dictionary for any files that can now be processed
		/// </summary>
		/// <param name="obj">The param object</param>
		private void TimerElapsed(object obj)
		{
			StopContentionTimer();

			lock (m_SyncObject)
			{
				if (!m_ContentionDictionary.Any())
				{
					return;
				}

				var current = DateTime.Now;

				var filesToDelete = m_ContentionDictionary.Where(x => x.Value <= current)
														  .Select(x => x.Key).ToList();

				foreach (var fileToDelete in filesToDelete)
				{
					new ThreadPoolWrapper().QueueUserWorkItem(HandleFileChange, fileToDelete);
					m_ContentionDictionary.Remove(fileToDelete);
				}

				if (m_ContentionDictionary.Any())
				{
					StartContentionTimer();
				}
			}
		}

		/// <summary>
		/// Stops the contention timer.
		/// </summary>
		private void StopContentionTimer()
		{
			if (m_ContentionTimer != null)
			{
				m_ContentionTimer.Stop();
			}

			m_ContentionTimer = null;
		}

		/// <summary>
		/// Handles the file change
		/// </summary>
		/// <param name="state">
		/// Holds the file path.
		/// </param>
		private void HandleFileChange(object state)
		{
			var fullPath = (string)state;

			Logger.Debug(x => x.Message("{0} has changed.", fullPath));

			var file = m_FileSystemFactory.GetFileWrapper(fullPath);
			try
			{
				file.CanOpenExclusive(TimeSpan.FromMilliseconds(m_Configuration.FileLockTimeout));

                var processorInput = m_InputProcessorGeneratorBehaviour.GenerateProcessorInput(file.FullName);

                Logger.Debug("Raising 'InputRecieved' event");
				RaiseInputReceived(processorInput);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to read the file.").Exception(ex));
			}
		}

		#endregion

		#region Folder Monitoring

		/// <summary>
		/// Starts the folder connection monitor timer.
		/// </summary>
		private void StartFolderConnectionMonitorTimer()
		{
			if (m_FolderConnectionMonitorTimer != null)
			{
				// The timer has already been started
				return;
			}

			m_FolderConnectionMonitorTimer = new WrappedTimer();
			m_FolderConnectionMonitorTimer.Start(FolderConnectionMonitorTimerElapsed, null, 60000, -1);
		}

		/// <summary>
		/// The folder connection monitor elapsed.
		/// </summary>
		/// <param name="obj">
		/// The param object.
		/// </param>
		private void FolderConnectionMonitorTimerElapsed(object obj)
		{
			StopFolderConnectionMonitorTimer();

			lock (m_FolderConnectionMonitorLockObject)
			{
				if (!m_FileSystemFactory.GetDirectoryWrapper(m_Configuration.FolderToMonitor).Exists)
				{
					if (m_FolderConnectionMonitorRetryCount == 5)
					{
						Logger.Error(x => x.Message(string.Format("The folder path {0} does not exist", m_Configuration.FolderToMonitor)));
						m_FolderConnectionMonitorRetryCount = 0;
						return;
					}

					Logger.Warn(x => x.Message(string.Format("The folder path {0} does not exist. Attempting to check connection again", m_Configuration.FolderToMonitor)));
					m_FolderConnectionMonitorRetryCount++;
				}
				else
				{
					if (m_FolderConnectionMonitorRetryCount != 0)
					{
						StopFileWatcher();
						StartFileWatcher();
					}

					m_FolderConnectionMonitorRetryCount = 0;
				}

				StartFolderConnectionMonitorTimer();
			}
		}

		/// <summary>
		/// Stops the folder connection monitor timer.
		/// </summary>
		private void StopFolderConnectionMonitorTimer()
		{
			if (m_FolderConnectionMonitorTimer != null)
			{
				m_FolderConnectionMonitorTimer.Stop();
			}

			m_FolderConnectionMonitorTimer = null;
		}

		#endregion

		/// <summary>
		/// Raises the <see cref="InputReceived" /> event using the supplied input
		/// </summary>
		/// <param name="processorInput">The processor input.</param>
		private void RaiseInputReceived(object processorInput)
		{
			if (InputReceived != null)
			{
				InputReceived(processorInput);
			}
		}
		#endregion
		#endregion
	}
}
