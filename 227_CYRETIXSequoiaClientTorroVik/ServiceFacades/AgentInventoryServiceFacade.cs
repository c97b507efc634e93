// Written for the build: the agent inventory service facade TorroVikModule registers for IAgentInventoryServiceFacade and the
// find page (FindAgentInventoryPresenter) reads its pages of results from; no file of the commit declares it. It is the ERTS
// module's QuanebexInventoryServiceFacade for the agent inventory: the query goes to the agent inventory service as a DTO with
// the last key read, and the summaries come back as domain entities.
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.ServiceFacades
{
    public class AgentInventoryServiceFacade : IAgentInventoryServiceFacade
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;

        public AgentInventoryServiceFacade(IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
        }

        public IList<IAgentInventorySummary> GetAgentInventories(ISequoiaQuery query, string lastRetrievedKey)
        {
            var agentInventoryClient = m_UnityContainer.Resolve<IAgentInventoryServiceClient>();

            var request = new GetAgentInventorySummaryRequest
                              {
                                  SequoiaQueryDto = SequoiaQueryDtoMapper.ToDto((SequoiaQuery)query),
                                  Key = lastRetrievedKey
                              };

            var response = agentInventoryClient.GetAgentInventories(request);

            return response.AgentInventorySummaryList.Select(dto => dto.ToDomain(m_DomainEntitiesProvider)).ToList();
        }
    }
}
