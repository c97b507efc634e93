/*
 * Converts an IE3R07 response between domain and DTO form by copying only CompletionDateAndTime,
 * and returns null for null input in either direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsResponseIE3R07DtoMapper
	{
		public static IcsResponseIE3R07Dto ToDto(this Common.Domain.Entities.Ics.IIcsResponseIE3R07 domainObject)
		{
			if (domainObject == null)
				return null;

			return new IcsResponseIE3R07Dto
			{
				CompletionDateAndTime = domainObject.CompletionDateAndTime,
			};
		}

		public static Common.Domain.Entities.Ics.IIcsResponseIE3R07 ToDomain(
			this IcsResponseIE3R07Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
				return null;
			// The concrete entity comes from the provider because the target type is an interface.
			var result = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ics.IIcsResponseIE3R07>();
			result.CompletionDateAndTime = publicDto.CompletionDateAndTime;

			return result;
		}
	}
}
