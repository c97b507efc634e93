using System;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CtcService.CtGuaranteeReport.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CtcService.CtGuaranteeReport
{
    /// <summary>
    /// This class is responsible for scheduling processing of incomplete ctc ct guarantee reports
    /// </summary>
    public class CtGuaranteeReportScheduler : ICtGuaranteeReportScheduler
    {
        /// <summary>
        /// The global <see cref="ILoggingService"/> used for all logging using this class
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The timer factory
        /// </summary>
        private readonly ITimerFactory m_TimerFactory;
        /// <summary>
        /// The data provider
        /// </summary>
        private readonly ICtcDataProvider m_DataProvider;
        /// <summary>
        /// The unity container
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// The m_ timer
        /// </summary>
        private IWrappedTimer m_Timer;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtGuaranteeReportScheduler"/> class.
        /// </summary>
        /// <param name="timerFactory">The timer factory.</param>
        /// <param name="dataProvider">The data provider.</param>
        /// <param name="unityContainer">The unity container.</param>
        public CtGuaranteeReportScheduler(ITimerFactory timerFactory, ICtcDataProvider dataProvider, IUnityContainer unityContainer)
        {
            m_TimerFactory = timerFactory;
            m_DataProvider = dataProvider;
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            StartTimer();
        }

        /// <summary>
        /// Starts the timer.
        /// </summary>
        private void StartTimer()
        {
            StopTimer();
            m_Timer = m_TimerFactory.GetTimer();

            Logger.Debug(x => x.Message("Starting a new 1 minute timer"));
            m_Timer.Start(DoProcessCtGuaranteeReports, null, TimeSpan.FromMinutes(1), TimeSpan.Zero);
        }

        /// <summary>
        /// Does the process ct guarantee reports.
        /// </summary>
        /// <param name="state">The state.</param>
        private void DoProcessCtGuaranteeReports(object state)
        {
            try
            {
                //Stop the current timer
                StopTimer();

                //Get all in complete reports
                Logger.Debug(x => x.Message("Invoking data provider to get incomplete CT guarantee reports"));
                var ctGuaranteeReports = m_DataProvider.GetIncompleteCtGuaranteeReports();

                //Process each report in turn
                foreach (var ctInvoiceData in ctGuaranteeReports)
                {
                    ProcessCtGuaranteeReport(ctInvoiceData);
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("An unexpected error occurred when attempting to process incomplete CT guarantee reports").Exception(ex));
            }
            finally
            {
                //Regardless of whether this failed or succeeded start the timer going again
                StartTimer();
            }
        }

        /// <summary>
        /// Processes the ct guarantee report.
        /// </summary>
        /// <param name="ctGuaranteeReportData">The ct guarantee report data.</param>
        private void ProcessCtGuaranteeReport(ICtcCtGuaranteeReportData ctGuaranteeReportData)
        {
            try
            {
                //Get the processor
                Logger.Debug(x => x.Message("About to start processing incomplete CT guarantee report with ID: [{0}]", ctGuaranteeReportData.CtcCtGuaranteeReportId));
                var ctGuaranteeReportProcessor = m_UnityContainer.Resolve<ICtGuaranteeReportProcessor>();

                //Process the report
                ctGuaranteeReportProcessor.ProcessCtGuaranteeReport(ctGuaranteeReportData);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to process CT guarantee report with ID: [{0}]", ctGuaranteeReportData.CtcCtGuaranteeReportId).Exception(ex));
            }
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        private void StopTimer()
        {
            Logger.Debug(x => x.Message("Stopping the timer"));
            m_Timer?.Stop();
            m_Timer = null;
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            StopTimer();
        }
    }
}
