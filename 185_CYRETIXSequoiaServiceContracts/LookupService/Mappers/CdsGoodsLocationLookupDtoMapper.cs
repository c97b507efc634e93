/*
 * Converts goods location lookups between the contract DTO and the domain entity, with
 * ValueInjecter copying the properties that share a name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsGoodsLocationLookupDtoMapper
    {
        public static ICdsGoodsLocationLookup ToDomain(this CdsGoodsLocationLookupDto dto,
                                                       IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from the DTO's Id, then the matching values are
            // copied across.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsGoodsLocationLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsGoodsLocationLookupDto ToDto(this ICdsGoodsLocationLookup domain)
        {
            var resultDto = new CdsGoodsLocationLookupDto();
            resultDto.InjectFrom(domain);
            // No explicit Id step follows, so the DTO's Id comes only from what InjectFrom copies.
            return resultDto;
        }
    }
}
