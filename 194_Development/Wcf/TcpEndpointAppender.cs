/*
 * Sends log4net events to a WCF logging service over TCP through a lazily built
 * EventLoggingServiceClient that uses NetTcpBinding with security off. Append builds a
 * LogEventRequest, queues it under m_SyncRoot and schedules ProcessQueue on the thread pool. Only
 * one worker at a time drains the queue, sending the head item and dequeuing it after LogEvent
 * returns, so order holds and a failed item is retried after 30 seconds. A configuration change in
 * the default log4net repository drops the cached client so the next send builds a new one. After
 * more than 20 failures in one pass, or if the client cannot be built, processing stops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Sequoia.Server.Client.EventLoggingService;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Dto;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository;


namespace CYRETIX.Sequoia.Log4netAppenders.Wcf
{
    public sealed class TcpEndpointAppender : AppenderSkeleton
    {
        /// <summary>
        /// Used as given when the client is built; a change takes effect only once the cached
        /// client has been dropped.
        /// </summary>
        public string RemoteAddress { get; set; }
        public EndpointAddress EndpointAddress { get; set; }

        /// <summary>
        /// Creates the client on first use or after a configuration change; if construction throws,
        /// the appender is disabled and the getter returns null.
        /// </summary>
        private EventLoggingServiceClient EventLoggingServiceClient
        {
            get
            {
                if (m_EventLoggingServiceClient == null)
                {
                    try
                    {
                        EndpointAddress = new EndpointAddress(RemoteAddress);
                        // SecurityMode.None turns off transport and message security on the TCP
                        // binding.
                        var netTcpBinding = new NetTcpBinding(SecurityMode.None);
                        m_EventLoggingServiceClient = new EventLoggingServiceClient(netTcpBinding, EndpointAddress);
                    }
                    catch (Exception ex)
                    {
                        m_ProcessingEnabled = false;
                        try
                        {
                            EventLog.WriteEntry("Sequoia TcpEndpointAppender", string.Format("Could not create a channelfactory for endpoint:[{0}] Exception:[{1}]", RemoteAddress, ex), EventLogEntryType.Error);
                        }
                        catch
                        {
                        }
                    }
                }

                return m_EventLoggingServiceClient;
            }
        }
        
        /// <summary>
        /// Once cleared, Append ignores every later event; nothing in this class sets it back.
        /// </summary>
        private volatile bool m_ProcessingEnabled = true;
        /// <summary>
        /// Lock shared by Append, the worker and the session counter, protecting the Queue and the
        /// worker claim.
        /// </summary>
        private readonly object m_SyncRoot = new object();
        private readonly string m_MachineName;

        private readonly string m_Version;
        /// <summary>
        /// Incremented under m_SyncRoot; the first event is numbered 0.
        /// </summary>
        private long m_SessionIndex = 0;
        /// <summary>
        /// Marks that a worker owns the drain; set only under the lock and cleared in
        /// ProcessQueue's finally block.
        /// </summary>
        private volatile bool m_ProcessingQueue;
        private readonly Queue<LogEventRequest> m_LoggingEvents = new Queue<LogEventRequest>();
        private EventLoggingServiceClient m_EventLoggingServiceClient;
        private readonly string m_EntryAssembly;

        /// <summary>
        /// Reads the version, machine name and entry-assembly path once for stamping on every
        /// event; a failure disables the appender.
        /// </summary>
        public TcpEndpointAppender()
        {
            try
            {
                m_Version = GetVersion();
                m_MachineName = GetMachineName();
                m_EntryAssembly = GetEntryAssembly();
            }
            catch (Exception ex)
            {
                m_ProcessingEnabled = false;
                try
                {
                    EventLog.WriteEntry("Sequoia TcpEndpointAppender", string.Format("Failed to initialize TcpEndpointAppender: [{0}]", ex), EventLogEntryType.Error);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Hooks ConfigurationChanged on the default repository so a reconfiguration forces the
        /// client to be rebuilt; if activation throws, the appender is disabled.
        /// </summary>
        public override void ActivateOptions()
        {
            try
            {
                base.ActivateOptions();
                LogManager.GetRepository().ConfigurationChanged += ConfigurationChanged;
            }
            catch (Exception ex)
            {
                m_ProcessingEnabled = false;
                try
                {
                    EventLog.WriteEntry("Sequoia TcpEndpointAppender", string.Format("WcfApender failed during initialisation with Exception:[{0}]", ex), EventLogEntryType.Error);
                }
                catch
                {
                }
            }
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            try
            {
                if (!m_ProcessingEnabled)
                    return;

                // Conversion runs on the caller's thread so the event's data is captured
                // immediately.
                LogEventRequest logEventRequest = GetLoggingEventRequest(loggingEvent);
                lock (m_SyncRoot)
                {
                    m_LoggingEvents.Enqueue(logEventRequest);
                }

                // Every event schedules a work item; only the one that claims m_ProcessingQueue
                // sends anything.
                ThreadPool.QueueUserWorkItem(ProcessQueue);
            }
            catch (Exception ex)
            {
                // The exception is written to the Windows event log, and the event that failed is
                // not queued.
                try
                {
                    EventLog.WriteEntry("Sequoia TcpEndpointAppender", string.Format("Append: TcpEndpointAppender will be disabled. Failed to transmit logging events to endpoint:[{0}] Exception:[{1}]", RemoteAddress, ex), EventLogEntryType.Error);
                }
                catch
                {
                }
            }
        }

        private void ProcessQueue(object state)
        {
            // Claiming the drain under the lock prevents two workers from sending the same head
            // item.
            lock (m_SyncRoot)
            {
                if (m_ProcessingQueue)
                    return;

                m_ProcessingQueue = true;
            }

            try
            {
                int logTry = 0;
                while (m_LoggingEvents.Count > 0)
                {
                    // The head item is only peeked, so on failure it is sent again and no later
                    // event overtakes it.
                    LogEventRequest loggingEvent = m_LoggingEvents.Peek();
                    try
                    {
                        // A null client means construction failed and processing was already
                        // disabled; the worker returns with items still queued.
                        if (EventLoggingServiceClient == null)
                        {
                            m_ProcessingEnabled = false;
                            return;
                        }

                        // Dequeued only after the send returns without throwing, so a send that
                        // throws leaves the event at the head.
                        EventLoggingServiceClient.LogEvent(loggingEvent);
                        lock (m_SyncRoot)
                        {
                            m_LoggingEvents.Dequeue();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures accumulate over the whole pass and are not reset by a success;
                        // the 21st failure, after its 30-second wait, triggers the shutdown.
                        logTry++;
                        Thread.Sleep(TimeSpan.FromSeconds(30));
                        if (logTry > 20)
                        {
                            m_ProcessingEnabled = false;
                            lock (m_SyncRoot)
                            {
                                // All pending events are discarded once the appender gives up.
                                m_LoggingEvents.Clear();
                            }

                            try
                            {
                                EventLog.WriteEntry("Sequoia TcpEndpointAppender", string.Format("TcpEndpointAppender will be disabled. Failed to transmit logging events to endpoint:[{0}] Exception:[{1}]", RemoteAddress, ex), EventLogEntryType.Error);
                            }
                            catch
                            {
                            }
                            
                            return;
                        }
                    }
                }
            }
            finally
            {
                // Releases the claim on every exit path, including the early returns.
                m_ProcessingQueue = false;
            }
        }

        /// <summary>
        /// Drops the cached client so the getter builds a fresh one on the next send.
        /// </summary>
        private void ConfigurationChanged(object sender, EventArgs e)
        {
            m_EventLoggingServiceClient = null;
        }

        private LogEventRequest GetLoggingEventRequest(LoggingEvent loggingEvent)
        {
            long sessionIndex;
            
            lock (m_SyncRoot)
            {
                // The old value is taken before incrementing, so numbering starts at 0.
                sessionIndex = m_SessionIndex++;
            }
            
            // TimeIndex is the current UTC time as a fourteen-digit year-to-second number, set
            // when the request is built rather than from the event's timestamp.
            var logEventDto = new LogEventDto
                                  {
                                     EntryAssembly = m_EntryAssembly,
                                     MachineName = m_MachineName,
                                     Domain = loggingEvent.Domain,
                                     Identity = loggingEvent.Identity,
                                     LoggerName = loggingEvent.LoggerName,
                                     LogLevel = loggingEvent.Level.ToString(),
                                     Timestamp = loggingEvent.TimeStamp.ToUniversalTime(),
                                     ThreadName = loggingEvent.ThreadName,
                                     UserName = loggingEvent.UserName,
                                     AssemblyVersion = m_Version,
                                     TimeIndex = long.Parse(string.Format("{0:yyyyMMddHHmmss}", DateTime.Now.ToUniversalTime())),
                                     SessionIndex = sessionIndex
                                 };

            // Message and exception text are filled only when present and otherwise left null.
            if (loggingEvent.MessageObject != null)
            {
                logEventDto.Message = loggingEvent.RenderedMessage;
            }

            if (loggingEvent.ExceptionObject != null)
            {
                logEventDto.Exception = loggingEvent.GetExceptionString();
            }

            return new LogEventRequest
                       {
                           LogEventDto = logEventDto,
                       };
        }

        /// <summary>
        /// Joins the entry assembly's four version parts with dots; any failure yields an empty
        /// string.
        /// </summary>
        private string GetVersion()
        {
            try
            {
                Version version = Assembly.GetEntryAssembly().GetName().Version;
                return version.Major + "." + version.Minor + "." + version.Build + "." + version.Revision;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// On failure, returns a marker naming the exception type or Unknown instead of throwing.
        /// </summary>
        private string GetMachineName()
        {
            try
            {
                return Environment.MachineName;
            }
            catch (InvalidOperationException)
            {
                return "InvalidOperationException";
            }
            catch(Exception)
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Entry assembly location path, or a marker string if it cannot be obtained.
        /// </summary>
        private string GetEntryAssembly()
        {
            try
            {
                return Assembly.GetEntryAssembly().Location;
            }
            catch (NotSupportedException)
            {
                return "NotSupportedException";
            }
            catch (Exception)
            {
                return "Unknown";
            }
        }
    }
}
