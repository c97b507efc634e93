/*
 * Maps the FecInstruction lookup in both directions through ValueInjecter property copying by
 * matching name and type. The DTO's Id keys the entity the provider creates before injection. In
 * the other direction a new DTO is injected from the entity and its Id then set from the entity's
 * Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class FecInstructionLookupDtoMapper
    {
        public static IFecInstructionLookup ToDomain(this FecInstructionLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IFecInstructionLookup domain = domainEntitiesProvider.CreateSequoiaEntity<IFecInstructionLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static FecInstructionLookupDto ToDto(this IFecInstructionLookup domain)
        {
            FecInstructionLookupDto dto = new FecInstructionLookupDto();

            dto.InjectFrom(domain);

            // Runs after InjectFrom, so the entity's Id is what the DTO ends up holding.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
