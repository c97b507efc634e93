/*
 * Drains print requests from a message queue and hands each to a new PrintProcessor, stopping once
 * the queue is empty or a configured number of reports has been processed. StartProcessing peeks
 * the head message and ProcessPrint decodes and prints it. The message is then received off the
 * queue whether or not printing succeeded. The processed count is instance state raised only by
 * successful prints.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Service.Contracts.ReportGenerationService.DataContracts;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Dto;

namespace CYRETIX.Sequoia.Reporting.ReportGenerator
{
    public class PrintGenerationService
    {

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly MessageQueueWrapper<ProcessPrintRequest> m_ListeningQueue;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Counts successful prints across every StartProcessing call on this instance and is never
        /// reset, so a later call stops as soon as the total reaches the limit.
        /// </summary>
        private int m_ReportsProcessed;

        public PrintGenerationService(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ListeningQueue = MessageQueueWrapper<ProcessPrintRequest>.CreateListeningQueue(global::CYRETIX.Sequoia.Reporting.ReportGenerator.Properties.Settings.Default.reportGeneratorQueueName);
        }

        public void StartProcessing()
        {
            Logger.Debug(x => x.Message("Processing a maximum number of {0} reports", Properties.Settings.Default.numberOfReportsToProcess));

            while (m_ListeningQueue.PendingMessageCount > 0 &&
                m_ReportsProcessed < Properties.Settings.Default.numberOfReportsToProcess)
            {
                try
                {
                    Logger.Debug(x => x.Message("Processing print request"));
                    // Peek leaves the message on the queue, so the Receive in the finally block is
                    // what removes it; a failure thrown here is logged and does not raise the
                    // count.
                    this.ProcessPrint(m_ListeningQueue.Peek());
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when checking the queue, the current message will be de-queued and lost").Exception(ex));
                }
                finally
                {
                    Logger.Debug(x => x.Message("De-queueing print request"));
                    m_ListeningQueue.Receive();
                }
            }
        }

        private void ProcessPrint(ProcessPrintRequest request)
        {
            // A payload that does not deserialize to ReportReferenceDataDto throws here, and the
            // caller's catch handles it.
            ReportReferenceDataDto reportData = (ReportReferenceDataDto)(request.SerializedReportReferenceData.DeserializeObjectFrom64BitString());

            PrintProcessor printProcessor = new PrintProcessor(m_DomainEntitiesProvider);
            printProcessor.ProcessPrint(reportData);

            // Raised only after PrintProcessor returns, so with a limit of 5 and one failing
            // message, six messages leave the queue.
            m_ReportsProcessed++;

            Logger.Debug(x => x.Message("Processed {0} reports this session", m_ReportsProcessed));
        }
    }
}
