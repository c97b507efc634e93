/*
 * Uploads locally stored volumetrics to the remote volumetrics service on a fixed interval and
 * removes them from local storage once they are sent. The constructor reads the organisation
 * identifier once and starts the timer. Each Elapsed stops the timer, uploads everything currently
 * stored in batches, then restarts the timer in its finally block. Dispose stops and drops the
 * timer and sets a flag that makes StartTimer do nothing.
 */
namespace CYRETIX.Sequoia.ServiceMonitor.VolumetricLogging
{
    using System;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.Licensing;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client.VolumetricsService;
    using CYRETIX.Sequoia.ServiceMonitor.EventLogging;

    public class VolumetricLoggingTxScheduler : IVolumetricLoggingTxScheduler
    {
        #region Fields

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IVolumetricsUploadServiceClient m_VolumetricsUploadServiceClient;

        private readonly IVolumetricsLoggingDataProvider m_VolumetricsLoggingDataProvider;

        private WrappedTimer m_Timer;

        /// <summary>
        /// Read once at construction and sent with every uploaded batch.
        /// </summary>
        private readonly Guid m_OrganisationId;

        private bool m_Disposed;

        #endregion

        #region Constructors

        public VolumetricLoggingTxScheduler(
            IVolumetricsUploadServiceClient volumetricsUploadServiceClient,
            IVolumetricsLoggingDataProvider volumetricsLoggingDataProvider)
        {
            m_VolumetricsUploadServiceClient = volumetricsUploadServiceClient;
            m_VolumetricsLoggingDataProvider = volumetricsLoggingDataProvider;
            m_OrganisationId = new OrganisationIdentifierReader().OrganisationIdentifier;

            StartTimer();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Creates the timer on first use; the disposed check turns the restart in Elapsed's
        /// finally block into a no-op after Dispose.
        /// </summary>
        private void StartTimer()
        {
            if (m_Disposed)
            {
                return;
            }

            Logger.Debug("(Re)Starting TX timer");

            if (m_Timer == null)
            {
                m_Timer = new WrappedTimer();
            }

            // The configured seconds serve as both the initial delay and the period, so a setting
            // of 30 gives a 30-second wait before each check.
            var uploadInterval =
                TimeSpan.FromSeconds(Properties.Settings.Default.VolumetricsUploadIntervalSecs);

            m_Timer.Start(Elapsed, null, uploadInterval, uploadInterval);
            Logger.Debug(x => x.Message("TX timer started, interval set to {0}", uploadInterval));
        }

        private void Elapsed(object state)
        {
            try
            {
                Logger.Debug("Checking for volumetrics to upload");
                // Stopping first keeps a long upload from overlapping the next tick; the finally
                // block restarts the timer whether or not the upload succeeded.
                m_Timer.Stop();
                UploadVolumetrics();
                Logger.Debug("Finsihed checking for volumetrics to upload");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error while processing uploading volumetrics").Exception(e));
            }
            finally
            {
                StartTimer();
            }
        }

        private void UploadVolumetrics()
        {
            var volumetricEvents = m_VolumetricsLoggingDataProvider.GetAllVolumetrics();
            // An empty store returns at once, so nothing is sent to the service.
            if (!volumetricEvents.Any())
            {
                return;
            }

            // Batches are split by the configured chunk size and run concurrently through PLINQ,
            // so their order is not preserved. An exception in one batch reaches the catch in
            // Elapsed as an AggregateException, and by then other batches may already have been
            // uploaded and deleted.
            volumetricEvents
                .Chunk(Properties.Settings.Default.VolumetricsUploadChunkSize)
                .ToList()
                .AsParallel()
                .ForAll(
                    volumetricEventBatch =>
                    {
                        Logger.TraceFormat("Processing [{0}] records", volumetricEventBatch.Count);
                        m_VolumetricsUploadServiceClient.UploadVolumetrics(
                            m_OrganisationId,
                            volumetricEventBatch.Select(e => e.Volumetric));
                        // Rows are deleted by their ids only after the upload call returns, so a
                        // batch whose upload throws stays stored for the next tick.
                        m_VolumetricsLoggingDataProvider.DeleteVolumetricsByIds(
                            volumetricEventBatch.Select(e => e.VolumetricsId).ToList());
                    });

            Logger.TraceFormat("Transmitted a total of [{0}] events.", volumetricEvents.Count);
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
