using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbItemResponseDataExtenstions
    {
        public static IGbItemResponse ToDomain(this IGbItemResponseData itemResponseData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            IGbItemResponse itemResponse = domainEntitiesProvider.CreateSequoiaEntity<IGbItemResponse>(itemResponseData.ItemResponseId);

            itemResponse.InjectFrom(itemResponseData);

            // A null tax line collection skips creating the list, so TaxlineResponses keeps its
            // prior value; an empty collection gives an empty list.
            if (itemResponseData.TaxlineResponses != null)
            {
                itemResponse.TaxlineResponses = new System.Collections.Generic.List<IGbTaxlineResponse>();
                foreach (var taxlineResponseData in itemResponseData.TaxlineResponses)
                {
                    itemResponse.TaxlineResponses.Add(taxlineResponseData.ToDomain(domainEntitiesProvider, lookupService));
                }
            }

            return itemResponse;
        }
    }
}
