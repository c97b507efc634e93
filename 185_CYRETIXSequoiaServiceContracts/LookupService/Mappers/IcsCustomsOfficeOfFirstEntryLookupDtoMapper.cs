/*
 * Maps customs office of first entry lookups between DTO and domain entity; the values carried are
 * a reference number, a name and ValidFrom, copied in both directions along with the id.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsCustomsOfficeOfFirstEntryLookupDtoMapper
    {
        public static IIcsCustomsOfficeOfFirstEntryLookup ToDomain(this IcsCustomsOfficeOfFirstEntryLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created by the provider under the DTO's id; the three values below are
            // assigned as they are, so null strings pass through unchanged.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsCustomsOfficeOfFirstEntryLookup>(dto.IcsCustomsOfficeOfFirstEntryLookupId);

            domain.ReferenceNumber = dto.ReferenceNumber;
            domain.Name = dto.Name;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static IcsCustomsOfficeOfFirstEntryLookupDto ToDto(this IIcsCustomsOfficeOfFirstEntryLookup domain)
        {
            return new IcsCustomsOfficeOfFirstEntryLookupDto
            {
                IcsCustomsOfficeOfFirstEntryLookupId = domain.Id,
                ReferenceNumber = domain.ReferenceNumber,
                Name = domain.Name,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
