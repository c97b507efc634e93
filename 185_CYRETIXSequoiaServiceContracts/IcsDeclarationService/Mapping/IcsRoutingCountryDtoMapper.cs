/*
 * Converts one routing country between domain and DTO form by copying SequenceNumber and Country
 * unchanged, and returns null for null input in either direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsRoutingCountryDtoMapper
	{
		public static IcsRoutingCountryDto ToDto(this Common.Domain.Entities.Ics.IIcsRoutingCountry domainObject)
		{
			if (domainObject == null)
				return null;

			return new IcsRoutingCountryDto
			{
				SequenceNumber = domainObject.SequenceNumber,
				Country = domainObject.Country,
			};
		}

		public static Common.Domain.Entities.Ics.IIcsRoutingCountry ToDomain(
			this IcsRoutingCountryDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
				return null;
			var result = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ics.IIcsRoutingCountry>();
			// The provider has just created the entity, because an interface cannot be
			// instantiated, and the two values are copied onto it as they are.
			result.SequenceNumber = publicDto.SequenceNumber;
			result.Country = publicDto.Country;

			return result;
		}
	}
}
