/*
 * Converts one supporting document between domain and DTO form by copying ReferenceNumber and
 * Type, and returns null for null input in either direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsSupportingDocumentDtoMapper
	{
		public static IcsSupportingDocumentDto ToDto(this Common.Domain.Entities.Ics.IIcsSupportingDocument domainObject)
		{
			if (domainObject == null)
				return null;

			return new IcsSupportingDocumentDto
			{
				ReferenceNumber = domainObject.ReferenceNumber,
				Type = domainObject.Type,
			};
		}

		public static Common.Domain.Entities.Ics.IIcsSupportingDocument ToDomain(
			this IcsSupportingDocumentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
				return null;
			// Because an interface cannot be instantiated, the provider supplies the concrete
			// entity before the two fields are copied onto it.
			var result = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ics.IIcsSupportingDocument>();
			result.ReferenceNumber = publicDto.ReferenceNumber;
			result.Type = publicDto.Type;

			return result;
		}
	}
}
