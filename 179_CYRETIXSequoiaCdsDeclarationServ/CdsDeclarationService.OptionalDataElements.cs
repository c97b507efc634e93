/*
 * Answers an optional-data-elements request by resolving the regime, fetching its optional
 * elements from the data provider, rebuilding each row as a domain entity and returning them as
 * DTOs.
 */
namespace CYRETIX.Sequoia.CdsDeclarationService
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;

    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

    using Omu.ValueInjecter;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        public GetOptionalDataElementsResponse GetOptionalDataElements(GetOptionalDataElementsRequest request)
        {
            // The regime is converted to a domain entity first because both the debug message and
            // the query use its code, description and Id.
            var regime = request.Regime.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Request received to GetOptionalDataElements for Regime [{0}]-[{1}]", regime.Code, regime.Description)));
            var result = m_DataProvider.GetOptionalDataElements(regime.Id);

            return new GetOptionalDataElementsResponse
            {
                DataElements = result.Select(data =>
                {
                    // Each row gets a new domain entity created for its DeclarationDataElementId.
                    var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationDataElement>(data.DeclarationDataElementId);
                    entity.InjectFrom(data);
                    // Set after InjectFrom, which copies same-named properties, so the row's
                    // DeclarationDataElementId is what ends up as the entity's Id.
                    entity.Id = data.DeclarationDataElementId;
                    return entity;
                })
                                            .Select(domain =>
                                            {
                                                // ToList runs both projections before the response
                                                // is built, so the returned list is not deferred.
                                                return domain.ToDto();
                                            })
                                            .ToList()
            };
        }  
    }
}
