/*
 * Accepts log events, buffers them in a concurrent queue and writes them to the event logging data
 * provider on a background task, so callers don't wait on storage. LogEvent enqueues on a
 * thread-pool thread and starts a drain task when none exists or the last one has completed.
 * ProcessQueue drains the queue under a static lock guarded by the volatile m_ProcessingRecords
 * flag, so only one drain runs at a time across all instances. Each event is stamped with the
 * licensed organisation name and identifier, then mapped to a domain entity and stored.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.EventLogging;
using CYRETIX.Sequoia.Service.Common.EventLogging;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Mappers;

namespace CYRETIX.Sequoia.ServiceMonitor.EventLogging
{
    public class EventLoggingServiceImpl : IEventLoggingServiceImpl
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IEventLoggingDataProvider m_EventLoggingDataProvider;
        private readonly SequoiaLicense m_SequoiaLicense;
        private readonly OrganisationIdentifierReader m_OrganisationIdentifierReader;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Shared hand-off between LogEvent work items and the drain task; ConcurrentQueue lets
        /// them enqueue and dequeue on different threads without the lock.
        /// </summary>
        private readonly ConcurrentQueue<LogEventRequest> m_LoggingEvents =
            new ConcurrentQueue<LogEventRequest>();
        private Task m_Task;
        private volatile bool m_ProcessingRecords;
        /// <summary>
        /// Static, so this lock is shared by every instance of the class, not just this one.
        /// </summary>
        private static readonly object SyncLock = new object();

        public EventLoggingServiceImpl(IEventLoggingDataProvider eventLoggingDataProvider, SequoiaLicense sequoiaLicense, OrganisationIdentifierReader organisationIdentifierReader, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_EventLoggingDataProvider = eventLoggingDataProvider;
            m_SequoiaLicense = sequoiaLicense;
            m_OrganisationIdentifierReader = organisationIdentifierReader;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }


        public void LogEvent(LogEventRequest loggingEventRequest)
        {
            ThreadPool.QueueUserWorkItem(x =>
                {
                    try
                    {
                        m_LoggingEvents.Enqueue(loggingEventRequest);

                        // A task is started for the first event or after the previous task has
                        // completed; otherwise the event is left in the queue for a drain task to
                        // dequeue.
                        if (m_Task == null || m_Task.IsCompleted)
                        {
                            CreateTask();
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Error(_=>_.Message("Unexpected error while processing LogEvent Request:[{0}]",loggingEventRequest.ToDebugString()).Exception(exception));
                    }
                });
        }

        private void CreateTask()
        {
            m_Task = Task.Factory.StartNew(() =>
            {
                ProcessQueue();
            }, CancellationToken.None, TaskCreationOptions.PreferFairness, TaskScheduler.Default);
        }

        private void ProcessQueue()
        {
            // The unlocked read lets a task return at once while another drain runs; the check is
            // repeated inside the lock because the flag may change before the lock is taken.
            if (!m_ProcessingRecords)
            {
                lock (SyncLock)
                {
                    if (!m_ProcessingRecords)
                    {
                        try
                        {
                            m_ProcessingRecords = true;
                            LogEventRequest result;
                            // Loops until the queue is empty, so events enqueued during the drain
                            // are written too.
                            while (m_LoggingEvents.TryDequeue(out result))
                            {
                                LogEventToDatabase(result);
                            }
                        }
                        catch (Exception exception)
                        {
                            // LogEventToDatabase rethrows, so one failing event ends this drain;
                            // the events after it stay queued until a later LogEvent starts
                            // another task.
                            Logger.Error(_ => _.Message("Unexpected error while processing LogEvent ProcessQueue").Exception(exception));
                        }
                        finally
                        {
                            // Cleared in finally so a failed drain doesn't block every later task.
                            m_ProcessingRecords = false;
                        }
                    }
                }
            }
        }

        private void LogEventToDatabase(LogEventRequest loggingEventRequest)
        {
            try
            {
                // Overwrites the organisation name and id on the caller's DTO with the licence
                // holder and the configured organisation identifier.
                loggingEventRequest.LogEventDto.OrganisationName = m_SequoiaLicense.IssuedTo;
                loggingEventRequest.LogEventDto.OrganisationId = m_OrganisationIdentifierReader.OrganisationIdentifier;

                ILogEvent logEventEntity = loggingEventRequest.LogEventDto.ToDomain(m_DomainEntitiesProvider);
                m_EventLoggingDataProvider.AddEvent(logEventEntity);
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Unexpected error while processing LogEvent Request:[{0}]", loggingEventRequest.ToDebugString()).Exception(exception));
                // Rethrowing ends the dequeue loop in ProcessQueue, which logs the failure again.
                throw;
            }
        }
    }
}
