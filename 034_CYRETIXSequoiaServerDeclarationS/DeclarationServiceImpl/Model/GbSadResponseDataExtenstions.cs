/*
 * Converts a top-level response data record into a domain entity. It creates the entity for
 * GbSadResponseId, copies same-name, same-type properties with ValueInjecter, and converts the
 * nested acceptance response only when it is present, which in turn converts its tax-line and item
 * responses.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbSadResponseDataExtensions
    {
        public static IGbSadResponse ToDomain(this IGbSadResponseData sadResponseData,
                                            IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IGbSadResponse>(sadResponseData.GbSadResponseId);

            domainObject.InjectFrom(sadResponseData);

            // A null acceptance response leaves the domain property as created and injected.
            if (sadResponseData.SadAcceptanceResponse != null)
            {
                domainObject.SadAcceptanceResponse = sadResponseData.SadAcceptanceResponse.ToDomain(domainEntitiesProvider, lookupService);
            }


            return domainObject;
        }

    }

}
