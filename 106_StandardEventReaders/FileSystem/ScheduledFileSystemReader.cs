/*
 * Reads a configured folder on a schedule and publishes what it finds. Configure loads the
 * settings from XML, and callers fill Behaviours before calling Start. Start picks the first
 * scheduled file-system behaviour that can generate processor input and validates the settings. It
 * then starts a recurring timer: the first tick comes at the configured HHMMSS time (or one minute
 * from now), and later ticks follow the configured interval. Each tick passes the filtered folder
 * contents to that behaviour and raises InputReceived with the result, while a separate 60-second
 * timer repeatedly checks that the folder still exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.FileSystem;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.FileSystem;

namespace CYRETIX.Sequoia.EP.StandardEventReaders.FileSystem
{
    public class ScheduledFileSystemReader : IInputReader
    {
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        
        /// <summary>
        /// Null until Configure is called, and Start reads it unguarded, so Configure must come
        /// first.
        /// </summary>
        private ScheduledFileSystemReaderCfg m_Configuration;
        /// <summary>
        /// Chosen in StartFileWatcher; OnElapsed uses it on every tick.
        /// </summary>
        private IScheduledFileSystemInputReaderBehaviour m_InputProcessorGeneratorBehaviour;

        private IWrappedTimer m_Timer;

        /// <summary>
        /// Replaced by a new instance for every folder check; a null value means no check is
        /// pending.
        /// </summary>
        private WrappedTimer m_FolderConnectionMonitorTimer;
        private readonly object m_FolderConnectionMonitorLockObject = new object();
        /// <summary>
        /// Counts consecutive checks that found the folder missing. It resets to zero when the
        /// folder is found or after the error is logged.
        /// </summary>
        private int m_FolderConnectionMonitorRetryCount;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public ScheduledFileSystemReader(IFileSystemFactory fileSystemFactory, IXmlSerialization xmlSerialization)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_XmlSerialization = xmlSerialization;
            Behaviours = new List<IInputReaderBehaviour>();
        }

        public IList<IInputReaderBehaviour> Behaviours { get; }

        public void Configure(string readerConfiguration)
        {
            m_Configuration = m_XmlSerialization.DeserializeFromXml<ScheduledFileSystemReaderCfg>(readerConfiguration);
        }

        public void Start()
        {
            Logger.Debug("About to start the Scheduled File System Reader");
            StartFileWatcher();
            Logger.Debug("Started the Scheduled File System Reader");
        }

        private void StartFileWatcher()
        {
            // Behaviours must already be attached here. When several can generate input, only the
            // first in list order is used.
            var scheduledFileSystemInputReaderBehaviours = Behaviours.OfType<IScheduledFileSystemInputReaderBehaviour>().ToList();
            m_InputProcessorGeneratorBehaviour = scheduledFileSystemInputReaderBehaviours.FirstOrDefault(e => e.CanGenerateProcessorInput);

            if (!CheckPrerequisites())
            {
                return;
            }

            StartTimer();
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
        /// Every check runs even after an earlier one fails, so all configuration problems are
        /// logged in one pass before false is returned.
        /// </summary>
        private bool CheckPrerequisites()
        {
            var returnValue = true;

            if (m_InputProcessorGeneratorBehaviour == null)
            {
                Logger.Warn("File system input reader is mis-configured; there is no attached behaviour that can generate processor input.");
                returnValue = false;
            }

            if (string.IsNullOrEmpty(m_Configuration.FolderToMonitor))
            {
                Logger.Warn("No folder has been configured for the file system reader to watch");
                returnValue = false;
            }

            if (!m_FileSystemFactory.GetDirectoryWrapper(m_Configuration.FolderToMonitor).Exists)
            {
                Logger.Warn(x => x.Message("The folder path {0} does not exist", m_Configuration.FolderToMonitor));
                returnValue = false;
            }

            // Values from 50 upwards pass.
            if (m_Configuration.FileLockTimeout < 50)
            {
                Logger.Warn(x => x.Message("An invalid file lock timeout of {0} has been specified - this should be greater than 50(ms)", m_Configuration.FileLockTimeout));
                returnValue = false;
            }

            // Only the length is checked here. An empty value is allowed and means "one minute
            // from now". The six characters are parsed as digits later, in
            // CalculateFirstTimeToExecute.
            if (!string.IsNullOrEmpty(m_Configuration.ScheduledTime) && m_Configuration.ScheduledTime.Length != 6)
            {
                Logger.Warn(x => x.Message(string.Format("Scheduled Run Time [{0}] is not in a valid format of HHMMSS",m_Configuration.ScheduledTime)));
                returnValue = false;

            }

            return returnValue;
        }

        private void StartTimer()
        {
            m_Timer = (new TimerFactory()).GetTimer();

            m_Timer.Stop();

            // The first tick is delayed until the scheduled time, and later ticks repeat at the
            // parsed interval.
            m_Timer.Start(OnElapsed, null, CalculateFirstTimeToExecute(), GetInterval());
        }

        /// <summary>
        /// Builds today's date at the scheduled time and rolls it forward a day if that moment is
        /// not in the future. For example, at 14:30:00 the value "153000" gives 1 hour, while
        /// "093000" gives tomorrow 09:30, a delay of 19 hours.
        /// </summary>
        private System.TimeSpan CalculateFirstTimeToExecute()
        {
            TimeSpan timeToFirstExecute;

            var scheduledTime = m_Configuration.ScheduledTime;

            var now = DateTime.Now;
            DateTime dateTimeToExecute;

            if (string.IsNullOrEmpty(scheduledTime))
            {
                Logger.Debug(x => x.Message("No Scheduled Run Time specified in configuration. Setting scheduled run time as 1 minute from now."));
                dateTimeToExecute = now.AddMinutes(1);
            }
            else
            {
                var scheduledHour =   int.Parse( scheduledTime.Substring(0, 2));
                var scheduledMinute = int.Parse(scheduledTime.Substring(2, 2));
                var scheduledSecond = int.Parse(scheduledTime.Substring(4, 2));

                // Digits 0-1 are the hour, 2-3 the minute and 4-5 the second.
                dateTimeToExecute = new DateTime(now.Year, now.Month, now.Day, scheduledHour, scheduledMinute,scheduledSecond);
            }

            // Equality counts as past, so a scheduled time equal to now waits a full day.
            if (dateTimeToExecute > now)
            {
                timeToFirstExecute = dateTimeToExecute - now;
            }
            else
            {
                dateTimeToExecute = dateTimeToExecute.AddDays(1);
                timeToFirstExecute = dateTimeToExecute - now;
            }

            Logger.Info(x => x.Message("This process will first execute in"
                                        + string.Format(" [{0}]Hrs [{1}]Minutes [{2}]Seconds", timeToFirstExecute.Hours, timeToFirstExecute.Minutes, timeToFirstExecute.Seconds)));

            return timeToFirstExecute;
        }

        /// <summary>
        /// For example, "6" gives 6 hours, or 6 minutes when TreatScheduledIntervalHoursAsMinutes
        /// is set. An empty setting falls back to 24.
        /// </summary>
        private TimeSpan GetInterval()
        {
            var interval = m_Configuration.ScheduledIntervalHours;

            if (string.IsNullOrEmpty(interval))
            {
                interval = "24";
                Logger.Debug(x => x.Message("No scheduled interval has been set in configuration. Setting interval to 24 hours"));
            }

            var hours = int.Parse(interval);

            // The four-argument TimeSpan takes days, hours, minutes and seconds, so the first form
            // puts the value in minutes and the second in hours.
            var timespan = m_Configuration.TreatScheduledIntervalHoursAsMinutes ? new TimeSpan(0,0, hours,0) : new TimeSpan(0,hours,0,0);

            Logger.Info(x => x.Message(string.Format("Interval is: {0}",timespan)));

            return timespan;
        }

        /// <summary>
        /// Runs on each scheduled tick. Failures from listing the files, from the behaviour, or
        /// from InputReceived handlers are caught and logged here instead of leaving the callback.
        /// </summary>
        private void OnElapsed(object state)
        {
            var folder = m_FileSystemFactory.GetDirectoryWrapper(m_Configuration.FolderToMonitor);
            try
            {
                object processorInput = m_InputProcessorGeneratorBehaviour.GenerateProcessorInput(folder.GetFiles(m_Configuration.FileTypeFilter));
                
                Logger.Debug("Raising 'InputRecieved' event");
                RaiseInputReceived(processorInput);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to read the file.").Exception(ex));
            }
        }

        public event Action<object> InputReceived;

        /// <summary>
        /// The null check keeps at most one pending check timer; the elapsed handler clears the
        /// field before re-arming it.
        /// </summary>
        private void StartFolderConnectionMonitorTimer()
        {
            if (m_FolderConnectionMonitorTimer != null)
            {
                return;
            }

            m_FolderConnectionMonitorTimer = new WrappedTimer();
            // Due after 60000 with period -1. Repetition comes from
            // FolderConnectionMonitorTimerElapsed discarding this timer and starting a new one.
            m_FolderConnectionMonitorTimer.Start(FolderConnectionMonitorTimerElapsed, null, 60000, -1);
        }

        /// <summary>
        /// Missing-folder checks 1 to 5 log a warning and raise the count to 5. A sixth consecutive
        /// miss logs an error, resets the count and returns without re-arming, which ends
        /// monitoring.
        /// </summary>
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

                    Logger.Warn(x =>
                                x.Message(string.Format("The folder path {0} does not exist. Attempting to check connection again",m_Configuration.FolderToMonitor)));

                    m_FolderConnectionMonitorRetryCount++;
                }
                else
                {
                    m_FolderConnectionMonitorRetryCount = 0;
                }

                // Re-arms after a found folder or a counted miss, keeping the check going every
                // minute.
                StartFolderConnectionMonitorTimer();
            }
        }

        private void StopFolderConnectionMonitorTimer()
        {
            if (m_FolderConnectionMonitorTimer == null)
            {
                return;
            }
            
            m_FolderConnectionMonitorTimer.Stop();
            m_FolderConnectionMonitorTimer = null;
        }

        /// <summary>
        /// With no subscribers, the generated input is dropped.
        /// </summary>
        private void RaiseInputReceived(object processorInput)
        {
            if (InputReceived != null)
            {
                InputReceived(processorInput);
            }
        }

        /// <summary>
        /// Only the scheduling timer is stopped here; the folder check timer is left as it is.
        /// </summary>
        public void Stop()
        {
            if (m_Timer != null)
            {
                m_Timer.Stop();
                Logger.Debug(x => x.Message("Timer has been stopped"));
            }
        }
        
        public string Identifier
        {
            get { return  "reader:\\\\scheduledFileSystemEvent"; }
        }
    }
}
