/*
 * Creates a product code lookup domain entity from its DTO; the reverse mapping is not defined
 * here.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ProductCodeLookupDtoMapper
    {
        public static IProductCodeLookup ToDomain(this ProductCodeLookupDto productCodeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity keyed by the DTO's Id. Injection next copies
            // same-named, same-typed DTO properties over it, so they win over provider-set values.
            var productCodeLookup = domainEntitiesProvider.CreateSequoiaEntity<IProductCodeLookup>(productCodeLookupDto.Id);
            productCodeLookup.InjectFrom(productCodeLookupDto);
            return productCodeLookup;
        }
    }
}
