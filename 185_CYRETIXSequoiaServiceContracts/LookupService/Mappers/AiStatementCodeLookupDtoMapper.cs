/*
 * Converts AI statement code lookups between the domain interface and its DTO in both directions,
 * using ValueInjecter to copy properties that share a name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class AiStatementCodeLookupDtoMapper
    {
        public static AiStatementCodeLookupDto ToDto(this IAiStatementCodeLookup domain)
        {
            // Fills a fresh DTO by injection alone, so the Id reaches the DTO only if the property
            // matching copies it.
            var ret = new AiStatementCodeLookupDto();
            ret.InjectFrom(domain);
            return ret;
        }

        public static IAiStatementCodeLookup ToDomain(this AiStatementCodeLookupDto aiStatementCodeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from the DTO's Id before any copying. A null DTO
            // therefore throws on this Id read.
            var aiStatementCodeLookup = domainEntitiesProvider.CreateSequoiaEntity<IAiStatementCodeLookup>(aiStatementCodeLookupDto.Id);
            aiStatementCodeLookup.InjectFrom(aiStatementCodeLookupDto);
            return aiStatementCodeLookup;
        }
    }
}
