/*
 * Fetches Quanebex inventory summaries from a remote service and maps them to domain objects. The
 * query and the last retrieved key are packed into a request. The request is sent through a
 * service client resolved from the container on each call. Every returned DTO is then mapped with
 * the domain entities provider.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.ServiceFacades
{
    public class QuanebexInventoryServiceFacade : IQuanebexInventoryServiceFacade
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;

        public QuanebexInventoryServiceFacade(IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// The query must be a SequoiaQuery instance, since the cast to it throws otherwise.
        /// lastRetrievedKey is passed through unchanged as the request Key. The list is built with
        /// ToList, so it is fully mapped before it is returned.
        /// </summary>
        public IList<IQuanebexInventorySummary> GetQuanebexInventories(ISequoiaQuery query, string lastRetrievedKey)
        {
            // Get Inventory Service
            var quanebexClient = m_UnityContainer.Resolve<IQuanebexServiceClient>();

            // Build Request
            var request = new GetQuanebexInventorySummaryRequest
                              {
                                  SequoiaQueryDto = SequoiaQueryDtoMapper.ToDto((SequoiaQuery)query),
                                  Key = lastRetrievedKey
                              };
            
            // Execute Request
            var response = quanebexClient.GetQuanebexInventories(request);

            // Map DtoResponse back to Domain
            return (response.QuanebexInventorySummaryList).Select(dto => dto.ToDomain(m_DomainEntitiesProvider)).ToList();
        }
    }
}
