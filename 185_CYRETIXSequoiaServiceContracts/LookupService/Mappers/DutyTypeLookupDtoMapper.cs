/*
 * Turns a duty type DTO into a domain lookup. The provider creates the entity first, from the
 * DTO's Id, and the same-name, same-type property copy then fills it; properties without such a
 * match are left as the provider set them.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class DutyTypeLookupDtoMapper
    {
        public static IDutyTypeLookup ToDomain(this DutyTypeLookupDto dutyTypeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IDutyTypeLookup>(dutyTypeLookupDto.Id);

            sequoiaEntity.InjectFrom(dutyTypeLookupDto);

            return sequoiaEntity;
        }
    }
}
