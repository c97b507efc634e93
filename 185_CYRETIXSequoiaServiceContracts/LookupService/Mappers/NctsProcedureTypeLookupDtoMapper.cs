/*
 * Maps the NctsProcedureType lookup both ways via ValueInjecter, copying properties whose name and
 * type agree. The entity comes from the provider keyed by the DTO's Id and is then injected from
 * the DTO. ToDto injects into a new DTO, then sets its Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsProcedureTypeLookupDtoMapper
    {
        public static INctsProcedureTypeLookup ToDomain(this NctsProcedureTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            INctsProcedureTypeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<INctsProcedureTypeLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static NctsProcedureTypeLookupDto ToDto(this INctsProcedureTypeLookup domain)
        {
            NctsProcedureTypeLookupDto dto = new NctsProcedureTypeLookupDto();

            dto.InjectFrom(domain);

            // Explicitly copied after injection so the DTO's Id is the entity's.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
