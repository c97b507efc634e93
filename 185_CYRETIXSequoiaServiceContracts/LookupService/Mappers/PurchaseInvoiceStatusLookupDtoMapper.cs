/*
 * Maps purchase invoice status lookups between service DTO and domain entity, creating the entity
 * through the entities provider and copying same-named, same-typed properties with ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class PurchaseInvoiceStatusLookupDtoMapper
    {
        public static IPurchaseInvoiceStatusLookup ToDomain(this PurchaseInvoiceStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created from dto.Id first; the injection then overwrites the entity's matching
            // properties with the DTO's values.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IPurchaseInvoiceStatusLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static PurchaseInvoiceStatusLookupDto ToDto(this IPurchaseInvoiceStatusLookup domain)
        {
            var dto = new PurchaseInvoiceStatusLookupDto();
            dto.InjectFrom(domain);
            // Runs after InjectFrom, so this Id is the final value on the DTO.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
