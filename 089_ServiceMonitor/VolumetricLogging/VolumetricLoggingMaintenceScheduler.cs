/*
 * Periodically purges stored volumetrics that are more than a day old. The constructor starts a
 * timer due in one minute. Each tick stops the timer, asks the data provider to delete expired
 * rows, then restarts the timer with the configured schedule in minutes. Dispose stops the timer
 * and sets a flag that ticks check, so no restart happens after disposal.
 */
namespace CYRETIX.Sequoia.ServiceMonitor.VolumetricLogging
{
    using System;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    public class VolumetricLoggingMaintenceScheduler : IVolumetricLoggingMaintenceScheduler
    {
        #region Fields

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IVolumetricsLoggingDataProvider m_VolumetricsLoggingDataProvider;

        private WrappedTimer m_Timer;

        private bool m_Disposed;

        #endregion

        #region Constructors

        public VolumetricLoggingMaintenceScheduler(IVolumetricsLoggingDataProvider volumetricsLoggingProvider)
        {
            m_VolumetricsLoggingDataProvider = volumetricsLoggingProvider;

            m_Timer = new WrappedTimer();
            // Only the first purge uses one minute; every later run uses
            // VolumetricsMaintenanceSchedule.
            StartTimer(1);
        }

        #endregion

        #region Methods

        private void StartTimer(int minutesUntilStart)
        {
            var interval = TimeSpan.FromMinutes(minutesUntilStart);
            // The same span is passed as both due time and period, so a schedule of 60 gives 60
            // minutes for each.
            m_Timer.Start(OnTick, null, interval, interval);
        }

        private void OnTick(object state)
        {
            try
            {
                if (m_Disposed)
                {
                    return;
                }

                Logger.Debug("Volumetrics MaintenanceScheduler OnTick");
                // Stopped before the delete so that a slow purge does not overlap the next tick;
                // the finally block starts the timer again.
                m_Timer.Stop();

                // The cut-off is local time minus 24 hours, so a tick at 10:00 deletes entries
                // stamped before 10:00 the previous day.
                var dateTime = DateTime.Now.Subtract(TimeSpan.FromDays(1));
                m_VolumetricsLoggingDataProvider.DeleteExpiredVolumetrics(dateTime);
                Logger.Debug(x => x.Message("Deleted Volumetrics older than: [{0}]", dateTime.ToString("yyyy-MMM-dd hh:mm:ss")));
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Failed to delete stale Volumetric items").Exception(exception));
            }
            finally
            {
                // This also runs after the early return above, so this check is what keeps a
                // disposed instance from rescheduling.
                if (!m_Disposed && m_Timer != null)
                {
                    Logger.Debug("Finished Volumetrics Maintenance Scheduler. Waiting for next tick");
                    StartTimer(Properties.Settings.Default.VolumetricsMaintenanceSchedule);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }

            if (disposing)
            {
                m_Timer.Stop();
                m_Timer = null;
            }

            m_Disposed = true;
        }

        #endregion
    }
}
