/*
 * Converts these export error code lookups between DTO and domain entity using ValueInjecter
 * instead of field-by-field assignment.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class InventoryLinkedExportQuasalixErrorCodeLookupDtoMapper
    {
        public static IInventoryLinkedExportQuasalixErrorCodeLookup ToDomain(
            this InventoryLinkedExportQuasalixErrorCodeLookupDto lookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IInventoryLinkedExportQuasalixErrorCodeLookup>(lookupDto.Id);
            // InjectFrom copies properties whose names and types match, so a property added to
            // both types is mapped with no change here, while a renamed one is skipped without
            // error.
            domain.InjectFrom(lookupDto);

            return domain;
        }

        public static InventoryLinkedExportQuasalixErrorCodeLookupDto ToDto(this IInventoryLinkedExportQuasalixErrorCodeLookup domain)
        {
            var dto = new InventoryLinkedExportQuasalixErrorCodeLookupDto();
            dto.InjectFrom(domain);

            return dto;
        }
    }
}
