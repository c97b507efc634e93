/*
 * Converts user role information between UserRoleInformationDto and IUserRoleInformation purely by
 * ValueInjecter's name and type matching, with no id handling in either direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class UserRoleInformationDtoMapper
    {
        public static IUserRoleInformation ToDomain(this UserRoleInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No id is passed because the DTO carries none; any property that the domain names
            // differently is not copied.
            var lDomain = domainEntitiesProvider.CreateSequoiaEntity<IUserRoleInformation>();
            lDomain.InjectFrom(dto);
            return lDomain;
        }

        public static UserRoleInformationDto ToDto(this IUserRoleInformation domainObject)
        {
            var lDto = new UserRoleInformationDto();
            lDto.InjectFrom(domainObject);
            return lDto;
        }
    }
}
