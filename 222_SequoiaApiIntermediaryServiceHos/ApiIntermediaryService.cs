/*
 * Hosts the intermediary by handing control to the base class's Run with this service type and its
 * installer type. Starting creates a message processor manager and connects it to the Api service.
 * Only if the connection succeeds does it load the manager's services and log each running
 * processor type. Stopping disposes the manager.
 */
using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.Security.Authentication;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    public class ApiIntermediaryService : HybridConsoleApplicationWindowsService
    {
        #region Static Methods

        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        private static void Main(string[] args)
        {
            Run<ApiIntermediaryService, SequoiaApiIntermediaryHostServiceInstaller>(@"Global\{6e473feb-7a42-11e1-8131-00219b2a3910}");
        }

        #endregion

        #region Public and Protected Methods

        protected override void OnStart(string[] args)
        {
            // Any exception is logged and swallowed, so the service keeps running with no
            // processors instead of failing to start.
            try
            {
                m_ApiMessageProcessorManager = new ApiMessageProcessorManager();
                var connected = m_ApiMessageProcessorManager.ConnectToApiService();

                // A failed connection is not treated as an error. The service stays up but idle,
                // and it must be restarted once the configuration is corrected.
                if (connected)
                {
                    m_ApiMessageProcessorManager.LoadServices();

                    Logger.InfoFormat("Running Message Processors:");
                    m_ApiMessageProcessorManager.MessageProcessors.ForEach(
                        messageProcessor => Logger.Info(messageProcessor.GetType()));
                }
                else
                {
                    Logger.Warn(
                        "A connection to the Api Service could not be established. No messages will be processed. Fix any configuration problems and restart this service.");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Could not run the intermediary service", ex);
            }
        }

        protected override void OnStop()
        {
            Logger.Debug("The intermediary service is shutting down");

            Logger.Debug("The intermediary has started disposing");

            // The manager is null if OnStart threw before assigning it, or if OnStop already ran.
            // Clearing it afterwards keeps a second stop from disposing it twice.
            if (m_ApiMessageProcessorManager != null)
            {
                m_ApiMessageProcessorManager.Dispose();
                m_ApiMessageProcessorManager = null;
            }

            Logger.Debug("The intermediary has finished disposing");
        }

        #endregion

        #region Fields

        private ApiMessageProcessorManager m_ApiMessageProcessorManager;

        #endregion
    }
}
