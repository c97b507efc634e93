/*
 * Converts means of transport type lookups between dto and domain entity by explicit assignment.
 * The dto names its key MeansOfTransportTypeLookupId. That key becomes the entity Id through the
 * provider and is filled back from domain.Id in ToDto. Code, Description and ValidFrom keep their
 * names, so the two methods round-trip these four fields.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class MeansOfTransportTypeLookupDtoMapper
    {
        public static IMeansOfTransportTypeLookup ToDomain(this MeansOfTransportTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null dto throws on this id read, before the provider is asked for an entity.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IMeansOfTransportTypeLookup>(dto.MeansOfTransportTypeLookupId);
            entity.Code = dto.Code;
            entity.Description = dto.Description;
            entity.ValidFrom = dto.ValidFrom;
            return entity;
        }

        public static MeansOfTransportTypeLookupDto ToDto(this IMeansOfTransportTypeLookup domain)
        {
            // Entity properties other than these four are not carried into the dto.
            return new MeansOfTransportTypeLookupDto
                   {
                       MeansOfTransportTypeLookupId = domain.Id,
                       Code = domain.Code,
                       Description = domain.Description,
                       ValidFrom = domain.ValidFrom,
                   };
        }
    }
}
