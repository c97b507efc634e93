/*
 * Translates transport charges method of payment lookups between DTO and domain entity with a pair
 * of extension methods, one per direction, over the same four values.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsTransportChargesMethodOfPaymentLookupDtoMapper
    {
        public static IIcsTransportChargesMethodOfPaymentLookup ToDomain(this IcsTransportChargesMethodOfPaymentLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity from the DTO's id; afterwards only Code, Description
            // and ValidFrom are copied, and any other entity property keeps what the provider set.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsTransportChargesMethodOfPaymentLookup>(dto.IcsTransportChargesMethodOfPaymentLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static IcsTransportChargesMethodOfPaymentLookupDto ToDto(this IIcsTransportChargesMethodOfPaymentLookup domain)
        {
            return new IcsTransportChargesMethodOfPaymentLookupDto
            {
                IcsTransportChargesMethodOfPaymentLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
