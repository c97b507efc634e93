/*
 * Converts an IE3R01 response between domain and DTO form by copying only RegistrationDateAndTime,
 * and returns null for null input in either direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsResponseIE3R01DtoMapper
	{
		public static IcsResponseIE3R01Dto ToDto(this Common.Domain.Entities.Ics.IIcsResponseIE3R01 domainObject)
		{
			if (domainObject == null)
				return null;

			return new IcsResponseIE3R01Dto
			{
				RegistrationDateAndTime = domainObject.RegistrationDateAndTime,
			};
		}

		public static Common.Domain.Entities.Ics.IIcsResponseIE3R01 ToDomain(
			this IcsResponseIE3R01Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
				return null;
			// The interface entity is obtained from the provider and then receives the single
			// copied field.
			var result = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ics.IIcsResponseIE3R01>();
			result.RegistrationDateAndTime = publicDto.RegistrationDateAndTime;

			return result;
		}
	}
}
