using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsAiStatementCodeLookupDtoMapper
    {
        public static ICdsAiStatementCodeLookup ToDomain(this CdsAiStatementCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsAiStatementCodeLookup>(dto.Id);
            domain.InjectFrom(dto);

            return domain;
        }

        public static CdsAiStatementCodeLookupDto ToDto(this ICdsAiStatementCodeLookup domain)
        {
            var dto = new CdsAiStatementCodeLookupDto();
            // Nothing is assigned after this, so the DTO's Id and every other value come only from
            // what injection can match by name and type.
            dto.InjectFrom(domain);

            return dto;
        }
    }
}
