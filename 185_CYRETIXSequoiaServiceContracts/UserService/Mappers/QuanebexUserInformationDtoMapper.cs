/*
 * Converts Quanebex user information between its DTO and IQuanebexUserInformation; the DTO's flat
 * UserName lives on a nested IUserInformation on the domain side, so each direction builds or
 * reads that nested entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class QuanebexUserInformationDtoMapper
    {
        public static IQuanebexUserInformation ToDomain(this QuanebexUserInformationDto quanebexUserDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IQuanebexUserInformation lQuanebexUserInformation = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexUserInformation>(quanebexUserDto.UserId);
            lQuanebexUserInformation.InjectFrom(quanebexUserDto);
            lQuanebexUserInformation.Id = quanebexUserDto.UserId;
            // The nested user information shares the same UserId and receives only UserName; its
            // other fields are left as the provider creates them.
            IUserInformation userInformation = domainEntitiesProvider.CreateSequoiaEntity<IUserInformation>(quanebexUserDto.UserId);
            userInformation.UserName = quanebexUserDto.UserName;
            lQuanebexUserInformation.UserInformation = userInformation;
            return lQuanebexUserInformation;
        }

		public static QuanebexUserInformationDto ToDto(this IQuanebexUserInformation quanebexUserInformation)
		{
			QuanebexUserInformationDto lQuanebexUserInformationDto = new QuanebexUserInformationDto();
			lQuanebexUserInformationDto.InjectFrom(quanebexUserInformation);
			lQuanebexUserInformationDto.UserId = quanebexUserInformation.Id;
			// Reads through UserInformation, which must be set; a null one throws
			// NullReferenceException.
			lQuanebexUserInformationDto.UserName = quanebexUserInformation.UserInformation.UserName;
			return lQuanebexUserInformationDto;
		}
    }
}
