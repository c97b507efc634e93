/*
 * Runs a single-instance WCF service that hands report print requests to a separate report
 * generator process through message queues. Requests arrive either through the one-way PrintReport
 * operation or as binary-serialized DTOs on a listening queue. Both paths call CreateProcess on
 * the generator and send a ProcessPrintRequest carrying the serialized DTO to the posting queue. A
 * timer calls CreateProcess again each minute while requests are still pending there. Dispose
 * detaches the queue handler, stops the timer and kills the generator process.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.RetryPatterns;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ReportGenerationService.DataContracts;

namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    /// <summary>
    /// One engine instance, and so one set of queues, timer and generator process, serves every
    /// call.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ReportingEngine : IReportingEngine, IDisposable
    {
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private MessageQueueWrapper<byte[]> m_ReportQueue;
        private readonly IRetryFactory m_RetryFactory;
        private MessageQueueWrapper<ProcessPrintRequest> m_PostingQueue;
        private WrappedTimer m_PollingTimer;
        private readonly ReportGeneratorProcess m_ReportGeneratorProcess;

        public ReportingEngine()
        {
            m_RetryFactory = new RetryFactory();

            try
            {
                // The generator wrapper must exist before Subscribe, because queue messages and
                // timer ticks call into it.
                m_ReportGeneratorProcess = new ReportGeneratorProcess();
                Subscribe();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unhandled exception occured when subscribing to the message queue").Exception(ex));
                throw;
            }
        }

        private void Subscribe()
        {
            // The posting queue is set up before the listening handler is attached, since any
            // arriving message is sent on to it.
            m_PostingQueue = MessageQueueWrapper<ProcessPrintRequest>.CreatePostingQueue(Properties.Settings.Default.reportGeneratorQueueName);

            m_ReportQueue = MessageQueueWrapper<byte[]>.CreateListeningQueue(Properties.Settings.Default.queueName);
            m_ReportQueue.MessageArrived += MessageArrived;
            m_PollingTimer = new WrappedTimer();
            // The first check runs one minute after start, then every minute.
            m_PollingTimer.Start(Elapsed, null, TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1));
            
            Logger.Info(x => x.Message("Reporting engine has subscribed to the report generation queue [{0}]", Properties.Settings.Default.queueName));
        }

        private void Elapsed(object state)
        {
            CheckForUnprocessedReports();
        }

        private void CheckForUnprocessedReports()
        {
            var pendingMessages = m_PostingQueue.PendingMessageCount;

            Logger.Debug(x => x.Message("[{0}] outstanding reports to process on posted message queue", pendingMessages));
            // With no pending requests there is nothing for the generator to read, so no process
            // is started.
            if (pendingMessages == 0) return;

            m_ReportGeneratorProcess.CreateProcess();
        }

        private void MessageArrived(object sender, MessageArrivedEventArgs<byte[]> e)
        {
            try
            {
                Logger.Debug("Message Arrived to print");
                var messageContent = e.ArrivedContent;
                var reportDataDto = CYRETIX.Common.Utilities.BinaryDeserializeObject<ReportReferenceDataDto>(messageContent);
                Logger.DebugFormat("About to output {0} report", reportDataDto.ReportName);
                // PrintReport runs under a timeout retry controller built with Kill as its
                // callback; the controller is disposed once the call returns or throws.
                using (var retry = m_RetryFactory.GetTimeOutRetryController(3, m_ReportGeneratorProcess.Kill))
                {
                    retry.Execute(() => PrintReport(reportDataDto));
                }
            }
            catch (Exception ex)
            {
                // A failure, including in deserializing, is logged and the generator is killed
                // rather than rethrown into the queue event.
                Logger.Error(x => x.Message("An unexpected exception occured when processing a report message").Exception(ex));
                m_ReportGeneratorProcess.Kill();
            }
            finally
            {
                // Running in finally, MessageProcessed is reported after every arrived message,
                // whether printing succeeded or not.
                m_ReportQueue.MessageProcessed();
            }
        }

		public void PrintReport (ReportReferenceDataDto reportReferenceDataDto)
		{
            if (reportReferenceDataDto == null) throw new ArgumentNullException("reportReferenceDataDto");
		    
		    m_ReportGeneratorProcess.CreateProcess();

		    // The DTO travels as a string from SerializeObjectTo64BitString, while the listening
		    // queue carries raw binary bytes.
		    var message = new ProcessPrintRequest
		                      {
		                          SerializedReportReferenceData = CYRETIX.Common.Utilities.SerializeObjectTo64BitString(reportReferenceDataDto)
		                      };
		    Logger.Debug(x => x.Message("Posting request onto report generator queue"));
		    m_PostingQueue.Send(message);
		}

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // Detaching the handler first stops new queue messages from starting prints while the
            // timer and process shut down.
            Unsubscribe();

            if (m_PollingTimer != null)
            {
                m_PollingTimer.Stop();
                // Clearing the field makes a second Dispose skip stopping the timer.
                m_PollingTimer = null;
            }

            if (m_ReportGeneratorProcess != null)
            {
                m_ReportGeneratorProcess.Kill();
            }
        }

        /// <summary>
        /// Unsubscribe subscription to queue
        /// </summary>
        private void Unsubscribe()
        {
            if (m_ReportQueue != null)
            {
                m_ReportQueue.MessageArrived -= MessageArrived;
            }
            // The reference is cleared even when already null, so repeated calls do no harm.
            m_ReportQueue = null;
        }
    }
}
