/*
 * Maps shed lookups between DTO and domain. Both directions use ValueInjecter's same-name,
 * same-type property copy. Each direction then assigns UnLocationId explicitly, and ToDto also
 * assigns Id, so these fields do not rely on the copy.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ShedLookupDtoMapper
    {
        public static IShedLookup ToDomain(this ShedLookupDto shedLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IShedLookup>(shedLookupDto.Id);
            
            sequoiaEntity.InjectFrom(shedLookupDto);
            // Assigned after the copy, so this value wins over whatever the copy wrote or skipped
            // for UnLocationId.
            sequoiaEntity.UnLocationId = shedLookupDto.UnLocationId;
            
            return sequoiaEntity;
        }

        public static ShedLookupDto ToDto(this IShedLookup shedLookup)
        {
            var dto = new ShedLookupDto();

            dto.InjectFrom(shedLookup);

            // The same explicit assignment on the way out, placed after the copy; the line after
            // it does the same for Id.
            dto.UnLocationId = shedLookup.UnLocationId;
            dto.Id = shedLookup.Id;

            return dto;
        }
    }
}
