using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsMessageNotificationAdditionalInformationResultDtoMapper
    {
        public static ICdsMessageNotificationAdditionalInformationResult ToDomain(this CdsMessageNotificationAdditionalInformationResultDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsMessageNotificationAdditionalInformationResult>(dto.CdsMessageNotificationAdditionalInformationResultId);

            domain.InjectFrom(dto);

            // A missing Result leaves the entity's property as the provider created it. A present
            // one is converted with the same provider.
            if (dto.Result != null)
            {
                domain.Result = dto.Result.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static CdsMessageNotificationAdditionalInformationResultDto ToDto(this ICdsMessageNotificationAdditionalInformationResult domain)
        {
            var dto = new CdsMessageNotificationAdditionalInformationResultDto();

            dto.InjectFrom(domain);

            dto.CdsMessageNotificationAdditionalInformationResultId = domain.Id;

            if (domain.Result != null)
            {
                // Converted only when present, so a null Result stays null on the DTO.
                dto.Result = domain.Result.ToDto();
            }

            return dto;
        }
    }
}
