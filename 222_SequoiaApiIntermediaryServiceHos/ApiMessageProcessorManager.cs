/*
 * Builds a Unity container from the "OneContainerToRuleThemAll" container of the "unity"
 * configuration section, adds its own registrations, then resolves a single intermediary processor
 * and hands it every message processor the container resolves. LoadServices must be called after
 * construction to subscribe to each processor's status changes and initialize it against the
 * intermediary, after which the processor list is registered in the container. The service client
 * and its callback are built lazily, the first time ConnectToApiService reads them, and the
 * callback forwards each server event to the intermediary processor. Dispose disposes the
 * processors that implement IDisposable and drops the cached list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.IntermediaryService.Common;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    /// <summary>
    /// Manages the loading and initialisating of consumer external message processors
    /// </summary>
    public class ApiMessageProcessorManager : IDisposable
    {
        /// <summary>
        /// Static, so one logger serves every instance, tagged with this class's type as the log
        /// source.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the unity container.
        /// </summary>
        /// <value>
        /// The unity container.
        /// </value>
        public IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Gets the intermediary message processor.
        /// </summary>
        /// <value>
        /// The intermediary message processor.
        /// </value>
        public IApiIntermediaryMessageProcessor IntermediaryMessageProcessor { get; private set; }

        /// <summary>
        /// Null until MessageProcessors is first read, and set back to null by Dispose.
        /// </summary>
        private List<IApiMessageProcessor> m_MessageProcessors;
        /// <summary>
        /// Gets the message processors.
        /// </summary>
        /// <value>
        /// The consumer external message processors.
        /// </value>
        public List<IApiMessageProcessor> MessageProcessors
        {
            // Resolved once and cached; Unity's ResolveAll returns only named registrations, so an
            // unnamed IApiMessageProcessor registration is not included.
            get { return m_MessageProcessors ?? (m_MessageProcessors = UnityContainer.ResolveAll<IApiMessageProcessor>().ToList()); }
        }

        private ApiIntermediaryConfiguration m_Configuration;
        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <value>
        /// The configuration.
        /// </value>
        /// <exception cref="System.Exception"></exception>
        public ApiIntermediaryConfiguration Configuration
        {
            get
            {
                // Once loaded, the section is cached; if GetSection returns null the field stays
                // null and the section is looked up again on the next read.
                if (m_Configuration == null)
                {
                    try
                    {
                        Logger.Debug("Loading Api Intermediary Service configuration");
                        m_Configuration =
                            (ApiIntermediaryConfiguration)
                            System.Configuration.ConfigurationManager.GetSection("ApiIntermediaryService");
                        Logger.Debug("Api Intermediary Service configuration has been loaded");
                    }
                    catch (Exception e)
                    {
                        // The field is still null after a failure, so the next read retries the
                        // load; a section of another type fails the cast and also ends up here.
                        Logger.ErrorFormat("Error while loading Api Intermediary Service Configuration: [{0}]", e,
                            e.Message);
                        throw;
                    }
                }
                return m_Configuration;
            }
        }

        private SequoiaApiServiceCallback m_SequoiaApiServiceCallback;
        /// <summary>
        /// Gets the sequoia API service callback.
        /// </summary>
        /// <value>
        /// The sequoia API service callback.
        /// </value>
        public SequoiaApiServiceCallback SequoiaApiServiceCallback
        {
            get
            {
                if (m_SequoiaApiServiceCallback == null)
                {
                    m_SequoiaApiServiceCallback = new SequoiaApiServiceCallback();
                    // The lambda reads IntermediaryMessageProcessor when each event arrives, not
                    // when the callback is created.
                    m_SequoiaApiServiceCallback.MessageReceived +=
                        (eventName, content) =>
                        IntermediaryMessageProcessor.ProcessServerEvent(eventName, content);
                }
                return m_SequoiaApiServiceCallback;
            }
        }

        private ISequoiaApiServiceClient m_SequoiaApiServiceClient;
        /// <summary>
        /// Gets the sequoia API service client.
        /// </summary>
        /// <value>
        /// The sequoia API service client.
        /// </value>
        public ISequoiaApiServiceClient SequoiaApiServiceClient
        {
            get
            {
                // Built once; this reads Configuration and SequoiaApiServiceCallback, so either
                // can load or throw here first.
                return m_SequoiaApiServiceClient ??
                       (m_SequoiaApiServiceClient =
                        new SequoiaApiServiceClientFactory().CreateSequoiaApiServiceClient(Configuration,
                                                                                           SequoiaApiServiceCallback,
                                                                                           UnityContainer));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiMessageProcessorManager" /> class.
        /// </summary>
        public ApiMessageProcessorManager()
        {
            // The container must exist before RegisterTypes, and the intermediary processor must
            // be resolved before it can be given the processor list.
            InitialiseInjectionContainer();
            RegisterTypes();
            IntermediaryMessageProcessor = UnityContainer.Resolve<IApiIntermediaryMessageProcessor>();
            // Reading MessageProcessors here resolves and caches the list during construction, so
            // LoadServices works on these same instances.
            IntermediaryMessageProcessor.MessageProcessors = MessageProcessors;
        }

        private void RegisterTypes()
        {
            // Registers the container as its own instance, so resolved types can take
            // IUnityContainer as a dependency.
            UnityContainer.RegisterInstance(UnityContainer);
            // ContainerControlledLifetimeManager makes this a single instance per container, so
            // every resolution returns the object held in IntermediaryMessageProcessor.
            UnityContainer.RegisterType<IApiIntermediaryMessageProcessor, IntermediaryMessageProcessor>(new ContainerControlledLifetimeManager());

            //Register the Api Request Factory and it's Return/Request Message Type Resolver implementations
            UnityContainer.RegisterType<IApiRequestFactory, ApiRequestFactory>();
            // Both factories use Unity's default transient lifetime, so each resolution creates a
            // new instance.
            UnityContainer.RegisterType<IApiRequestMessageFactory, ApiRequestMessageFactory>();
        }


        /// <summary>
        /// Loads the services.
        /// </summary>
        public void LoadServices()
        {
            Logger.Debug("Loading External Message Processors");
            // Any processor that throws stops the loop, so later processors stay uninitialized and
            // the list is not registered.
            InitializeMessageProcessors();
            Logger.DebugFormat("[{0}] External Message Processors have been loaded", MessageProcessors.Count);
        }

        private void InitializeMessageProcessors()
        {
            // ForEach runs in list order; a processor is initialized only if all those before it
            // succeeded.
            MessageProcessors.ForEach(Initialize);
            // Registers the list object itself, so later resolutions of List<IApiMessageProcessor>
            // get the same initialized instances.
            UnityContainer.RegisterInstance(MessageProcessors);

        }

        private void Initialize(IApiMessageProcessor messageProcessor)
        {
            try
            {
                Logger.DebugFormat("Initializing Message Processor: [{0}]", messageProcessor.GetType());
                // Subscribed before Initialize, so a status change raised during initialization is
                // logged as well.
                messageProcessor.MessageProcessorStatusChanged += (sender, args) => SetStatus((IApiMessageProcessor)sender);
                messageProcessor.Initialize(IntermediaryMessageProcessor);
                Logger.DebugFormat("Initialization completed for Message Processor: [{0}]", messageProcessor.GetType());
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Failed to initialize Message Processor: [{0}]", e, messageProcessor.GetType());
                throw;
            }
        }

        private void SetStatus(IApiMessageProcessor apiMessageProcessor)
        {
            // Only Faulted and Running are logged; any other status is ignored.
            switch (apiMessageProcessor.MessageProcessorStatus)
            {

                case MessageProcessorStatus.Faulted:
                    Logger.FatalFormat("The message processor:[{0}] has been set to a faulted state and will no longer be processing messages", apiMessageProcessor.GetType());
                    break;
                case MessageProcessorStatus.Running:
                    Logger.InfoFormat("The message processor:[{0}] has been set to a running state and is ready to process messages", apiMessageProcessor.GetType());
                    break;

            }
        }

        private void InitialiseInjectionContainer()
        {
            UnityContainer = new UnityContainer();
            // The section name and container name must match the application configuration.
            var section = (UnityConfigurationSection)System.Configuration.ConfigurationManager.GetSection("unity");
            section.Containers["OneContainerToRuleThemAll"].Configure(UnityContainer);
        }

        /// <summary>
        /// Connects to API service.
        /// </summary>
        /// <returns></returns>
        public bool ConnectToApiService()
        {
            // The first call builds the client through the lazy property, so configuration or
            // factory exceptions surface here; it returns true only when the factory produced a
            // client.
            return SequoiaApiServiceClient != null;
        }


        #region IDisposable

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released managed resources, so no finalizer needs to run.
            GC.SuppressFinalize(this);
        }

        private bool m_Disposed;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // After the first call m_Disposed is true, so repeated calls do nothing.
            if (!m_Disposed)
            {
                if (disposing) //Dispose all Managed Resources here
                {
                    if (m_MessageProcessors != null)
                    {
                        // Iterates over a copy because Remove changes m_MessageProcessors, and
                        // changing a List while enumerating it throws InvalidOperationException.
                        foreach (var processor in m_MessageProcessors.ToArray())
                        {
                            // Processors that do not implement IDisposable are only removed from
                            // the list.
                            var disposable = processor as IDisposable;
                            if (disposable != null)
                            {
                                Logger.DebugFormat("Disposing Message Processor which is of type {0}",
                                                    disposable.GetType());
                                disposable.Dispose();
                            }
                            Logger.DebugFormat("Removing message processor {0} from list of message processors.",
                                               processor.GetType());
                            m_MessageProcessors.Remove(processor);
                        }
                        // With the field null, a later read of MessageProcessors would resolve a
                        // new set from the container.
                        m_MessageProcessors = null;
                    }
                }
            }
            // Set outside the disposing branch, so a call with false also marks the object
            // disposed.
            m_Disposed = true;
        }
        #endregion
    }
}
