/*
 * Converts user information between UserInformationDto and IUserInformation by injecting matching
 * properties, mapping UserId to Id, and converting each entry of the RoleInformation collection
 * through its own mapper.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class UserInformationDtoMapper
    {
        public static IUserInformation ToDomain(this UserInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var lDomain = domainEntitiesProvider.CreateSequoiaEntity<IUserInformation>(dto.UserId);
            lDomain.InjectFrom(dto);
            // A null RoleInformation adds nothing; otherwise each role is appended, so roles
            // already on the entity are kept and two identical roles give two entries.
            if (dto.RoleInformation != null)
            {
                foreach (var role in dto.RoleInformation)
                {
                    lDomain.RoleInformation.Add(role.ToDomain(domainEntitiesProvider));
                }
            }
            return lDomain;
        }

        public static UserInformationDto ToDto(this IUserInformation domainObject)
        {
            var lDto = new UserInformationDto();
            lDto.InjectFrom(domainObject);
            lDto.UserId = domainObject.Id;
            if (domainObject.RoleInformation != null)
            {
                foreach (var role in domainObject.RoleInformation)
                {
                    // Add is called straight away on the new DTO, so its RoleInformation must
                    // already exist once the DTO is constructed.
                    lDto.RoleInformation.Add(role.ToDto());
                }
            }
            return lDto;
        }
    }
}
