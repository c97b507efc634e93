using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsPartyHeliosDtoMapper
	{
		public static IcsPartyHeliosDto ToHeliosContract(this IIcsParty domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}

			// Fields are copied without trimming, validation or defaults, so null and empty values
			// pass through unchanged.
			var publicDto = new IcsPartyHeliosDto
			{
				Name = domainObject.Name,
				IdentificationNumber = domainObject.IdentificationNumber,
				TypeOfPerson = domainObject.TypeOfPerson,
				City = domainObject.City,
				Country = domainObject.Country,
				SubDivision = domainObject.SubDivision,
				Street = domainObject.Street,
				PostCode = domainObject.PostCode,
				StreetAdditionalLine = domainObject.StreetAdditionalLine,
				Number = domainObject.Number,
				PoBox = domainObject.PoBox,
				ShortCode = domainObject.ShortCode,
				Communication = domainObject.Communication.ToHeliosContract()
			};

			return publicDto;
		}

		public static IIcsParty ToDomain(this IcsPartyHeliosDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();
			domainObject.Name = publicDto.Name;
			domainObject.IdentificationNumber = publicDto.IdentificationNumber;
			domainObject.TypeOfPerson = publicDto.TypeOfPerson;
			domainObject.City = publicDto.City;
			domainObject.Country = publicDto.Country;
			domainObject.SubDivision = publicDto.SubDivision;
			domainObject.Street = publicDto.Street;
			domainObject.PostCode = publicDto.PostCode;
			domainObject.StreetAdditionalLine = publicDto.StreetAdditionalLine;
			domainObject.Number = publicDto.Number;
			domainObject.PoBox = publicDto.PoBox;
			domainObject.ShortCode = publicDto.ShortCode;
			// An empty communication list in the DTO becomes null on the entity, because the list
			// mapper returns null for empty input; a null list also stays null.
			domainObject.Communication = publicDto.Communication.ToDomain(domainEntitiesProvider);

			return domainObject;
		}
	}
}
