/*
 * Reads files from configured folders on a schedule and passes them to subscribers as one batch.
 * Configure deserializes the XML settings, and Behaviours must be filled before Start is called.
 * Start picks the first scheduled behaviour that can generate processor input and checks the
 * settings and folders. It then starts a repeating timer that first fires at the configured HHMMSS
 * time, or one minute from now, and repeats at the configured interval. Each tick sends every
 * reachable folder's filtered files through that behaviour and raises InputReceived with the
 * combined list. A separate one-shot timer rechecks the folders about every minute and counts
 * consecutive misses per path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.FileSystem;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.FileSystem;
using CYRETIX.Sequoia.EP.Common;
using System.Reflection;

namespace CYRETIX.Sequoia.EP.StandardEventReaders.FileSystem
{
    public class ScheduledMultipleFileSystemReader : IInputReader
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// Guards the folder monitor timer field and the retry dictionary, which the monitor
        /// callback uses from a timer thread.
        /// </summary>
        private readonly object m_FolderConnectionMonitorLockObject = new object();

        /// <summary>
        /// Keyed by folder path, the value counts consecutive checks that found the folder missing.
        /// It is reset to 0 when the folder reappears or after the error is logged.
        /// </summary>
        private readonly Dictionary<string, int> m_FoldersConnectionMonitorRetryCount =
            new Dictionary<string, int>();

        private ScheduledMultipleFileSystemReaderCfg m_Configuration;
        private IScheduledFileSystemInputReaderBehaviour m_InputProcessorGeneratorBehaviour;
        private IWrappedTimer m_Timer;
        private WrappedTimer m_FolderConnectionMonitorTimer;

        public IList<IInputReaderBehaviour> Behaviours { get; }

        public string Identifier => "reader:\\\\scheduledMultipleFileSystemEvent";

        public ScheduledMultipleFileSystemReader(IFileSystemFactory fileSystemFactory,
            IXmlSerialization xmlSerialization)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_XmlSerialization = xmlSerialization;

            Behaviours = new List<IInputReaderBehaviour>();
        }

        /// <summary>
        /// Must run before Start, because CheckPrerequisites and both timer calculations read
        /// m_Configuration directly.
        /// </summary>
        public void Configure(string readerConfiguration)
        {
            m_Configuration =
                m_XmlSerialization.DeserializeFromXml<ScheduledMultipleFileSystemReaderCfg>(readerConfiguration);
        }

        public void Start()
        {
            Logger.Debug("About to start the Scheduled File System Reader");

            StartFileWatcher();

            Logger.Debug("Started the Scheduled File System Reader");
        }

        public event Action<object> InputReceived;
        /// <summary>
        /// If any prerequisite fails, neither timer is started and Start still returns normally, so
        /// the reader stays idle with only log messages to show why.
        /// </summary>
        private void StartFileWatcher()
        {
            List<IScheduledFileSystemInputReaderBehaviour> behaviours =
                Behaviours.OfType<IScheduledFileSystemInputReaderBehaviour>().ToList();

            m_InputProcessorGeneratorBehaviour =
                behaviours.FirstOrDefault(e => e.CanGenerateProcessorInput);

            if (!CheckPrerequisites())
            {
                return;
            }

            StartTimer();

            // Start the monitoring of the network connection on a thread to stop it from blocking..
            MonitorFolderConnection();
        }
        private void MonitorFolderConnection()
        {
            lock (m_FolderConnectionMonitorLockObject)
            {
                StartFolderConnectionMonitorTimer();
            }
        }

        /// <summary>
        /// Every check runs even after one fails, so a single Start logs all configuration problems
        /// at once rather than only the first.
        /// </summary>
        private bool CheckPrerequisites()
        {
            bool prerequisitesMet = true;

            if (m_InputProcessorGeneratorBehaviour == null)
            {
                Logger.Warn(
                    "File system input reader is mis-configured; there is no attached behaviour that can generate processor input.");
                prerequisitesMet = false;
            }

            if (!m_Configuration.Folders.Any())
            {
                Logger.Error("No folders have been configured for the file system reader to watch");
                prerequisitesMet = false;
            }

            foreach (var folderToMonitor in m_Configuration.Folders)
            {
                if (!m_FileSystemFactory.GetDirectoryWrapper(folderToMonitor.Path).Exists)
                {
                    Logger.Error(x => x.Message("Configured directory [{0}] does not exist.", folderToMonitor.Path));
                    prerequisitesMet = false;
                }
            }

            // Values of 50 or more pass this check.
            if (m_Configuration.FileLockTimeout < 50)
            {
                Logger.Warn(
                    x =>
                        x.Message("An invalid file lock timeout of {0} has been specified - this should be greater than 50(ms)",
                            m_Configuration.FileLockTimeout));
                prerequisitesMet = false;
            }

            if (!string.IsNullOrEmpty(m_Configuration.ScheduledTime))
            {
                // Only the length is checked here; the six characters are parsed as hour, minute
                // and second later in CalculateFirstTimeToExecute.
                if (m_Configuration.ScheduledTime.Length != 6)
                {
                    Logger.Warn(x => x.Message("Scheduled Run Time [{0}] is not in a valid format of HHMMSS", m_Configuration.ScheduledTime));
                    prerequisitesMet = false;
                }
                
            }
            return prerequisitesMet;
        }

        private void StartTimer()
        {
            m_Timer = new TimerFactory().GetTimer();
            // Stop runs before Start, so the fresh timer begins from a known stopped state before
            // the due time and period are applied.
            m_Timer.Stop();
            m_Timer.Start(OnElapsed, null, CalculateFirstTimeToExecute(),GetInterval());
        }

        /// <summary>
        /// Builds today's date at the configured time and moves it to tomorrow if that moment is
        /// not strictly in the future. For example, with "023000" at 14:00 the first run is
        /// tomorrow 02:30, which is 12h30m away. At 01:00 it is 1h30m away. If the time matches the
        /// current instant exactly, the run also rolls to the next day.
        /// </summary>
        private TimeSpan CalculateFirstTimeToExecute()
        {
            TimeSpan timeToFirstExecute;
            string dateToBegin = m_Configuration.ScheduledTime;
            DateTime currentTime = DateTime.Now;
            DateTime execute;

            if (string.IsNullOrEmpty(dateToBegin))
            {
                Logger.Debug(
                    x =>
                        x.Message(
                            "No Scheduled Run Time specified in configuration. Setting scheduled run time as 1 minute from now."));
                execute = currentTime.AddMinutes(1);
            }
            else 
            {
                int hour= int.Parse(dateToBegin.Substring(0, 2));
                int min = int.Parse(dateToBegin.Substring(2, 2));
                int sec = int.Parse(dateToBegin.Substring(4, 2));
                execute = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, hour, min, sec);

            }

            if (execute > currentTime)
            {
                timeToFirstExecute = execute - currentTime;
            }
            else
            {
                execute = execute.AddDays(1);
                timeToFirstExecute = execute - currentTime;
            }

            Logger.Info(
                x =>
                    x.Message(
                        "This process will first execute in" + $" [{timeToFirstExecute.Hours}]Hrs [{timeToFirstExecute.Minutes}]Minutes [{timeToFirstExecute.Seconds}]Seconds"));

            return timeToFirstExecute;
        }

        /// <summary>
        /// Parses the configured count as hours, or as minutes when
        /// TreatScheduledIntervalHoursAsMinutes is set. For example, "6" gives 6 hours, or 6
        /// minutes with the flag set. An empty value becomes "24", which gives 24 hours, or 24
        /// minutes with the flag set.
        /// </summary>
        private TimeSpan GetInterval()
        {
            string timeInHour = m_Configuration.ScheduledIntervalHours;
            if (string.IsNullOrEmpty(timeInHour))
            {
                timeInHour = "24";
                Logger.Debug(x => x.Message("No scheduled interval has been set in configuration. Setting interval to 24 hours"));
            }

            int scheduledIntervalHours = int.Parse(timeInHour);

            TimeSpan timespan = (m_Configuration.TreatScheduledIntervalHoursAsMinutes)
                ? new TimeSpan(0, 0, scheduledIntervalHours, 0)
                : new TimeSpan(0, scheduledIntervalHours, 0, 0);
            Logger.Info(x => x.Message("Interval is: {0}", timespan));
            return timespan;
        }

        /// <summary>
        /// Runs on the timer's callback. Folders with an empty or missing path are skipped with a
        /// warning rather than stopping the batch. The event is raised even when no folder produced
        /// input, so subscribers can receive an empty list.
        /// </summary>
        private void OnElapsed(object state)
        {
            var processorInputs = new List<IFileWrapper>();
            foreach (var fileSystemCleanupFolderToMonitor in m_Configuration.Folders)
            {
                if (string.IsNullOrEmpty(fileSystemCleanupFolderToMonitor.Path))
                {
                    Logger.Warn("No folder has been configured for the file system reader to watch");
                    continue;
                }
                if (!m_FileSystemFactory.GetDirectoryWrapper(fileSystemCleanupFolderToMonitor.Path).Exists)
                {
                    Logger.Warn(
                        x => x.Message("The folder path {0} does not exist", fileSystemCleanupFolderToMonitor.Path));
                    continue;
                }

                var processorInput =
                    GetProcessorInput(fileSystemCleanupFolderToMonitor);
                if (processorInput != null)
                {
                    processorInputs.AddRange(processorInput);
                }
            }

            Logger.Debug("Raising 'InputRecieved' event");
            RaiseInputReceived(processorInputs);
        }

        /// <summary>
        /// The behaviour's result is cast with as, so a result of any other type becomes null and
        /// OnElapsed skips it. Exceptions are logged and turned into null so one failing folder
        /// does not stop the others.
        /// </summary>
        private IEnumerable<IFileWrapper> GetProcessorInput(FileSystemCleanupFolderToMonitor folderInfo)
        {
            var directories = m_FileSystemFactory.GetDirectoryWrapper(folderInfo.Path);

            try
            {
                return m_InputProcessorGeneratorBehaviour.GenerateProcessorInput(
                    directories.GetFiles(folderInfo.FileTypeFilter)) as
                    IEnumerable<IFileWrapper>;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to read the file.").Exception(ex));
                return null;
            }
        }

        private void StartFolderConnectionMonitorTimer()
        {
            // Returning early stops repeated calls from creating a second monitor timer while one
            // is pending.
            if (m_FolderConnectionMonitorTimer != null)
            {
                return;
            }

            m_FolderConnectionMonitorTimer = new WrappedTimer();
            // Fires once after 60000 ms with no period. The callback rearms it after each pass, so
            // checks repeat about every minute without overlapping.
            m_FolderConnectionMonitorTimer.Start(FolderConnectionMonitorTimerElapsed, null, 60000, System.Threading.Timeout.Infinite);
        }

        private void FolderConnectionMonitorTimerElapsed(object obj)
        {
            // The monitor timer is stopped and cleared before the pass, so the
            // StartFolderConnectionMonitorTimer call at the end can create a new one.
            StopFolderConnectionMonitorTimer();

            lock (m_FolderConnectionMonitorLockObject)
            {
                foreach (var fileSystemCleanupFolderToMonitor in m_Configuration.Folders)
                {
                    int retryCount;
                    if (!m_FoldersConnectionMonitorRetryCount.TryGetValue(fileSystemCleanupFolderToMonitor.Path,
                        out retryCount))
                    {
                        // A failed TryGetValue leaves retryCount at 0, so a path seen for the
                        // first time starts with zero misses.
                        m_FoldersConnectionMonitorRetryCount.Add(fileSystemCleanupFolderToMonitor.Path, retryCount);
                    }

                    try
                    {
                        if (
                            !m_FileSystemFactory.GetDirectoryWrapper(fileSystemCleanupFolderToMonitor.Path)
                                .Exists)
                        {
                            // A folder that stays missing logs five warnings as the count rises
                            // from 0 to 5. The sixth consecutive miss logs the error and resets
                            // the count to 0, so the cycle repeats.
                            if (retryCount == 5)
                            {
                                Logger.Error(
                                    x => x.Message("The folder path {0} does not exist",
                                        fileSystemCleanupFolderToMonitor.Path));
                                retryCount = 0;
                                continue;
                            }
                            Logger.Warn(
                                x =>
                                    x.Message(
                                        "The folder path {0} does not exist. Attempting to check connection again",
                                        fileSystemCleanupFolderToMonitor.Path));
                            retryCount++;
                            continue;
                        }

                        // Finding the folder clears any earlier misses, so a later outage starts
                        // counting from zero.
                        retryCount = 0;
                    }
                    finally
                    {
                        // This runs on every path through the try block, including both continue
                        // statements, so the updated count is always stored for the next pass.
                        m_FoldersConnectionMonitorRetryCount[fileSystemCleanupFolderToMonitor.Path] = retryCount;
                    }
                }

                StartFolderConnectionMonitorTimer();
            }
        }
        private void StopFolderConnectionMonitorTimer()
        {
            m_FolderConnectionMonitorTimer?.Stop();
            // Clearing the field is what lets StartFolderConnectionMonitorTimer create a new timer
            // instead of returning early.
            m_FolderConnectionMonitorTimer = null;
        }

        private void RaiseInputReceived(object processorInput)
        {
            // The null-conditional call makes raising the event do nothing when no handler is
            // attached.
            InputReceived?.Invoke(processorInput);
        }

        /// <summary>
        /// Only the scheduled read timer is stopped here; the folder connection monitor timer keeps
        /// rearming itself.
        /// </summary>
        public void Stop()
        {
            if (m_Timer != null)
            {
                m_Timer.Stop();
                Logger.Debug(x => x.Message("Timer has been stopped"));
            }
        }
    }
}
