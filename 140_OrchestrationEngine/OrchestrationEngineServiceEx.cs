/*
 * Exposes a WCF operation that starts a server-side process for one business entity. The request's
 * entity identifier DTO is mapped to a domain identifier, and that identifier is turned into a
 * business object summary. The summary is then passed, with the process URI, client and user, to
 * an orchestration engine client obtained once at construction. Any failure is logged with the
 * request's debug text and sent back to the caller as a fault.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.ServiceContracts;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    /// <summary>
    /// A single instance serves every call, so the injected provider, the summary factory and the
    /// client are shared by all requests. The gateway host depends on this mode because it hands
    /// ServiceHost an already resolved instance.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class OrchestrationEngineServiceEx : IOrchestrationEngineServiceEx
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IBusinessObjectSummaryFactory m_BusinessObjectSummaryFactory;
        private IOrchestrationEngineServiceClient m_OrchestrationEngineServiceClient;

        public OrchestrationEngineServiceEx(IDomainEntitiesProvider domainEntitiesProvider, IBusinessObjectSummaryFactory businessObjectSummaryFactory, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_BusinessObjectSummaryFactory = businessObjectSummaryFactory;
            // The client is fetched from the factory once here and reused for every request.
            m_OrchestrationEngineServiceClient = serviceClientFactory.GetServiceClient<IOrchestrationEngineServiceClient>();
        }
        
        [OperationBehavior]
        public void InvokeServerProcess(InvokeServerProcessRequest request)
        {
            try
            {
                // The domain entities provider is needed to map the identifier DTO onto its domain
                // identifier.
                IEntityIdentifier identifier = EntityIdentifierDtoMapper.ToDomain(request.EntityIdentifier, m_DomainEntitiesProvider);
                var businessObjectSummary = m_BusinessObjectSummaryFactory.GetBusinessObjectSummary(identifier);
                var processToStart = new ProcessUri(request.ProcesstoInvoke);
                m_OrchestrationEngineServiceClient.StartProcessWithBusinessObjectSummary(businessObjectSummary, processToStart, request.Client, request.UserId);
            }
            catch (Exception ex)
            {
                var message = string.Format(CultureInfo.InvariantCulture, "Unexpected exception during InvokeServerProcess:[{0}]", request.ToDebugString());
                Logger.Error(message, ex);
                // The request's debug text goes into both the log and the fault. The WCF caller
                // receives a fault that carries the original exception as its detail and this
                // message as its reason.
                throw new FaultException<Exception>(ex, message);
            }
        }
        
    }
}
