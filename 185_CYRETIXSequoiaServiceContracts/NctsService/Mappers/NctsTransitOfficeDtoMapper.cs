/*
 * Converts a transit office between DTO and domain entity using only InjectFrom's by-name copy and
 * the key. The DTO's NctsTransitOfficeId seeds the provider-created entity, and on the way back
 * the entity's Id is cast to Guid into that field.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class NctsTransitOfficeDtoMapper
    {
        public static INctsTransitOffice ToDomain(this NctsTransitOfficeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsTransitOffice>(dto.NctsTransitOfficeId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static NctsTransitOfficeDto ToDto(this INctsTransitOffice domain)
        {
            var dto = new NctsTransitOfficeDto();
            dto.InjectFrom(domain);
            dto.NctsTransitOfficeId = (System.Guid)domain.Id;
            return dto;
        }
    }
}
