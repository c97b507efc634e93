/*
 * Maps a group of notification additional information between DTO and domain entity. Scalar
 * properties are injected. The group's AdditionalInformation collection is copied item by item
 * through the entry mapper, and each entry in turn converts its own nested result. One call on a
 * group therefore converts the group, its entries and their results.
 */
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsNotificationMessageAdditionalInformationGroupDtoMapper
    {
        public static ICdsNotificationMessageAdditionalInformationGroup ToDomain(this CdsNotificationMessageAdditionalInformationGroupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsNotificationMessageAdditionalInformationGroup>(dto.CdsNotificationMessageAdditionalInformationGroupId);

            domain.InjectFrom(dto);

            // Entries are appended to the entity's existing collection in DTO order. A null DTO
            // list leaves the collection as the provider made it, for example empty if that is how
            // it started.
            if (dto.AdditionalInformation != null)
            {
                foreach (var item in dto.AdditionalInformation)
                {
                    domain.AdditionalInformation.Add(item.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static CdsNotificationMessageAdditionalInformationGroupDto ToDto(this ICdsNotificationMessageAdditionalInformationGroup domain)
        {
            var dto = new CdsNotificationMessageAdditionalInformationGroupDto();

            dto.InjectFrom(domain);

            dto.CdsNotificationMessageAdditionalInformationGroupId = domain.Id;

            // When the domain list is null or empty, the DTO's list stays as constructed.
            // Otherwise one converted entry is appended for each domain entry.
            if (domain.AdditionalInformation != null && domain.AdditionalInformation.Any())
            {
                foreach (var item in domain.AdditionalInformation)
                {
                    dto.AdditionalInformation.Add(item.ToDto());
                }
            }

            return dto;
        }
    }
}
