/*
 * Converts NCTS declaration special mentions between the service DTO and the domain entity in both
 * directions, copying matching properties with ValueInjecter and converting the nested export
 * country through the lookup mappers.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class NctsDeclarationSpecialMentionDtoMapper
    {
        public static INctsDeclarationSpecialMention ToDomain(this NctsDeclarationSpecialMentionDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity with its identity taken from
            // NctsDeclarationSpecialMentionId, and InjectFrom then fills in the other matching
            // properties.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationSpecialMention>(dto.NctsDeclarationSpecialMentionId);
            domain.InjectFrom(dto);
            // A null export country is skipped, so the entity keeps whatever InjectFrom left
            // there.
            if (dto.ExportFromCountry != null)
            {
                domain.ExportFromCountry = dto.ExportFromCountry.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static NctsDeclarationSpecialMentionDto ToDto(this INctsDeclarationSpecialMention domain)
        {
            var dto = new NctsDeclarationSpecialMentionDto();
            dto.InjectFrom(domain);
            // Id is cast to Guid after injection, so the DTO always ends up with the entity's key,
            // and the cast throws if Id holds no Guid.
            dto.NctsDeclarationSpecialMentionId = (System.Guid)domain.Id;
            if (domain.ExportFromCountry != null)
            {
                dto.ExportFromCountry = domain.ExportFromCountry.ToDto();
            }
            return dto;
        }
    }
}
