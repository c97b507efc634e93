/*
 * Sends log4net events as JSON to an HTTP endpoint from a background worker. Append turns each
 * event into a LogEventRequest, using version, machine and entry-assembly values read once in the
 * constructor, adds it to a shared concurrent queue and schedules ProcessQueue on the thread pool.
 * ProcessQueue lets one worker at a time run ProcessAllItemsOnQueue. That method posts the head
 * item and removes it only after the post returns, so events go out in logging order and a failed
 * item is retried after a 30-second wait. When failures in one pass exceed 20, queued events are
 * dropped and m_ProcessingEnabled is cleared, as it also is when Append throws; from then on
 * events are ignored.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Dto;
using log4net.Appender;
using log4net.Core;


namespace CYRETIX.Sequoia.Log4netAppenders
{
    public sealed class TcpEndpointAppender : AppenderSkeleton
    {
        /// <summary>
        /// One client shared by every instance of this appender, so the Content-Type header is set
        /// on it again before each upload.
        /// </summary>
        public static WebClient WebClient = new WebClient();
        /// <summary>
        /// URL that PostEventLog uploads to; log4net fills public properties like this one from the
        /// appender's configuration element.
        /// </summary>
        public string RemoteAddress { get; set; }

        /// <summary>
        /// Cleared on any permanent failure and never set back to true in this class, after which
        /// Append discards events; volatile so a change made on a worker thread is seen by logging
        /// threads.
        /// </summary>
        private volatile bool m_ProcessingEnabled = true;
        private readonly string m_MachineName;
        private readonly object m_SyncRoot = new object();

        private readonly string m_Version;
        /// <summary>
        /// Per-instance event counter read through Interlocked, so concurrent Append calls each get
        /// a distinct SessionIndex.
        /// </summary>
        private long m_SessionIndex = 0;
        /// <summary>
        /// True while a worker is draining the queue, so extra scheduled work items return without
        /// sending anything.
        /// </summary>
        private volatile bool m_ProcessingQueue;
        /// <summary>
        /// Not readonly because the give-up path swaps in an empty queue to discard pending events.
        /// </summary>
        private ConcurrentQueue<LogEventRequest> m_LoggingEvents = new ConcurrentQueue<LogEventRequest>();

        private readonly string m_EntryAssembly;

        /// <summary>
        /// Reads the process-wide values once so each event reuses them instead of repeating
        /// reflection; a failure here disables the appender before any event is accepted.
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
        /// Only the base activation runs; if it throws, the appender is disabled and the error goes
        /// to the Windows event log instead of propagating into log4net.
        /// </summary>
        public override void ActivateOptions()
        {
            try
            {
                base.ActivateOptions();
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

                // The request is built on the calling thread, so level, thread name, message and
                // exception text are captured before Append returns.
                LogEventRequest logEventRequest = GetLoggingEventRequest(loggingEvent);
                
                m_LoggingEvents.Enqueue(logEventRequest);

                // A work item is queued for every event: with three quick events, three items run,
                // whichever claims m_ProcessingQueue drains what is queued, and the rest return at
                // once.
                ThreadPool.QueueUserWorkItem(ProcessQueue);
            }
            catch (Exception ex)
            {
                // Any exception while building or queueing the request disables the appender for
                // good.
                m_ProcessingEnabled = false;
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
            // Unlocked check lets surplus work items usually skip the lock; the repeated check
            // under the lock is what decides which single worker proceeds.
            if (m_ProcessingQueue)
                return;

            lock (m_SyncRoot)
            {
                if (m_ProcessingQueue)
                    return;

                m_ProcessingQueue = true;
            }

            try
            {
                ProcessAllItemsOnQueue();
            }
            finally
            {
                // Cleared in finally so that after an exception or the give-up break, a later
                // Append can start a new worker.
                m_ProcessingQueue = false;
            }
        }

        private void ProcessAllItemsOnQueue()
        {
            // Counts failures for the whole pass and is not reset after a successful post, so
            // failures on different items add up toward the limit.
            var logTry = 0;
            do
            {
                LogEventRequest logEventRequest;
                // Peek rather than dequeue: the item stays at the head until it is delivered, so a
                // failed post retries the same event and order is kept.
                if (m_LoggingEvents.TryPeek(out logEventRequest))
                {
                    try
                    {
                        PostEventLog(logEventRequest);
                        m_LoggingEvents.TryDequeue(out logEventRequest);
                    }
                    catch (Exception ex)
                    {
                        logTry++;
                        // The wait comes before the limit check, so giving up takes 21 failures
                        // and 21 waits, about 630 seconds when every post fails.
                        Thread.Sleep(TimeSpan.FromSeconds(30));
                        if (logTry > 20)
                        {
                            m_ProcessingEnabled = false;
                            // Replacing the queue discards every pending event; with
                            // m_ProcessingEnabled already false, Append adds nothing new.
                            m_LoggingEvents = new ConcurrentQueue<LogEventRequest>();
                            try
                            {
                                EventLog.WriteEntry("Sequoia TcpEndpointAppender", string.Format("TcpEndpointAppender will be disabled. Failed to transmit logging events to endpoint:[{0}] Exception:[{1}]", RemoteAddress, ex), EventLogEntryType.Error);
                            }
                            catch
                            {
                            }
                            
                            break;
                        }
                    }
                }
            } while (m_LoggingEvents.Any());
        }

        /// <summary>
        /// Serializes only the LogEventDto and wraps it as the LogEvent property of a JSON object,
        /// for example {"LogEvent":{"LoggerName":...}}. UploadString sends it with POST, and any
        /// exception it throws reaches ProcessAllItemsOnQueue, which counts it as a failed attempt.
        /// </summary>
        private void PostEventLog(LogEventRequest logEventRequest)
        {
            var javaScriptSerializer = new JavaScriptSerializer();
            string logEventDto = javaScriptSerializer.Serialize(logEventRequest.LogEventDto);

            WebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
            WebClient.UploadString(RemoteAddress, "{\"LogEvent\":" + logEventDto + "}");
        }

        private LogEventRequest GetLoggingEventRequest(LoggingEvent loggingEvent)
        {
            // Interlocked.Increment returns the new value, so numbering starts at 1.
            long sessionIndex = Interlocked.Increment(ref m_SessionIndex);

            // Timestamp is the event's own time in UTC. TimeIndex is the conversion time in UTC,
            // written as fourteen digits (year, month, day, hour, minute, second) and parsed as a
            // long, so later seconds give larger numbers.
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

            // Message and Exception stay null when the event has no message object or exception;
            // RenderedMessage applies log4net's object rendering rather than a bare ToString.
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
        /// Builds Major.Minor.Build.Revision from the entry assembly; any exception, such as
        /// GetEntryAssembly returning null, gives an empty string.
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
        /// Falls back to a fixed marker string, so this call never supplies a null machine name.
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
            catch (Exception)
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Returns the file path of the process's entry assembly, or a marker string when it cannot
        /// be read.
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
