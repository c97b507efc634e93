/*
 * Re-registers Windows event log sources from the log4net config files installed under the
 * directory given in the setup state bag. Execute finds every *.log4net.cfg file below a fixed
 * subfolder and caches the list in m_Log4NetFiles, which both later phases read, so it must be
 * filled first. The delete phase then removes the sources those files name and every event log
 * whose display name has the matching prefix. Only after that does the create phase map each
 * source to its log. Each delete or create failure is logged at debug level and skipped, so State
 * still ends OK.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Server.Installer.Properties;

    /// <summary>
    /// Subtask shown under parent group 1 at position 50; every State set raises PropertyChanged,
    /// even when the value is unchanged.
    /// </summary>
    public class UpdateEventLogSources : IInstallSubTask, INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger = 
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;
        private InstallStateEnum m_State;
        /// <summary>
        /// Set by Execute before DeleteExisitingEventLogs and CreateEventLogSources run; both
        /// iterate it and re-parse every file in it.
        /// </summary>
        private IList<IFileWrapper> m_Log4NetFiles;

        public int ParentDisplayOrder { get { return 1; } }
        public int DisplayOrder { get { return 50; } }
        public InstallStateEnum State { get { return m_State; } set { m_State = value; OnPropertyChanged("State"); } }

        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        public List<IErrorDetail> ErrorDetails
        {
            get { return m_ErrorDetails; }
        }

        public string Description { get { return @"Registers Sequoia Logging with Windows EventLogging."; } }

        public string DisplayName { get { return @"Update Event Logging Sources"; } }
        public string UniqueIdentifier { get { return @"UpdateEventLogSources"; } }

        public UpdateEventLogSources(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;

            object cyretixDirectory;
            // Without the directory entry nothing is touched: an error detail is recorded and the
            // task stops in the Error state.
            if (!setupStateBag.TryGetValue("CyretixDirectory", out cyretixDirectory))
            {
                Logger.Debug(x => x.Message("InstallationDirectory not retrieved from dictionary"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, Resources.InstallationDirectoryNotFoundErrorMessage));
                State = InstallStateEnum.Error;
                return;
            }

            // The stored object is turned into a path with ToString, and the fixed subfolder name
            // is appended to it.
            var sequoiaDirectory = m_FileSystemFactory.GetDirectoryWrapper(
                PathWrapper.Combine(cyretixDirectory.ToString(), "Sequoia Server"));

            // AllDirectories also searches nested folders, so a config file at any depth
            // contributes sources.
            m_Log4NetFiles = sequoiaDirectory.GetFiles("*.log4net.cfg", SearchOption.AllDirectories);

            // Deletion must come first because EventLog.CreateEventSource throws when the source
            // already exists, and that throw would only be logged, leaving the old source-to-log
            // binding in place.
            DeleteExisitingEventLogs();

            CreateEventLogSources();

            // Reached even when single deletes or creates failed, because those failures are only
            // logged.
            State = InstallStateEnum.OK;
        }

        private void DeleteExisitingEventLogs()
        {
            // Sources are removed before the logs that hold them.
            DeleteEventSources();

            // get all CYRETIX Event Logs from the registry
            var eventLogs = EventLog.GetEventLogs().Where(x =>
            {
                try
                {
                    // Reading LogDisplayName can throw for some registered logs; such a log counts
                    // as non-matching instead of stopping the scan.
                    return x.LogDisplayName.StartsWith("CYRETIX.Sequoia");
                }
                catch (Exception e)
                {
                    Logger.Debug(log => log.Message("Unable to determine LogDisplayName for an EventLog in the registry. Ignoring this and continuing. The Exception detail was: ").Exception(e));
                    return false;
                }
            });

            // The Where above is lazy, so its filter and its catch run while this loop enumerates.
            foreach (var eventLog in eventLogs)
            {
                var eventLogDisplayName = eventLog.LogDisplayName;
                try
                {
                    // The display name read above is what gets passed to EventLog.Delete as the
                    // log name.
                    EventLog.Delete(eventLogDisplayName);
                }
                catch (Exception ex)
                {
                    Logger.Debug(x => x.Message("Unexpected exception occured deleting Event Log {0}", eventLogDisplayName).Exception(ex));
                }
            }
        }

        private void DeleteEventSources()
        {
            // Obtain the eventSourceNames required from multiple log4net files deployed as part of the installation
            var eventSources = new List<string>();

            foreach (var log4NetFile in m_Log4NetFiles)
            {
                var xdoc = XDocument.Load(log4NetFile.FullName);
                var allEventLogAppenders = xdoc.Descendants("appender");
                // An appender matches only when both its name and its type equal the fixed
                // strings, ignoring case.
                var eventLogAppenders = allEventLogAppenders.Where(x =>
                    x.Attribute("name").Value.Equals("EventLogAppender", StringComparison.InvariantCultureIgnoreCase)
                    && x.Attribute("type").Value.Equals("log4net.Appender.EventLogAppender", StringComparison.InvariantCultureIgnoreCase));

                foreach (var eventLogAppender in eventLogAppenders)
                {
                    // Takes the value of the first ApplicationName param found anywhere beneath
                    // the appender, not only among its direct children.
                    var eventSourceName =
                        eventLogAppender
                            .Descendants("param")
                            .Where(x => x.Attribute("name").Value.Equals("ApplicationName", StringComparison.InvariantCultureIgnoreCase))
                            .Select(x => x.Attribute("value").Value)
                            .FirstOrDefault();

                    if (!string.IsNullOrEmpty(eventSourceName))
                    {
                        eventSources.Add(eventSourceName);
                    }
                }
            }

            // Distinct means a source named in several files is deleted once; for example, three
            // files all naming "X" give a single delete call. The comparison is case-sensitive.
            foreach (var eventSourceName in eventSources.Distinct())
            {
                try
                {
                    EventLog.DeleteEventSource(eventSourceName);
                }
                catch (Exception ex)
                {
                    Logger.Debug(x => x.Message("Unexpected exception occured deleting Event Source {0}", eventSourceName).Exception(ex));
                }
            }
        }


        private void CreateEventLogSources()
        {
            var eventSourcesToCreate = new Dictionary<string, string>();

            // Unlike the delete phase, this try also wraps CreateEventSources, so any error while
            // reading the files means no source is created at all.
            try
            {
                foreach (var log4NetFile in m_Log4NetFiles)
                {
                    var xdoc = XDocument.Load(log4NetFile.FullName);
                    var allEventLogAppenders = xdoc.Descendants("appender");
                    var eventLogAppenders = allEventLogAppenders.Where(x =>
                        x.Attribute("name").Value.Equals("EventLogAppender", StringComparison.InvariantCultureIgnoreCase)
                        && x.Attribute("type").Value.Equals("log4net.Appender.EventLogAppender", StringComparison.InvariantCultureIgnoreCase));


                    foreach (var eventLogAppender in eventLogAppenders)
                    {
                        var logName =
                            eventLogAppender
                                .Descendants("param")
                                .FirstOrDefault(x => x.Attribute("name").Value.Equals("LogName", StringComparison.InvariantCultureIgnoreCase))?.Attribute("value").Value;

                        var eventSourceName =
                            eventLogAppender
                                .Descendants("param")
                                .FirstOrDefault(x => x.Attribute("name").Value.Equals("ApplicationName", StringComparison.InvariantCultureIgnoreCase))?.Attribute("value").Value;

                        // A source is only created when both its log and its source name are
                        // present and non-empty.
                        if (!string.IsNullOrEmpty(logName) && !string.IsNullOrEmpty(eventSourceName))
                        {
                            // The indexer overwrites earlier entries, so for a duplicate source
                            // name the last file read wins: if A maps S to L1 and B maps S to L2,
                            // S is created in L2.
                            eventSourcesToCreate[eventSourceName] = logName;
                        }
                    }
                }

                CreateEventSources(eventSourcesToCreate);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Unexpected exception occured obtaining Event Log names").Exception(ex));
            }
        }

        private void CreateEventSources(Dictionary<string, string> eventSourcesToCreate)
        {
            foreach (var eventSource in eventSourcesToCreate)
            {
                var eventSourceKey = eventSource.Key;
                var eventSourceValue = eventSource.Value;
                try
                {
                    // The key is the source and the value is the log name; Windows creates the log
                    // if it does not exist yet.
                    EventLog.CreateEventSource(eventSourceKey, eventSourceValue);
                }
                catch (Exception ex)
                {
                    Logger.Debug(x => x.Message("Unexpected exception occured creating Event Source with Key {0} and Value {1}", eventSourceKey, eventSourceValue).Exception(ex));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            // Copying the handler to a local first stops an unsubscribe between the null check and
            // the call from causing a null invocation.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
