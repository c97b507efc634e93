/*
 * Builds a domain duty rate lookup from its DTO. The entities provider creates an entity from the
 * DTO's Id, then ValueInjecter copies every property whose name and type match; any other property
 * keeps the value the provider gave it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class DutyRateLookupDtoMapper
    {
        public static IDutyRateLookup ToDomain(this DutyRateLookupDto dutyRateLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IDutyRateLookup>(dutyRateLookupDto.Id);

            sequoiaEntity.InjectFrom(dutyRateLookupDto);

            return sequoiaEntity;
        }
    }
}
