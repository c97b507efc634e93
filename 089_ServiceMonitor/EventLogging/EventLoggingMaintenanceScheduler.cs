/*
 * Deletes stored event logs older than one day, on a schedule. The public constructor fixes the
 * interval at thirty minutes. A threading Timer runs OnTick on a pool thread, first after five
 * seconds and then once each interval. OnTick skips its work while the volatile m_Processing flag
 * shows that an earlier purge is still running. It logs any failure instead of throwing, so later
 * ticks still run.
 */
using System;
using System.Reflection;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.EventLogging;

namespace CYRETIX.Sequoia.ServiceMonitor.EventLogging
{
    public class EventLoggingMaintenanceScheduler
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IEventLoggingDataProvider m_EventLoggingDataStore;
        /// <summary>
        /// Held in a field so the timer stays referenced for the life of the scheduler; nothing
        /// here stops or disposes it.
        /// </summary>
        private readonly Timer m_Timer;
        private volatile bool m_Processing;

        public EventLoggingMaintenanceScheduler(IEventLoggingDataProvider eventLoggingDataStore):this(TimeSpan.FromMinutes(30),eventLoggingDataStore)
        {
        }

        private EventLoggingMaintenanceScheduler(TimeSpan interval, IEventLoggingDataProvider eventLoggingDataStore)
        {
            m_EventLoggingDataStore = eventLoggingDataStore;
            m_Timer = new Timer(OnTick, null, TimeSpan.FromSeconds(5), interval);
        }

        private void OnTick(object state)
        {
            Logger.Trace("MaintenanceScheduler OnTick");
            if (m_Processing)
            {
                return;
            }

            m_Processing = true;

            try
            {
                // The cutoff is local time one day back: a tick at 10:00 deletes entries older
                // than 10:00 the previous day.
                var dateRange = DateTime.Now.Subtract(TimeSpan.FromDays(1));
                m_EventLoggingDataStore.DeleteExpiredEventsLogs(dateRange);
                Logger.TraceFormat("Deleted events older than: [{0}]", dateRange.ToString("yyyy-MMM-dd hh:mm:ss"));

            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Failed to delete stale event log items").Exception(exception));
            }
            finally
            {
                Logger.Trace("Finished Maintenance Scheduler. Waiting for next tick");
                // Cleared in finally, so a failed purge doesn't make every later tick skip.
                m_Processing = false;
            }
        }
    }
}
