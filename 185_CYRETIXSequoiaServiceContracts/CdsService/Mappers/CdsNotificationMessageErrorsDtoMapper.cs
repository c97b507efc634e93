/*
 * Maps notification message errors between DTO and domain entity. It injects the scalar
 * properties, then fills two collections. AdditionalInformationGroups go through the group mapper,
 * while Results go through this class's own methods, so nested error results are converted
 * recursively. The recursion goes as deep as the nesting in the data.
 */
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsNotificationMessageErrorsDtoMapper
    {
        public static ICdsNotificationMessageErrors ToDomain(this CdsNotificationMessageErrorsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsNotificationMessageErrors>(dto.CdsNotificationMessageErrorsId);

            domain.InjectFrom(dto);

            // Each group is converted with the same provider and appended in order. A null list
            // adds nothing.
            if (dto.AdditionalInformationGroups != null)
            {
                foreach (var item in dto.AdditionalInformationGroups)
                {
                    domain.AdditionalInformationGroups.Add(item.ToDomain(domainEntitiesProvider));
                }                
            }

            if (dto.Results != null)
            {
                foreach(var item in dto.Results)
                {
                    domain.Results.Add(ToDomain(item, domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static CdsNotificationMessageErrorsDto ToDto(this ICdsNotificationMessageErrors domain)
        {
            var dto = new CdsNotificationMessageErrorsDto();

            dto.InjectFrom(domain);

            dto.CdsNotificationMessageErrorsId = domain.Id;

            if (domain.AdditionalInformationGroups != null && domain.AdditionalInformationGroups.Any())
            {
                foreach (var item in domain.AdditionalInformationGroups)
                {
                    dto.AdditionalInformationGroups.Add(item.ToDto());
                }
            }

            // Both collections are skipped when null or empty. Otherwise each item is converted
            // and appended to the lists the new DTO created.
            if (domain.Results != null && domain.Results.Any())
            {
                foreach (var item in domain.Results)
                {
                    dto.Results.Add(ToDto(item));
                }
            }

            return dto;
        }
    }
}
