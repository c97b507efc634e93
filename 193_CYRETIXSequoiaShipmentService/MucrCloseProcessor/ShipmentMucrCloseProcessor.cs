namespace CYRETIX.Sequoia.ShipmentService.MucrCloseProcessor
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Threading;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService;

    /// <summary>
    /// Provides Shipment Mucr Close Record Processor support
    /// </summary>
    public class ShipmentMucrCloseProcessor : IShipmentMucrCloseProcessor
    {
        /// <summary>
        /// The logging service.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The _data provider.
        /// </summary>
        private readonly IShipmentDataProvider m_DataProvider;

        /// <summary>
        /// The _is started.
        /// </summary>
        private bool m_Started;

        /// <summary>
        /// The _service client factory.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The _timer.
        /// </summary>
        private IWrappedTimer m_Timer;

        /// <summary>
        /// The _export service client.
        /// </summary>
        private IExportMessageProcessingServiceClient m_ExportMpeServiceClient;

        /// <summary>
        /// Gets Export Mpe Service Client instance.
        /// </summary>
        private IExportMessageProcessingServiceClient ExportMpeServiceClient
        {
            get
            {
                return m_ExportMpeServiceClient ?? m_ServiceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>();
            }
        }

        /// <summary>
        /// Gets or sets Interval for the timer.
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentMucrCloseProcessor"/> class.
        /// </summary>
        /// <param name="dataProvider">
        /// The data provider.
        /// </param>
        /// <param name="serviceClientFactory"> service Client Factory. </param>
        public ShipmentMucrCloseProcessor(
            IShipmentDataProvider dataProvider, IServiceClientFactory serviceClientFactory)
        {
            m_DataProvider = dataProvider;
            m_ServiceClientFactory = serviceClientFactory;
            Interval = 30;
            m_Timer = new TimerFactory().GetTimer();
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            m_Started = false;
            Logger.Info("Stopping ProcessMucrClose scheduler...");

            StopTimer();
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            Logger.Info(x => x.Message("Starting the MucrCloseProcessor"));
            Reset();
            m_Started = true;
        }

        /// <summary>
        /// The reset.
        /// </summary>
        private void Reset()
        {
            StopTimer();
            Logger.Debug(x => x.Message("Creating a new guaranteed message delivery reprocess timer; interval is set for {0} minutes.", Interval));
            m_Timer.Start(Elapsed, null, Convert.ToInt32(TimeSpan.FromSeconds(Interval).TotalMilliseconds), Timeout.Infinite);
            Logger.Debug("Timer has started.");
        }

        /// <summary>
        /// The timer elapsed.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        private void Elapsed(object state)
        {
            StopTimer();

            try
            {
                Logger.Debug(x => x.Message("About to invoke ProcessMucrClose"));
                ProcessMucrCloseRecords();
            }
            catch (Exception ex)
            {
                Logger.Error("An unexpected exception occured when attempting to Process Mucr Close", ex);
            }
            finally
            {
                if (m_Started)
                {
                    Logger.Debug("Resetting the timer...");
                    Reset();
                }
                else
                {
                    Logger.Debug("Service stopped, will not re-start the timer.");
                }
            }
        }

        /// <summary>
        /// The stop timer.
        /// </summary>
        private void StopTimer()
        {
            if (m_Timer == null)
            {
                return;
            }

            Logger.Debug("Disposing of the timer...");
            m_Timer.Stop();
            Logger.Debug("Stopped.");
        }

        /// <summary>
        /// Sends the MUCR closure for each pending Shipment MUCR close record.
        /// </summary>
        private void ProcessMucrCloseRecords()
        {
            try
            {
                Logger.Debug("About to invoke DataProvider to GetShipmentMucrCloseRecords.");
                var mucrCloseRecords = m_DataProvider.GetShipmentMucrCloseRecords();
                if (mucrCloseRecords == null || !mucrCloseRecords.Any())
                {
                    Logger.Debug("No MucrCloseRecords to process.");
                    return;
                }

                foreach (var mucrCloseRecord in mucrCloseRecords)
                {
                    try
                    {
                        Logger.Debug(x => x.Message("About to invoke DataProvider to GetShipment for Shipment Id: [{0}]", mucrCloseRecord.ShipmentId));
                        var shipment = m_DataProvider.GetShipmentById(mucrCloseRecord.ShipmentId);

                        if (ShouldNotProcessMucrClosure(shipment))
                        {
                            Logger.Warn(x => x.Message("Shipment with Id: [{0}] is not qualified type/state and can not be finalised.", mucrCloseRecord.ShipmentId));
                            Logger.Debug(x => x.Message("Removing Shipment with Id: [{0}] from [ShipmentMucrClose] table", mucrCloseRecord.ShipmentId));
                            m_DataProvider.DeleteShipmentMucrClose(mucrCloseRecord.ShipmentId);
                            continue;
                        }

                        Logger.Debug(x => x.Message("About to invoke ExportMessageProcessingServiceClient to SendMucrClosure for shipment with MasterUCR: [{0}]", shipment.MasterUcr));
                        ExportMpeServiceClient.SendMucrClosure(shipment.MasterUcr);

                        Logger.Debug(x => x.Message("Setting Shipment MUCR close last attempt to now for shipment with MasterUCR: [{0}]", shipment.MasterUcr));
                        mucrCloseRecord.LastAttempt = DateTime.Now;

                        Logger.Debug(x => x.Message("About to invoke DataProvider to update ShipmentMucrCloseRecord for Shipment Id: [{0}]", mucrCloseRecord.ShipmentId));
                        m_DataProvider.UpdateShipmentMucrClose(mucrCloseRecord);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("Unexpected error occurred whilst processing finalisation request", ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("An unexpected exception occured when attempting to Process Mucr Close for Consolidation", ex);
            }
        }

        /// <summary>
        /// If the shipment is null, or is deleted, or MasterUcr is null or empty 
        /// </summary>
        /// <param name="shipment">
        /// The <see cref="IShipmentData"/> with shipment information.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/> value of whether it should not process the mucr closure record or not.
        /// </returns>
        private static bool ShouldNotProcessMucrClosure(IShipmentData shipment)
        {
            return shipment == null || shipment.IsDeleted || string.IsNullOrEmpty(shipment.MasterUcr);
        }
    }
}
