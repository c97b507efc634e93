/*
 * Maps a CDS error between DTO and domain entity. Scalar properties are injected by name. The
 * AdditionalInformation children are converted one by one with their own mapper extensions, so
 * each direction returns a full error with its details.
 */
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsErrorDtoMapper
    {
        public static ICdsError ToDomain(this CdsErrorDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsError>(dto.CdsErrorId);

            domain.InjectFrom(dto);

            // Children are appended to the collection the provider-created entity already holds. A
            // null DTO list adds none, and each item is converted with the same provider.
            if (dto.AdditionalInformation != null)
            {
                foreach (var item in dto.AdditionalInformation)
                {
                    domain.AdditionalInformation.Add(item.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static CdsErrorDto ToDto(this ICdsError domain)
        {
            var dto = new CdsErrorDto();

            dto.InjectFrom(domain);

            // The key is assigned after injection because its name differs from Id.
            dto.CdsErrorId = domain.Id;

            // A null or empty domain list leaves the new DTO's list untouched. Otherwise the items
            // are converted and appended in order.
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
