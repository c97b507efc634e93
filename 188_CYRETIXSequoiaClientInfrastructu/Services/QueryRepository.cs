/*
 * Returns query definitions by identifier, building each one from its stored business object on
 * first request and caching it for the life of the repository instance. On a cache miss it
 * resolves the persistence controller service from the Unity container, fetches definitions by
 * name and requires exactly one match. The stored definition is then copied into domain entities
 * made by the domain entities provider. The copy holds the definition name and, for each linked
 * repository, its field name, display name and operator names.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Server.Client;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using QueryDefinition = CYRETIX.Sequoia.BusinessObjectModel.QueryDefinition;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Naive implementation of a repository of queries
    /// </summary>
    public class QueryRepository : CYRETIX.Sequoia.Client.Interface.Services.IQueryRepository
    {
        /// <summary>
        /// Cache keyed by identifier; only successful lookups are stored, so an identifier that
        /// failed is queried again on the next call.
        /// </summary>
        private readonly Dictionary<string, IQueryDefinition> m_QueryDefinitions;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public QueryRepository(IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
	        m_DomainEntitiesProvider = domainEntitiesProvider;
            m_QueryDefinitions = new Dictionary<string, IQueryDefinition>();
        }

        public IQueryDefinition GetQueryDefinition(string queryDefinitionIdentifier)
        {
            IQueryDefinition result;
            // A null identifier makes the dictionary throw ArgumentNullException before any fetch.
            if (m_QueryDefinitions.TryGetValue(queryDefinitionIdentifier, out result))
            {
                return result;
            }

            // A new persistence controller is created for each cache miss.
            var persistence = m_UnityContainer.Resolve<IPersistenceControllerService>().CreatePersistenceController();

            var entityQuery = QueryDefinitionQueries.GetQueryDefinitionByName(queryDefinitionIdentifier);
            var queryDefinitions = persistence.FetchEntities<QueryDefinition>(entityQuery);
            // Zero matches and several matches both throw; for example, two rows with the same
            // name give a count of 2, an InvalidOperationException, and nothing cached.
            if (queryDefinitions == null || queryDefinitions.Count != 1)
            {
                throw new InvalidOperationException(string.Format("No query defintions exist matching identifier '{0}'", queryDefinitionIdentifier));
            }

            var queryDefinition = queryDefinitions[0];
            result = GetDomainRepresentation(queryDefinition, m_DomainEntitiesProvider);

            // Cache the query definitions for future use
            m_QueryDefinitions.Add(queryDefinitionIdentifier, result);

            return result;
        }

        private IQueryDefinition GetDomainRepresentation(QueryDefinition queryDefinitionBusinessObject, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<IQueryDefinition>();
            result.DefinitionName = queryDefinitionBusinessObject.DefinitionName;
            // Each link record yields one domain query repository; its field name comes from the
            // link, while its display name and operators come from the referenced repository.
            foreach (var queryRepository in queryDefinitionBusinessObject.QueryDefinitionQueryRepositories)
            {
                var newQueryRepository = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Query.IQueryRepository>();
                newQueryRepository.FieldName = queryRepository.FieldName;
                var boRepository = queryRepository.QueryRepository;
                newQueryRepository.DisplayName = boRepository.DisplayName;
                foreach (var repositoryQueryOperator in boRepository.QueryRepositoryQueryOperators)
                {
                    // Operator names are appended in the order the referenced repository lists its
                    // operators.
                    newQueryRepository.QueryOperatorNames.Add(repositoryQueryOperator.QueryOperator.OperatorName);
                }

                result.QueryRepositories.Add(newQueryRepository);
            }

            return result;
        }
    }
}
