/*
 * Schedules a daily reset of three reference-data serial numbers. Start works out the delay until
 * the last millisecond of today and starts a timer that fires then and every 24 hours after, and
 * each tick asks the reference data service to reset each key in turn. Stop stops and drops the
 * timer, and does nothing if Start never ran.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.ResetSerialNumber
{
    // written for the build: resets the serial numbers of the local reference numbers (badge + yyMMdd + serial)
    // just before each midnight, so that each day's numbers start again
    public class ResetSerialNumberController : IResetSerialNumberController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The keys reset on each tick, in this order.
        /// </summary>
        private static readonly string[] SerialNumberKeys = { Constants.CdsSerialNumberKey, Constants.SafetyAndSecurityNumberKey, Constants.IcsNumberKey };

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ITimerFactory m_TimerFactory;

        protected IWrappedTimer PollingTimer { get; private set; }

        public ResetSerialNumberController(IServiceClientFactory serviceClientFactory, ITimerFactory timerFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_TimerFactory = timerFactory;
        }

        public void Start()
        {
            // Targets 23:59:59.999 today: started at 22:00:00, the delay is 01:59:59.999.
            var nextExecutionTime = DateTime.Today.AddDays(1).AddMilliseconds(-1) - DateTime.Now;
            Logger.InfoFormat("Reset serial number timer set to run in {0} and will run every 24 hours thereafter", nextExecutionTime);
            // The timer is kept so that Stop can stop it; a second Start replaces the reference
            // without stopping the earlier timer.
            PollingTimer = m_TimerFactory.GetTimer();
            PollingTimer.Start(ResetSerialNumbers, null, nextExecutionTime, TimeSpan.FromMinutes(1440));
        }

        public void Stop()
        {
            Logger.Info("Stopping Reset Serial Number scheduler...");
            PollingTimer?.Stop();
            PollingTimer = null;
        }

        private void ResetSerialNumbers(object state)
        {
            var referenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>();
            // One client serves all keys, and each key has its own try block, so a failure on one
            // key is logged and the remaining keys are still reset.
            foreach (var key in SerialNumberKeys)
            {
                try
                {
                    Logger.Info(m => m.Message("Resetting serial number [{0}]", key));
                    referenceDataServiceClient.ResetSerialNumber(key);
                }
                catch (Exception ex)
                {
                    Logger.Error("An unexpected exception occured", ex);
                }
            }
        }
    }
}
