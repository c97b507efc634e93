/*
 * Converts one seal between domain and DTO form by copying its Identifier, and returns null for
 * null input in either direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsSealDtoMapper
	{
		public static IcsSealDto ToDto(this Common.Domain.Entities.Ics.IIcsSeal domainObject)
		{
			if (domainObject == null)
				return null;

			return new IcsSealDto
			{
				Identifier = domainObject.Identifier,
			};
		}

		public static Common.Domain.Entities.Ics.IIcsSeal ToDomain(
			this IcsSealDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
				return null;
			// The entity is requested from the provider because the target is an interface type.
			var result = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ics.IIcsSeal>();
			result.Identifier = publicDto.Identifier;

			return result;
		}
	}
}
