/*
 * Converts organisations between OrganisationDto and IOrganisation: OrganisationId is carried to
 * and from Id by hand, and the remaining fields are left to ValueInjecter's name and type
 * matching.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class OrganisationDtoMapper
    {
        public static IOrganisation ToDomain(this OrganisationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IOrganisation organisation = domainEntitiesProvider.CreateSequoiaEntity<IOrganisation>(dto.OrganisationId);
            organisation.InjectFrom(dto);
            return organisation;
        }

        public static OrganisationDto ToDto(this IOrganisation domain)
        {
            var dto = new OrganisationDto();
            dto.InjectFrom(domain);
            // Set after injection because no DTO property is named Id; without this line the id
            // would stay Guid.Empty.
            dto.OrganisationId = domain.Id;
            return dto;
        }
    }
}
