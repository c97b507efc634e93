/*
 * Returns the NCTS fallback profiles linked to one user. The user identifier DTO becomes a domain
 * identifier and the data provider is queried by its Id. Each record is then mapped from data to
 * domain, using the lookup service, and from domain to DTO.
 */
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

using System.Data;
using System.ServiceModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation.Attributes;

namespace CYRETIX.Sequoia.NctsService
{
    public partial class NctsService : INctsService
    {
        public GetNctsFallbackProfilesAssociatedToUserResponse GetNctsFallbackProfilesAssociatedToUser(GetNctsFallbackProfilesAssociatedToUserRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get NCTS Fallback profiles associated to user."));

            var userEntityIdentifier = request.UserIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Invokeing data provider to get all NCTS Fallback profiles associated to a user matching User ID:[{0}]", userEntityIdentifier.Id));

            IList<INctsProfileFallbackData> nctsProfiles = m_DataProvider.GetNctsFallbackProfilesAssociatedToUser(userEntityIdentifier.Id);

            // A null result means no records, and the response is returned with FallbackProfiles
            // left at its default. An empty list from the provider instead yields an empty list.
            if (nctsProfiles == null)
            {
                Logger.Debug(x => x.Message("No {0} records found for user matching ID: {1}", typeof(INctsProfileFallbackData), userEntityIdentifier.Id));
                return new GetNctsFallbackProfilesAssociatedToUserResponse();
            }

            // Deferred: each record is mapped once, when ToList below enumerates it, and the
            // provider's order is kept.
            var domainObjects = nctsProfiles.Select(x => x.ToDomain(m_DomainEntitiesProvider, m_LookupService));

            return new GetNctsFallbackProfilesAssociatedToUserResponse
            {
                FallbackProfiles = domainObjects.Select(x => x.ToDto()).ToList()
            };
        }
    }
}
