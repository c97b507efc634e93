/*
 * Maps a notification message's additional-information entry between DTO and domain entity. Scalar
 * properties are injected by name. The single nested AdditionalInformationResult is converted
 * through its own mapper only when it is present, so the result object and whatever it contains
 * come across in the same call.
 */
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsNotificationMessageAdditionalInformationDtoMapper
    {
        public static ICdsNotificationMessageAdditionalInformation ToDomain(this CdsNotificationMessageAdditionalInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsNotificationMessageAdditionalInformation>(dto.CdsNotificationMessageAdditionalInformationId);

            domain.InjectFrom(dto);

            // A null AdditionalInformationResult on the DTO leaves the entity's property as the
            // provider created it. Otherwise the result is built with the same provider and
            // replaces that value.
            if (dto.AdditionalInformationResult != null)
            {
                domain.AdditionalInformationResult = dto.AdditionalInformationResult.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static CdsNotificationMessageAdditionalInformationDto ToDto(this ICdsNotificationMessageAdditionalInformation domain)
        {
            var dto = new CdsNotificationMessageAdditionalInformationDto();

            dto.InjectFrom(domain);

            dto.CdsNotificationMessageAdditionalInformationId = domain.Id;

            // On the way out, a null result leaves the DTO property at its default, so a round
            // trip keeps the absence.
            if (domain.AdditionalInformationResult != null)
            {
                dto.AdditionalInformationResult = domain.AdditionalInformationResult.ToDto();
            }

            return dto;
        }
    }
}
