/*
 * Maps tax type lookups between the service DTO and the domain entity in both directions, copying
 * the name-and-type matches with ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsTaxTypeLookupDtoMapper
    {
        public static ICdsTaxTypeLookup ToDomain(this CdsTaxTypeLookupDto dto,
                                                 IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from dto.Id before the injection copies the rest.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxTypeLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsTaxTypeLookupDto ToDto(this ICdsTaxTypeLookup domain)
        {
            var resultDto = new CdsTaxTypeLookupDto();
            // No separate Id assignment follows, so the DTO's Id is whatever InjectFrom copies.
            resultDto.InjectFrom(domain);
            return resultDto;
        }
    }
}
