/*
 * Polls the consolidation data store on a timer and, for each pending MUCR-close record, sends a
 * MUCR closure through the export message processing service. Start arms a one-shot timer, and
 * Elapsed runs a pass and re-arms the timer only while m_Started is true, so passes never overlap
 * and Stop ends the cycle after any pass in progress. Records whose consolidation is missing,
 * deleted or has no master UCR are deleted. Every other record gets its LastAttempt stamped and
 * saved after a successful send.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace CYRETIX.Sequoia.ConsolidationService.MucrCloseProcessor
{
    public class ConsolidationMucrCloseProcessor : IConsolidationMucrCloseProcessor
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IConsolidationDataProvider m_DataProvider;
        private bool m_Started;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        protected IWrappedTimer m_Timer;
        private IExportMessageProcessingServiceClient m_ExportMpeServiceClient;
    
        /// <summary>
        /// Returns the cached field when set; otherwise it asks the factory for a client on every
        /// access, since the result is not stored.
        /// </summary>
        private IExportMessageProcessingServiceClient ExportMpeServiceClient
        {
            get
            {
                return m_ExportMpeServiceClient ??
                       m_ServiceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>();
            }
        }
    
        /// <summary>
        /// Read as seconds by Reset, so the default of 30 becomes a 30000 ms delay before each
        /// pass.
        /// </summary>
        public int Interval { get; set; }
        public ConsolidationMucrCloseProcessor(
            IConsolidationDataProvider dataProvider,
            IServiceClientFactory serviceClientFactory)
        {
            m_DataProvider = dataProvider;
            m_ServiceClientFactory = serviceClientFactory;
            Interval = 30;
            m_Timer = new TimerFactory().GetTimer();
        }

        public void Stop()
        {
            m_Started = false;
            Logger.Info("Stopping ProcessMucrClose scheduler...");
            StopTimer();
        }
    
        /// <summary>
        /// Reset arms the timer before m_Started becomes true, so a pass started that early would
        /// not re-arm.
        /// </summary>
        public void Start()
        {
            Logger.Info(x => x.Message("Starting the MucrCloseProcessor"));
            Reset();
            m_Started = true;
        }
    
        private void Reset()
        {
            StopTimer();
            Logger.Debug(x => x.Message("Creating a new guaranteed message delivery reprocess timer; interval is set for {0} minutes.", Interval));
            // The period is Timeout.Infinite, so the timer fires once, and Elapsed must re-arm it
            // for the next pass.
            m_Timer.Start(Elapsed, null, Convert.ToInt32(TimeSpan.FromSeconds(Interval).TotalMilliseconds), Timeout.Infinite);
            Logger.Debug("Timer has started.");
        }
    
        /// <summary>
        /// Safe to call repeatedly; when no timer exists it does nothing.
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
        /// Stopping first keeps a second callback from starting while this pass runs. The finally
        /// block re-arms regardless of errors, as long as Stop has not been called.
        /// </summary>
        private void Elapsed(Object state)
        {
            StopTimer();
            try
            {
                Logger.Debug(x=> x.Message("About to invoke ProcessMucrClose"));
                ProcessMucrCloseRecords();
            }
            catch (Exception e)
            {
                Logger.Error("An unexpected exception occured when attempting to Process Mucr Close", e);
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
        /// The outer catch covers failure to fetch the record list. The inner catch isolates each
        /// record, so one bad consolidation does not stop the rest of the batch.
        /// </summary>
        private void ProcessMucrCloseRecords()
        {
            try
            {
                Logger.Debug("About to invoke DataProvider to GetConsolidationMucrCloseRecords.");
                var records = m_DataProvider.GetConsolidationMucrCloseRecords();
                if (records == null || !records.Any())
                {
                    Logger.Debug("No MucrCloseRecords to process.");
                    return;
                }
                foreach (var mucrCloseRecord in records)
                {
                    try
                    {
                        Logger.Debug(x => x.Message("About to invoke DataProvider to GetConsolidation for Consolidation Id: [{0}]", mucrCloseRecord.ConsolidationId));
                        var consolidation = m_DataProvider.GetConsolidation(mucrCloseRecord.ConsolidationId);
                        // Such records are removed rather than retried, so they never reappear in
                        // later passes.
                        if (ShouldNotProcessMucrClosure(consolidation))
                        {
                            Logger.Warn(x => x.Message("Consolidation with Id: [{0}] is not qualified type/state and can not be finalised.", mucrCloseRecord.ConsolidationId));
                            Logger.Debug(x => x.Message("Removing Consolidation with Id: [{0}] from [ConsolidationMucrClose] table", mucrCloseRecord.ConsolidationId));
                            m_DataProvider.DeleteConsolidationMucrClose(mucrCloseRecord.ConsolidationId);
                            continue;
                        }
                        Logger.Debug(x => x.Message("About to invoke ExportMessageProcessingServiceClient to SendMucrClosure for Mucr: [{0}]", consolidation.MasterUcr));
                        ExportMpeServiceClient.SendMucrClosure(consolidation.MasterUcr);
                        Logger.Debug(x => x.Message("Setting Consolidation MUCR close last attempt to now for consolidation with MasterUCR: [{0}]", consolidation.MasterUcr));
                        // Set only after SendMucrClosure returns. If the send throws, the update
                        // is skipped and LastAttempt keeps its old value.
                        mucrCloseRecord.LastAttempt = DateTime.Now;
                        Logger.Debug(x => x.Message("About to invoke DataProvider to SetConsolidationMucrCloseRecord for Consolidation Id: [{0}]", mucrCloseRecord.ConsolidationId));
                        m_DataProvider.UpdateConsolidationMucrClose(mucrCloseRecord);
    
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is logged here, not the stack trace, and the
                        // loop moves on to the next record.
                        Logger.Error(x => x.Message("Unexpected error occurred whilst processing finalisation request: [{0}]", ex.Message));
                    }
                }
                
            }
            catch (Exception e)
            {
                Logger.Error("An unexpected exception occured when attempting to Process Mucr Close for Consolidation", e);
            }
        }

        //Do not process for deleted records or consolidations without mucr
        private bool ShouldNotProcessMucrClosure(DataProvider.Contracts.Model.IConsolidationData consolidation)
        {
            // A consolidation whose MasterUcr is either null or an empty string is treated as
            // having no MUCR.
            return consolidation == null || consolidation.IsDeleted || (string.IsNullOrEmpty(consolidation.MasterUcr));
        }
    }
}
