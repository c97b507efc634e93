/*
 * Maps a valuation method between DTO and domain entity in both directions, copying same-named
 * properties with ValueInjecter and moving the id explicitly in each direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsValuationMethodDtoMapper
    {
        public static ICdsValuationMethod ToDomain(this CdsValuationMethodDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider, not a constructor, creates the entity, keyed by the DTO's id, since
            // only the interface is known here.
            var target = domainEntitiesProvider.CreateSequoiaEntity<ICdsValuationMethod>(dto.CdsValuationMethodId);
            target.InjectFrom(dto);
            return target;
        }

        public static CdsValuationMethodDto ToDto(this ICdsValuationMethod domain)
        {
            var target = new CdsValuationMethodDto();
            target.InjectFrom(domain);

            // Injection maps the internal Id of the entities, this is not the required setInternal.CdsValuationMethod.Id - map manually. 
            target.CdsValuationMethodId = domain.Id;
            return target;
        }
    }
}
