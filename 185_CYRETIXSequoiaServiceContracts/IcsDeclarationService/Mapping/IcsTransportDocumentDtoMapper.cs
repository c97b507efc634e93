/*
 * Converts a transport document between its domain interface and its DTO in both directions,
 * copying the document number and type; null maps to null in each direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{

	using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	public static class IcsTransportDocumentDtoMapper
	{
		public static IcsTransportDocumentDto ToDto(this IIcsTransportDocument domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}

			return new IcsTransportDocumentDto
			{
					DocumentNumber = domainObject.DocumentNumber,
					Type = domainObject.Type,
			};
		}


		public static IIcsTransportDocument ToDomain(this IcsTransportDocumentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			
			if (publicDto == null)
			{
				return null;
			}

			// The entities provider creates the concrete domain instance, so this mapper never
			// names an implementation type.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsTransportDocument>();
			domainObject.DocumentNumber = publicDto.DocumentNumber;
			domainObject.Type = publicDto.Type;
			
			return domainObject;
		}

	}
}
