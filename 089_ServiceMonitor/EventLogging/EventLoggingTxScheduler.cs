/*
 * Periodically uploads stored log events to the remote event-logging service and deletes them
 * locally once they are sent. Each timer tick reads every stored event and sends the events in
 * batches in parallel. Each batch is removed after its upload returns. After repeated failures the
 * tick timer is disposed, and a reset timer recreates it thirty minutes later.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.EventLoggingService;
using CYRETIX.Sequoia.Service.Common.EventLogging;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.ServiceMonitor.EventLogging
{
	public class EventLoggingTxScheduler
	{
		private static readonly ILoggingService Logger =
			new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
		private readonly TimeSpan m_Interval;
		private readonly IEventLoggingUploadServiceClient m_EventLoggingUploadServiceClient;
		private readonly IEventLoggingDataProvider m_EventLoggingDataStore;
		private Timer m_Timer;
		private Timer m_ResetTimer;
		/// <summary>
		/// Set while a tick runs, so that an overlapping timer callback returns at once instead of
		/// sending the same events again.
		/// </summary>
		private volatile bool m_Processing;
		private const int MaxRecordsPerSend = 500;
		/// <summary>
		/// Counts consecutive failed ticks; it is reset by a successful upload or by OnResetTick.
		/// </summary>
		private volatile int m_TransmissionFailureCount;

		public EventLoggingTxScheduler(IEventLoggingUploadServiceClient eventLoggingUploadServiceClient, IEventLoggingDataProvider eventLoggingDataStore)
			: this(TimeSpan.FromSeconds(5), eventLoggingUploadServiceClient, eventLoggingDataStore)
		{
		}

		private EventLoggingTxScheduler(TimeSpan interval, IEventLoggingUploadServiceClient eventLoggingUploadServiceClient, IEventLoggingDataProvider eventLoggingDataStore)
		{
			m_Interval = interval;
			m_EventLoggingUploadServiceClient = eventLoggingUploadServiceClient;
			m_EventLoggingDataStore = eventLoggingDataStore;
			// The timer starts here, so scheduling begins on construction, with the first tick
			// five seconds later.
			m_Timer = new Timer(OnTick, null, TimeSpan.FromSeconds(5), interval);
		}

		private void OnTick(object state)
		{
			Logger.Trace("TxScheduler OnTick");
			if (m_Processing) return;
			m_Processing = true;

			try
			{
				var allLogEvents = m_EventLoggingDataStore.GetAllLogEvents();
				var totalCountOfEvents = allLogEvents.Count();

				// Returning here still runs the finally block, but it leaves the failure count
				// unchanged.
				if (allLogEvents.Count == 0) return;

				allLogEvents.Chunk(MaxRecordsPerSend).ToList().AsParallel().ForAll(logEvents =>
				{
					Logger.TraceFormat("Processing [{0}] records", logEvents.Count);

					m_EventLoggingUploadServiceClient.LogEvents(new LogEventsRequest
					{
						LogEvents = logEvents.Select(logEvent => new LogEventDto().InjectFrom(logEvent)).Cast<LogEventDto>().ToList()
					});

					// Deletion comes after the upload, so a batch whose upload throws stays stored
					// and is resent on a later tick, while batches that succeeded in the same tick
					// are already removed.
					m_EventLoggingDataStore.DeleteEventsByIds(
						logEvents.Select(logEvent => logEvent.Id).ToList()
						);
				});

				Logger.TraceFormat("Transmitted a total of [{0}] events.", totalCountOfEvents);
				m_TransmissionFailureCount = 0;
			}
			catch (Exception exception)
			{
				m_TransmissionFailureCount++;
				// Example: failures 1 to 19 only log at debug level, and the 20th consecutive
				// failure suspends the scheduler.
				if (m_TransmissionFailureCount < 20)
				{
					Logger.Debug(_ => _.Message("Failed to transmit to CYRETIX eventlogging service. The Scheduler will retry...").Exception(exception));
				}
				else
				{
					Logger.Warn(_ => _.Message("Failed to transmit to CYRETIX eventlogging service too many times. The Scheduler will be disabled for 30 minutes.").Exception(exception));
					m_Timer.Dispose();
					m_ResetTimer = new Timer(OnResetTick, null, TimeSpan.FromMinutes(30), TimeSpan.FromMinutes(30));
				}
			}
			finally
			{
				Logger.Trace("Finished processing logevents. Waiting for next tick");
				m_Processing = false;
			}
		}

		private void OnResetTick(object state)
		{
			Logger.Info(_ => _.Message("Activating the Scheduler"));
			m_TransmissionFailureCount = 0;
			m_Timer = new Timer(OnTick, null, TimeSpan.FromSeconds(5), m_Interval);
			// The reset timer has a thirty-minute period, but it is disposed on its first tick, so
			// it fires once for each suspension.
			m_ResetTimer.Dispose();
		}
	}
}
