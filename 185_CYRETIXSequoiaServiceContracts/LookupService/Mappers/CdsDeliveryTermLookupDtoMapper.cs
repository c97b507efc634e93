/*
 * Translates delivery term lookups both ways between the contract DTO and the domain entity.
 * ValueInjecter copies the values wherever a property's name and type agree.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsDeliveryTermLookupDtoMapper
    {
        public static ICdsDeliveryTermLookup ToDomain(this CdsDeliveryTermLookupDto dto,
                                                      IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider keyed by the DTO's Id, and only then are the
            // matching values copied onto it.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeliveryTermLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsDeliveryTermLookupDto ToDto(this ICdsDeliveryTermLookup domain)
        {
            var resultDto = new CdsDeliveryTermLookupDto();
            resultDto.InjectFrom(domain);
            // Copied after InjectFrom, so the domain's Id is what the DTO finally holds.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
