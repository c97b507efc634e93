/*
 * Converts method of payment lookups both ways between the service DTO and the domain entity,
 * relying on ValueInjecter to copy the properties that agree in name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsMethodOfPaymentLookupDtoMapper
    {
        public static ICdsMethodOfPaymentLookup ToDomain(this CdsMethodOfPaymentLookupDto dto,
                                                         IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created through the provider from dto.Id, and a null DTO throws at
            // this point.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsMethodOfPaymentLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsMethodOfPaymentLookupDto ToDto(this ICdsMethodOfPaymentLookup domain)
        {
            var resultDto = new CdsMethodOfPaymentLookupDto();
            // The DTO receives only the injected values, since no separate Id assignment follows.
            resultDto.InjectFrom(domain);
            return resultDto;
        }
    }
}
