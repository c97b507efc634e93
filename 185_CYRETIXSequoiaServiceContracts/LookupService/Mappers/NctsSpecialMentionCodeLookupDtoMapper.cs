using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsSpecialMentionCodeLookupDtoMapper
    {
        public static INctsSpecialMentionCodeLookup ToDomain(this NctsSpecialMentionCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            INctsSpecialMentionCodeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<INctsSpecialMentionCodeLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static NctsSpecialMentionCodeLookupDto ToDto(this INctsSpecialMentionCodeLookup domain)
        {
            NctsSpecialMentionCodeLookupDto dto = new NctsSpecialMentionCodeLookupDto();

            dto.InjectFrom(domain);

            // Assigned after InjectFrom so the DTO's Id equals the entity's Id.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
