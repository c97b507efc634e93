using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5ContactPersonHeliosDtoMapper
	{
		public static Ncts5ContactPersonHeliosDto ToHeliosContract( this ICtcContactPerson domainObject )
		{
			if ( domainObject == null )
			{
				return null;
			}

			return new Ncts5ContactPersonHeliosDto
			{
				ContactName = domainObject.ContactName,
				ContactPhoneNumber = domainObject.ContactPhoneNumber,
				ContactEmail = domainObject.ContactEmail
			};
		}

		public static ICtcContactPerson ToDomain( this Ncts5ContactPersonHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			// The entity is created before the null check, so the provider is dereferenced even
			// when the DTO is null.
			ICtcContactPerson domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
			if ( publicDto == null )
			{
				return domainObject;
			}

			domainObject.ContactName = publicDto.ContactName;
			domainObject.ContactPhoneNumber = publicDto.ContactPhoneNumber;
			domainObject.ContactEmail = publicDto.ContactEmail;

			return domainObject;
		}
	}
}
