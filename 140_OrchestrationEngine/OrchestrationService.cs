/*
 * Hosts a Windows Workflow Foundation runtime behind a single-instance WCF service and starts one
 * workflow per incoming message or process request. The constructor makes sure a private MSMQ
 * outbound queue exists, then builds the runtime in order: event handlers, data exchange,
 * persistence, optional SQL tracking, and the custom services. Many of those services are also
 * registered in the Unity container the service was given. Each StartProcess overload picks an
 * IWorkflowProvider from the container by a key, packs named parameters and hands them to
 * StartWorkflow. When a start carries a message group identifier, that identifier is cached under
 * the workflow instance id. The first completed, terminated or aborted event for that instance
 * then posts a processed event to the broker queue and expires the cache entry.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Messaging;
using System.ServiceModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Tracking;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DataAccess;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Common.BusinessObjectTypeMapping;
using CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup.CnsGateway;
using CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup.McpGateway;
using CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup.NctsGateway;
using CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup.DrabenixGateway;
using CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.OrchestrationEngine.MessageRetry;
using CYRETIX.Sequoia.OrchestrationEngine.Properties;
using CYRETIX.Sequoia.OrchestrationEngine.WorkflowPublicationService;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.VolumetricsService;
using CYRETIX.Sequoia.Service.Contracts.PublishedEvents;
using IBusinessObjectTypeNameFactory = CYRETIX.Sequoia.OrchestrationEngine.Common.BusinessObjectTypeMapping.IBusinessObjectTypeNameFactory;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.Unity;
using IServiceClientFactory = CYRETIX.Sequoia.Server.Client.IServiceClientFactory;
using IMessageService = CYRETIX.Sequoia.OrchestrationEngine.Common.Services.IMessageService;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    /// <summary>
    /// The main Orchestration Engine service
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable",
        Justification = "The Dispose method is being called.")]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class OrchestrationService : IOrchestrationService, IDisposable
    {
        /// <summary>
        /// Name of the configuration section that the WorkflowRuntime constructor reads its
        /// settings from; it must exist in the host's configuration file or the runtime cannot be
        /// built.
        /// </summary>
        private const string ConfigElementName = "hostingWorkflowRuntime";
        /// <summary>
        /// Connection string name read only by CreateAndAddTrackingService; if the entry is
        /// missing, tracking is skipped without an error and persistence is unaffected.
        /// </summary>
        private const string WorkflowPersistenceDatabaseConnectionName = "WfPersistenceDatabase";
        /// <summary>
        /// Static, so one logger is shared by the instance methods and the static helpers
        /// GetWorkflowType and LogWorkflowStatusChanged.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(typeof(OrchestrationService));
        /// <summary>
        /// The caller supplies this container, and Dispose disposes it, so this service owns it. It
        /// is also added to the runtime as a service and is where workflow providers are looked up
        /// by key.
        /// </summary>
        private readonly IUnityContainer m_WorkflowContainer; //holds our resolved dependencies
        /// <summary>
        /// Set once by Dispose(bool) so a second Dispose call does nothing.
        /// </summary>
        bool m_Disposed;
        /// <summary>
        /// Null until ConfigureAndLoadWorkflowRuntime assigns it, and null again after Dispose;
        /// HandleWorkflowRuntimeEvents returns early when it is null.
        /// </summary>
        WorkflowRuntime m_WorkflowRuntime;
        /// <summary>
        /// Assigned only near the end of CreateAndAddCustomServices. StartWorkflow and
        /// SendProcessedEvent both use it to get the cache client, so both depend on construction
        /// having reached that point.
        /// </summary>
        private IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Serializes SendProcessedEvent across threads, because with a single service instance the
        /// completed, terminated and aborted events can arrive concurrently.
        /// </summary>
        private readonly object m_SyncObject = new object();

        /// <summary>
        /// Initializes a new instance of the <c cref="OrchestrationService" /> class.
        /// </summary>
        public OrchestrationService(IUnityContainer unityContainer)
        {
            // Stored before any initialization, because CreateAndAddCustomServices both resolves
            // from this container and registers new instances into it.
            m_WorkflowContainer = unityContainer;
            //before we start configuring, see if the outbound MSMQ queue is present; if
            //not, create it.
            try
            {
                using (new Tracer("TraceListener"))
                {
                    // The queue is checked before the runtime is built, so if queue setup throws,
                    // no runtime is created and control goes straight to the policy below.
                    InitializeOutboundQueue();
                    ConfigureAndLoadWorkflowRuntime();
                }
            }
            catch (Exception ex)
            {
                // HandleException returns true when the configured policy asks for a rethrow. When
                // it returns false, construction finishes anyway and m_WorkflowRuntime may be null
                // or only partly configured, so later calls fail when they reach it.
                if (ExceptionPolicy.HandleException(ex, "Default Policy"))
                {
                    throw;
                }
            }
        }

        private void InitializeOutboundQueue()
        {
            // Builds a local private queue path from the setting; for example, a configured name
            // of OutQueue gives .\private$\OutQueue.
            var outboundQueue =
                string.Format(@".\private$\{0}",
                              Settings.Default.OrchestrationEngineOutboundMessageQueueName);
            //check if queue exists
            if (!MessageQueue.Exists(outboundQueue))
            {
                //create it
                Logger.DebugFormat("Queue:[{0}] does not exists. Creating...", outboundQueue);
                // The second argument, false, creates a non-transactional queue.
                var mq = MessageQueue.Create(outboundQueue, false);
                    //don't want it to do the guaranteed message delivary for now...
                Logger.DebugFormat("Created queue:[{0}]", outboundQueue);
                //this ensures that 'Administrators' don't own the queue, and that the 'Everyone' groups has permissions on it.
                mq.SetPermissions("EVERYONE", MessageQueueAccessRights.FullControl);
                Logger.TraceFormat("Permissions set to 'everyone' on queue:[{0}]", outboundQueue);
            }
            else
            {
                Logger.DebugFormat("Queue:[{0}] already exists", outboundQueue);
            }
        }

        /// <summary>
        /// The order below matters: handlers are attached before anything can run, and every
        /// service is added before StartRuntime is called.
        /// </summary>
        private void ConfigureAndLoadWorkflowRuntime()
        {
            using (new Tracer("TraceListener"))
            {
                //initialize the runtime
                m_WorkflowRuntime = new WorkflowRuntime(ConfigElementName);
                //bind to events
                HandleWorkflowRuntimeEvents(true);
                //run time init steps
                //register proxies
                var dataExchangeService = new ExternalDataExchangeService();
                // The data exchange service is added to the runtime before any local services are
                // added to it, which the runtime requires. CreateAndAddCustomServices fills it
                // afterwards.
                m_WorkflowRuntime.AddService(dataExchangeService);
                //register workflow persistence service
                CreateAndAddPersistenceService();
                //register tracking service if enabled
                if (Settings.Default.EnableWorkflowTracking)
                {
                    // Tracking is switched on by a setting and, like the other services, is
                    // registered before the runtime is started below.
                    CreateAndAddTrackingService();
                }
                //register our custom services / schedule services
                CreateAndAddCustomServices(dataExchangeService);
                //start the runtime
                m_WorkflowRuntime.StartRuntime();
            }
        }

        private void CreateAndAddTrackingService()
        {
            using (new Tracer("TraceListener"))
            {
                // The ConnectionStrings indexer returns null for an unknown name, so a missing
                // entry leaves tracking off instead of throwing.
                var workflowPersistenceStore = ConfigurationManager.ConnectionStrings[WorkflowPersistenceDatabaseConnectionName];
                if (workflowPersistenceStore != null)
                {
                    var sqlTrackingService = new SqlTrackingService(workflowPersistenceStore.ConnectionString);
                    // With IsTransactional false, tracking records are written by the tracking
                    // service on its own rather than in the same transaction as persistence.
                    sqlTrackingService.IsTransactional = false;
                    m_WorkflowRuntime.AddService(sqlTrackingService);
                }
            }
        }

        /// <summary>
        /// Services are wired in three ways. Local services are added to the data exchange service
        /// and the container. Newly created runtime services go to the runtime and the container.
        /// Services resolved from the container go only to the runtime, and those must be
        /// registered before this service is constructed or Resolve throws.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
            Justification =
                "This method registers all of the custom services that the OE lets us use.  Having to couple alot of services there is by design."
            )]
        private void CreateAndAddCustomServices(ExternalDataExchangeService dataExchangeService)
        {
            var container = m_WorkflowContainer;
            using (new Tracer("TraceListener"))
            {
                //MessageService
                IMessageService messageProvider =
                    new MessageService();
                // Added to the data exchange service so workflow activities can call it as a local
                // service. It is registered in the container so that other resolutions get this
                // same instance.
                dataExchangeService.AddService(messageProvider);
                container.RegisterInstance(messageProvider);

                //CcsukGatewayService
                ICcsukGatewayService ccsukProvider =
                    new TransmitToCcsukGatewayService();
                // Each gateway follows the same pattern: one instance shared by the workflows,
                // through data exchange, and by the container.
                dataExchangeService.AddService(ccsukProvider);
                container.RegisterInstance(ccsukProvider);

                //CnsGatewayService
                ICnsGatewayService cnsProvider =
                    new TransmitToCnsGatewayService();
                dataExchangeService.AddService(cnsProvider);
                container.RegisterInstance(cnsProvider);

                //McpGatewayService
                IMcpGatewayService mcpProvider =
                    new TransmitToMcpGatewayService();
                dataExchangeService.AddService(mcpProvider);
                container.RegisterInstance(mcpProvider);

                //NctsGatewayService
                INctsGatewayService nctsProvider =
                    new TransmitToNctsGatewayService();
                dataExchangeService.AddService(nctsProvider);
                container.RegisterInstance(nctsProvider);

                //DrabenixGatewayService
                IDrabenixGatewayService drabenixProvider =
                    new TransmitToDrabenixGatewayService();
                dataExchangeService.AddService(drabenixProvider);
                container.RegisterInstance(drabenixProvider);

                //EmailGatewayService
                IEmailGatewayService emailProvider =
                    new TransmitToEmailGatewayService();
                // The email gateway is the last of the local data exchange services; everything
                // after this point is added to the runtime directly.
                dataExchangeService.AddService(emailProvider);
                container.RegisterInstance(emailProvider);

                //CodeLookupService
                ICodeLookupService codeLookup =
                    new CodeLookupService();
                // Added to the runtime instead of the data exchange service, so activities reach
                // it through the runtime's service lookup rather than as a local service.
                m_WorkflowRuntime.AddService(codeLookup);
                container.RegisterInstance(codeLookup);

                // MessageRetryService
                IMessageRetryService messageRetryService =
                    new global::CYRETIX.Sequoia.OrchestrationEngine.MessageRetry.MessageRetryService();
                // Created here and, like code lookup, made available both as a runtime service and
                // from the container.
                m_WorkflowRuntime.AddService(messageRetryService);
                container.RegisterInstance(messageRetryService);

                //ReceiveMessageService
                IReceiveMessageService receiveMessageService =
                    new ReceiveMessageService(m_WorkflowRuntime, this);
                // Receives both the runtime and this instance, so it can only be built after
                // m_WorkflowRuntime has been assigned.
                m_WorkflowRuntime.AddService(receiveMessageService);
                container.RegisterInstance(receiveMessageService);

                //IDataAccessServiceFactory
                IDataAccessServiceFactory dataAccessServiceFactory =
                    new DataAccessServiceFactoryFensafenDataContext();
                // A concrete data access factory is chosen here; any other code that resolves
                // IDataAccessServiceFactory from the container gets this same instance.
                m_WorkflowRuntime.AddService(dataAccessServiceFactory);
                container.RegisterInstance(dataAccessServiceFactory);

                //WorkflowPublicationService
                IWorkflowPublicationClient workflowPublicationClient =
                    new WorkflowPublicationClient();
                m_WorkflowRuntime.AddService(workflowPublicationClient);
                container.RegisterInstance(workflowPublicationClient);

                //DomainEntitiesProvider
                IDomainEntitiesProvider domainEntitiesProvider =
                    container.Resolve<IDomainEntitiesProvider>();
                // Resolved rather than created, so its construction and lifetime come from the
                // container's existing registration.
                m_WorkflowRuntime.AddService(domainEntitiesProvider);

                //EntityIdentifierFactory
                IEntityIdentifierFactory entityIdentifierFactory =
                    container.Resolve<IEntityIdentifierFactory>();
                // Same as above: resolved from the container and only added to the runtime, not
                // registered again.
                m_WorkflowRuntime.AddService(entityIdentifierFactory);


                //BusinessObjectTypeNameFactory
                IBusinessObjectTypeNameFactory businessObjectTypeNameFactory =
                    container.Resolve<IBusinessObjectTypeNameFactory>();
                // The alias at the top of the file selects the workflow-side
                // IBusinessObjectTypeNameFactory, so the container must hold a registration for
                // that exact interface.
                m_WorkflowRuntime.AddService(businessObjectTypeNameFactory);

                //ServiceClientFactory
                IServiceClientFactory serviceClientFactory = container.Resolve<IServiceClientFactory>();
                // Kept in a field because StartWorkflow and SendProcessedEvent need it after
                // construction to get the cache client.
                m_ServiceClientFactory = serviceClientFactory;
                m_WorkflowRuntime.AddService(m_ServiceClientFactory);

                //SequoiaEntityLookupService
                ISequoiaEntityLookupService sequoiaEntityLookupService = container.Resolve<ISequoiaEntityLookupService>();
                // Resolved like the other lookups and exposed to activities only through the
                // runtime.
                m_WorkflowRuntime.AddService(sequoiaEntityLookupService);

                //volumetricsService
                var volumetricsService =
                    new VolumetricsServiceClient("endPointVolumetricsService");
                // Registered only in the container, with ContainerControlledLifetimeManager, so
                // the container holds a single instance and disposes it with the container if it
                // is disposable. The string argument names the client endpoint configuration.
                container.RegisterInstance<IVolumetricsServiceClient>(volumetricsService, new ContainerControlledLifetimeManager());

                //Container
                m_WorkflowRuntime.AddService(container);
            }
        }


        /// <summary>
        /// Creates and adds the persistence service.
        /// </summary>
        private void CreateAndAddPersistenceService()
        {
            using (new Tracer("TraceListener"))
            {
                // Workflow state is persisted through the named data cache, not through the
                // WfPersistenceDatabase connection string, which only tracking reads.
                var cache =
                    DataCacheFactory.Instance.GetDataCache("OrchestrationEngineWorkflowManager");
                var persistenceService = new CacheWorkFlowPersistenceService(cache);
                // Added before StartRuntime so that idle instances can be unloaded to the cache
                // and loaded back from it.
                m_WorkflowRuntime.AddService(persistenceService);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The class has no finalizer, so this call only keeps the standard pattern for a
            // subclass that adds one.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The guard makes repeated calls harmless; the second call finds m_Disposed set and
            // returns.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (m_WorkflowRuntime != null)
                    {
                        // Handlers are detached first, so stopping the runtime, which unloads its
                        // instances, does not call back into logging or SendProcessedEvent while
                        // the object is being torn down.
                        HandleWorkflowRuntimeEvents(false);
                        m_WorkflowRuntime.StopRuntime();
                        m_WorkflowRuntime.Dispose();
                    }
                    if (m_WorkflowContainer != null)
                    {
                        // Disposes the injected container, and with it any container-controlled
                        // instances such as the volumetrics client.
                        m_WorkflowContainer.Dispose();
                    }
                }
                // Runs whether or not disposing is true, so after any Dispose call
                // HandleWorkflowRuntimeEvents sees a null runtime and does nothing.
                m_WorkflowRuntime = null;
                m_Disposed = true;
            }
        }

        #endregion

        #region IOrchestrationService Members

        /// <summary>
        /// Starts the process in the orchestration engine.
        /// </summary>
        /// <param name="receivedMessage">Incoming message, deserialized into a subclass of ISequoiaMessage corresponding to the message it is.</param>
        /// <param name="sourceGateway">The name of the gateway from which the message came.</param>
        public void StartProcess(ISequoiaMessage receivedMessage, string sourceGateway, Guid messageLogId)
        {
            // A message-based start with no group identifier means StartWorkflow writes no cache
            // entry, so no processed event is sent when this workflow ends.
            try
            {
                using (new Tracer("TraceListener"))
                {
                    Check.ArgumentNotNull(receivedMessage, "receivedMessage");
                    Check.ArgumentNotNullString(sourceGateway, "sourceGateway");
                    Check.ArgumentNotEmptyGuid(messageLogId, "messageLogId");
                    
                    Logger.DebugFormat(OrchestrationEngineResources.FindingWorkflowForMessage, receivedMessage.MessageId);
                    // The provider key is the message type, or type plus subtype for directory
                    // 96B. If no provider comes back, the message is only logged and the caller
                    // gets no error.
                    var workflowProvider = m_WorkflowContainer.GetInstance<IWorkflowProvider>(GetMessageTypeFromSequoiaMessage(receivedMessage));
                    if (workflowProvider != null)
                    {
                        Logger.DebugFormat(OrchestrationEngineResources.StartingWorkflowForMessage, receivedMessage.MessageId);
                        //start the engine by sending it the message to process.
                        var parameters = new Dictionary<string, object>
                                             {
                                                 {"MessageToProcess", receivedMessage},
                                                 {"SourceGateway", sourceGateway},
                                                 {"MessageLogId", messageLogId}
                                             };
                        // The dictionary keys must match public properties of the workflow type,
                        // because CreateWorkflow assigns each entry to the property of the same
                        // name.
                        StartWorkflow(workflowProvider.WorkflowType, parameters);
                        Logger.DebugFormat(OrchestrationEngineResources.StartedWorkflowForMessage, receivedMessage.MessageId);
                    }
                    else
                    {
                        Logger.DebugFormat(OrchestrationEngineResources.FailedFindingWorkflowForMessage, receivedMessage.MessageId);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                // The Service Boundary Policy decides whether the exception reaches the WCF
                // caller. When it returns false, the call returns normally after logging.
                if (ExceptionPolicy.HandleException(ex, "Service Boundary Policy"))
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Starts the process in the orchestration engine.
        /// </summary>
        /// <param name="receivedMessage">Incoming message, deserialized into a subclass of ISequoiaMessage corresponding to the message it is.</param>
        /// <param name="sourceGateway">The name of the gateway from which the message came.</param>
        /// <param name="messageGroupIdentifier">The message identifier.</param>
        /// <param name="messageLogId">The message log id.</param>
        public void StartProcess(ISequoiaMessage receivedMessage, string sourceGateway, string messageGroupIdentifier, Guid messageLogId)
        {
            // Same as the overload above, with MessageGroupIdentifier added. It is not validated:
            // a null or empty value is passed through, and StartWorkflow then simply skips
            // caching.
            try
            {
                using (new Tracer("TraceListener"))
                {
                    Check.ArgumentNotNull(receivedMessage, "receivedMessage");
                    Check.ArgumentNotNullString(sourceGateway, "sourceGateway");
                    Check.ArgumentNotEmptyGuid(messageLogId, "messageLogId");
                    
                    Logger.DebugFormat(OrchestrationEngineResources.FindingWorkflowForMessage, receivedMessage.MessageId);
                    var workflowProvider = m_WorkflowContainer.GetInstance<IWorkflowProvider>(GetMessageTypeFromSequoiaMessage(receivedMessage));
                    if (workflowProvider != null)
                    {
                        Logger.DebugFormat(OrchestrationEngineResources.StartingWorkflowForMessage, receivedMessage.MessageId);
                        //start the engine by sending it the message to process.
                        var parameters = new Dictionary<string, object>
                                             {
                                                 {"MessageToProcess", receivedMessage},
                                                 {"SourceGateway", sourceGateway},
                                                 {"MessageGroupIdentifier", messageGroupIdentifier},
                                                 {"MessageLogId", messageLogId}
                                             };
                        // Because MessageGroupIdentifier is in this dictionary, StartWorkflow
                        // looks it up and caches a non-empty value under the new instance id
                        // before starting.
                        StartWorkflow(workflowProvider.WorkflowType, parameters);
                        Logger.DebugFormat(OrchestrationEngineResources.StartedWorkflowForMessage, receivedMessage.MessageId);
                    }
                    else
                    {
                        Logger.DebugFormat(OrchestrationEngineResources.FailedFindingWorkflowForMessage, receivedMessage.MessageId);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                if (ExceptionPolicy.HandleException(ex, "Service Boundary Policy"))
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// Gets the type of the message from sequoia message.
        /// </summary>
        /// <param name="receivedMessage">The received message.</param>
        /// <returns></returns>
        private static string GetMessageTypeFromSequoiaMessage(ISequoiaMessage receivedMessage)
        {
            // Directory 96B messages are keyed by type and subtype joined with no separator; for
            // example, type ABC and subtype X give ABCX. Any other directory, including null, uses
            // the type alone.
            return receivedMessage.Directory == "96B"
                       ? string.Format(CultureInfo.InvariantCulture, "{0}{1}", receivedMessage.MessageType, receivedMessage.MessageSubType)
                       : receivedMessage.MessageType;
        }

        /// <summary>
        /// Starts the process in the orchestration engine.
        /// </summary>
        /// <param name="request">The request.</param>
        public void StartProcess(StartProcessWithCyretixBusinessObjectRequest request)
        {
            // Business-object start: the provider key comes from the process URI, and no group
            // identifier is involved, so no processed event follows.
            try
            {
                using (new Tracer("TraceListener"))
                {
                    Check.ArgumentNotNull(request, "request");
                    CreateAndStartProcess(request.ProcessUri, request.Entity, request.Client, request.UserId);
                }
            }
            catch (WorkflowValidationFailedException validationFailedException)
            {
                // Validation errors are logged one per line, and the exception is rethrown in
                // every case, bypassing the policy applied to other exceptions.
                Logger.Error(c => c.Message("The following validation errors occured while starting workflow with processUri:", request.ProcessUri));
                foreach (var validationError in validationFailedException.Errors)
                    Logger.Error(c => c.Message(validationError.ErrorText));
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                if (ExceptionPolicy.HandleException(ex, "Service Boundary Policy"))
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Starts the process in the orchestration engine.
        /// </summary>
        /// <param name="request">The request.</param>
        public void StartProcess(StartProcessWithWcfObjectRequest request)
        {
            // Same path as the overload above but without the validation-specific catch, so a
            // WorkflowValidationFailedException here goes through the Service Boundary Policy like
            // any other exception.
            try
            {
                using (new Tracer("TraceListener"))
                {
                    Check.ArgumentNotNull(request, "request");
                    CreateAndStartProcess(request.ProcessUri, request.Entity, request.Client, request.UserId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                if (ExceptionPolicy.HandleException(ex, "Service Boundary Policy"))
                {
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// Creates and starts the process.
        /// </summary>
        /// <param name="processUri">The process URI.</param>
        /// <param name="entity">The entity.</param>
        /// <param name="requestingClient">The client that is requesting that the process be started.</param>
        private void CreateAndStartProcess(ProcessUri processUri, object entity, string requestingClient, Guid userId)
        {
            // Shared by both request-based overloads; the provider key is the Host part of the
            // process URI.
            using (new Tracer("TraceListener"))
            {
                Check.ArgumentNotNull(processUri, "processUri");
                Check.ArgumentNotNull(entity, "entity");
                Logger.DebugFormat(OrchestrationEngineResources.FindingWorkflowForProcess, processUri.Host);
                var workflowProvider = m_WorkflowContainer.GetInstance<IWorkflowProvider>(processUri.Host);
                if (workflowProvider != null)
                {
                    Logger.DebugFormat(OrchestrationEngineResources.StartingWorkflowForProcess, processUri.Host);
                    // Entity and DestinationProcessUri are always passed. RequestingClient and
                    // UserId are added only when set; for example, an empty client and Guid.Empty
                    // give a two-entry dictionary, and the workflow keeps its own values for the
                    // rest.
                    var parameters = new Dictionary<string, object> { { "Entity", entity }, { "DestinationProcessUri", processUri } };
                    if (!String.IsNullOrEmpty(requestingClient))
                    {
                        parameters.Add("RequestingClient", requestingClient);
                    }
                    if (!Guid.Empty.Equals(userId))
                    {
                        parameters.Add("UserId", userId);
                    }
                    StartWorkflow(workflowProvider.WorkflowType, parameters);
                    Logger.DebugFormat(OrchestrationEngineResources.StartedWorkflowForProcess, processUri.Host);
                }
                else
                {
                    // Unlike the message-based overloads, a missing provider throws here, so the
                    // caller's exception handling decides what the client sees.
                    Logger.DebugFormat(OrchestrationEngineResources.FailedFindingWorkflowForProcess, processUri.Host);
                    var oeex = new OrchestrationEngineException(string.Format(CultureInfo.InvariantCulture, OrchestrationEngineResources.FailedFindingWorkflowForProcess, processUri.Host));
                    throw oeex;
                }
            }
        }

        /// <summary>
        /// The instance is created before it is started so its InstanceId can be cached first. The
        /// cache entry therefore exists before any completion event can look for it.
        /// </summary>
        private void StartWorkflow(Type workflowType, Dictionary<string, object> parameters)
        {
            using (new Tracer("TraceListener"))
            {
                var workflowInstance = m_WorkflowRuntime.CreateWorkflow(workflowType, parameters);
                Logger.Debug(c => c.Message("Looking for a message group identifier from the workflow paramaters dictionary"));
                object messageGroupIdentifierFromParameters;
                if (parameters.TryGetValue("MessageGroupIdentifier", out messageGroupIdentifierFromParameters))
                {
                    // The as cast yields null for a non-string value, which is then treated the
                    // same as an empty identifier.
                    if (!string.IsNullOrEmpty(messageGroupIdentifierFromParameters as string))
                    {
                        Logger.Debug(c => c.Message("The message group identifier is not null; caching the group identifier using the workflow instance ID {0}", workflowInstance.InstanceId));
                        var cacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();
                        // The key is the instance GUID as a string and the entry lives 14 days. If
                        // the workflow ends more than 14 days after starting, the entry is gone
                        // and no processed event is sent.
                        cacheServiceClient.Put(workflowInstance.InstanceId.ToString(), messageGroupIdentifierFromParameters as string, TimeSpan.FromDays(14));
                    }
                    else
                    {
                        Logger.Debug("The message group identifier is null or empty");
                    }
                }
                else
                {
                    Logger.Debug(c => c.Message("Did not find a message group identifier in the workflow paramaters dictionary"));
                }
                // Started only after caching, so a workflow that finishes immediately still finds
                // its group identifier.
                workflowInstance.Start();
            }
        }

        /// <summary>
        /// Sends the processed event.
        /// </summary>
        private void SendProcessedEvent(string instanceId)
        {
            // Reached from the completed, terminated and aborted handlers. Instances started
            // without a group identifier have no cache entry and return at the empty check.
            Logger.Debug("Determining if a 'processed' event should be sent.");
            var cacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();
            // The lock spans the cache read, the queue send and the expiry. Two end events for one
            // instance in this process therefore cannot both read the identifier; the second sees
            // an empty value after Expire and returns.
            lock (m_SyncObject)
            {
                string messageGroupIdentifier = cacheServiceClient.Get(instanceId);
                if (string.IsNullOrEmpty(messageGroupIdentifier))
                {
                    Logger.Debug("A 'processed' event should not be sent, no group id found in the cache.");
                    return;
                }
                Logger.Debug(c => c.Message("Sending a 'processed' event for group ID {0}", messageGroupIdentifier));
                var messageBrokerInboundQueue = Settings.Default.MessageBrokerInboundQueueName;
                // A posting queue is created for each event and disposed when the using block
                // ends.
                using (var messageProcessed = MessageQueueWrapper<MessageProcessedEvent>.CreatePostingQueue(messageBrokerInboundQueue))
                {
                    messageProcessed.Send(new MessageProcessedEvent { MessageGroupIdentifier = messageGroupIdentifier });
                }
                Logger.Debug("A 'processed' event has been sent.");
                // Expiry happens only after a successful send. If sending throws, the entry stays
                // and a later end event for the same instance can try again.
                cacheServiceClient.Expire(instanceId);
                Logger.Debug(c => c.Message("Group ID {0} removed from the cache.", messageGroupIdentifier));
            }
        }

        /// <summary>
        /// Removing every handler first makes this safe to repeat: removing a delegate that was
        /// never attached does nothing, so two calls with true still leave each handler attached
        /// once.
        /// </summary>
        private void HandleWorkflowRuntimeEvents(bool subscribe)
        {
            if (m_WorkflowRuntime == null)
                return;

            //unsubscribe from every event
            m_WorkflowRuntime.WorkflowAborted -= OnWorkflowAborted;
            m_WorkflowRuntime.WorkflowCompleted -= OnWorkflowCompleted;
            m_WorkflowRuntime.WorkflowCreated -= OnWorkflowCreated;
            m_WorkflowRuntime.WorkflowIdled -= OnWorkflowIdled;
            m_WorkflowRuntime.WorkflowLoaded -= OnWorkflowLoaded;
            m_WorkflowRuntime.WorkflowPersisted -= OnWorkflowPersisted;
            m_WorkflowRuntime.WorkflowResumed -= OnWorkflowResumed;
            m_WorkflowRuntime.WorkflowStarted -= OnWorkflowStarted;
            m_WorkflowRuntime.WorkflowSuspended -= OnWorkflowSuspended;
            m_WorkflowRuntime.WorkflowTerminated -= OnWorkflowTerminated;
            m_WorkflowRuntime.WorkflowUnloaded -= OnWorkflowUnloaded;
            //return if we are unsubscribing.
            if (!subscribe)
                return;

            //subscribe to every event
            Logger.Debug("Binding to workflow runtime events...");
            m_WorkflowRuntime.WorkflowAborted += OnWorkflowAborted;
            m_WorkflowRuntime.WorkflowCompleted += OnWorkflowCompleted;
            m_WorkflowRuntime.WorkflowCreated += OnWorkflowCreated;
            m_WorkflowRuntime.WorkflowIdled += OnWorkflowIdled;
            m_WorkflowRuntime.WorkflowLoaded += OnWorkflowLoaded;
            m_WorkflowRuntime.WorkflowPersisted += OnWorkflowPersisted;
            m_WorkflowRuntime.WorkflowResumed += OnWorkflowResumed;
            m_WorkflowRuntime.WorkflowStarted += OnWorkflowStarted;
            m_WorkflowRuntime.WorkflowSuspended += OnWorkflowSuspended;
            m_WorkflowRuntime.WorkflowTerminated += OnWorkflowTerminated;
            m_WorkflowRuntime.WorkflowUnloaded += OnWorkflowUnloaded;
        }

        /// <summary>
        /// Each handler ignores a null instance and logs the status name; only Completed,
        /// Terminated and Aborted also call SendProcessedEvent.
        /// </summary>
        private void OnWorkflowUnloaded(object sender, WorkflowEventArgs e)
        {
            if (e.WorkflowInstance != null)
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Unloaded");
        }

        private void OnWorkflowTerminated(object sender, WorkflowTerminatedEventArgs e)
        {
            if (e.WorkflowInstance != null)
            {
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Terminated");
                // Termination counts as the end of processing, so the group's processed event is
                // sent just as on completion.
                SendProcessedEvent(e.WorkflowInstance.InstanceId.ToString());
            }
        }

        private void OnWorkflowSuspended(object sender, WorkflowSuspendedEventArgs e)
        {
            if (e.WorkflowInstance != null)
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Suspended");
        }

        private void OnWorkflowStarted(object sender, WorkflowEventArgs e)
        {
            if (e.WorkflowInstance != null)
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Started");
        }

        private void OnWorkflowResumed(object sender, WorkflowEventArgs e)
        {
            if (e.WorkflowInstance != null)
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Resumed");
        }

        private void OnWorkflowPersisted(object sender, WorkflowEventArgs e)
        {
            if (e.WorkflowInstance != null)
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Persisted");
        }

        private void OnWorkflowLoaded(object sender, WorkflowEventArgs e)
        {
            if (e.WorkflowInstance != null)
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Loaded");
        }

        private void OnWorkflowIdled(object sender, WorkflowEventArgs e)
        {
            if (e.WorkflowInstance != null)
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Idled");
        }

        private void OnWorkflowCreated(object sender, WorkflowEventArgs e)
        {
            if (e.WorkflowInstance != null)
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Created");
        }

        private void OnWorkflowCompleted(object sender, WorkflowCompletedEventArgs e)
        {
            if (e.WorkflowInstance != null)
            {
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Completed");
                // The normal end of a workflow: the status is logged, then any cached group
                // identifier is published and expired.
                SendProcessedEvent(e.WorkflowInstance.InstanceId.ToString());
            }
        }

        private void OnWorkflowAborted(object sender, WorkflowEventArgs e)
        {
            if (e.WorkflowInstance != null)
            {
                LogWorkflowStatusChanged(e.WorkflowInstance.InstanceId.ToString(), GetWorkflowType(e.WorkflowInstance), "Aborted");
                // An aborted instance may later be reloaded from its last persisted state and
                // complete. By then the entry has already been expired, so only one processed
                // event goes out.
                SendProcessedEvent(e.WorkflowInstance.InstanceId.ToString());
            }
        }

        /// <summary>
        /// Any exception from GetWorkflowDefinition is swallowed and ??? is returned, so building a
        /// log line never breaks event handling.
        /// </summary>
        private static string GetWorkflowType(WorkflowInstance instance)
        {
            try
            {
                // The type of the root activity returned by GetWorkflowDefinition is the workflow
                // type that was started.
                return instance.GetWorkflowDefinition().GetType().ToString();
            }
            catch (Exception)
            {
                return "???";
            }
        }

        private static void LogWorkflowStatusChanged(string instance, string workflowType, string status)
        {
            // One trace line per status change, carrying the instance id, the workflow type or
            // ???, and the status name.
            Logger.Trace(_ => _.Message("Workflow instance [{0}] which has a declaring type of [{1}] changed status to [{2}]", instance, workflowType, status));
        }
    }
}
