using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsErrorAdditionalInformationDtoMapper
    {
        public static ICdsErrorAdditionalInformation ToDomain(this CdsErrorAdditionalInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsErrorAdditionalInformation>(dto.CdsErrorAdditionalInformationId);

            domain.InjectFrom(dto);

            return domain;
        }

        public static CdsErrorAdditionalInformationDto ToDto(this ICdsErrorAdditionalInformation domain)
        {
            var dto = new CdsErrorAdditionalInformationDto();

            dto.InjectFrom(domain);

            // This assignment comes last, so the key always equals domain.Id, even if injection
            // wrote something into it.
            dto.CdsErrorAdditionalInformationId = domain.Id;

            return dto;
        }
    }
}
