/*
 * Runs the event processing engine as a hosted service. Main hands control to the inherited Run
 * with this host and its installer type. On start, the host raises the thread pool minimum, builds
 * the Unity container, sets up validation against it, then resolves and starts the engine from
 * that container. On stop, it stops the engine only if one was resolved. Both fields are set
 * during start and read later, so the start steps must run in this order.
 */
using System;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.EP.Common.Interface;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.EventProcessingService
{
    class EventProcessingServiceHost : HybridConsoleApplicationWindowsService
    {
        private IUnityContainer m_UnityContainer;
        private IEventProcessingEngine m_EventProcessingEngine;

        static void Main(string[] args)
        {
            // Passes this host type, its installer type and a fixed name string to the inherited
            // Run, which takes over the process from here.
            Run<EventProcessingServiceHost, EventProcessingServiceHostInstaller>("Global\\{95621A34-894A-4235-A8FF-DF23EC113851}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Event Processing Service");
                Logger.Info("Initialising services...");

                // Increase the number of threads in the global thread pool
                Int32 minWorkerThreads;
                Int32 minCompletionPortThreads;
                // The current maximum counts are read into these variables and then set as the
                // minimum, so the pool creates threads on demand up to its limit instead of adding
                // them slowly under load.
                ThreadPool.GetMaxThreads(out minWorkerThreads, out minCompletionPortThreads);
                ThreadPool.SetMinThreads(minWorkerThreads, minCompletionPortThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", minWorkerThreads, minCompletionPortThreads);

                // Must come first, because the validation setup and the engine resolution below
                // both read m_UnityContainer.
                InitialiseInjectionContainer();

                // The instance is not kept; only the work done by its constructor with the
                // container and the on-demand registration type is wanted.
                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.OnDemand);

                Logger.Info("Starting services...");
                StartEventProcessingEngine();

                Logger.Info("Services started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error while starting the Event Processing service").Exception(ex));
                // Rethrown after logging so the failure reaches the caller and the start does not
                // look successful.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Event Processing service...");

                StopEventProcessingEngine();

                Logger.InfoFormat("Cache Service stopped");
            }
            catch (Exception ex)
            {
                // Errors while stopping are only logged and not rethrown, so shutdown carries on.
                Logger.Error(x => x.Message("There was an error while stopping the Event Processing service").Exception(ex));
            }
        }



        private void StartEventProcessingEngine()
        {
            // The concrete engine type depends on what the container has registered for this
            // interface.
            m_EventProcessingEngine = m_UnityContainer.Resolve<IEventProcessingEngine>();
            m_EventProcessingEngine.Start();
        }

        private void StopEventProcessingEngine()
        {
            // Still null if OnStart failed before the engine was resolved, so stopping then does
            // nothing.
            if (m_EventProcessingEngine != null)
                m_EventProcessingEngine.Stop();
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            // Every resolution in this host goes through this one named container.
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }
    }
}
